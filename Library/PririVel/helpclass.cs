using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Help classes (table helpclass).</summary>
    public class helpclass
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from helpclass", strWhere, orderBy);
        }

        public int Add(LanleTec.helpclass model)
        {
            return DbHelperSQL.ExecuteSql("insert into helpclass (classs) values (@0)", model.classs);
        }

        public int Update(LanleTec.helpclass model)
        {
            return DbHelperSQL.ExecuteSql("update helpclass set classs=@0 where classid=@1", model.classs, model.classid);
        }

        public int Delete(int classid)
        {
            return DbHelperSQL.ExecuteSql("delete from helpclass where classid=@0", classid);
        }
    }
}

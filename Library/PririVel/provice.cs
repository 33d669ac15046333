using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Provinces (table provice).</summary>
    public class provice
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from provice", strWhere, orderBy);
        }

        public int Add(LanleTec.provice model)
        {
            return DbHelperSQL.ExecuteSql("insert into provice (category, categoryorder, first) values (@0, @1, @2)", model.category, model.categoryorder, model.first);
        }

        public int Update(LanleTec.provice model)
        {
            return DbHelperSQL.ExecuteSql("update provice set category=@0, categoryorder=@1, first=@2 where categoryid=@3", model.category, model.categoryorder, model.first, model.categoryid);
        }

        public int Delete(int categoryid)
        {
            return DbHelperSQL.ExecuteSql("delete from provice where categoryid=@0", categoryid);
        }
    }
}

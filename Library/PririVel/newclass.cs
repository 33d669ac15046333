using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>News categories (table newclass). The list gives the key also as classid, the name also as classname.</summary>
    public class newclass
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select *, categoryid as classid, category as classname from newclass", strWhere, orderBy);
        }

        public int Add(LanleTec.newclass model)
        {
            return DbHelperSQL.ExecuteSql("insert into newclass (category, categoryorder, photo, first) values (@0, @1, @2, @3)",
                model.category, model.categoryorder, model.photo, model.first);
        }

        public int Update(LanleTec.newclass model)
        {
            return DbHelperSQL.ExecuteSql("update newclass set category=@0, categoryorder=@1, photo=@2, first=@3 where categoryid=@4",
                model.category, model.categoryorder, model.photo, model.first, model.categoryid);
        }

        public int Delete(int categoryid)
        {
            return DbHelperSQL.ExecuteSql("delete from newclass where categoryid=@0", categoryid);
        }
    }
}

using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Sub-categories (table sorts).</summary>
    public class sorts
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from sorts", strWhere, orderBy);
        }

        public int Add(LanleTec.sorts model)
        {
            return DbHelperSQL.ExecuteSql("insert into sorts (sort, sortsorder, first, categoryid) values (@0, @1, @2, @3)",
                model.sort, model.sortsorder, model.first, model.categoryid);
        }

        public int Update(LanleTec.sorts model)
        {
            return DbHelperSQL.ExecuteSql("update sorts set sort=@0, sortsorder=@1, first=@2, categoryid=@3 where sortsid=@4",
                model.sort, model.sortsorder, model.first, model.categoryid, model.sortsid);
        }

        public int Delete(int sortsid)
        {
            return DbHelperSQL.ExecuteSql("delete from sorts where sortsid=@0", sortsid);
        }
    }
}

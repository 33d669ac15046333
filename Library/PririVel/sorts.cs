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

        /// <summary>The given columns of the sub-categories that match, by their order; the condition may begin with "top n".</summary>
        public DataSet GetSortList(string strWhere, string fields)
        {
            System.Text.RegularExpressions.Match top = System.Text.RegularExpressions.Regex.Match(strWhere, @"^\s*top\s+\d+\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return DbHelperSQL.QueryWhere("select " + top.Value.Trim() + " " + fields + " from sorts", strWhere.Substring(top.Length), "sortsorder");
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

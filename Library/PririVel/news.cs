using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>News articles (table news), each with its category's name.</summary>
    public class news
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from (select n.*, c.category from news n left join newclass c on c.categoryid=n.categoryid) news", strWhere, orderBy);
        }

        /// <summary>The first <paramref name="top"/> articles that match (all when it is 0 or blank); the condition may end in an order by.</summary>
        public DataSet GetNewsList(string top, string strWhere)
        {
            int count;
            int.TryParse(top, out count);
            return DbHelperSQL.QueryWhere(count > 0 ? "select top " + count + " * from news" : "select * from news", strWhere, "");
        }

        public int Add(LanleTec.news model)
        {
            return DbHelperSQL.ExecuteSql("insert into news (newsname, addname, newscontent, categoryid, adddate, viewnum) values (@0, @1, @2, @3, @4, @5)",
                model.newsname, model.addname, model.newscontent, model.categoryid, model.adddate, model.viewnum);
        }

        public int Update(LanleTec.news model)
        {
            return DbHelperSQL.ExecuteSql("update news set newsname=@0, addname=@1, newscontent=@2, categoryid=@3, adddate=@4, viewnum=@5 where newsid=@6",
                model.newsname, model.addname, model.newscontent, model.categoryid, model.adddate, model.viewnum, model.newsid);
        }

        public int Delete(int newsid)
        {
            return DbHelperSQL.ExecuteSql("delete from news where newsid=@0", newsid);
        }
    }
}

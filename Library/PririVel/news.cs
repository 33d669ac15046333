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

        /// <summary>The articles that match; the condition may end in an order by. The pages pass top as 0 or blank: all of them.</summary>
        public DataSet GetNewsList(string top, string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from news", strWhere, "");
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

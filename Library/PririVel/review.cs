using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Product reviews (table review).</summary>
    public class review
    {
        /// <summary>The reviews that match (a condition, with or without its order by, or a whole select).</summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from review", strWhere, "");
        }

        /// <summary>A shopper's review of a product, shown until the admin hides it (istrue 0).</summary>
        public int Add(int productId, string userName, string content)
        {
            return DbHelperSQL.ExecuteSql("insert into review (productids, Picture, UserName, review_date, content) select id, name, @1, datetime('now', 'localtime'), @2 from product where id=@0",
                productId, userName, content);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from review where Id=@0", id);
        }
    }
}

using System.Data;
using System.Linq;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>
    /// Order lines (table orders). A product put into the cart becomes an unpaid line (state 0) of the member's
    /// cart, whose DetailID is the member's id; the lines are read with that id as UserID.
    /// </summary>
    public class orders
    {
        /// <summary>The lines that match both conditions; the second may end in an order by.</summary>
        public DataSet GetList(string strWhere, string andWhere)
        {
            return DbHelperSQL.QueryWhere("select * from (select *, DetailID as UserID from orders) orders", string.Join(" and ", new[] { strWhere, andWhere }.Where(w => w.Trim() != "")), "");
        }

        /// <summary>Adds the line with its product's name and its unit price (paid / productnum).</summary>
        public int Add(LanleTec.orders model)
        {
            return DbHelperSQL.ExecuteSql("insert into orders (bianhao, number, score, color, paid, price, OrderGoods, DetailID, username, title) "
                + "select @0, @1, @2, @3, @4, ifnull(@4 / nullif(@1, 0), 0), @5, @6, @7, name from product where id=@0",
                model.id, model.productnum, model.score, model.style, model.paid, model.goods, model.detailid, model.username);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from orders where id=@0", id);
        }

        /// <summary>Deletes the line only when it is the member's own.</summary>
        public int Delete(int id, string username)
        {
            return DbHelperSQL.ExecuteSql("delete from orders where id=@0 and username=@1", id, username);
        }
    }
}

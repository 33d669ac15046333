using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Members' deposits (table deposit); a new one counts towards its member (uid) as a prepayment.</summary>
    public class deposit
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from deposit", strWhere, orderBy);
        }

        public int Add(LanleTec.deposit model)
        {
            return DbHelperSQL.ExecuteSql("insert into deposit (username, deposits, content, actiondate, balance, expense, goods, uid) values (@0, @1, @2, @3, @4, @5, @6, (select id from [user] where username=@0))",
                model.username, model.deposits, model.content, model.actiondate, model.balance, model.expense, model.goods);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from deposit where id=@0", id);
        }
    }
}

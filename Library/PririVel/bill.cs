using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Members' offline remittances, kept as their deposit records (table deposit).</summary>
    public class bill
    {
        public int Add(LanleTec.bill model)
        {
            return DbHelperSQL.ExecuteSql("insert into deposit (username, deposits, actiondate, sender, payment, tradenum, paymethord, flag, content, uid) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, (select id from [user] where username=@0))",
                model.username, model.money, model.addtime, model.sender, model.payment, model.tradenum, model.paymethord, model.flag, "汇款人 " + model.sender + " 账号 " + model.payment + " 流水号 " + model.tradenum);
        }
    }
}

using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Delivery and payment combinations (table delivery).</summary>
    public class delivery
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from delivery", strWhere, orderBy);
        }

        public int Add(LanleTec.delivery model)
        {
            return DbHelperSQL.ExecuteSql("insert into delivery (classid, categoryid, sortsid, deliveryidorder, price1, price2, shoushuliang, methord, subject, fee, bank) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",
                model.classid, model.categoryid, model.sortsid, model.deliveryidorder, model.price1, model.price2, model.shoushuliang, model.methord, model.subject, model.fee, model.bank);
        }

        public int Update(LanleTec.delivery model)
        {
            return DbHelperSQL.ExecuteSql("update delivery set classid=@0, categoryid=@1, sortsid=@2, deliveryidorder=@3, price1=@4, price2=@5, shoushuliang=@6, methord=@7, subject=@8, fee=@9, bank=@10 where deliveryid=@11",
                model.classid, model.categoryid, model.sortsid, model.deliveryidorder, model.price1, model.price2, model.shoushuliang, model.methord, model.subject, model.fee, model.bank, model.deliveryid);
        }

        public int Delete(int deliveryid)
        {
            return DbHelperSQL.ExecuteSql("delete from delivery where deliveryid=@0", deliveryid);
        }
    }
}

using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Payment settings (table pay, one row).</summary>
    public class pay
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from pay", strWhere, "");
        }

        /// <summary>Saves the settings that the payment settings page edits.</summary>
        public int Update(LanleTec.pay model)
        {
            return DbHelperSQL.ExecuteSql("update pay set westid=@0, westback=@1, chinaid=@2, chinakey=@3, chinaback=@4, TenPayKey=@5, alipay_partner=@6, alipay_key=@7, seller_email=@8, pays=@9, openpay=@10 where id=@11",
                model.westid, model.westback, model.chinaid, model.chinakey, model.chinaback, model.TenPayKey, model.alipay_partner, model.alipay_key, model.seller_email,
                model.pays, model.openpay, model.id);
        }
    }
}

using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Shoppers' accounts (table user).</summary>
    public class user
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from [user]", strWhere, orderBy);
        }

        /// <summary>Checks the name and MD5 password; when they match, the account becomes SessionOprate.Shop.</summary>
        public bool Login(string username, string password)
        {
            DataTable dt = DbHelperSQL.Query("select username, vip from [user] where username=@0 and password=@1", username, password).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            SessionOprate.SessionOprate.Shop = new LanleTec.user
            {
                username = dt.Rows[0]["username"].ToString(),
                vip = System.Convert.ToInt16(dt.Rows[0]["vip"])
            };
            return true;
        }
    }
}

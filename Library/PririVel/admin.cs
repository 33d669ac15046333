using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Admin accounts (table admin).</summary>
    public class admin
    {
        /// <summary>Checks the name and MD5 password; when they match, the account becomes SessionOprate.Manage.</summary>
        public bool Login(string admins, string password)
        {
            DataTable dt = DbHelperSQL.Query("select * from admin where admins=@0 and password=@1", admins, password).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            DataRow row = dt.Rows[0];
            SessionOprate.SessionOprate.Manage = new LanleTec.admin
            {
                id = (int)row["id"],
                admins = row["admins"].ToString(),
                password = row["password"].ToString(),
                Shortcuts = row["Shortcuts"].ToString()
            };
            return true;
        }
    }
}

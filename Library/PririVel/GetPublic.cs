using System.Data;
using System.Web;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Helpers the pages share: log-in checks and single values.</summary>
    public class GetPublic
    {
        /// <summary>True when an admin is logged in; otherwise logs in again from the QXmanCook cookie.</summary>
        public bool VerifyLogin()
        {
            if (SessionOprate.SessionOprate.Manage != null)
            {
                return true;
            }
            HttpCookie cookie = HttpContext.Current.Request.Cookies["QXmanCook"];
            return cookie != null && cookie["AdminName"] != null
                && new admin().Login(cookie["AdminName"], cookie["AdminPass"]);
        }

        /// <summary>
        /// Column <paramref name="field"/> of the first row: of <paramref name="where"/> itself when it is
        /// a whole SELECT, else of "select field from table where ..."; "" when there is no row.
        /// </summary>
        public string GetMember(string where, string field, string table)
        {
            string sql = where.TrimStart().StartsWith("select", System.StringComparison.OrdinalIgnoreCase) ? where
                : "select " + field + " from " + table + (where == "" ? "" : " where " + where);
            DataTable dt = DbHelperSQL.Query(sql).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return "";
            }
            return dt.Rows[0][dt.Columns.Contains(field) ? field : dt.Columns[0].ColumnName].ToString();
        }
    }
}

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

        /// <summary>True when a shopper is logged in; otherwise logs in again from the user cookie.</summary>
        public bool VerifyUserLogin()
        {
            if (SessionOprate.SessionOprate.Shop != null)
            {
                return true;
            }
            HttpCookie cookie = HttpContext.Current.Request.Cookies["user"];
            return cookie != null && cookie["uName"] != null
                && new user().Login(cookie["uName"], cookie["uPassWord"]);
        }

        /// <summary>The connection string of the shop's database.</summary>
        public string ConnectionString
        {
            get { return System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        /// <summary>The admin log-in page, to come back to the given address after logging in.</summary>
        public string RedUrlLogin(string url)
        {
            return "/Admin/Login.aspx?url=" + HttpUtility.UrlEncode(url);
        }

        /// <summary>Runs the statement with its parameters @0, @1 ...; the number of rows it changed.</summary>
        public int Execute(string sql, params object[] values)
        {
            return DbHelperSQL.ExecuteSql(sql, values);
        }

        /// <summary>
        /// True when the query finds a row (a count above 0 for a count query); a text that is no
        /// select is "table where ..." of a count. The second argument (always "") is not read.
        /// </summary>
        public bool Exists(string sql, string unused)
        {
            if (!sql.TrimStart().StartsWith("select", System.StringComparison.OrdinalIgnoreCase))
            {
                sql = "select count(*) from " + sql;
            }
            DataTable dt = DbHelperSQL.Query(sql).Tables[0];
            return dt.Rows.Count > 0 && !(dt.Columns[0].ColumnName.StartsWith("count(", System.StringComparison.OrdinalIgnoreCase) && System.Convert.ToInt32(dt.Rows[0][0]) == 0);
        }

        /// <summary>
        /// The rows of a select; of "table where/order by ..." or a table's name when the text is no select;
        /// else the upload settings row of that name, or those that match the condition (identifier='...').
        /// </summary>
        public DataSet GetList(string sql)
        {
            sql = sql.Trim();
            if (sql.StartsWith("select", System.StringComparison.OrdinalIgnoreCase))
            {
                return DbHelperSQL.Query(sql);
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(sql, @"^[\w\[\]]+\s|^[A-Za-z_]\w*$"))
            {
                return DbHelperSQL.Query("select * from " + sql);
            }
            return sql.Contains("=") ? DbHelperSQL.Query("select * from uploadsetting where " + sql)
                : DbHelperSQL.Query("select * from uploadsetting where name=@0", sql);
        }

        /// <summary>GetList of the select, kept for a minute under the key.</summary>
        public DataSet GetListByCache(string key, string sql)
        {
            return DbHelperSQL.Cached("GetPublic|" + key, () => GetList(sql));
        }

        /// <summary>GetMember of the select, kept for a minute under the key; the third argument is not read.</summary>
        public string GetMemberByCache(string sql, string field, string unused, string key)
        {
            string value = (string)HttpRuntime.Cache["GetPublic|" + key];
            if (value == null)
            {
                value = GetMember(sql, field, "");
                HttpRuntime.Cache.Insert("GetPublic|" + key, value, null, System.DateTime.Now.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return value;
        }

        /// <summary>The text as a quoted LIKE pattern that finds it anywhere: '%text%'.</summary>
        public string ToLikeSql(string text)
        {
            return "'%" + (text ?? "").Replace("'", "''") + "%'";
        }

        /// <summary>GetMember as a whole number; 0 when there is no row or no value.</summary>
        public int GetNumber(string where, string field, string table)
        {
            string value = GetMember(where, field, table);
            return value == "" ? 0 : (int)System.Convert.ToDecimal(value);
        }

        /// <summary>A product's price for the logged-in shopper's grade (column Price{vip+2}); Price2 for a guest.</summary>
        public float GetVipPrice(int id)
        {
            int grade = VerifyUserLogin() ? SessionOprate.SessionOprate.Shop.vip : 0;
            DataTable dt = DbHelperSQL.Query("select * from product where id=@0", id).Tables[0];
            return dt.Rows.Count == 0 ? 0 : System.Convert.ToSingle(dt.Rows[0]["price" + (grade + 2)]);
        }

        /// <summary>
        /// Column <paramref name="field"/> of the first row: of <paramref name="where"/> itself when it is
        /// a whole SELECT (or DECLARE batch), else of "select field from table where ..."; "" when there is no row.
        /// </summary>
        public string GetMember(string where, string field, string table)
        {
            string sql = where.TrimStart().StartsWith("select", System.StringComparison.OrdinalIgnoreCase)
                || where.TrimStart().StartsWith("declare", System.StringComparison.OrdinalIgnoreCase) ? where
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

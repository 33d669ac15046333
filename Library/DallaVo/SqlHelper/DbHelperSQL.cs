using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace DallaVo.SqlHelper
{
    /// <summary>
    /// Data access over the provider named by the connection string "ConnectionString".
    /// Values are passed as parameters @0, @1 ... in the order given; a float as the double of the shortest text that reads back as it (G7, else G8, else G9).
    /// </summary>
    public static class DbHelperSQL
    {
        static ConnectionStringSettings Setting
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"]; }
        }

        static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Setting.ProviderName); }
        }

        static DbCommand Command(DbConnection connection, string sql, object[] values)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@" + i;
                p.Value = values[i] is float ? Typed((float)values[i]) : values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        static double Typed(float value)
        {
            string text = value.ToString("G7", CultureInfo.InvariantCulture);
            for (int digits = 8; digits <= 9 && float.Parse(text, CultureInfo.InvariantCulture) != value; digits++)
                text = value.ToString("G" + digits, CultureInfo.InvariantCulture);
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        static DbConnection Open()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = Setting.ConnectionString;
            connection.Open();
            return connection;
        }

        public static DataSet Query(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = Command(connection, sql, values);
                DataSet ds = new DataSet();
                adapter.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// "select ..." with the page's own where and order by text, each left out when empty. The pages
        /// write either text with or without its keyword (a where also as "and ..."); a where text that is
        /// a whole select, or an order by, stands for that.
        /// </summary>
        public static DataSet QueryWhere(string select, string strWhere, string orderBy)
        {
            strWhere = Clause(Clause(strWhere, "where"), "and");
            orderBy = Clause(orderBy, "order by");
            if (strWhere.StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                select = strWhere;
                strWhere = "";
            }
            else if (strWhere.StartsWith("order by", StringComparison.OrdinalIgnoreCase))
            {
                orderBy = Clause(strWhere, "order by");
                strWhere = "";
            }
            return Query(select + (strWhere == "" ? "" : " where " + strWhere)
                + (orderBy == "" ? "" : " order by " + orderBy));
        }

        /// <summary>The query's rows, kept for a minute under the key.</summary>
        public static DataSet Cached(string key, Func<DataSet> query)
        {
            DataSet ds = (DataSet)System.Web.HttpRuntime.Cache[key];
            if (ds == null)
            {
                ds = query();
                System.Web.HttpRuntime.Cache.Insert(key, ds, null, DateTime.Now.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return ds;
        }

        static string Clause(string text, string keyword)
        {
            text = (text ?? "").Trim();
            return text.StartsWith(keyword + " ", StringComparison.OrdinalIgnoreCase) ? text.Substring(keyword.Length).Trim() : text;
        }

        public static int ExecuteSql(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }
    }
}

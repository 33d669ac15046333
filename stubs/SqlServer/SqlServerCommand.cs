// Stand-in for SQL Server's command: rewrites the T-SQL that SQLite cannot read (TOP n,
// DECLARE/SET variables, DELETE without FROM, information_schema.tables, IDENTITY(1,1)), runs it
// on SQLite and answers integers as Int32, or a column as Double when any of its rows holds a fraction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public sealed class SqlServerCommand : DbCommand
    {
        readonly DbCommand inner;
        SqlServerConnection connection;

        public SqlServerCommand(DbCommand inner) { this.inner = inner; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlServerConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        DbCommand Ready()
        {
            inner.CommandText = ToSqlite(CommandText);
            return inner;
        }

        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }

        public override object ExecuteScalar()
        {
            object value = Ready().ExecuteScalar();
            return value is long ? ToInt32((long)value) : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            using (DbDataReader reader = Ready().ExecuteReader())
            {
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    string name = reader.GetName(i);
                    while (table.Columns.Contains(name)) name += "1";
                    table.Columns.Add(name, type == typeof(long) ? typeof(int) : type);
                }
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                    rows.Add(row);
                }
                foreach (DataColumn column in table.Columns)
                    if (column.DataType == typeof(int) && rows.Exists(row => row[column.Ordinal] is double)) column.DataType = typeof(double);
                foreach (object[] values in rows)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        object value = values[i];
                        Type type = table.Columns[i].DataType;
                        values[i] = value is long && type == typeof(int) ? ToInt32((long)value)
                            : value == DBNull.Value || type.IsInstanceOfType(value) ? value
                            : Convert.ChangeType(value, type);
                    }
                    table.Rows.Add(values);
                }
                return table.CreateDataReader();
            }
        }

        static object ToInt32(long value)
        {
            return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
        }

        static readonly Regex Declare = new Regex(@"^\s*declare\s+(@\w+)\s+\w+(\s*\([^)]*\))?\s+set\s+\1\s*=\s*('(?:[^']|'')*'|[^\s;]+)\s*;?", RegexOptions.IgnoreCase);
        static readonly Regex DeleteWithoutFrom = new Regex(@"^(\s*delete\s+)(?!from\b)(?=[\w\[])", RegexOptions.IgnoreCase);
        static readonly Regex Tables = new Regex(@"\[?information_schema\]?\.\[?tables\]?", RegexOptions.IgnoreCase);
        static readonly Regex Identity = new Regex(@"\bidentity\s*\(\s*\d+\s*,\s*\d+\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex Top = new Regex(@"\bselect\s+(distinct\s+)?top\s+\(?(\d+)\)?\s", RegexOptions.IgnoreCase);
        static readonly Regex NumberBeforeWord = new Regex(@"'(?:[^']|'')*'|\[[^\]]*\]|(?<![\w.@$])(\d+(?:\.\d+)?)(?=[A-Za-z_])");

        /// <summary>Rewrites the T-SQL that SQLite cannot read.</summary>
        public static string ToSqlite(string sql)
        {
            Match declare;
            while ((declare = Declare.Match(sql)).Success)
            {
                string rest = sql.Substring(declare.Length);
                sql = Regex.Replace(rest, Regex.Escape(declare.Groups[1].Value) + @"\b", declare.Groups[3].Value.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }
            sql = DeleteWithoutFrom.Replace(sql, "$1from ");
            sql = Tables.Replace(sql, "(select name as TABLE_NAME from sqlite_master where type='table')");
            sql = Identity.Replace(sql, "");
            sql = NumberBeforeWord.Replace(sql, m => m.Groups[1].Success ? m.Value + " " : m.Value);
            MatchCollection tops = Top.Matches(sql);
            for (int m = tops.Count - 1; m >= 0; m--)
            {
                Match top = tops[m];
                int end = EndOfSelect(sql, top.Index + top.Length);
                sql = sql.Substring(0, end) + " LIMIT " + top.Groups[2].Value + sql.Substring(end);
                sql = sql.Substring(0, top.Index) + "select " + top.Groups[1].Value + sql.Substring(top.Index + top.Length);
            }
            return sql;
        }

        /// <summary>Where the select starting before <paramref name="from"/> ends: its closing bracket, a ';' or the end.</summary>
        static int EndOfSelect(string sql, int from)
        {
            int depth = 0;
            for (int i = from; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    i = sql.IndexOf('\'', i + 1);
                    if (i < 0) return sql.Length;
                }
                else if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
                else if (c == ';' && depth == 0) return i;
            }
            return sql.TrimEnd().Length;
        }
    }
}

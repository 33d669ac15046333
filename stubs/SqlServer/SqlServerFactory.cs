// Stand-in for SQL Server, which cannot be had here: an ADO.NET provider whose connection and
// command hand on to SQLite through Mono.Data.Sqlite, rewriting only the T-SQL that SQLite
// cannot read and answering integers as SQL Server's Int32.
using System.Data.Common;

namespace SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        internal static DbProviderFactory Sqlite
        {
            get { return DbProviderFactories.GetFactory("Mono.Data.Sqlite"); }
        }

        public override DbConnection CreateConnection() { return new SqlServerConnection(Sqlite.CreateConnection()); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(Sqlite.CreateCommand()); }
        public override DbParameter CreateParameter() { return Sqlite.CreateParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
    }

    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
    }
}

// Part of the SQL Server stand-in on SQLite. Stands in for System.Data.SqlClient.SqlConnection and
// SqlTransaction: the SQL Server style connection string's "Data Source" names the SQLite file
// ("|DataDirectory|" is the AppDomain's "DataDirectory" folder); other keys are ignored.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn
{
    internal sealed class StandInConnection : DbConnection
    {
        private string connectionString = string.Empty;
        private SqliteConnection inner;

        static StandInConnection()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                object dataSource;
                if (!builder.TryGetValue("Data Source", out dataSource))
                {
                    throw new ArgumentException("The connection string names no Data Source (the SQLite file).");
                }
                string path = Convert.ToString(dataSource, CultureInfo.InvariantCulture);
                const string dataDirectory = "|DataDirectory|";
                if (path.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                    if (string.IsNullOrEmpty(folder))
                    {
                        folder = AppDomain.CurrentDomain.BaseDirectory;
                    }
                    path = Path.Combine(folder, path.Substring(dataDirectory.Length).TrimStart('\\', '/'));
                }
                return path.Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public override string Database
        {
            // Always "main" in this stub, unlike SqlConnection, which gives the database the
            // connection string names.
            get { return "main"; }
        }

        public override string ServerVersion
        {
            get { return SqliteConnection.SQLiteVersion; }
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal SqliteConnection Inner
        {
            get
            {
                if (State != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
                return inner;
            }
        }

        public override void Open()
        {
            if (inner != null) throw new InvalidOperationException("The connection is already open.");
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSource;
            SqliteConnection connection = new SqliteConnection(builder.ConnectionString);
            connection.Open();
            inner = connection;
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Always throws in this stub, unlike SqlConnection, which switches to the named
            // database.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level asked for is ignored here, unlike SqlConnection, which starts
            // the transaction at that level.
            return new StandInTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            StandInCommand command = new StandInCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    // Stands in for SqlTransaction: a SQLite transaction on the stand-in connection.
    internal sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;

        public StandInTransaction(StandInConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    // Stands in for T-SQL GETDATE(): local time, in the text form the stand-in stores datetime values in.
    [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class GetDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return StandInValues.ToSqlite(DateTime.Now);
        }
    }
}

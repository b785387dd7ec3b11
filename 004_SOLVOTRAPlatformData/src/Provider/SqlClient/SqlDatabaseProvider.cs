/*
 * Hands out SqlDatabase objects. Both CreateDatabase overloads forward to CreateSqlDatabase, which
 * asks one SqlDatabaseFactory, created on first use, to build a database for a connection string
 * name. Factory exposes that same factory as its DatabaseFactory base type.
 */
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;


namespace SOLVOTRA.Platform.Data.Provider.SqlClient
{
    public class SqlDatabaseProvider : DatabaseProvider
    {
        public virtual SqlDatabaseFactory SqlFactory
        {
            get {
                // The factory is created on the first read, and that instance is returned on every
                // later read. Factory and SqlFactory therefore share one object unless a subclass
                // overrides SqlFactory.
                if (sqlFactory == null)
                {
                    sqlFactory = new SqlDatabaseFactory();
                }
                return sqlFactory;
            }
        }
        public override DatabaseFactory Factory
        {
            get { return SqlFactory; }
        }

        public override IDatabase CreateDatabase()
        {
            return CreateSqlDatabase();
        }

        public override IDatabase CreateDatabase(string connectionStringName)
        {
            return CreateSqlDatabase(connectionStringName);
        }

        /// <summary>
        /// With no name given, this opens the connection named "OBDEVAN".
        /// </summary>
        public virtual SqlDatabase CreateSqlDatabase()
        {
            return CreateSqlDatabase("OBDEVAN");
        }

        public virtual SqlDatabase CreateSqlDatabase(string connectionStringName)
        {
            return SqlFactory.CreateSqlDatabase(connectionStringName);
        }
        
        private SqlDatabaseFactory sqlFactory;
    }
}

// Part of the SQL Server stand-in on SQLite. Stands in for System.Data.SqlClient.SqlClientFactory, which
// Enterprise Library's SqlDatabase hands out: connections and commands run on SQLite; parameters are
// real System.Data.SqlClient.SqlParameter objects, as the callers also create them.
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn
{
    internal sealed class StandInProviderFactory : DbProviderFactory
    {
        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqlParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }
    }

    // Stands in for SqlDataAdapter: DbDataAdapter's own Fill/Update over StandInCommand.
    internal sealed class StandInDataAdapter : DbDataAdapter
    {
    }
}

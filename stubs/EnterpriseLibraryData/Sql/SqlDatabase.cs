// Stands in for Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (Enterprise Library 5 Data).
// Instead of SQL Server its commands run on the SQLite stand-in (SqlServerStandIn/), on the file the
// connection string's Data Source names.
using Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString, IDataInstrumentationProvider instrumentationProvider)
            : base(connectionString, StandInProviderFactory.Instance, instrumentationProvider)
        {
        }

        protected char ParameterToken
        {
            get { return '@'; }
        }

        public override string BuildParameterName(string name)
        {
            if (name[0] != ParameterToken)
            {
                return name.Insert(0, new string(ParameterToken, 1));
            }
            return name;
        }
    }
}

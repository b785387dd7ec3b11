// Stands in for Microsoft.Practices.EnterpriseLibrary.Data.DatabaseConnectionWrapper (Enterprise Library 5 Data):
// holds an open connection and closes it when disposed.
using System;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class DatabaseConnectionWrapper : IDisposable
    {
        public DatabaseConnectionWrapper(DbConnection connection)
        {
            Connection = connection;
        }

        public DbConnection Connection { get; private set; }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}

using System.Configuration;
using SOLVOTRA.Utility.DataAccess.Instrumentation;

namespace SOLVOTRA.Utility.DataAccess.SqlClient
{
    /// <summary>
    /// Represents the class that creates <see cref="SqlDatabase"/> objects.
    /// </summary>
    public class SqlDatabaseFactory : DatabaseFactory
    {
        private ConnectionStringSettingsCollection connectionStrings;

        /// <summary>
        /// Represents SQL Server database provider connection strings.
        /// </summary>
        public override ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                // Built once from the base collection and cached; later configuration changes are
                // not reflected.
                if (connectionStrings == null)
                {
                    connectionStrings = new ConnectionStringSettingsCollection();
                    foreach (ConnectionStringSettings css in base.ConnectionStrings)
                    {
                        // Exact, case-sensitive match on the provider name; entries of other
                        // providers are left out.
                        if (css.ProviderName == "System.Data.SqlClient") connectionStrings.Add(css);
                    }
                }
                return connectionStrings;
            }
        }

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public override IDatabase CreateDatabase()
        {
            return this.CreateSqlDatabase();
        }

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public override IDatabase CreateDatabase(string connectionStringName)
        {
            return this.CreateSqlDatabase(connectionStringName);
        }

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <param name="instrumentationProvider">The <see cref="DataInstrumentationProvider"/> provider to instrument this database instance.</param>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public override IDatabase CreateDatabase(string connectionStringName, DataInstrumentationProvider instrumentationProvider)
        {
            return this.CreateSqlDatabase(connectionStringName, instrumentationProvider);
        }

        /// <summary>
        /// Creates a default <see cref="SqlDatabase"/> object.
        /// </summary>
        /// <returns>The <see cref="SqlDatabase"/> object created.</returns>
        public virtual SqlDatabase CreateSqlDatabase()
        {
            // Uses the base default lookup, which reads this filtered collection, so this is the
            // last SqlClient entry; with none it throws ConfigurationErrorsException.
            return new SqlDatabase(this.GetDefaultConnectionStringSettings().ConnectionString);
        }

        /// <summary>
        /// Creates a <see cref="SqlDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <returns>The <see cref="SqlDatabase"/> object created.</returns>
        public virtual SqlDatabase CreateSqlDatabase(string connectionStringName)
        {
            // Only names of SqlClient entries resolve here; any other name finds no entry in the
            // filtered collection.
            return new SqlDatabase(this.ConnectionStrings[connectionStringName].ConnectionString);
        }

        /// <summary>
        /// Creates a <see cref="SqlDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <param name="instrumentationProvider">The <see cref="DataInstrumentationProvider"/> provider to instrument this database instance.</param>
        /// <returns>The <see cref="SqlDatabase"/> object created.</returns>
        public virtual SqlDatabase CreateSqlDatabase(string connectionStringName, DataInstrumentationProvider instrumentationProvider)
        {
            // Same name lookup as the overload without instrumentation, with the provider passed
            // through to SqlDatabase.
            return new SqlDatabase(this.ConnectionStrings[connectionStringName].ConnectionString, instrumentationProvider);
        }
    }
}

using System;
using System.Configuration;
using SOLVOTRA.Utility.Reflection;
using SOLVOTRA.Utility.DataAccess.Instrumentation;

namespace SOLVOTRA.Utility.DataAccess
{
    /// <summary>
    /// Represents the database factory class.
    /// </summary>
    public abstract class DatabaseFactory : IDatabaseFactory
    {
        private ConnectionStringSettingsCollection connectionStrings;

        private static DatabaseFactory instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseFactory"/> class.
        /// </summary>
        public DatabaseFactory()
        {
        }

        #region --Methods

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public abstract IDatabase CreateDatabase();

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public abstract IDatabase CreateDatabase(string connectionStringName);

        /// <summary>
        /// When overridden in derived classes, creates a <see cref="IDatabase"/> object.
        /// </summary>
        /// <param name="connectionStringName">The connection string name.</param>
        /// <param name="instrumentationProvider">The <see cref="DataInstrumentationProvider"/> provider to instrument this database instance.</param>
        /// <returns>The <see cref="IDatabase"/> object created.</returns>
        public abstract IDatabase CreateDatabase(string connectionStringName, DataInstrumentationProvider instrumentationProvider);

        #endregion

        #region --Properties

        /// <summary>
        /// Gets the default instance of <see cref="DatabaseFactory"/>.
        /// </summary>
        /// <value>
        /// The default instance of <see cref="DatabaseFactory"/>.
        /// </value>
        public static DatabaseFactory DefaultInstance
        {
            // The instance is built once and cached, so configuration changes after the first call
            // are not seen.
            get
            {
                if (instance == null)
                {
                    Type databaseFactoryType = null;

                    // Picks the last connection string in configuration; with none, index -1
                    // throws before the explicit check runs.
                    int cellsCount = ConfigurationManager.ConnectionStrings.Count;
                    var cellSetting = ConfigurationManager.ConnectionStrings[cellsCount - 1];

                    string p = cellSetting.ProviderName;
                    // Keeps the last dot-separated segment, e.g. "System.Data.SqlClient" gives
                    // "SqlClient".
                    p = p.Split('.')[p.Split('.').Length - 1];
                    var subTypes = typeof(DatabaseFactory).GetSubClass();
                    foreach (Type t in subTypes)
                    {
                        // Matched against the last segment of each subclass namespace, e.g.
                        // SOLVOTRA.Utility.DataAccess.SqlClient gives "SqlClient"; the first match
                        // wins.
                        string ns = t.Namespace.Split('.')[t.Namespace.Split('.').Length - 1];
                        if (ns == p)
                        {
                            databaseFactoryType = t;
                            break;
                        }
                    }
                    if (databaseFactoryType == null) throw new ArgumentException("获取 DatabaseFactory 默认实例实现异常，未配置数据库连接字符串，或者配置数据库连接字符串节点的指定数据库提供程序(ProviderName)没有进行相应的 DatabaseFactory 实现类。");
                    // The chosen subclass needs a public parameterless constructor; otherwise
                    // GetConstructor returns null.
                    instance = (DatabaseFactory)databaseFactoryType.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
                }
                return instance;
            }
        }

        /// <summary>
        /// Represents database provider connection strings.
        /// </summary>
        public virtual ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                // Caches the reference on first access; derived classes may override this to
                // narrow the set used by the default lookup.
                if (connectionStrings == null) 
                {
                    connectionStrings = ConfigurationManager.ConnectionStrings;
                }
                return connectionStrings;
            }
        }

        /// <summary>
        /// Gets the default database connection string.
        /// </summary>
        /// <returns>The default database connection string.</returns>
        public virtual string GetDefaultConnectionString()
        {
            return this.GetDefaultConnectionStringSettings().ConnectionString;
        }

        /// <summary>
        /// Gets the default database connection string.
        /// </summary>
        /// <returns>The default database connection string.</returns>
        public virtual ConnectionStringSettings GetDefaultConnectionStringSettings()
        {
            // The default is always the last entry of ConnectionStrings as overridden by the
            // derived class, not necessarily the entry DefaultInstance inspected.
            if (ConnectionStrings.Count == 0) throw new ConfigurationErrorsException("无法获取数据库连接配置信息，配置集合中无任何项。");
            return ConnectionStrings[ConnectionStrings.Count - 1];
        }

        #endregion
    }
}

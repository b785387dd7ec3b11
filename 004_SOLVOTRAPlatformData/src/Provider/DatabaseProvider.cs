using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using SOLVOTRA.Platform.Data.Provider.SqlClient;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.Platform.Data.Provider
{
    /// <summary>
    /// Base of the database providers. DefaultInstance hands out the SQL Server provider; on its
    /// first use the database file is created from Schema/Schema.sql and Schema/Seed.sql when it
    /// does not exist yet.
    /// </summary>
    public abstract class DatabaseProvider : IDatabaseProvider
    {
        private static readonly object sync = new object();
        private static DatabaseProvider instance;

        /// <summary>
        /// The provider every entity factory uses.
        /// </summary>
        public static DatabaseProvider DefaultInstance
        {
            get
            {
                lock (sync)
                {
                    if (instance == null)
                    {
                        DatabaseProvider provider = new SqlDatabaseProvider();
                        CreateIfMissing(provider.CreateDatabase());
                        instance = provider;
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The database factory behind this provider.
        /// </summary>
        public abstract DatabaseFactory Factory { get; }

        public abstract IDatabase CreateDatabase();

        public abstract IDatabase CreateDatabase(string connectionStringName);

        /// <summary>
        /// Runs the shipped schema and seed scripts when the database file (the connection's
        /// DataSource, as the SQL Server stand-in resolves it) does not exist yet.
        /// </summary>
        private static void CreateIfMissing(IDatabase database)
        {
            string path;
            using (DbConnection connection = database.DbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = database.ConnectionString;
                path = connection.DataSource;
            }
            if (File.Exists(path))
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            foreach (string script in new[] { "Schema.sql", "Seed.sql" })
            {
                foreach (string batch in Regex.Split(ReadScript(script), @"^\s*GO\s*$",
                    RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                    {
                        database.ExecuteNonQuery(batch);
                    }
                }
            }
        }

        private static string ReadScript(string name)
        {
            Assembly assembly = typeof(DatabaseProvider).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream("SOLVOTRA.Platform.Data.Schema." + name))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

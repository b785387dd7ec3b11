// Shared fixture for tests that use the database.
// App.config names the connection string the data layer opens: OBDEVAN (providerName System.Data.SqlClient,
// "Data Source=|DataDirectory|SOLVOTRA.Tests.db"). TestSite.Init() points |DataDirectory| at a fresh temp
// folder and then takes DatabaseProvider.DefaultInstance, which creates the database file there from the
// shipped Schema.sql + Seed.sql (administrator admin / admin123, role 1, menus, dictionary rows).
// Call TestSite.Init() first (e.g. in the test class constructor). It runs once per test run, so all tests
// share one database: give the rows you add keys of your own, and don't count whole tables. Tests run one
// at a time (one SQLite file).
using System;
using System.IO;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Provider;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLVOTRA.Tests.Support
{
    public static class TestSite
    {
        static readonly object sync = new object();

        /// <summary>The database file of this test run (set by Init).</summary>
        public static string DatabasePath { get; private set; }

        public static void Init()
        {
            lock (sync)
            {
                if (DatabasePath != null) return;
                string folder = Path.Combine(Path.GetTempPath(), "solvotra-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                AppDomain.CurrentDomain.SetData("DataDirectory", folder);
                DatabaseProvider provider = DatabaseProvider.DefaultInstance;
                DatabasePath = Path.Combine(folder, "SOLVOTRA.Tests.db");
            }
        }

        /// <summary>Writes the row, with "" in every string column left null (the schema holds them NOT NULL).</summary>
        public static void Add<T>(T entity) where T : EntityObject, new()
        {
            foreach (var p in typeof(T).GetProperties())
                if (p.PropertyType == typeof(string) && p.GetValue(entity) == null && p.IsDefined(typeof(ColumnAttribute), true))
                    p.SetValue(entity, "");
            Assert.Equal(1, new EntityObjectAccessor<T>().EntitiesAccessor.AddEntity(entity));
        }
    }
}

using System;
using System.IO;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Tests.Support;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;
using Xunit;

namespace SOLVOTRA.Tests.Data
{
    public class ProviderChainTests
    {
        public ProviderChainTests()
        {
            TestSite.Init();
        }

        [Fact]
        public void DefaultProvider_HandsOutTheObdevanDatabase_CreatedFromSchemaAndSeed()
        {
            IDatabase database = DatabaseProvider.DefaultInstance.CreateDatabase();

            Assert.IsType<SqlDatabase>(database);
            Assert.Contains("SOLVOTRA.Tests.db", database.ConnectionString);
            Assert.True(File.Exists(TestSite.DatabasePath));
            Assert.Equal(1, Convert.ToInt32(database.ExecuteScalar(
                "SELECT COUNT(*) FROM [dbo].[Com_User] WHERE LoginCode = 'admin'")));
        }
    }
}

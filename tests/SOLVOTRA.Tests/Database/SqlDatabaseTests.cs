using System;
using System.Data;
using System.Data.SqlClient;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Database
{
    /// <summary>
    /// Caller-written T-SQL through SOLVOTRA's SqlDatabase on the SQL Server stand-in (SQLite file).
    /// </summary>
    public class SqlDatabaseTests : IDisposable
    {
        readonly TempDatabase temp = new TempDatabase();

        public SqlDatabaseTests()
        {
            temp.Database.ExecuteNonQuery(@"CREATE TABLE [dbo].[Com_Photo] ([ID] int IDENTITY(1,1) NOT NULL, [Key] int NOT NULL,
    [Name] nvarchar(50) NULL, [BinaryValue] varbinary(max) NULL, CONSTRAINT [PK_Com_Photo] PRIMARY KEY ([Key]))");
        }

        public void Dispose() => temp.Dispose();

        [Fact]
        public void CommandWithSqlParameters_RunsAndReturnsItsRows()
        {
            var body = new SqlParameter("@BinaryValue", SqlDbType.Image) { Value = new byte[] { 1, 2, 3 } };
            // As PhotoController: SqlParameters and CreateParameter mixed, one bound but unused.
            int inserted = temp.Database.ExecuteNonQuery("INSERT INTO [Com_Photo]([Key], [Name], [BinaryValue]) VALUES(@Key, @name, @BinaryValue)",
                new SqlParameter("@Key", 7), new SqlParameter("@Name", "photo"), body,
                temp.Database.CreateParameter("@Flag", 0, DbType.Int32));

            DataTable rows = temp.Database.ExecuteDataTable("SELECT [ID], [Name], [BinaryValue] FROM [Com_Photo] WHERE [Key] = @Key", new SqlParameter("@Key", 7));

            Assert.Equal(1, inserted);
            Assert.Equal("photo", rows.Rows[0]["Name"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, rows.Rows[0]["BinaryValue"]);
        }

        [Fact]
        public void TextParameter_ComparedWithANumber_IsThatNumber_AndStillMatchesText()
        {
            temp.Database.ExecuteNonQuery("INSERT INTO [Com_Photo] ([Key], [Name]) VALUES (1, N'12'); INSERT INTO [Com_Photo] ([Key], [Name]) VALUES (2, N'007')");

            // As DataDictionaryController: a string key where -1 means all rows.
            object all = temp.Database.ExecuteScalar("SELECT COUNT(0) FROM [Com_Photo] WHERE ([Key] = @k OR @k = -1)", new SqlParameter("@k", "-1"));
            object byName = temp.Database.ExecuteScalar("SELECT COUNT(0) FROM [Com_Photo] WHERE [Name] = @n OR [Name] = @z", new SqlParameter("@n", "12"), new SqlParameter("@z", "007"));

            Assert.Equal(2, all);
            Assert.Equal(2, byName);
        }

        [Fact]
        public void DeleteWithoutFrom_DeletesTheRow()
        {
            temp.Database.ExecuteNonQuery("INSERT INTO [Com_Photo] ([Key]) VALUES (1); INSERT INTO [Com_Photo] ([Key]) VALUES (2)");

            int deleted = temp.Database.ExecuteNonQuery("Delete [Com_Photo] where [Key] = @Key", new SqlParameter("@Key", 1));

            Assert.Equal(1, deleted);
            Assert.Equal(2, temp.Database.ExecuteScalar("SELECT [Key] FROM [Com_Photo]"));
        }

        [Fact]
        public void IdentityColumn_GetsNextValue_NeverOneOfADeletedRow()
        {
            temp.Database.ExecuteNonQuery("INSERT INTO [Com_Photo] ([Key]) VALUES (1); INSERT INTO [Com_Photo] ([Key]) VALUES (2)");
            temp.Database.ExecuteNonQuery("DELETE FROM [Com_Photo] WHERE [Key] = 2");
            temp.Database.ExecuteNonQuery("INSERT INTO [Com_Photo] ([Key]) VALUES (3)");

            DataTable rows = temp.Database.ExecuteDataTable("SELECT [ID] FROM [Com_Photo] ORDER BY [Key]");

            Assert.Equal(new object[] { 1, 3 }, new[] { rows.Rows[0][0], rows.Rows[1][0] });
        }

        [Fact]
        public void ReportQuery_GroupsWithQuotedAliases_AndCountsAsInt()
        {
            // The shape of SubProjectWorkInstructionController's report: [dbo] . prefix, IN list,
            // correlated COUNT(*) subqueries, quoted aliases, GROUP BY, ORDER BY min().
            temp.Database.ExecuteNonQuery(@"INSERT INTO [Com_Photo] ([Key], [Name]) VALUES (1, N'a');
INSERT INTO [Com_Photo] ([Key], [Name]) VALUES (2, N'b'); INSERT INTO [Com_Photo] ([Key], [Name]) VALUES (3, N'a')");

            DataTable report = temp.Database.ExecuteDataTable(@"select t.Name, sum(big) as 'big'
    from (select a.[Key], a.Name, (select COUNT(*) from [dbo] .[Com_Photo] b where b.[Key] = a.[Key] and b.[Key] > 1) as 'big'
          from [Com_Photo] a where [Key] in (1,2,3)) t group by t.Name order by min(t.[Key])");

            Assert.Equal(typeof(int), report.Columns["big"].DataType);
            Assert.Equal(new object[] { "a", 1, "b", 1 }, new[] { report.Rows[0][0], report.Rows[0][1], report.Rows[1][0], report.Rows[1][1] });
        }
    }
}

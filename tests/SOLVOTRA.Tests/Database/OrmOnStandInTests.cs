/*
 * Runs the ORM against a fresh temporary database for each test: a multi-row insert that must roll
 * back as a whole, a value lookup, and an entity saved twice. TestItem maps a small table with an
 * identity column ID and a primary key Key, which the constructor creates to match.
 */
using System;
using System.Data;
using System.Linq;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Extensions;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Database
{
    [Table(TableName = "Test_Item")]
    public class TestItem : EntityObject<TestItem>
    {
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID { get; set; }
        [Column(SortID = 2, ColumnName = "Key", IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key { get; set; }
        [Column(SortID = 3, ColumnName = "Created", IsNullable = false, DataType = DbType.DateTime)]
        public DateTime Created { get; set; }
    }

    /// <summary>
    /// The ORM's multi-row insert (one transaction), value lookup and save on the SQL Server stand-in.
    /// </summary>
    public class OrmOnStandInTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own database, which
        /// Dispose releases.
        /// </summary>
        readonly TempDatabase temp = new TempDatabase();
        readonly EntitiesAccessor<TestItem> items;

        public OrmOnStandInTests()
        {
            // The primary key on Key makes a second row with the same Key fail to insert.
            temp.Database.ExecuteNonQuery(@"CREATE TABLE [dbo].[Test_Item] ([ID] int IDENTITY(1,1) NOT NULL, [Key] int NOT NULL,
    [Created] datetime NOT NULL, CONSTRAINT [PK_Test_Item] PRIMARY KEY ([Key]))");
            items = EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<TestItem>(temp.Database);
        }

        public void Dispose() => temp.Dispose();

        [Fact]
        public void MultiRowInsert_RollsBackWhenOneRowFails()
        {
            items.AddEntity(new TestItem { Key = 1, Created = DateTime.Now });

            // Key 2 is valid but Key 1 repeats the row above, so the batch throws; the query after
            // it shows that Key 2 was not kept.
            Assert.ThrowsAny<Exception>(() => items.AddEntity(new[] { new TestItem { Key = 2, Created = DateTime.Now }, new TestItem { Key = 1, Created = DateTime.Now } }));

            Assert.Equal(new[] { 1 }, items.QueryAll().Select(i => i.Key));
        }

        [Fact]
        public void IsExistsPropertyValue_ComparesTheGivenValue()
        {
            items.AddEntity(new TestItem { Key = 5, Created = DateTime.Now });

            Assert.True(items.IsExistsPropertyValue("Key", 5));
            Assert.False(items.IsExistsPropertyValue("Key", 6));
        }

        [Fact]
        public void ANewEntitySavedTwice_IsNotInsertedTwice()
        {
            temp.Database.ExecuteNonQuery(@"CREATE TABLE [dbo].[Com_Icon] ([ID] int IDENTITY(1,1) NOT NULL, [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL, [Name] nvarchar(max) NOT NULL, CONSTRAINT [PK_Com_Icon] PRIMARY KEY ([Key]))");
            EntitiesAccessor<ComIcon> icons = EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<ComIcon>(temp.Database);
            // Created through the factory bound to the temporary database; a new entity starts
            // with SaveOption Insert.
            ComIcon icon = new EntitiesFactory(temp.Database).CreateEntity<ComIcon>();
            icon.Key = 1;
            icon.Code = "a";
            icon.Name = "first";
            // The first Save inserts and, on success, switches the entity to Update.
            Assert.True(icon.Save());

            // The second save goes to the row's update, not to a second insert of the same key.
            icon.Name = "second";
            icon.Save();

            // QueryAll reads the whole table, so Single fails if a duplicate row exists.
            Assert.Single(icons.QueryAll());
        }
    }
}

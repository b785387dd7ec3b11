using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Extensions;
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
        [Column(SortID = 3, ColumnName = "Name", IsNullable = true, DataType = DbType.String)]
        public string Name { get; set; }
        [Column(SortID = 4, ColumnName = "Flag", IsNullable = false, DataType = DbType.Byte)]
        public byte Flag { get; set; }
        [Column(SortID = 5, ColumnName = "Small", IsNullable = false, DataType = DbType.Int16)]
        public short Small { get; set; }
        [Column(SortID = 6, ColumnName = "Big", IsNullable = false, DataType = DbType.Int64)]
        public long Big { get; set; }
        [Column(SortID = 7, ColumnName = "Active", IsNullable = false, DataType = DbType.Boolean)]
        public bool Active { get; set; }
        [Column(SortID = 8, ColumnName = "Created", IsNullable = false, DataType = DbType.DateTime)]
        public DateTime Created { get; set; }
        [Column(SortID = 9, ColumnName = "Amount", IsNullable = false, DataType = DbType.Decimal)]
        public decimal Amount { get; set; }
        [Column(SortID = 10, ColumnName = "Ratio", IsNullable = false, DataType = DbType.Double)]
        public double Ratio { get; set; }
        [Column(SortID = 11, ColumnName = "Body", IsNullable = true, DataType = DbType.Binary)]
        public byte[] Body { get; set; }
    }

    /// <summary>
    /// The ORM's own SQL (insert/update/delete/select, paging batch, Max) on the SQL Server stand-in.
    /// </summary>
    public class OrmOnStandInTests : IDisposable
    {
        readonly TempDatabase temp = new TempDatabase();
        readonly EntitiesAccessor<TestItem> items;

        public OrmOnStandInTests()
        {
            temp.Database.ExecuteNonQuery(@"CREATE TABLE [dbo].[Test_Item] ([ID] int IDENTITY(1,1) NOT NULL, [Key] int NOT NULL,
    [Name] nvarchar(50) NULL, [Flag] tinyint NOT NULL, [Small] smallint NOT NULL, [Big] bigint NOT NULL, [Active] bit NOT NULL,
    [Created] datetime NOT NULL, [Amount] decimal(18, 2) NOT NULL, [Ratio] float NOT NULL, [Body] varbinary(max) NULL,
    CONSTRAINT [PK_Test_Item] PRIMARY KEY ([Key]))");
            items = EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<TestItem>(temp.Database);
        }

        public void Dispose() => temp.Dispose();

        void Add(params int[] keys)
        {
            foreach (int key in keys)
            {
                items.AddEntity(new TestItem { Key = key, Name = "item" + key, Created = new DateTime(2020, 1, key) });
            }
        }

        [Fact]
        public void ValueTypes_ReadBackIntoTheEntity()
        {
            var created = new DateTime(2024, 5, 6, 7, 8, 9, 120);
            items.AddEntity(new TestItem { Key = 1, Name = "名称", Flag = 200, Small = -3, Big = 5000000000, Active = true,
                Created = created, Amount = 12.34m, Ratio = 0.5, Body = new byte[] { 9, 8 } });

            TestItem read = items.QuerySingle("Key", 1);

            Assert.Equal(new object[] { 1, "名称", (byte)200, (short)-3, 5000000000L, true, created, 12.34m, 0.5 },
                new object[] { read.ID, read.Name, read.Flag, read.Small, read.Big, read.Active, read.Created, read.Amount, read.Ratio });
            Assert.Equal(new byte[] { 9, 8 }, read.Body);
        }

        [Fact]
        public void InsertUpdateDelete_ByKey()
        {
            Add(1, 2);
            TestItem item = items.QuerySingle("Key", 2);
            item.Name = "renamed";

            items.UpdateEntity(item);
            string renamed = items.QuerySingle("Key", 2).Name;
            items.DeleteEntity(item.MasterKey);

            Assert.Equal("renamed", renamed);
            Assert.Equal(new[] { 1 }, items.QueryAll().Select(i => i.Key));
        }

        [Fact]
        public void Paging_ReturnsThePageInOrder_AndTheTotalCount()
        {
            Add(1, 2, 3, 4, 5);

            var page = items.QueryPaging("[Key] > @min", 2, 1, "Key DESC", new SqlParameter("@min", 1));

            Assert.Equal(4, page.RowCount);
            Assert.Equal(new[] { 3, 2 }, page.Entities.Select(i => i.Key));
        }

        [Fact]
        public void Paging_WithoutOrder_KeepsInsertionOrder()
        {
            Add(3, 1, 2);

            var page = items.QueryPaging(2, 0, null);

            Assert.Equal(new[] { 3, 1 }, page.Entities.Select(i => i.Key));
        }

        [Fact]
        public void MaxValue_IsNullOnEmptyTable_AndIntWhenFilled()
        {
            object empty = items.GetMaxValue("Key");
            Add(4, 9);

            Assert.Null(empty);
            Assert.Equal(9, items.GetMaxValue("Key"));
        }

        [Fact]
        public void LikeCondition_JoinsStringsWithPlus()
        {
            Add(1, 2, 12);

            var found = items.Query("[Name] like N'%'+@name+N'%'", new SqlParameter("@name", "m1"));

            Assert.Equal(new[] { 1, 12 }, found.Select(i => i.Key).OrderBy(k => k));
        }

        [Fact]
        public void MultiRowInsert_RollsBackWhenOneRowFails()
        {
            Add(1);

            Assert.ThrowsAny<Exception>(() => items.AddEntity(new[] { new TestItem { Key = 2, Created = DateTime.Now }, new TestItem { Key = 1, Created = DateTime.Now } }));

            Assert.Equal(new[] { 1 }, items.QueryAll().Select(i => i.Key));
        }
    }
}

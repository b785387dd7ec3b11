using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Data
{
    /// <summary>
    /// Every entity table of the data layer (the 44 first-commit ones and the 65 added ones): a row written
    /// through its EntityObjectAccessor reads back with the same values from the database built from the
    /// shipped schema.
    /// </summary>
    public class EntityRoundTripTests
    {
        public EntityRoundTripTests()
        {
            TestSite.Init();
        }

        public static IEnumerable<object[]> EntityTypes()
        {
            return typeof(ComUser).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(ComUser).Namespace && typeof(EntityObject).IsAssignableFrom(t) && !t.IsAbstract)
                // (ID-only mapping tables have nothing to write)
                .Where(t => t.GetProperties().Any(p => p.GetCustomAttribute<ColumnAttribute>()?.IsIdentity == false))
                .Select(t => new object[] { t.Name });
        }

        [Theory]
        [MemberData(nameof(EntityTypes))]
        public void WrittenRow_ReadsBack(string entityName)
        {
            Type type = typeof(ComUser).Assembly.GetType(typeof(ComUser).Namespace + "." + entityName);
            typeof(EntityRoundTripTests).GetMethod(nameof(RoundTrip), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(type).Invoke(null, null);
        }

        static void RoundTrip<T>() where T : EntityObject, new()
        {
            var dal = new EntityObjectAccessor<T>();
            T entity = dal.CreateEntity();
            var columns = typeof(T).GetProperties()
                .Select(p => new { Property = p, Column = p.GetCustomAttribute<ColumnAttribute>() })
                .Where(c => c.Column != null && !c.Column.IsIdentity).ToList();
            foreach (var c in columns)
            {
                c.Property.SetValue(entity, SampleValue(c.Property.PropertyType));
            }
            Assert.Equal(1, dal.EntitiesAccessor.AddEntity(entity));

            T read = dal.EntitiesAccessor.QueryAll().OrderBy(e => (int)typeof(T).GetProperty("ID").GetValue(e)).Last();
            foreach (var c in columns)
            {
                object expected = c.Property.GetValue(entity), actual = c.Property.GetValue(read);
                Assert.True(expected is byte[] ? ((byte[])expected).SequenceEqual((byte[])actual) : expected.Equals(actual),
                    typeof(T).Name + "." + c.Property.Name + ": " + expected + " <> " + actual);
            }
        }

        static object SampleValue(Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return "sample";
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 2, 3, 4, 5);
            if (type == typeof(bool)) return true;
            if (type == typeof(byte[])) return new byte[] { 1, 2, 3 };
            if (type == typeof(decimal)) return 12.5m;
            if (type == typeof(double)) return 1.25;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            return Convert.ChangeType(242, underlying);
        }
    }
}

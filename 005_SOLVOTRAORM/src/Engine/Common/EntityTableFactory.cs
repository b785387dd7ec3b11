/*
 * Builds and caches EntityTable metadata for EntityObject subclasses by reflection. GetEntityTable
 * first validates the type and then returns the cached table if there is one. Otherwise
 * CreateTable reads the class's TableAttribute through GetTableAttribute and adds one EntityColumn
 * for each public property marked with ColumnAttribute. The result is then stored in a static
 * dictionary that every factory instance shares. Lookup, creation and insertion all run under one
 * static lock, so through GetEntityTable each type is built at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 表示实体表工厂类
    /// </summary>
    public class EntityTableFactory
    {
        /// <summary>
        /// Static, so the metadata is shared by all instances and subclasses of the factory.
        /// </summary>
        private static Dictionary<Type, EntityTable> cache;

        /// <summary>
        /// 获取或设置表示实体表结构信息的字典缓冲池
        /// </summary>
        protected static Dictionary<Type, EntityTable> Cache
        {
            get
            {
                // The dictionary is created on first access, and GetEntityTable only reaches it
                // while holding locker.
                if (cache == null)
                {
                    cache = new Dictionary<Type, EntityTable>();
                }

                return cache;
            }
        }

        private static EntityTableFactory instance;
        /// <summary>
        /// This single lock serializes every GetEntityTable call, whatever the type.
        /// </summary>
        private static object locker = new object();

        /// <summary>
        ///  构造器
        /// </summary>
        protected EntityTableFactory()
        { }

        /// <summary>
        /// 获取一个默认的数据表工厂类
        /// </summary>
        public static EntityTableFactory DefaultInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EntityTableFactory();
                }

                return instance;
            }
        }

        /// <summary>
        /// 获取实体表结构信息
        /// </summary>
        /// <typeparam name="T">实体类名</typeparam>
        /// <returns>表示实体表结构信息的对象实例</returns>
        public virtual EntityTable GetEntityTable<T>() where T : EntityObject, new()
        {
            EntityTable table = null;

            // Delegates to the Type overload, so the same validation and cache apply.
            table = GetEntityTable(typeof(T));

            return table;
        }

        /// <summary>
        /// 获取实体表结构信息
        /// </summary>
        /// <param name="entityType">实体类名</param>
        /// <returns>表示实体表结构信息的对象实例</returns>
        public virtual EntityTable GetEntityTable(Type entityType)
        {
            EntityTable table = null;

            // Because lookup and Add happen under the same lock, two first requests for one type
            // cannot both build it; a second Add would throw on the duplicate key.
            lock (locker)
            {
                if (entityType == null)
                {
                    throw new ArgumentNullException("传入的参数 entityType 为 NULL。");
                }

                if (!entityType.IsClass)
                {
                    throw new ArgumentException("传入的参数 entityType 不是一个引用类型。");
                }

                // IsSubclassOf is false for EntityObject itself, so only derived types pass.
                if (!entityType.IsSubclassOf(typeof(EntityObject)))
                {
                    throw new ArgumentException(string.Format("传入的参数 entityType 不是实体类基类 {0} 的子类型。", typeof(EntityObject).Name));
                }

                if (Cache.TryGetValue(entityType, out table))
                {
                    return table;
                }

                // If CreateTable throws, nothing is cached and the next call tries again.
                table = CreateTable(entityType);
                Cache.Add(entityType, table);
            }

            return table;
        }

        private EntityTable CreateTable(Type entityType)
        {
            EntityTable table = null;

            table = new EntityTable(GetTableAttribute(entityType));

            // ToList never returns null, so in effect only the zero-count case throws. A class
            // that has public properties but none marked with ColumnAttribute passes this check
            // and gets a table with no columns.
            var properties = entityType.GetProperties().ToList();
            if (properties == null || properties.Count == 0)
            {
                throw new PlatformORMException(string.Format("解析传入的参数 entityType: {0} 类失败，传入的类型未存在公共属性。", entityType));
            }

            List<PropertyInfo> removedList = new List<PropertyInfo>();
            foreach (var property in properties)
            {
                // With inherit set to true, attributes declared on an overridden base property are
                // also found, and only the first one is used.
                var attributes = property.GetCustomAttributes(typeof(ColumnAttribute), true);
                if (attributes == null || attributes.Length == 0)
                {
                    // Unmapped properties are removed after the loop, because removing them from
                    // the list during enumeration would throw. This leaves Properties in the same
                    // relative order as the columns were added.
                    removedList.Add(property);
                }
                else
                {
                    var columnAttribute = attributes[0] as ColumnAttribute;
                    var column = new EntityColumn(columnAttribute, property.Name);
                    table.ColumnCollection.Add(column);
                }
            }

            foreach (var property in removedList)
            {
                properties.Remove(property);
            }

            table.Properties = properties.ToArray();

            return table;
        }

        private TableAttribute GetTableAttribute(Type entityType)
        {
            var attributes = entityType.GetCustomAttributes(typeof(TableAttribute), true);
            // With inherit set to true, a TableAttribute on a base class also satisfies this
            // lookup.
            if (attributes.Length == 0)
            {
                throw new PlatformORMException(string.Format("解析传入的参数 entityType: {0} 失败，传入的泛型类名未设置属性 {1} 。",
                                entityType, typeof(TableAttribute).Name));
            }

            if (!(attributes[0] is TableAttribute))
            {
                throw new PlatformORMException(string.Format("解析传入的参数 entityType: {0} 失败，传入的泛型类名未设置属性 {1} 或设置该属性的方式有误。", entityType, typeof(TableAttribute).Name));
            }

            var entityTableAttribute = attributes[0] as TableAttribute;

            return entityTableAttribute;
        }
    }
}

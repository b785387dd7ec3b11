using System;

using SOLVOTRA.ORM;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.ORM.Engine;

using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.Platform.Data.Provider
{
    /// <summary>
    /// Base for the entity factories: every entity and accessor it hands out is bound to the same
    /// Database instance.
    /// </summary>
    public abstract class EntitiesFactoryBase
    {
        #region 私有字段
        private IDatabase database;
        #endregion

        #region 公共属性
        /// <summary>
        /// 数据库关系连接提供器。
        /// </summary>
        public DatabaseProvider Provider
        {
            get
            {
                // Every factory shares the one default provider instance rather than holding its
                // own.
                return DatabaseProvider.DefaultInstance;
            }
        }   // end property Provider

        /// <summary>
        /// 工厂对应的数据库。
        /// </summary>
        public virtual IDatabase Database
        {
            get
            {
                // The database is created lazily on first read and then reused, so all entities
                // from one factory share it.
                if (null == database)
                {
                    database = Provider.CreateDatabase();
                }   // end if (null == database)
                return database;
            }
            // Only derived classes may replace the database; later entities bind to the new one,
            // earlier ones keep the old.
            protected set
            {
                database = value;
            }
        }   // end property Database
        #endregion

        #region 构造函数
        public EntitiesFactoryBase() : base() { }

        public EntitiesFactoryBase(IDatabase database)
            : this()
        {
            // A null database is rejected here; otherwise the lazy getter would silently create a
            // default one.
            if (null == database)
            {
                throw new ArgumentNullException("传入的参数 database 为 NULL。");
            }   // end if (null == database)
            this.Database = database;
        }

        #endregion

        #region 实体访问器与表访问器

        /// <summary>
        /// 创建实体对象一个的实例。
        /// </summary>
        /// <typeparam name="T">要创建实例的实体对象类型。</typeparam>
        /// <returns>实体对象的实例。</returns>
        public T CreateEntity<T>() where T : EntityObject, new()
        {
            // The new entity is bound to this factory's database before it is returned, so later
            // loads or saves go to that database.
            T entity = new T();
            entity.Database = this.Database;
            return entity;
        }   // end method CreateEntity()

        /// <summary>
        /// 创建实体对象一个的实例。
        /// </summary>
        /// <typeparam name="T">要创建实例的实体对象类型。</typeparam>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">属性值。</param>
        /// <returns>实体对象的实例。</returns>
        public T CreateEntity<T>(string propertyName, object value)
            where T : EntityObject, new()
        {
            T entity = this.CreateEntity<T>();
            // The entity is bound to the database first, because Initialize may need it to read
            // the row that matches propertyName and value.
            entity.Initialize(propertyName, value);
            return entity;
        }   // end method CreateEntity()

        /// <summary>
        /// Creates an entity bound to this factory's database and loads the row whose identity
        /// column has the given value.
        /// </summary>
        public T CreateEntity<T>(int identityValue)
            where T : EntityObject, new()
        {
            T entity = this.CreateEntity<T>();
            entity.Initialize(identityValue);
            return entity;
        }   // end method CreateEntity()

        /// <summary>
        /// 获取对应实体对象的实体实例访问器。
        /// </summary>
        /// <typeparam name="T">实体实例的类型。</typeparam>
        /// <returns>实体实例访问器。</returns>
        public EntitiesAccessor<T> GetEntitiesAccessor<T>()
            where T : EntityObject, new()
        {
            // Accessors come from the shared accessor factory, keyed by entity type and this
            // factory's database.
            return EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<T>(this.Database);
        }   // end method GetEntitiesAccessor()

        /// <summary>
        /// 获取对应实体对象的表访问器。
        /// </summary>
        /// <typeparam name="T">实体对象类型。</typeparam>
        /// <returns>表访问器。</returns>
        public ITableAccessor GetTableAccessor<T>() where T : EntityObject, new()
        {
            return GetEntitiesAccessor<T>().TableAccessor;
        }   // end method GetTableAccessor()

        #endregion

    }   // end abstract class EntitiesFactoryBase
}   // end namespace SOLVOTRA.Platform.Data.Provider

/*
 * A per-entity-type set attached to an EntitiesContext. It reaches the database only through that
 * context. On first use it obtains an EntitiesAccessor for T from
 * EntitiesAccessorFactory.DefaultInstance. Its other members take or return an entity of T and are
 * the set's entity operations. Context must have a usable Database before the accessor is first
 * read.
 */
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.Context
{
    /// <summary>
    /// T must be an EntityObject with a public parameterless constructor.
    /// </summary>
    public class EntitySet<T>
        where T : EntityObject, new()
    {
        #region 字段定义

        private EntitiesContext context;
        private EntitiesAccessor<T> entitiesAccessor = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Internal, so only code in this assembly creates sets. The context is stored through the
        /// Context setter.
        /// </summary>
        internal EntitySet(EntitiesContext context)
        {
            this.Context = context;
        }

        #endregion

        #region 属性定义

        public EntitiesContext Context
        {
            get { return this.context; }
            protected internal set { this.context = value; }
        }

        /// <summary>
        /// Read through the context on every access, so a null Context throws
        /// NullReferenceException here.
        /// </summary>
        public IDatabase Database
        {
            get
            {
                return this.Context.Database;
            }
        }

        public virtual EntitiesAccessor<T> EntitiesAccessor
        {
            get
            {
                // The accessor is fetched once, on first read, from the Database current at that
                // moment. Later changes to Context or its Database do not replace it.
                if (this.entitiesAccessor == null)
                {
                    this.entitiesAccessor = EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<T>(this.Database);
                }

                return this.entitiesAccessor;
            }
        }

        #endregion

        #region 成员定义

        /// <summary>
        /// 由 ObjectSet 创建实体类型的新实例。
        /// </summary>
        /// <returns> 返回创建的实体类实例。 </returns>
        public T Create()
        {
            return default(T);
        }

        /// <summary>
        /// 由 ObjectSet 创建实体类型的新实例并随即将其附加。
        /// </summary>
        /// <returns> 返回创建的实体类实例。 </returns>
        public T CreateAndAppend()
        {
            T entity = this.Create();
            return entity;
        }

        public void AddObject(T entity)
        {
        }

        public void SaveObject(T entity)
        {
        }

        public void DeleteObject(T entity)
        {
        }

        /// <summary>
        /// 将具有关系（如果有）的实体标记为 Unchanged。因此，在下一次调用 AcceptAllChanges 或 SaveChanges 方法时，不会将具体的实体传递给存储并作为实体的一部分。存储从数据库加载具体的实体之后，该实体处于此状态中。
        /// </summary>
        public void Append(T entity)
        {
        }

        /// <summary>
        /// 将具有关系（如果有）的实体标记为 Modified。因此，在下一次调用 AcceptAllChanges 或 SaveChanges 方法时，具体的实体会传递给存储并永久存储为实体的一部分。
        /// </summary>
        public void Change(T entity)
        {
        }

        /// <summary>
        /// 将具具有关系（如果有）的实体初始化为 Detached。因此，在下一次调用 AcceptAllChanges 或 SaveChanges 方法时，不将具体的实体传递给存储或永久存储为实体的一部分。
        /// </summary>
        public void Detach(T entity)
        {
        }

        public void AcceptChanges()
        {
        }

        public void RejectChanges()
        {
        }

        #endregion
    }
}

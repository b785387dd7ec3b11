using System;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.Context
{
    /// <summary>
    /// 表示实体对象的容器
    /// </summary>
    public abstract class EntitiesContext
        : IDisposable
    {
        /// <summary>
        /// 初始化 EntitiesContext 类型的新实例。
        /// </summary>
        /// <param name="database">给予 IDatabase 实例。</param>
        internal EntitiesContext(IDatabase database)
        {
            // The constructor is internal, so only this assembly can create contexts, and a
            // derived type still has to be defined here.
            this.Database = database;
        }

        /// <summary>
        /// 获取该对象所使用的数据库。
        /// </summary>
        public IDatabase Database
        {
            get { return _database; }
            protected internal set { _database = value; }
        }
        private IDatabase _database;

        /// <summary>
        /// 返回 EntitySet{T} 对象，该对象表示可用于聚合根实体类型 T 操作的目标实体集。
        /// </summary>
        /// <typeparam name="T">基实体类型。</typeparam>
        /// <returns>可用于聚合根实体类型操作的目标实体集。</returns>
        public EntitySet<T> GetEntitySet<T>()
            where T : EntityObject, new()
        {
            // Always returns null whatever the type argument.
            return null;
        }

        /// <summary>
        /// 将指定实体添加到指定实体类型的目标实体集。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="entity">要添加的实体。</param>
        public void AddToEntitySet<T>(T entity)
            where T : EntityObject, new()
        {
            
        }

        /// <summary>
        /// 根据服务定义创建类型的新实例。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <returns>实体类型的实例。</returns>
        public T CreateObject<T>()
            where T : EntityObject, new()
        {
            // Always returns null, which is default(T) for this class-constrained T.
            return default(T);
        }

        /// <summary>
        /// 添加某个类型的对象并将其追加到对应的 EntitySet 中。
        /// </summary>
        /// <typeparam name="T">类型必须是可由 EntitiesContext 处理的对象类型。</typeparam>
        public T CreateAndAppendObject<T>()
            where T : EntityObject, new()
        {
            // Always returns null and adds nothing to any set.
            return default(T);
        }

        /// <summary>
        /// 处理对象上下文中的所有更改，以确保上下文实例包含最新数据。
        /// </summary>
        public void AcceptAllChanges()
        {
            
        }

        /// <summary>
        /// 拒绝对象上下文中的所有更改并从数据源刷新对象，以确保上下文实例包含最新数据。
        /// </summary>
        public void RejectAllChanges()
        {

        }

        /// <summary>
        /// 执行与释放、释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {

        }
    }
}

using System.Collections.Generic;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// 数据库中数据表工厂（DbTable、DbColumn）的公共基类。
    /// </summary>
    public abstract class DbTableFactory
    {
        /// <summary>
        /// Static, so one cache is shared by every factory subclass and instance, keyed by table
        /// name alone.
        /// </summary>
        private static Dictionary<string, DbTable> cache;

        private static readonly object cacheLock = new object();

        protected abstract DbTable CreateTable(string tableName);
        public abstract object GetColumnRuntimeDefaultValue(DbColumn column);
        protected static Dictionary<string, DbTable> Cache
        {
            get
            {
                // Created lazily on first access; GetDbTable holds cacheLock around creation and use.
                if (cache == null)
                {
                    cache = new Dictionary<string, DbTable>();
                }
                return DbTableFactory.cache;
            }
        }

        /// <summary>
        /// 初始化一个 SOLVOTRA.ORM.DbAccess.Common.DbTable 类的抽象类 SOLVOTRA.ORM.DbAccess.Common.DbTableFactory 的新实例。
        /// </summary>
        protected DbTableFactory()
        {
        }

        /// <summary>
        /// 获取一个数据表模型对象，如果缓存中不存在则创建并添加到缓存中。
        /// </summary>
        /// <param name="tableName">当前数据库中指定数据表的表名。</param>
        /// <returns>返回一个数据表模型对象。</returns>
        public virtual DbTable GetDbTable(string tableName)
        {
            DbTable dataTable = null;

            // A table schema is built only once per name; later calls return the same cached
            // DbTable object.
            lock (cacheLock)
            {
                if (Cache.TryGetValue(tableName, out dataTable))
                {
                    return dataTable;
                }

                dataTable = CreateTable(tableName);
                // Add does not overwrite; the lock keeps the lookup and the insert together.
                Cache.Add(tableName, dataTable);

                return dataTable;
            }
        }
    }
}

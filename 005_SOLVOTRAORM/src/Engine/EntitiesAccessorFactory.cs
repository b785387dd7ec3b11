/*
 * Hands out one cached entity accessor for each pair of entity type and database object, through a
 * single shared factory instance. GetEntitiesAccessor holds a lock while it finds or records the
 * pair in TupleList. It then looks that tuple up in Cache, building and storing a
 * SqlEntitiesAccessor<T> only on a miss. TupleList keeps one tuple instance per pair, and the
 * dictionary key is that same instance, so later calls for the pair hit the stored accessor. Both
 * collections are created lazily on first use.
 */
using System;
using System.Collections.Generic;

using SOLVOTRA.Utility.DataAccess.SqlClient;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.ORM.Engine.Common.SqlClient;
using SOLVOTRA.ORM.Context;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 数据访问接口工厂
    /// </summary>
    public class EntitiesAccessorFactory
    {
        #region Fields 字段
        //---------------------------------------------------------------------------
        //以下是字段的定义。
        /// <summary>
        /// 数据访问接口工厂的实例。
        /// </summary>
        private static EntitiesAccessorFactory instance;

        /// <summary>
        /// 用于缓存实体类型与数据库实例接口的二元元组的列表。
        /// </summary>
        private List<Tuple<Type, IDatabase>> tupleList;

        /// <summary>
        /// 用于缓存实体类型与数据库实例接口的二元元组并映射到实体数据的访问接口。
        /// </summary>
        private Dictionary<Tuple<Type, IDatabase>, Object> cache;
        #endregion

        #region Properties 属性
        //---------------------------------------------------------------------------
        //以下是属性的定义。

        /// <summary>
        /// 获取用于缓存实体类型与数据库实例接口的二元元组的列表。
        /// </summary>
        protected virtual List<Tuple<Type, IDatabase>> TupleList
        {
            get {
                if (this.tupleList == null)
                {
                    tupleList = new List<Tuple<Type, IDatabase>>();
                }
                return tupleList; }
        }

        /// <summary>
        /// 用于缓存实体类型与数据库实例接口的二元元组并映射到实体数据的访问接口。
        /// </summary>
        protected Dictionary<Tuple<Type, IDatabase>, Object> Cache
        {
            get{
                if (cache == null)
                {
                    cache = new Dictionary<Tuple<Type, IDatabase>, object>();
                }
                return cache;
            }
        }
        #endregion

        #region Methods 方法
        //---------------------------------------------------------------------------
        //以下是方法的定义。

        /// <summary>
        /// 锁锁
        /// </summary>
        private Object locker = new Object();

        /// <summary>
        /// 隐性构造函数
        /// </summary>
        private EntitiesAccessorFactory()
        { }

        /// <summary>
        /// 获取此类的默认实例
        /// </summary>
        public static EntitiesAccessorFactory DefaultInstance
        {
            get
            {
                // The instance is created on the first read, and the same object is returned on
                // every read after that.
                if (instance == null)
                {
                    instance = new EntitiesAccessorFactory();
                }
                return instance;
            }
        }


        /// <summary>
        /// 从集合中获取辅助实体模型的二元对类型
        /// </summary>
        /// <param name="type">实体类型</param>
        /// <param name="database">数据库类型</param>
        /// <returns>获取到的二元对类型，如果没有找到则返回NULL</returns>
        protected virtual Tuple<Type,IDatabase> GetTuple(Type type,IDatabase database){
            Tuple<Type,IDatabase> result = null;
            foreach (Tuple<Type,IDatabase> tuple in TupleList)
            {
                // Both items are compared with ==, so the database matches by reference. Two
                // separate IDatabase objects for the same connection therefore get two tuples and
                // two accessors.
                if(tuple.Item1 == type && tuple.Item2 == database ){
                    result = tuple;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据指定的实体类型和数据库连接获取用于访问实体的数据访问对象。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="database">数据库连接。</param>
        /// <returns>用于访问实体数据的访问对象。</returns>
        public EntitiesAccessor<T> GetEntitiesAccessor<T>(IDatabase database)
            where T: EntityObject, new()
        {
            EntitiesAccessor<T> result = null;
            Type entityType;
            Tuple<Type, IDatabase> tuple;
            Object entiesAccessorObject;

            // Everything from the tuple search to Cache.Add runs under the lock, so two callers
            // asking for the same pair cannot both miss and add. Without it, Dictionary.Add would
            // throw on the duplicate key.
            lock (locker)
            {
                entityType = typeof(T);
                tuple = GetTuple(entityType, database);
                if (tuple == null)
                {
                    tuple = Tuple.Create(entityType, database);
                    TupleList.Add(tuple);
                }
                entiesAccessorObject = null;
                if (Cache.TryGetValue(tuple, out entiesAccessorObject))
                {
                    // In this class the key includes typeof(T), so the object stored under it was
                    // created as an accessor for this T, and the as cast yields it.
                    result = entiesAccessorObject as EntitiesAccessor<T>;
                    return result;
                }
                // The accessor is always the SQL Server implementation, built from the database
                // cast to SqlDatabase.
                result = new SqlEntitiesAccessor<T>(tuple.Item2 as SqlDatabase);
                Cache.Add(tuple, result);
            }
            return result;
        }
        #endregion
    }
}

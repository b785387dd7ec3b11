/*
 * Defines the abstract key type built on EntityField, whose every instance starts Unassigned. Also
 * holds extension methods that move data between entity types and ADO.NET objects. CastDbTable
 * builds a DbTable from an EntityTable once and caches it under a lock, and CastDbField wraps a
 * key in a new DbField on that cached table. ToEntity fills a new T from a DataRow, turns DBNull
 * into null, then marks the entity as loaded and unchanged with Assigned keys. ToEntities does
 * this for each row in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SOLVOTRA.Utility;
using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.ORM.Engine
{
    #region EntityKeyBase 类的实现部分

    /// <summary>
    /// 实体类标识的基类。
    /// </summary>
    public abstract class EntityKeyBase : EntityField, IEntityKey, IColumn
    {
        private EntityKeyState state;
        private EntityBase entity;

        /// <summary>
        /// 获取当前对象所处的状态。
        /// </summary>
        public virtual EntityKeyState State
        {
            get
            {
                return this.state;
            }
            internal set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// 获取当前对象所属的实体类模型。
        /// </summary>
        public override EntityModel EntityModel
        {
            get
            {
                return this.Entity;
            }
            // Routes through the virtual Entity property, so a subclass that overrides Entity, as
            // EntityKey does, also receives values set here. A model that is not an EntityBase
            // throws InvalidCastException.
            protected internal set
            {
                this.Entity = (EntityBase)value;
            }
        }

        /// <summary>
        /// 获取或设置当前一个系统表字段对应的实体类的对象。
        /// </summary>
        public virtual EntityBase Entity
        {
            get { return this.entity; }
            internal set { this.entity = value; }
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        protected internal EntityKeyBase(EntityBase entity)
            : base(entity)
        {
            // Every constructor starts the key as Unassigned. ToEntity below later passes Assigned
            // to the owning entity's SetKeysState.
            this.State = EntityKeyState.Unassigned;
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        /// <param name="entity"> 实体类的对象。 </param>
        /// <param name="field"> 指定的（已存在的相同元素据的）实体类字段对象。 </param>
        protected internal EntityKeyBase(EntityBase entity, EntityField field)
            : base(entity, field)
        {
            this.State = EntityKeyState.Unassigned;
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        /// <param name="entity"> 实体类的对象。 </param>
        /// <param name="column"> 指定的列对象。 </param>
        protected internal EntityKeyBase(EntityBase entity, EntityColumn column)
            : base(entity, column)
        {
            this.State = EntityKeyState.Unassigned;
        }
    }

    #endregion

    #region Extensions 扩展类的实现部分

    /// <summary>
    /// 扩展方法类。
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Maps each EntityTable to the DbTable built from it. Nothing in this class removes
        /// entries.
        /// </summary>
        private static Dictionary<EntityTable, DbTable> dbTableCache;
        private static readonly object dbTableCacheLocker = new object();

        /// <summary>
        /// 获取实体表与数据库表的缓存。
        /// </summary>
        public static Dictionary<EntityTable, DbTable> DbTableCache
        {
            // Created on first read. CastDbTable reads it only while holding dbTableCacheLocker.
            get
            {
                if (dbTableCache == null)
                {
                    dbTableCache = new Dictionary<EntityTable, DbTable>();
                }

                return dbTableCache;
            }
        }

        /// <summary>
        /// 将实体表转换为数据库表（使用缓存）。
        /// </summary>
        /// <param name="entityTable"> 传入的实体表。 </param>
        /// <returns> 返回对应的数据库表。 </returns>
        public static DbTable CastDbTable(this EntityTable entityTable)
        {
            DbTable dbTable = null;

            // Requests run in parallel: lookup and insert share one lock, as in EntityTableFactory.
            lock (dbTableCacheLocker)
            {
                if (DbTableCache.TryGetValue(entityTable, out dbTable))
                {
                    return dbTable;
                }

                // Lookup uses EntityTable's own Equals and GetHashCode. The DbTable wraps each
                // column in a new DbColumn here, so the cached table keeps the column set present
                // on the first call. An entity table with no columns makes DbTable throw
                // ArgumentNullException, and nothing is cached.
                dbTable = new DbTable(entityTable, entityTable.ColumnCollection);
                DbTableCache.Add(entityTable, dbTable);
            }
            return dbTable;
        }

        /// <summary>
        /// 将数据行转换为实体类对象。
        /// </summary>
        /// <param name="row"> 传入的数据行。 </param>
        /// <returns> 返回转换后的实体类对象。 </returns>
        public static T ToEntity<T>(this DataRow row)
            where T : EntityObject, new()
        {
            // Passes a null database, so the entity's Database stays as new T() left it.
            return ToEntity<T>(row, null);
        }

        /// <summary>
        /// 将数据表转换为实体类对象数组。
        /// </summary>
        /// <param name="data"> 传入的数据表。 </param>
        /// <returns> 返回转换后的实体类对象数组。 </returns>
        public static T[] ToEntities<T>(this DataTable data)
            where T : EntityObject, new()
        {
            return ToEntities<T>(data, null);
        }

        /// <summary>
        /// 将数据行转换为实体类对象。
        /// </summary>
        /// <param name="row"> 传入的数据行。 </param>
        /// <param name="database"> 传入的数据访问器。 </param>
        /// <returns> 返回转换后的实体类对象。 </returns>
        public static T ToEntity<T>(this DataRow row, IDatabase database)
            where T : EntityObject, new()
        {
            if (row == null)
            {
                throw new ArgumentNullException("传入的参数 row 为 NULL。");
            }

            DataTable table = row.Table;
            T entity = new T();

            // Copies each column of the row's table by position into the entity field named after
            // that DataTable column.
            for (int i = 0; i < table.Columns.Count; i++)
            {
                string columnName = table.Columns[i].ColumnName;
                object value = row[i];
                // Fields filled here hold null instead of DBNull.Value.
                entity[columnName, false].Value = value == DBNull.Value ? null : value;

                if (database != null)
                {
                    entity.Database = database;
                }
            }

            // These run after every column is copied, so the entity always ends assigned and
            // unchanged, with Update as its save option.
            entity.SetKeysState(EntityKeyState.Assigned);
            entity.Assigned = true;
            entity.SaveOption = SaveOption.Update;
            entity.Unchanged = true;
            return entity;
        }

        /// <summary>
        /// 将数据表转换为实体类对象数组。
        /// </summary>
        /// <param name="data"> 传入的数据表。 </param>
        /// <param name="database"> 传入的数据访问器。 </param>
        /// <returns> 返回转换后的实体类对象数组。 </returns>
        public static T[] ToEntities<T>(this DataTable data, IDatabase database)
            where T : EntityObject, new()
        {
            if (data == null)
            {
                throw new ArgumentNullException("传入的参数 data 为 NULL。");
            }

            // One slot per row, filled in row order. An empty table gives an empty array.
            T[] entities = new T[data.Rows.Count];

            for (int i = 0; i < entities.Length; i++)
            {
                entities[i] = ToEntity<T>(data.Rows[i], database);
            }

            return entities;
        }

        /// <summary>
        /// 将实体类标识转换为数据库字段。
        /// </summary>
        public static DbField CastDbField(this IEntityKey key, EntityTable entityTable)
        {
            if (entityTable == null)
            {
                throw new ArgumentNullException("传入的参数 entityTable 为 NULL。");
            }
            
            DbField dbField = null;

            // 获取缓存。
            DbTable dbTable = entityTable.CastDbTable();

            // Creates a new DbField on every call, tied to the shared cached DbTable and carrying
            // the key and its current Value.
            dbField = new DbField(
                dbTable, 
                key, 
                key.Value);

            return dbField;
        }
    }

    #endregion
}

/*
 * Maps entity objects of type T to rows of one database table, sending every insert, update,
 * delete and query through the table accessor that a derived class supplies. Entity keys become
 * database fields by looking them up in the entity table, which is resolved once from typeof(T)
 * and then cached. Each batch overload without a transaction opens one, runs the overload that
 * takes a transaction, then commits, or rolls back and rethrows on failure. Query results are
 * turned back into entities using the database object. Paging overloads that take a
 * PagingParameter translate its Orderby from property names to column names for the length of the
 * query only.
 */
using SOLVOTRA.ORM.DbAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 实体类访问器，该类是实体类访问器接口的实现基类。
    /// </summary>
    /// <typeparam name="T">实体类类型，T 继承自类型 EntityObject。</typeparam>
    public abstract class EntitiesAccessor<T> : IEntitiesAccessor<T>
        where T : EntityObject, new()
    {
        /// <summary>
        /// Cached type object for T, filled on first read of EntityType and kept for the life of
        /// the accessor.
        /// </summary>
        private Type entityType;
        /// <summary>
        /// Cached table metadata for T, filled on first read of EntityTable; every key-name lookup
        /// and CastDbFields call depends on it.
        /// </summary>
        private EntityTable entityTable;
        /// <summary>
        /// Backing store for Database; derived classes may replace the Database property and keep
        /// their own field, in which case this one stays unset.
        /// </summary>
        private IDatabase database;

        #region Construct Methods

        /// <summary>
        /// 创建 EntitiesAccessor 类的新实例。
        /// </summary>
        /// <param name="database">数据库操作对象。</param>
        public EntitiesAccessor(IDatabase database)
        {
            // Database has a virtual setter, so an override in a derived class runs here, before
            // the derived constructor body, and must not depend on fields that body would set.
            this.Database = database;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取当前实体类的数据库操作对象。
        /// </summary>
        public virtual IDatabase Database
        {
            // Returns whatever the constructor or a derived setter stored; it is not checked for
            // null here.
            get { return database; }
            protected set { database = value; }
        }

        /// <summary>
        /// 获取当前实体类的类型对象。
        /// </summary>
        public Type EntityType
        {
            // Resolved lazily so the type object is only looked up when something asks for it.
            get
            {
                // The null test makes the first read fill the field; later reads reuse it.
                if (entityType == null)
                {
                    entityType = typeof(T);
                }

                return entityType;
            }
        }

        /// <summary>
        /// 获取当前实体类的数据表。
        /// </summary>
        public EntityTable EntityTable
        {
            // Lazily fetched from the shared factory, so the entity table is resolved at most once
            // per accessor instance under single-threaded use.
            get
            {
                if (entityTable == null)
                {
                    // The factory is keyed by EntityType, so every accessor of the same T asks it
                    // for the same type.
                    entityTable = EntityTableFactory.DefaultInstance.GetEntityTable(EntityType);
                }

                return entityTable;
            }
        }
        
        /// <summary>
        /// 获取当前实体类的底层数据库表。
        /// </summary>
        public DbTable DbTable
        {
            // Not cached here: each read converts the cached EntityTable again, so callers that
            // need it repeatedly should keep the result.
            get
            {
                return EntityTable.CastDbTable();
            }
        }

        /// <summary>
        /// 获取当前实体类的访问器。
        /// </summary>
        public abstract ITableAccessor TableAccessor { get; }

        #endregion

        #region Common Methods

        /// <summary>
        /// 将实体类数组中的字段信息转储数据库字段列表。
        /// </summary>
        /// <param name="keys">实体类数组。</param>
        /// <returns>返回转储后的数据库字段列表。</returns>
        protected virtual DbField[] CastDbFields(IEntityKey[] keys)
        {
            // The result array has exactly one slot per key, in the same order, so the fields
            // reach the accessor in the order the keys were given; a null keys array fails here on
            // Length.
            DbField[] dbFields = new DbField[keys.Length];

            for (int i = 0; i < keys.Length; i++)
            {
                // Each key converts itself using this accessor's entity table, which lets it map
                // its property to that table's column; a null element throws a
                // NullReferenceException.
                dbFields[i] = keys[i].CastDbField(this.EntityTable);
            }

            return dbFields;
        }

        #endregion

        #region Transaction

        /// <summary>
        /// 开启数据库操作的事务对象。
        /// </summary>
        /// <returns>数据库操作的事务对象。</returns>
        public DbTransaction BeginTransaction()
        {
            // Delegates to the table accessor, which owns the connection the transaction runs on.
            return TableAccessor.BeginTransaction();
        }

        /// <summary>
        /// 开启数据库操作的事务对象。
        /// </summary>
        /// <param name="isolationLevel">事务隔离级别。</param>
        /// <returns>数据库操作的事务对象。</returns>
        public DbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            // Same as the parameterless overload but passes the requested isolation level through
            // unchanged.
            return TableAccessor.BeginTransaction(isolationLevel);
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// 添加单个实体到数据表。
        /// </summary>
        /// <param name="entity">实体类对象。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(T entity)
        {
            // Runs outside any transaction: all of the entity's keys become fields and one insert
            // is issued, returning the accessor's affected-row count.
            return TableAccessor.Insert(CastDbFields(entity.Keys));
        }

        /// <summary>
        /// 添加实体列表到数据表。
        /// </summary>
        /// <param name="entities">实体类对象列表。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(T[] entities)
        {
            // The connection is read from the transaction before Commit or Rollback runs and is
            // disposed with it when the block ends, so the whole batch uses one connection that is
            // released afterwards.
            using (DbTransaction transaction = this.BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                // The try sits inside both using blocks, so a rollback always runs on a still-open
                // connection before either object is disposed.
                try
                {
                    // Delegates to the transactional overload, so all rows are inserted in one
                    // transaction; an empty array inserts nothing and still commits, returning 0.
                    int result = this.AddEntity(transaction, entities);

                    // Commit happens only after every insert succeeded; the summed count is
                    // returned only then.
                    transaction.Commit();

                    return result;
                }
                catch
                {
                    // Any failure, including one from Commit itself, undoes every insert made so
                    // far in this batch.
                    transaction.Rollback();

                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers see the real cause rather than a rollback error.
                    throw;
                }
            }
        }

        /// <summary>
        /// 添加实体关系到数据表。
        /// </summary>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(params IEntityKey[] keys)
        {
            // Inserts one row built from the given keys, with no transaction; only the columns of
            // the keys passed become fields.
            return TableAccessor.Insert(CastDbFields(keys));
        }

        /// <summary>
        /// 在指定的事务中添加实体到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entity">实体对象。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(DbTransaction transaction, T entity)
        {
            // Same conversion as the non-transactional single insert, but the insert joins the
            // caller's transaction, which the caller must commit or roll back.
            return TableAccessor.Insert(transaction, CastDbFields(entity.Keys));
        }

        /// <summary>
        /// 在指定的事务中添加实体列表到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entities">实体对象列表。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(DbTransaction transaction, T[] entities)
        {
            // Running total of affected rows; stays 0 when the array is empty.
            int result = 0;

            // A null array throws here, since foreach over a null reference fails.
            foreach (T entity in entities)
            {
                // Each entity goes through the single-entity transactional overload, so all
                // inserts share the caller's transaction; for example three entities each
                // inserting one row give 3.
                result += this.AddEntity(transaction, entity);
            }

            return result;
        }

        /// <summary>
        /// 在指定的事务中添加实体关系到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库添加记录数量。</returns>
        public int AddEntity(DbTransaction transaction, params IEntityKey[] keys)
        {
            // Transactional counterpart of the key-based insert; the caller owns commit and
            // rollback.
            return TableAccessor.Insert(transaction, CastDbFields(keys));
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// 更新单个实体到数据表。
        /// </summary>
        /// <param name="entity">实体类的对象。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(T entity)
        {
            // The entity's own master key decides which property identifies the row; the name is
            // then resolved by the overload that takes a key name.
            string masterKeyName = entity.MasterKey.PropertyName;
            return this.UpdateEntity(entity, masterKeyName);
        }

        /// <summary>
        /// 更新单个实体到数据表。
        /// </summary>
        /// <param name="entity">实体类的对象。</param>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(T entity, string masterKeyName)
        {
            // The property name is mapped to its column through the entity's indexer, not through
            // EntityTable.
            string masterCoulmnName = entity[masterKeyName].ColumnName;
            // Every field of the entity is sent, together with the key's column name, in a single
            // update without a transaction.
            return TableAccessor.Update(masterCoulmnName, CastDbFields(entity.Keys));
        }

        /// <summary>
        /// 更新实体列表数据。
        /// </summary>
        /// <param name="entities">实体类对象列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(params T[] entities)
        {
            // Same transaction pattern as the batch insert: one connection, commit after all
            // updates, rollback and rethrow on any failure.
            using (DbTransaction transaction = this.BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    // Each entity is updated by its own master key via the transactional batch
                    // overload.
                    int result = this.UpdateEntity(transaction, entities);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    // Rolling back here discards updates already applied to earlier entities in
                    // the array.
                    transaction.Rollback();

                    throw;
                }
            }
        }

        /// <summary>
        /// 更新实体列表数据。
        /// </summary>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <param name="entities">实体类列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(string masterKeyName, params T[] entities)
        {
            // Like the batch above, but every entity is matched through the same caller-supplied
            // key name instead of its own master key.
            using (DbTransaction transaction = this.BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    // The key name is passed unchanged to each single-entity update inside the
                    // shared transaction.
                    int result = this.UpdateEntity(transaction, masterKeyName, entities);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    transaction.Rollback();

                    throw;
                }
            }
        }

        /// <summary>
        /// 更新实体关系到数据表。
        /// </summary>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(params IEntityKey[] keys)
        {
            // A null or empty array is rejected before any database work, so no update is
            // attempted with zero fields.
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 keys 为空集合或者为 NULL。");
            }

            // The conversion keeps the order of the keys, and the accessor receives them as given.
            DbField[] dbFields = CastDbFields(keys);

            // No key column is named, so how the row is chosen is left to the accessor's
            // field-only Update.
            return TableAccessor.Update(dbFields);
        }

        /// <summary>
        /// 更新实体关系到数据表。
        /// </summary>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(string masterKeyName, params IEntityKey[] keys)
        {
            // Whitespace-only names count as missing, since they could never match a property of
            // the entity table.
            if (string.IsNullOrWhiteSpace(masterKeyName))
            {
                throw new ArgumentNullException("传入的参数 masterKeyName 为空字符串或者为 NULL。");
            }

            // Checked after the name, so a call with both arguments bad reports the name first.
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentNullException("传入的数组参数 keys 为 NULL 或者为空数组集合。");
            }

            DbField[] dbFields = CastDbFields(keys);

            // Unlike the entity overloads, the key name is looked up in EntityTable because there
            // is no entity object to ask.
            return TableAccessor.Update(this.EntityTable[masterKeyName].ColumnName, dbFields);
        }

        /// <summary>
        /// 在指定的事务中更新单个实体到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entity">实体对象。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, T entity)
        {
            // Transactional form of the single-entity update: the master key comes from the entity
            // itself.
            string masterKeyName = entity.MasterKey.PropertyName;
            return this.UpdateEntity(transaction, entity, masterKeyName);
        }

        /// <summary>
        /// 在指定的事务中更新单个实体到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entity">实体对象。</param>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, T entity, string masterKeyName)
        {
            // The column name comes from the entity's indexer; the update joins the caller's
            // transaction.
            string masterCoulmnName = entity[masterKeyName].ColumnName;
            return TableAccessor.Update(transaction, masterCoulmnName, CastDbFields(entity.Keys));
        }

        /// <summary>
        /// 在指定的事务中更新实体列表到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entities">实体类对象列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, params T[] entities)
        {
            // Summed count of updated rows; an empty array yields 0 without touching the database.
            int result = 0;

            foreach (T entity in entities)
            {
                // Each entity uses its own master key, so entities whose master keys differ may
                // still be mixed in one call.
                result += this.UpdateEntity(transaction, entity);
            }

            return result;
        }

        /// <summary>
        /// 在指定的事务中更新实体列表到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <param name="entities">实体类列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, string masterKeyName, params T[] entities)
        {
            // Counts rows across all entities; the given key name applies to every entity.
            int result = 0;

            foreach (T entity in entities)
            {
                // The same property name is resolved per entity through that entity's indexer.
                result += this.UpdateEntity(transaction, entity, masterKeyName);
            }

            return result;
        }

        /// <summary>
        /// 在指定的事务中更新实体关系到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, params IEntityKey[] keys)
        {
            // Same guard as the non-transactional key update, applied before any command joins the
            // transaction.
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 keys 为空集合或者为 NULL。");
            }

            DbField[] dbFields = CastDbFields(keys);

            // Runs inside the caller's transaction; rollback on failure is the caller's job.
            return TableAccessor.Update(transaction, dbFields);
        }

        /// <summary>
        /// 在指定的事务中更新实体关系到数据表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="masterKeyName">关键字属性名称。</param>
        /// <param name="keys">实体关系列表。</param>
        /// <returns>返回数据库更新记录数量。</returns>
        public int UpdateEntity(DbTransaction transaction, string masterKeyName, params IEntityKey[] keys)
        {
            // Rejects null, empty and whitespace names before the keys are checked or converted.
            if (string.IsNullOrWhiteSpace(masterKeyName))
            {
                throw new ArgumentNullException("传入的参数 masterKeyName 为空字符串或者为 NULL。");
            }

            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentNullException("传入的数组参数 keys 为 NULL 或者为空数组集合。");
            }

            DbField[] dbFields = CastDbFields(keys);

            // The named property is mapped through EntityTable to its column and sent with the
            // fields inside the caller's transaction.
            return TableAccessor.Update(transaction, this.EntityTable[masterKeyName].ColumnName, dbFields);
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// 删除数据表中的记录数据。
        /// </summary>
        /// <param name="masterKey">关键字关系。</param>
        /// <returns>返回数据库删除记录数量。</returns>
        public int DeleteEntity(IEntityKey masterKey)
        {
            // The key's own column name and value select the rows; EntityTable is not consulted,
            // so the key must already carry the right column.
            return this.TableAccessor.Delete(masterKey.ColumnName, masterKey.Value);
        }

        /// <summary>
        /// 删除数据表中的记录数据。
        /// </summary>
        /// <param name="masterKeys">关键字关系列表。</param>
        /// <returns>返回数据库删除记录数量。</returns>
        public int DeleteEntity(params IEntityKey[] masterKeys)
        {
            // Calling with a single key binds to the single-key overload instead of this one, so
            // only calls with zero or several keys open a transaction here.
            using (DbTransaction transaction = this.BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    // All deletes run in one transaction; an empty key list deletes nothing and
                    // commits, returning 0.
                    int result = this.DeleteEntity(transaction, masterKeys);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    transaction.Rollback();

                    throw;
                }
            }
        }

        /// <summary>
        /// 在指定的事务中删除数据表中的记录数据。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="masterKey">关键字关系</param>
        /// <returns>返回数据库删除记录数量。</returns>
        public int DeleteEntity(DbTransaction transaction, IEntityKey masterKey)
        {
            // Deletes by the key's column and value within the caller's transaction.
            return TableAccessor.Delete(transaction, masterKey.ColumnName, masterKey.Value);
        }

        /// <summary>
        /// 在指定的事务中删除数据表中的记录数据。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="masterKeys">关键字关系列表。</param>
        /// <returns>返回数据库删除记录数量。</returns>
        public int DeleteEntity(DbTransaction transaction, params IEntityKey[] masterKeys)
        {
            // Running total of deleted rows over all keys.
            int result = 0;

            foreach (IEntityKey masterKey in masterKeys)
            {
                // One delete per key; a key matching several rows adds all of them to the count.
                result += this.DeleteEntity(transaction, masterKey);
            }

            return result;
        }

        #endregion

        #region Select Methods

        /// <summary>
        /// 创建一个实体对象。
        /// </summary>
        /// <returns>返回创建的实体对象。</returns>
        public T CreateEntity()
        {
            // Uses T's public parameterless constructor, which the new() constraint guarantees;
            // the entity is not saved.
            return Activator.CreateInstance<T>();
        }

        #region QueryAll

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <returns>返回实体列表。</returns>
        public IList<T> QueryAll()
        {
            // Unlike the other query methods, the converted result is returned as produced by
            // ToEntities, without a ToList copy.
            return TableAccessor.SelectAll().ToEntities<T>(Database);
        }

        #endregion

        #region Query

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <param name="entityKey">实体关系。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(IEntityKey entityKey)
        {
            // Filters on equality with the key's column and value; the result is materialised into
            // a list.
            return TableAccessor.Select(entityKey.ColumnName, entityKey.Value).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <param name="conditionExpression">实体关系。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(string conditionExpression)
        {
            // The condition text goes to the accessor as written, so it must use column names, not
            // property names.
            return TableAccessor.Select(conditionExpression).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <param name="conditionExpression">实体关系。</param>
        /// <param name="parameterValues">条件表达式的参数值列表。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(string conditionExpression, params DbParameter[] parameterValues)
        {
            // Same as the text condition, with parameter objects supplying the values referred to
            // in the expression.
            return TableAccessor.Select(conditionExpression, parameterValues).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(string entityKeyName, object entityKeyValue)
        {
            // Equality is the default comparison; the overload that takes an operator does the
            // name lookup.
            return Query(entityKeyName, ComparisonOperator.Equals, entityKeyValue);
        }

        /// <summary>
        /// 查询实体列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue)
        {
            // The property name is mapped to its column first, so callers use entity property
            // names while SQL sees column names.
            string columnName = this.EntityTable[entityKeyName].ColumnName;
            return TableAccessor.Select(columnName, compareOperator, entityKeyValue).ToEntities<T>(Database).ToList();
        }

        #endregion

        #region Query (Transaction)

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> QueryAll(DbTransaction transaction)
        {
            // Transactional counterpart of QueryAll, except the result is copied into a list.
            return TableAccessor.SelectAll(transaction).ToEntities<T>(this.Database).ToList();
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKey">实体关系。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(DbTransaction transaction, IEntityKey entityKey)
        {
            // Equality filter on the key's column, read within the caller's transaction.
            return TableAccessor.Select(transaction, entityKey.ColumnName, entityKey.Value).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">实体关系。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(DbTransaction transaction, string conditionExpression)
        {
            // Condition text is passed unchanged and runs inside the caller's transaction.
            return TableAccessor.Select(transaction, conditionExpression).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">实体关系。</param>
        /// <param name="parameterValues">条件表达式的参数值列表。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues)
        {
            // Parameterised condition run inside the caller's transaction.
            return TableAccessor.Select(transaction, conditionExpression, parameterValues).ToEntities<T>(Database).ToList();
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(DbTransaction transaction, string entityKeyName, object entityKeyValue)
        {
            // Defaults the comparison to equality and keeps the transaction.
            return Query(transaction, entityKeyName, ComparisonOperator.Equals, entityKeyValue);
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体列表。</returns>
        public IList<T> Query(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue)
        {
            // Property name to column name, then a filtered read in the caller's transaction.
            string columnName = this.EntityTable[entityKeyName].ColumnName;

            return TableAccessor.Select(transaction, columnName, compareOperator, entityKeyValue).ToEntities<T>(Database).ToList();
        }

        #endregion

        #region QuerySingle

        /// <summary>
        /// 查询实体对象。
        /// </summary>
        /// <param name="entityKey">实体关系。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(IEntityKey entityKey)
        {
            // Reads a single record by the key's column and value and converts it to one entity.
            return TableAccessor.SelectSingle(entityKey.ColumnName, entityKey.Value).ToEntity<T>(Database);
        }

        /// <summary>
        /// 查询实体对象。
        /// </summary>
        /// <param name="conditionExpression">实体关系。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(string conditionExpression)
        {
            // Single-record read with a raw condition that uses column names.
            return TableAccessor.SelectSingle(conditionExpression).ToEntity<T>(Database);
        }

        /// <summary>
        /// 查询实体对象。
        /// </summary>
        /// <param name="conditionExpression">实体关系。</param>
        /// <param name="parameterValues">条件表达式的参数值列表。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(string conditionExpression, params DbParameter[] parameterValues)
        {
            // Single-record read with a parameterised condition.
            return TableAccessor.SelectSingle(conditionExpression, parameterValues).ToEntity<T>(Database);
        }

        /// <summary>
        /// 查询实体对象。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(string entityKeyName, object entityKeyValue)
        {
            // Equality is assumed; the operator overload resolves the property name.
            return QuerySingle(entityKeyName, ComparisonOperator.Equals, entityKeyValue);
        }

        /// <summary>
        /// 查询实体对象。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue)
        {
            // Maps the property name to its column before the single-record read.
            string columnName = this.EntityTable[entityKeyName].ColumnName;
            return TableAccessor.SelectSingle(columnName, compareOperator, entityKeyValue).ToEntity<T>(Database);
        }

        #endregion

        #region QuerySingle (Transaction)

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKey">实体关系。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(DbTransaction transaction, IEntityKey entityKey)
        {
            // Single-record read by key inside the caller's transaction.
            return TableAccessor.SelectSingle(transaction, entityKey.ColumnName, entityKey.Value).ToEntity<T>(Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">实体关系。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(DbTransaction transaction, string conditionExpression)
        {
            // Single-record read by raw condition inside the caller's transaction.
            return TableAccessor.SelectSingle(transaction, conditionExpression).ToEntity<T>(Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">实体关系。</param>
        /// <param name="parameterValues">条件表达式的参数值列表。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues)
        {
            // Single-record read by parameterised condition inside the caller's transaction.
            return TableAccessor.SelectSingle(transaction, conditionExpression, parameterValues).ToEntity<T>(Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(DbTransaction transaction, string entityKeyName, object entityKeyValue)
        {
            // Defaults to equality and forwards the transaction.
            return QuerySingle(transaction, entityKeyName, ComparisonOperator.Equals, entityKeyValue);
        }

        /// <summary>
        /// 在指定的事务中查询实体列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <returns>返回实体对象。</returns>
        public T QuerySingle(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue)
        {
            // Property name to column name, then a single-record read in the caller's transaction.
            string columnName = this.EntityTable[entityKeyName].ColumnName;
            return TableAccessor.SelectSingle(transaction, columnName, compareOperator, entityKeyValue).ToEntity<T>(Database);
        }

        #endregion

        #region QueryPaging

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging()
        {
            // No PagingParameter is involved, so no sort translation happens; the accessor's own
            // paging defaults apply.
            PagingData pagingData = TableAccessor.SelectPaging();

            // Wraps the raw paging data so its rows are exposed as entities of T.
            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(int pageSize, int pageIndex, string orderby)
        {
            // A fresh parameter object per call, so the property-name Orderby is translated and
            // restored on an object no one else holds.
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            // Delegates to the PagingParameter overload, which performs the sort translation.
            return this.QueryPaging(pagingParameter);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKey">实体关系。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(IEntityKey entityKey, int pageSize, int pageIndex, string orderby)
        {
            // The key is forwarded unchanged; the parameter overload supplies the sort
            // translation.
            IEntityKey key = entityKey;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(key, pagingParameter);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string conditionExpression, int pageSize, int pageIndex, string orderby)
        {
            // Condition text is forwarded as given; only the sort string is translated later.
            string condition = conditionExpression;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(condition, pagingParameter);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <param name="parameterValues">参数值列表。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string conditionExpression, int pageSize, int pageIndex, string orderby, params DbParameter[] parameterValues)
        {
            // Forwards the condition and its parameters with a newly built paging parameter.
            string condition = conditionExpression;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(condition, pagingParameter, parameterValues);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string entityKeyName, object entityKeyValue, int pageSize, int pageIndex, string orderby)
        {
            // Name and value are forwarded; the column lookup happens inside the paging query.
            string keyName = entityKeyName;
            object keyValue = entityKeyValue;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            // Routes to the overload that maps the property name and translates the sort.
            return QueryPaging(keyName, keyValue, pagingParameter);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue, int pageSize, int pageIndex, string orderby)
        {
            // The comparison operator is passed through unchanged to the operator paging overload.
            string keyName = entityKeyName;
            ComparisonOperator compareSign = compareOperator;
            object keyValue = entityKeyValue;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            // Delegates with the new paging parameter so the sort translation is applied there.
            return this.QueryPaging(keyName, compareSign, keyValue, pagingParameter);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(PagingParameter pagingParameter)
        {
            // The caller's Orderby holds the translated column form only while the query runs and
            // is restored afterwards, so the same PagingParameter can be passed again.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(pagingParameter));

            // Converts the page of rows into entities of T through the database object.
            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKey">实体关系。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(IEntityKey entityKey, PagingParameter pagingParameter)
        {
            // The lambda reads pagingParameter when it runs, so the accessor sees the translated
            // column-name Orderby.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(entityKey.ColumnName, entityKey.Value, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string conditionExpression, PagingParameter pagingParameter)
        {
            // Sort translation wraps a condition-based paging query; the condition itself is not
            // translated.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(conditionExpression, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <param name="parameterValues">参数值列表。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string conditionExpression, PagingParameter pagingParameter, params DbParameter[] parameterValues)
        {
            // Parameterised condition paging with the same temporary sort translation.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(conditionExpression, pagingParameter, parameterValues));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }
                
        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string entityKeyName, object entityKeyValue, PagingParameter pagingParameter)
        {
            // The property-to-column lookup runs inside the lambda, so it happens after the sort
            // has been translated and before the restore.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(this.EntityTable[entityKeyName].ColumnName, entityKeyValue, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 查询实体的分页列表。
        /// </summary>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue, PagingParameter pagingParameter)
        {
            // Like the equality form but with the caller's comparison operator.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(this.EntityTable[entityKeyName].ColumnName, compareOperator, entityKeyValue, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }
                
        #endregion

        #region QueryPaging (Transaction)

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction)
        {
            // Transactional paging with no PagingParameter, so no sort translation is done.
            PagingData pagingData = TableAccessor.SelectPaging(transaction);

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, int pageSize, int pageIndex, string orderby)
        {
            // Forwards the caller's transaction with a freshly built paging parameter.
            DbTransaction myTransaction = transaction;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            // The transactional PagingParameter overload applies the sort translation.
            return this.QueryPaging(myTransaction, pagingParameter);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKey">实体关系。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, IEntityKey entityKey, int pageSize, int pageIndex, string orderby)
        {
            // Key and transaction are forwarded unchanged.
            DbTransaction myTransaction = transaction;
            IEntityKey key = entityKey;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(myTransaction, key, pagingParameter);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string conditionExpression, int pageSize, int pageIndex, string orderby)
        {
            // Condition and transaction are forwarded; only the sort is translated downstream.
            DbTransaction myTransaction = transaction;
            string condition = conditionExpression;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(myTransaction, condition, pagingParameter);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <param name="parameterValues">参数值列表。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string conditionExpression, int pageSize, int pageIndex, string orderby, params DbParameter[] parameterValues)
        {
            // Forwards condition, parameters and transaction with a new paging parameter.
            DbTransaction myTransaction = transaction;
            string condition = conditionExpression;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(myTransaction, condition, pagingParameter, parameterValues);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string entityKeyName, object entityKeyValue, int pageSize, int pageIndex, string orderby)
        {
            // Name and value are forwarded; mapping to a column happens in the paging overload.
            DbTransaction myTransaction = transaction;
            string keyName = entityKeyName;
            object keyValue = entityKeyValue;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(myTransaction, keyName, keyValue, pagingParameter);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pageSize">每一页显示的记录数。</param>
        /// <param name="pageIndex">当前显示页数的页码。</param>
        /// <param name="orderby">排序列，多个列以逗号（,）进行分割。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue, int pageSize, int pageIndex, string orderby)
        {
            // Forwards the operator with the other arguments and the new paging parameter.
            DbTransaction myTransaction = transaction;
            string keyName = entityKeyName;
            ComparisonOperator compareSign = compareOperator;
            object keyValue = entityKeyValue;
            PagingParameter pagingParameter = new PagingParameter()
            {
                PageSize = pageSize,
                PageIndex = pageIndex,
                Orderby = orderby,
            };

            return this.QueryPaging(myTransaction, keyName, compareSign, keyValue, pagingParameter);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, PagingParameter pagingParameter)
        {
            // The caller's Orderby holds the translated column form only during the transactional
            // paging query, the same as the non-transactional overload.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, pagingParameter));

            // Converts the transactional page into entities; the Orderby has already been restored
            // by now.
            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKey">实体关系。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, IEntityKey entityKey, PagingParameter pagingParameter)
        {
            // Paging by key inside the caller's transaction, with the temporary sort translation.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, entityKey.ColumnName, entityKey.Value, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter)
        {
            // Condition paging inside the caller's transaction; the condition must use column
            // names.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, conditionExpression, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="conditionExpression">查询条件表达式。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <param name="parameterValues">参数值列表。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter, params DbParameter[] parameterValues)
        {
            // Parameterised condition paging inside the caller's transaction.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, conditionExpression, pagingParameter, parameterValues));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string entityKeyName, object entityKeyValue, PagingParameter pagingParameter)
        {
            // Maps the property name inside the lambda and pages within the caller's transaction.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, this.EntityTable[entityKeyName].ColumnName, entityKeyValue, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 在指定的事务中查询实体的分页列表。
        /// </summary>
        /// <param name="transaction">数据库操作的事务对象。</param>
        /// <param name="entityKeyName">实体关系名称。</param>
        /// <param name="compareOperator">比较运算符。</param>
        /// <param name="entityKeyValue">实体关系的值。</param>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <returns>返回分页的实体列表。</returns>
        public EntityPagingData<T> QueryPaging(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue, PagingParameter pagingParameter)
        {
            // Operator-based paging within the caller's transaction, using the translated sort.
            PagingData pagingData = this.SelectPagingWithColumnOrderBy(pagingParameter, () => TableAccessor.SelectPaging(transaction, this.EntityTable[entityKeyName].ColumnName, compareOperator, entityKeyValue, pagingParameter));

            return EntityPagingData<T>.Create(pagingData, this.Database);
        }

        /// <summary>
        /// 将实体类的排序字符串转储到数据表的排序字符串。
        /// </summary>
        /// <param name="keyOrderBy">实体类的排序字符串。</param>
        /// <returns>返回数据表的排序字符串。</returns>
        protected virtual string KeyOrderByToColumnOrderBy(string keyOrderBy)
        {
            // Null, empty and whitespace-only sort strings all mean no sort.
            if (string.IsNullOrWhiteSpace(keyOrderBy))
            {
                // A null result leaves the paging query without a sort string.
                return null;
            }

            // Trimming first keeps a trailing space from being taken as the split point; for
            // example "Name " becomes "Name" and is translated with no direction.
            keyOrderBy = keyOrderBy.Trim();
            // Only the last space splits the text, so the direction must be the final word. For
            // example, "CreateTime desc" becomes CreateTime's column name followed by " desc",
            // keeping the direction's original casing. Text without a space, such as "CreateTime",
            // is translated without a direction.
            int loc = keyOrderBy.LastIndexOf(' ');
            if (loc > -1)
            {
                // Everything before the last space is treated as one property name.
                string order = keyOrderBy.Substring(0, loc);
                // The word after the last space is taken as the direction, with its casing kept.
                string sortField = keyOrderBy.Substring(loc + 1);

                // The comparison ignores case, so "asc", "Asc" and "DESC" are all accepted.
                if (!string.Equals(sortField, "ASC", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(sortField, "DESC", StringComparison.OrdinalIgnoreCase))
                {
                    // Any other final word makes the whole string untranslatable; for example
                    // "Name up" yields null rather than a partial sort.
                    return null;
                }

                // The property name is replaced by its column through the entity table's indexer.
                order = this.EntityTable[order].ColumnName;

                // For example "Name asc" yields Name's column name followed by " asc".
                return order + " " + sortField;
            }

            // A single word is treated as a property name alone, so the sort direction is left to
            // the database default.
            return this.EntityTable[keyOrderBy].ColumnName;
        }

        /// <summary>
        /// 以数据表的排序字符串执行分页查询，查询结束后还原调用方的排序字符串。
        /// </summary>
        /// <param name="pagingParameter">分页查询的参数。</param>
        /// <param name="selectPaging">分页查询操作。</param>
        /// <returns>返回分页数据。</returns>
        private PagingData SelectPagingWithColumnOrderBy(PagingParameter pagingParameter, Func<PagingData> selectPaging)
        {
            // The caller's original text is kept so it can be put back however the query ends.
            string keyOrderBy = pagingParameter.Orderby;
            // The translation is computed before the assignment, so if the lookup throws, Orderby
            // still holds the caller's text.
            pagingParameter.Orderby = this.KeyOrderByToColumnOrderBy(keyOrderBy);

            // The try starts only after the swap, so the finally restores only a value that was
            // actually changed.
            try
            {
                return selectPaging();
            }
            finally
            {
                // Runs on success and on exception, so the caller always gets back the
                // property-name sort it passed in.
                pagingParameter.Orderby = keyOrderBy;
            }
        }

        #endregion

        #endregion
    }
}

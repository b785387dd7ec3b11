using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Context;

using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 提供 实体类 相关的访问方法。
    /// </summary>
    /// <typeparam name="T">实体类型。</typeparam>
    public abstract class EntityObject<T> : EntityObject where T : EntityObject, new()
    {
        private Type entityType;
        private EntitiesAccessor<T> entitiesAccessor;
        private EntitySet<T> entitySet;
        private IDatabase database;

        /// <summary>
        /// 初始化 <see cref="EntityObject{T}"/> 类的实例对象。
        /// </summary>
        public EntityObject()
        {
            // T must be the runtime type or one of its base types; e.g. Order :
            // EntityObject<Customer> throws here.
            Type outer = typeof(T);
            if (EntityType != outer && !EntityType.IsSubclassOf(outer))
            {
                throw new PlatformORMException(string.Format("实体类传入的泛型有误：{0} 不是当前类型的子类。", outer));
            }

            // A new object is taken as a new row: Save inserts until Initialize switches it to
            // Update.
            this.SaveOption = Engine.SaveOption.Insert;
            // 设置当前实体对象所有键的状态。
            SetKeysState(EntityKeyState.Unassigned);
            // 设置当前实体对象的状态。
            State = EntityState.Detached;
            Unchanged = true;
            Assigned = false;
        }

        /// <summary>
        /// 获取 EntitySet 上下文。
        /// </summary>
        public EntitySet<T> EntitySet
        {
            get { return this.entitySet; }
            internal set { this.entitySet = value; }
        }

        /// <summary>
        /// 实体对象所映射数据表的元数据描述。
        /// </summary>
        public override EntityTable EntityTable
        {
            // Metadata is looked up by the runtime type, so a subclass maps its own table, not
            // that of T.
            get { return EntityTableFactory.DefaultInstance.GetEntityTable(EntityType); }
        }

        /// <summary>
        /// 实体类的类型。在子类派生中初始化的实体类型。
        /// </summary>
        public override Type EntityType
        {
            get
            {
                if (entityType == null)
                {
                    // Cached once; the runtime type of an object never changes.
                    entityType = GetType();
                }

                return entityType;
            }
        }

        /// <summary>
        /// 实体对象的数据集访问器。
        /// <remarks>
        /// 分为数据池上下文对象下的访问器，和数据池上下文实体对象集合中的每个实体对象的访问器。
        /// <list type="bullet">
        /// <item>
        /// <term>EntitySet下的实体访问器</term>
        /// <description>当前实体对象不处于 Detached 状态时，使用所属数据池上下文的 EntitiesAccessor 作为访问器。</description>
        /// </item>
        /// <item>
        /// <term>实体对象独立访问器</term>
        /// <description>当前实体对象的 EntitiesAccessor 作为当前实体对象的独立访问器，如果当前属性为 NULL ，则创建独立的实体对象访问器。</description>
        /// </item>
        /// </list>
        /// </remarks>
        /// </summary>
        public virtual EntitiesAccessor<T> EntitiesAccessor
        {
            get
            {
                // Attached entities use the accessor of their EntitySet, so EntitySet must be set
                // whenever State is not Detached, or this throws NullReferenceException.
                if (State != EntityState.Detached)
                {
                    return EntitySet.EntitiesAccessor;
                }
                else if (this.entitiesAccessor == null)
                {
                    // The detached accessor is bound to Database at first use; setting Database
                    // later discards it so it is created again.
                    this.entitiesAccessor = EntitiesAccessorFactory.DefaultInstance.GetEntitiesAccessor<T>(this.Database);
                }
                return this.entitiesAccessor;
            }
        }

        /// <summary>
        /// 获取或设置当前对象的数据库来源。
        /// </summary>
        public override IDatabase Database
        {
            get { return this.database; }
            set
            {
                this.database = value;
                this.entitiesAccessor = null;
            }
        }

        /// <summary>
        /// 通过指定的字段名称和值查询数据记录, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">值。</param>
        public override bool Initialize(string propertyName, object value)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            // Only names that are entity properties are accepted; column names are rejected.
            if (!base.Contains(propertyName))
            {
                throw new ArgumentException(string.Format("传入的参数 propertyName：{0} 不属于当前实体表中的属性字段，初始化实体对象失败。", propertyName, this.TableName));
            }
            if (value == null)
            {
                throw new ArgumentNullException("传入的参数 value 为 NULL。");
            }
            if (this.Database == null)
            {
                throw new InvalidOperationException("当前实体对象的 Database 属性为 NULL，需要设置该属性方能进行对象初始化操作。");
            }

            bool result = false;
            // Uses the accessor, which for a detached object was bound to Database when first
            // read.
            T entity = this.EntitiesAccessor.QuerySingle(propertyName, value);

            // Copies every column from the queried row over the current values, including changed
            // ones not yet saved.
            this.SetValue(entity);

            // Set after SetValue, so the Changed marks left by the copy are cleared and the next
            // Save sends only the master key plus later edits.
            SetKeysState(EntityKeyState.Assigned);

            Assigned = true;
            this.SaveOption = Engine.SaveOption.Update;
            Unchanged = true;

            // True once a row was found and copied.
            result = true;
            return result;
        }
        /// <summary>
        /// 通过指定的字段名称和值查询数据记录, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">值。</param>
        public override bool Initialize(DbTransaction transaction, string propertyName, object value)
        {
            if (transaction == null)
            {
                throw new ArgumentNullException("传入的参数 transaction 为 NULL。");
            }
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            if (!base.Contains(propertyName))
            {
                throw new ArgumentException(string.Format("传入的参数 propertyName：{0} 不属于当前实体表中的属性字段，初始化实体对象失败。", propertyName, this.TableName));
            }
            if (value == null)
            {
                throw new ArgumentNullException("传入的参数 value 为 NULL。");
            }
            if (this.Database == null)
            {
                throw new InvalidOperationException("当前实体对象的 Database 属性为 NULL，需要设置该属性方能进行对象初始化操作。");
            }

            bool result = false;
            // The query runs on the given transaction so it sees writes made in it that are not
            // yet committed.
            T entity = this.EntitiesAccessor.QuerySingle(transaction, propertyName, value);

            this.SetValue(entity);

            SetKeysState(EntityKeyState.Assigned);

            Assigned = true;
            this.SaveOption = Engine.SaveOption.Update;
            Unchanged = true;

            // True once a row was found, as in the overload without a transaction.
            result = true;
            return result;
        }


        /// <summary>
        /// 保存或更改当前对象映射的实体数据。可以为 Update 语句，也可以为 Insert 语句。
        /// <remarks>
        /// 执行顺序：
        ///   <list type="number">
        ///   <item>
        ///   <term>更新 Delete 语句</term>
        ///   <description>如果对象设置为 Delete 语句的方式，那么其余所有对象的状态均忽略，执行路径：Save() -> Delete()</description>
        ///   </item>
        ///   <item>
        ///   <term>插入 Insert 语句</term>
        ///   <description>如果对象设置为 Insert 语句的方式，那么其余对象状态均忽略，执行路径：Save() -> AddEntity()</description>
        ///   </item>
        ///   <item>
        ///   <term>插入或更新操作 Update 或 Insert 语句</term>
        ///   <description>执行路径：Save() -> UpdateEntity()</description>
        ///   </item>
        ///   </list>
        /// </remarks>
        /// </summary>
        public override bool Save()
        {
            //获取保存策略。
            bool result = false;

            // Dispatch by SaveOption; Delete, Insert and Update are each handled here and the
            // default branch covers any other value.
            switch (this.SaveOption)
            {
                case SaveOption.Delete:
                    result = this.Delete();
                    break;

                case SaveOption.Insert:
                    // Sends only changed columns plus the master key, so on insert columns never
                    // set take their database defaults.
                    result = this.EntitiesAccessor.AddEntity(GetChangedKeysAndMasterKey()) > 0;
                    if (result)
                    {
                        // The row now exists, so the next Save updates it.
                        this.SaveOption = Engine.SaveOption.Update;
                    }
                    break;

                case SaveOption.Update:
                    // Locates the row by the master key property and writes the changed columns.
                    result = this.EntitiesAccessor.UpdateEntity(this.MasterKey.PropertyName, GetChangedKeysAndMasterKey()) > 0;
                    break;

                default:
                    result = this.EntitiesAccessor.UpdateEntity(GetChangedKeysAndMasterKey()) > 0;
                    break;
            }

            // Runs after any outcome that returns, even when no row was affected; an exception
            // from the accessor leaves key states as they were.
            SetKeysState(EntityKeyState.Saved);

            return result;
        }

        /// <summary>
        /// 使用和指定的事务在同一范围内保存
        /// 或更改当前对象映射的实体数据。可以为 Update 语句，也可以为 Insert 语句。
        /// <remarks>
        /// 执行顺序：
        ///   <list type="number">
        ///   <item>
        ///   <term>更新 Delete 语句</term>
        ///   <description>如果对象设置为 Delete 语句的方式，那么其余所有对象的状态均忽略，执行路径：Save() -> Delete()</description>
        ///   </item>
        ///   <item>
        ///   <term>插入 Insert 语句</term>
        ///   <description>如果对象设置为 Insert 语句的方式，那么其余对象状态均忽略，执行路径：Save() -> AddEntity()</description>
        ///   </item>
        ///   <item>
        ///   <term>插入或更新操作 Update 或 Insert 语句</term>
        ///   <description>执行路径：Save() -> UpdateEntity()</description>
        ///   </item>
        ///   </list>
        /// </remarks>
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public override bool Save(DbTransaction transaction)
        {
            //获取保存策略。
            bool result = false;

            switch (this.SaveOption)
            {
                case SaveOption.Delete:
                    result = this.Delete(transaction);
                    break;

                case SaveOption.Insert:
                    result = this.EntitiesAccessor.AddEntity(transaction, GetChangedKeysAndMasterKey()) > 0;
                    if (result)
                    {
                        // The row now exists, so the next Save updates it.
                        this.SaveOption = Engine.SaveOption.Update;
                    }
                    break;

                case SaveOption.Update:
                    // This overload omits the master key name that the version without a
                    // transaction passes to UpdateEntity.
                    result = this.EntitiesAccessor.UpdateEntity(transaction, GetChangedKeysAndMasterKey()) > 0;
                    break;

                default:
                    result = this.EntitiesAccessor.UpdateEntity(transaction, GetChangedKeysAndMasterKey()) > 0;
                    break;
            }

            SetKeysState(EntityKeyState.Saved);

            return result;
        }


        /// <summary>
        /// 利用当前实体类映射对象的主键或者标识列删除实体。
        /// </summary>
        public override bool Delete()
        {
            bool result = false;


            // The row is found by identity if present, else by primary key; throws
            // NullReferenceException when the entity has neither.
            result = this.EntitiesAccessor.DeleteEntity((IEntityKey)(this.MasterKey)) > 0;


            // Keys are marked Saved although the row is gone; SaveOption and State are not changed
            // here.
            SetKeysState(EntityKeyState.Saved);


            return result;
        }

        /// <summary>
        /// 利用和指定事务共享的当前实体类映射对象的主键或者标识列删除实体。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public override bool Delete(DbTransaction transaction)
        {
            bool result = false;


            result = this.EntitiesAccessor.DeleteEntity(transaction, (IEntityKey)(this.MasterKey)) > 0;


            SetKeysState(EntityKeyState.Saved);


            return result;
        }


        /// <summary>
        /// 从数据库中刷新当前对象中所有属性的值。实体对象由实体对象访问器 <see cref="EntitiesAccessor{T}"/> 获取。
        /// </summary>
        public override bool Refresh()
        {
            // Refresh needs a row that was loaded before, since it reloads by the stored key
            // value.
            if (!this.Assigned)
            {
                throw new InvalidOperationException("当前实体对象尚未从数据库中初始化相关属性的值，不能执行刷新操作。");
            }
            // Without an identity column a changed primary key would reload another row, so this
            // is refused.
            if (this.Identity == null && this.PrimaryKey.State == EntityKeyState.Changed)
            {
                throw new InvalidOperationException("当前实体对象不存在标识列而主键列已经被更改，不能执行刷新操作。");
            }

            EntityKey masterKey = this.MasterKey;
            // Reloads all values, dropping unsaved edits, and sets the object back to Update and
            // Unchanged.
            return Initialize(masterKey.PropertyName, masterKey.Value);
        }
        /// <summary>
        /// 相同的事务内从数据库中刷新当前对象中所有属性的值。实体对象由实体对象访问器 <see cref="EntitiesAccessor{T}"/> 获取。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public override bool Refresh(DbTransaction transaction)
        {
            if (!this.Assigned)
            {
                throw new InvalidOperationException("当前实体对象尚未从数据库中初始化相关属性的值，不能执行刷新操作。");
            }
            if (this.Identity == null && this.PrimaryKey.State == EntityKeyState.Changed)
            {
                throw new InvalidOperationException("当前实体对象不存在标识列而主键列已经被更改，不能执行刷新操作。");
            }

            EntityKey masterKey = this.MasterKey;
            return Initialize(transaction, masterKey.PropertyName, masterKey.Value);
        }


        /// <summary>
        /// 判断当前实体对象的主键的值是否在数据库中存在。
        /// </summary>
        public override bool ExistsInDataSource()
        {
            // True when at least one row matches the master key value.
            return this.EntitiesAccessor.Query(this.MasterKey).Count > 0;
        }
        /// <summary>
        /// 判断当前实体对象的主键的值是否在数据库中存在。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public override bool ExistsInDataSource(DbTransaction transaction)
        {
            return this.EntitiesAccessor.Query(transaction, this.MasterKey).Count > 0;
        }

        /// <summary>
        /// 通过 指定的实体对象 <typeparamref name="T"/> 将值设置到当前实体对象中。
        /// </summary>
        /// <param name="entity">指定的实体对象 <typeparamref name="T"/>。</param>
        public virtual void SetValue(T entity)
        {
            // Matches by property name; a property in entity that this object lacks makes the
            // indexer return null and throws NullReferenceException.
            foreach (EntityKey key in entity.KeyCollection)
            {
                // Going through the key Value setter, a DBNull in entity becomes null here.
                this[key.PropertyName].Value = key.Value;
            }
        }


        /// <summary>
        /// 设置当前实体对象所有键的状态。
        /// </summary>
        /// <param name="keyState">键的状态。</param>
        internal override void SetKeysState(EntityKeyState keyState)
        {
            // Overwrites the state of every key, including ones with unsaved changes.
            foreach (EntityKey key in this.KeyCollection)
            {
                key.State = keyState;
            }
        }


        /// <summary>
        /// 获取当前实体对象中发生变化的字段信息。
        /// </summary>
        public override EntityKey[] GetChangedKeys()
        {
            List<EntityKey> entityList = new List<EntityKey>();

            foreach (EntityKey key in this.KeyCollection)
            {
                if (key.State == EntityKeyState.Changed)
                {
                    entityList.Add(key);
                }
            }

            return entityList.ToArray();
        }

        /// <summary>
        /// 获取当前实体对象中发生变化的字段信息, 并把实体 Identity 的属性加入其中。
        /// <remarks>
        /// 设置该方法的原因：
        /// <list type="bullet">
        /// <item>
        /// <term>Update 实体的时候相关变化的属性不一定能把 Where 中的条件涵盖。</term>
        /// <description>设置该方法是为了让 Update 哪怕属性信息没有改变也要传入数据库属性的值以确保写入。</description>
        /// </item>
        /// </list>
        /// </remarks>
        /// </summary>
        public override EntityKey[] GetChangedKeysAndMasterKey()
        {
            // The master key is added even when unchanged so the statement can locate the row by
            // it.
            List<EntityKey> entityList = new List<EntityKey>(GetChangedKeys());
            EntityKey entityKeyMaster = this.MasterKey;
            // Reference comparison keeps the master key from being listed twice when it was
            // changed itself.
            if (!entityList.Contains(entityKeyMaster))
            {
                entityList.Add(entityKeyMaster);
            }

            return entityList.ToArray();
        }

        /// <summary>
        /// 比较两个实体对象是否相同，根据映射的主键或者实体类型来比较两个实体对象。
        /// </summary>
        /// <param name="o1">实体对象。</param>
        /// <param name="o2">实体对象。</param>
        public static bool operator ==(EntityObject<T> o1, EntityObject<T> o2)
        {
            // Null checks use object.Equals so this operator is not called again recursively.
            if (object.Equals(o1, null) && !object.Equals(o2, null))
            {
                return false;
            }
            else if (object.Equals(o2, null) && !object.Equals(o1, null))
            {
                return false;
            }
            else if (object.Equals(o1, null) && object.Equals(o2, null))
            {
                return true;
            }
            else if (o1.KeyCollection.Count != o2.KeyCollection.Count)
            {
                return false;
            }

            bool result = true;
            for (int i = 0; i < o1.KeyCollection.Count; i++)
            {
                // Values are compared with object.Equals, so equal numbers or strings in
                // separate boxes match, as do two nulls.
                result = result && object.Equals(o1[i].Value, o2[i].Value);
                if (!result)
                {
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// 比较两个实体对象是否不相同，根据映射的主键或者实体类型来比较两个实体对象。
        /// </summary>
        /// <param name="o1">实体对象。</param>
        /// <param name="o2">实体对象。</param>
        public static bool operator !=(EntityObject<T> o1, EntityObject<T> o2)
        {
            return !(o1 == o2);
        }

        /// <summary>
        /// 判断指定的对象是否等同于当前的对象。
        /// </summary>
        /// <param name="obj">指定的对象。</param>
        public override bool Equals(object obj)
        {
            if (obj is EntityObject<T>)
            {
                // Entities compare by column values through the operator; other objects fall back
                // to reference equality.
                return this == (obj as EntityObject<T>);
            }
            else
            {
                return base.Equals(obj);
            }
        }
        /// <summary>
        /// 获取对象的哈希算法值。
        /// </summary>
        public override int GetHashCode()
        {
            // Hash is by reference while Equals is by value, so equal entities may hash
            // differently in dictionaries.
            return base.GetHashCode();
        }
    }
}

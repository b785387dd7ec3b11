/*
 * Keeps one EntityKey per mapped column of an entity and finds its identity, primary and master
 * keys. Init fills KeyCollection from EntityTable.ColumnCollection, and FieldCollection, Fields
 * and Keys all expose that same collection, so Init must run before any key lookup.
 * ReportPropertyChanging guards the locator columns of a loaded entity, and ReportPropertyChanged
 * marks a key Changed, which GetChangedKeys in EntityObject<T> later collects. The master key
 * (identity first, primary key second) is what Refresh, Delete and Save in EntityObject<T> use to
 * address the row.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Linq.Expressions;

using SOLVOTRA.ORM.Engine.Common;

using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 实体对象。
    /// </summary>
    public abstract class EntityObject : EntityBase
    {
        /// <summary>
        /// The single store behind both KeyCollection and the base FieldCollection; it stays null
        /// until Init or a setter assigns it.
        /// </summary>
        private EntityKeyCollection keyCollection;

        /// <summary>
        /// 获取实体类的类型。
        /// </summary>
        public abstract Type EntityType { get; }
        /// <summary>
        /// 获取或设置当前对象的数据库来源。
        /// </summary>
        public abstract IDatabase Database { get; set; }

        /// <summary>
        /// Implemented in EntityObject&lt;T&gt; to give every key the same state, as it does after
        /// a load or a save.
        /// </summary>
        internal abstract void SetKeysState(EntityKeyState keyState);

        /// <summary>
        /// 获取当前实体对象中发生变化的字段信息。
        /// </summary>
        public abstract EntityKey[] GetChangedKeys();

        /// <summary>
        /// 获取当前实体对象中发生变化的字段信息, 并把实体主键或标识的属性加入其中。
        /// </summary>
        public abstract EntityKey[] GetChangedKeysAndMasterKey();

        /// <summary>
        /// 通过指定的字段名称和值查询数据记录, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">值。</param>
        public abstract bool Initialize(string propertyName, object value);

        /// <summary>
        /// 通过指定的字段名称和值查询数据记录, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">值。</param>
        public abstract bool Initialize(DbTransaction transaction, string propertyName, object value);

        /// <summary>
        /// 初始化 <see cref="EntityObject"/> 类的实例对象。
        /// </summary>
        protected internal EntityObject()
        {
        }
        /// <summary>
        /// 实体类中的属性字段集合。
        /// </summary>
        protected internal override EntityFieldCollection FieldCollection
        {
            get
            {
                // Returns the key collection itself, so base-class code that works on fields sees
                // the same EntityKey objects.
                return this.KeyCollection;
            }
            protected set
            {
                // The cast accepts only an EntityKeyCollection: any other EntityFieldCollection
                // throws InvalidCastException, while null passes and clears the keys.
                this.KeyCollection = (EntityKeyCollection)value;
            }
        }

        /// <summary>
        /// 实体类中的属性字段集合。
        /// </summary>
        public virtual EntityKeyCollection KeyCollection
        {
            get
            {
                return this.keyCollection;
            }
            protected set
            {
                this.keyCollection = value;
            }
        }

        /// <summary>
        /// 当前实体对象的数据表字段信息。
        /// </summary>
        public override EntityField[] Fields
        {
            get { return this.Keys; }
        }

        /// <summary>
        /// 当前实体对象的数据表字段信息。
        /// </summary>
        public virtual EntityKey[] Keys
        {
            // Goes through KeyCollection, so it fails when Init has not created the collection;
            // PrimaryKey, Identity and MasterKey all start here.
            get { return KeyCollection.ToArray(); }
        }

        /// <summary>
        /// 指示当前实体对象的指定索引位置的数据表字段信息。
        /// </summary>
        public EntityKey this[int index]
        {
            // Positions follow the column order Init used, which the == operator in
            // EntityObject<T> relies on when it compares keys pairwise.
            get { return KeyCollection[index]; }
        }

        /// <summary>
        /// 获取与键相关联的键。
        /// </summary>
        public EntityKey this[string propertyName]
        {
            get { return KeyCollection[propertyName]; } 
        }

        /// <summary>
        /// 获取与键相关联的键。
        /// </summary>
        public EntityKey this[string name, bool isPropertyName]
        {
            get
            {
                if (isPropertyName)
                {
                    return this[name];
                }
                else
                {
                    EntityKey entityKey = null;
                    for (int i = 0; i < KeyCollection.Count; i++)
                    {
                        EntityKey key = this[i];
                        // Column names are matched with case-sensitive equality; the first match
                        // wins, and an unknown column yields null instead of an exception.
                        if (key.ColumnName.Equals(name))
                        {
                            entityKey = key;
                            break;
                        }
                    }

                    return entityKey;
                }
            }
        }

        /// <summary>
        /// 验证当前实体类映射对象是否包含指定的实体类映射对象 entityKey。
        /// </summary>
        public virtual bool Contains(EntityKey entityKey)
        {
            // Defaults to degree false, which checks only the key's PropertyName through the base
            // Contains(string); degree true instead asks KeyCollection whether it holds this key
            // object.
            return this.Contains(entityKey, false);
        }
        /// <summary>
        /// 验证当前实体类映射对象是否包含指定的实体类映射对象 entityKey。
        /// </summary>
        public virtual bool Contains(EntityKey entityKey, bool degree)
        {
            if (entityKey == null)
            {
                throw new ArgumentNullException("传入的参数 entityKey 为 NULL。");
            }

            return degree ? this.KeyCollection.Contains(entityKey) : base.Contains(entityKey.PropertyName);
        }
        /// <summary>
        /// 验证当前实体类映射对象是否包含指定的实体类映射对象集合 entityKeys。
        /// </summary>
        public virtual bool Contains(params EntityKey[] entityKeys)
        {
            // Null or empty input throws; otherwise every key is checked by property name, and the
            // first missing one returns false.
            if (entityKeys == null || entityKeys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityKeys 为空数字集合或者为 NULL。");
            }

            foreach (EntityKey key in entityKeys)
            {
                if (!this.Contains(key))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 当前实体对象的主键。
        /// </summary>
        public EntityKey PrimaryKey
        {
            get
            {
                EntityKey result = null;
                // The success flag is dropped, so a table without a primary-key column gives null,
                // while an entity with no keys at all throws from TryGetPrimaryKey.
                TryGetPrimaryKey(Keys, out result);
                return result;
            }
        }
        /// <summary>
        /// 当前实体对象的数据表的标识。
        /// </summary>
        public EntityKey Identity
        {
            get
            {
                EntityKey result = null;
                // Null when no column is flagged IsIdentity; ReportPropertyChanging and Refresh in
                // EntityObject<T> branch on that null.
                TryGetIdenity(Keys, out result);
                return result;
            }
        }
        /// <summary>
        /// 判断指定的实体对象中是否存在标识键。
        /// </summary>
        public EntityKey MasterKey
        {
            get
            {
                EntityKey result = null;

                // Example: with an identity column Id and a primary key Code, MasterKey is Id;
                // with only Code, it is Code; with neither, it is null.
                TryGetMasterKey(Keys, out result);

                return result;
            }
        }


        /// <summary>
        /// 尝试已知的实体对象字段集获取主键。
        /// </summary>
        /// <param name="entityKeys">已知的实体对象字段集对象。</param>
        /// <param name="entityKey">如果对应的 entityKeys 中存在主键，则返回主键实体对象，否则返回 NULL。</param>
        protected virtual bool TryGetPrimaryKey(EntityKey[] entityKeys, out EntityKey entityKey)
        {
            // An empty key array is rejected just like null, so an entity without mapped columns
            // cannot resolve any key.
            if (entityKeys == null || entityKeys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityKeys 为空集合或者为 NULL。");
            }

            entityKey = null;
            bool result = false;

            // Only the first key flagged IsPrimaryKey is returned; any later primary-key columns
            // are never considered.
            foreach (EntityKey key in entityKeys)
            {
                if (key.IsPrimaryKey)
                {
                    entityKey = key;
                    result = true;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// 尝试已知的实体对象字段集获取标识。
        /// </summary>
        /// <param name="entityKeys">已知的实体对象字段集对象。</param>
        /// <param name="entityKey">返回序列中的标识实体对象。</param>
        protected virtual bool TryGetIdenity(EntityKey[] entityKeys, out EntityKey entityKey)
        {
            if (entityKeys == null || entityKeys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityKeys 为空集合或者为 NULL。");
            }

            entityKey = null;
            bool result = false;
            foreach (EntityKey key in entityKeys)
            {
                if (key.IsIdentity)
                {
                    entityKey = key;
                    result = true;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// 尝试已知的实体对象字段集获取主健或者识别键。
        /// </summary>
        /// <param name="entityKeys">已知的实体对象字段集对象。</param>
        /// <param name="entityKey">如果对应的 entityKeys 中存在标识列，则返回标识列，否则返回主键实体对象。</param>
        protected virtual bool TryGetMasterKey(EntityKey[] entityKeys, out EntityKey entityKey)
        {
            if (entityKeys == null || entityKeys.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityKeys 为空集合或者为 NULL。");
            }

            // Identity is tried first, so it wins over the primary key when both exist; false with
            // a null entityKey means neither exists.
            bool result = TryGetIdenity(entityKeys, out entityKey);
            if (!result)
            {
                result = TryGetPrimaryKey(entityKeys, out entityKey);
            }

            return result;
        }


        /// <summary>
        /// 通过指定的标识查询数据库, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="identityValue">标识字段的值。</param>
        public override bool Initialize(int identityValue)
        {
            // Requires an identity column: without one, Identity is null and reading PropertyName
            // throws NullReferenceException. The identityValue is boxed to object and passed to
            // the name-and-value Initialize.
            return Initialize(Identity.PropertyName, identityValue);
        }

        /// <summary>
        /// 通过指定的标识查询数据库, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="identityValue">标识字段的值。</param>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public override bool Initialize(DbTransaction transaction, int identityValue)
        {
            // Has the same identity requirement as the overload above, but runs the query inside
            // the given transaction.
            return Initialize(transaction, Identity.PropertyName, identityValue);
        }

        /// <summary>
        /// 通知对象的属性字段的值发生变化前的改名信息。
        /// </summary>
        protected internal virtual void ReportPropertyChanging(string propertyName, object newValue)
        {
            // Once Assigned is true after a load, the identity property is frozen; before that, a
            // new entity may still set it.
            if (this.Identity != null && this.Identity.PropertyName == propertyName && this.Assigned)
            {
                throw new InvalidOperationException("当前实体已经被初始化，所以不能更改 标识列 的值。");
            }
            // With no identity column the primary key is the row locator, so it is frozen after
            // loading; nothing is frozen when there is neither identity nor primary
            // key.
            if (this.Identity == null && this.PrimaryKey != null && this.PrimaryKey.PropertyName == propertyName && this.Assigned)
            {
                throw new InvalidOperationException("当前实体对象不存在标识列，所以主键列不能被更改。");
            }
        }

        /// <summary>
        /// 通知对象的属性字段的值发生变化后的改名信息。
        /// </summary>
        protected internal virtual void ReportPropertyChanged(string propertyName)
        {
            // Unchanged turns false on the first change and stays false until Initialize sets it
            // back; Save resets the key states to Saved but does not touch Unchanged.
            this.Unchanged = false;

            // 设置当前键的状态。
            this[propertyName].State = EntityKeyState.Changed;
        }

        /// <summary>
        /// 通过派生类初始化基类中的属性。
        /// </summary>
        protected internal override void Init()
        {
            // Only a missing collection is created; existing keys are kept, and each call appends
            // one new key per column of EntityTable.
            if (this.KeyCollection == null)
            {
                this.KeyCollection = new EntityKeyCollection();
            }

            EntityKey entityKey;
            // EntityTable comes from the derived type (in EntityObject<T>, the table for the
            // runtime type); each column becomes an EntityKey bound to this entity, kept in column
            // order.
            foreach (EntityColumn entityColumn in this.EntityTable.ColumnCollection)
            {
                entityKey = new EntityKey(this, entityColumn);
                KeyCollection.Add(entityKey);
            }
        }

    }
}

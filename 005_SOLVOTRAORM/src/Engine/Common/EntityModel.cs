/*
 * Base for entity models that wrap an EntityTable mapping. On construction it builds one
 * EntityField per column of that table, then serves lookups over those fields by position,
 * property name or column name. Table name, type, schema and properties are read from EntityTable
 * on each access, while the fields live in a collection filled by Init. Key questions are answered
 * by scanning the fields: the primary key and the identity are the first field flagged as such.
 * The master key is the identity when there is one, otherwise the primary key.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 实体数据库模型对象的基类（抽象类，不可实例化）
    /// </summary>
    public abstract class EntityModel : EntityModelBase
    {
        /// <summary>
        /// 初始化一个 SOLVOTRA.ORM.Engine.Common.EntityModel 类的抽象类 SOLVOTRA.ORM.Engine.Common.EntityModel 的新实例。
        /// </summary>
        protected internal EntityModel()
        {
            // Init runs from this base constructor, before any derived constructor body, so a
            // subclass's EntityTable must already return its table at this point, for example from
            // a field initializer. A null table makes Init throw NullReferenceException.
            this.Init();
        }

        /// <summary>
        /// 获取实体表（Entity Table）对象，它是实体类映射器，实体的可视化属性对象。
        /// </summary>
        public abstract EntityTable EntityTable { get; }

        /// <summary>
        /// 获取表名。
        /// </summary>
        public virtual string TableName
        {
            get
            {
                // These pass-through properties read EntityTable again on every access, so they
                // follow whatever the subclass returns at that moment.
                return this.EntityTable.TableName;
            }
        }

        /// <summary>
        /// 获取表类型：1.Common 普通的数据表。2.View 视图。
        /// </summary>
        public virtual TableType TableType
        {
            get
            {
                return this.EntityTable.TableType;
            }
        }

        /// <summary>
        /// 获取当前数据实体表格中的所属 Schema（致于 MS SQLSERVER 数据库中的 Schema 则是其可选的组成部分）。
        /// 注意：庞大的数据库系统也可以看作是这样的一种近似于分类目录：DataBase.Schema.Configuration.User; DataBase.Schema.Configuration.Role。
        /// </summary>
        public virtual string Schema
        {
            get
            {
                return this.EntityTable.Schema;
            }
        }

        /// <summary>
        /// Backing store for FieldCollection. It stays null until Init creates it, and then holds
        /// one field per column, in the order ColumnCollection yields them.
        /// </summary>
        private EntityFieldCollection fieldCollection;

        /// <summary>
        /// 获取列集合。
        /// </summary>
        protected internal virtual EntityFieldCollection FieldCollection
        {
            get
            {
                return fieldCollection;
            }
            protected set
            {
                fieldCollection = value;
            }
        }

        /// <summary>
        /// 获取实体字段列表。
        /// </summary>
        public virtual EntityField[] Fields
        {
            get
            {
                // The key lookups below scan this array instead of the collection.
                return this.FieldCollection.ToArray();
            }
        }

        /// <summary>
        /// 获取实体属性列表。
        /// </summary>
        public virtual PropertyInfo[] Properties
        {
            get
            {
                return this.EntityTable.Properties;
            }
        }

        /// <summary>
        /// 获取指定索引的实体列。
        /// </summary>
        /// <param name="index">基于0的索引。</param>
        /// <returns>返回指定索引的实体字段。</returns>
        public virtual EntityField this[int index]
        {
            get
            {
                return this.FieldCollection[index];
            }
        }

        /// <summary>
        /// 根据实体类属性名称获取实体字段。
        /// </summary>
        /// <param name="propertyName">实体类的属性名称。</param>
        /// <returns>返回指定的实体字段。</returns>
        public virtual EntityField this[string propertyName]
        {
            get
            {
                return this.FieldCollection[propertyName];
            }
        }

        /// <summary>
        /// 根据名称获取实体字段。
        /// </summary>
        /// <param name="name">实体类的属性名称或者数据库中的数据列名称。</param>
        /// <param name="isPropertyName">指示当前名称是否为实体类的属性名称。</param>
        /// <returns>返回指定的实体字段。</returns>
        public virtual EntityField this[string name, bool isPropertyName]
        {
            get
            {
                // Property names go through the collection's own lookup, while column names are
                // matched here by a linear scan.
                if (isPropertyName)
                {
                    return this[name];
                }
                else
                {
                    EntityField field = null;
                    for (int i = 0; i < this.FieldCollection.Count; i++)
                    {
                        EntityField f = this[i];
                        // string.Equals is ordinal and case-sensitive, and the first match wins. A
                        // field with ColumnName "user_name" is not found by "USER_NAME", and a
                        // name that matches nothing returns null.
                        if (f.ColumnName.Equals(name))
                        {
                            field = f;
                            break;
                        }
                    }
                    return field;
                }
            }
        }

        /// <summary>
        /// 判断当前数据实体表格中是否包含指定属性名称的实体模型对象。
        /// </summary>
        /// <param name="propertyName">实体类的属性名称。</param>
        /// <returns>如果存在相匹配的数据实体列，则返回 True，否则返回 False。</returns>
        public virtual bool Contains(string propertyName)
        {
            return this.FieldCollection.Contains(propertyName);
        }

        /// <summary>
        /// 判断当前数据实体表格中是否包含指定实体字段对象。
        /// </summary>
        /// <param name="entityField">待判断的实体字段。</param>
        /// <returns>如果存在相匹配的数据实体关系，则返回 True，否则返回 False。</returns>
        public virtual bool Contains(EntityField entityField)
        {
            return this.Contains(entityField, false);
        }

        /// <summary>
        /// 判断当前数据实体表格中是否包含指定实体字段对象。
        /// </summary>
        /// <param name="entityField">待判断的实体字段。</param>
        /// <param name="degree">指示是否要深入比较。如果 degree 为 True，表明要逐级比较，否则只比较其中一个属性。默认为 False。</param>
        /// <returns>如果存在相匹配的数据实体列，则返回 True，否则返回 False。</returns>
        public virtual bool Contains(EntityField entityField, bool degree)
        {
            if (entityField == null)
            {
                throw new ArgumentNullException("传入的参数 entityKey 为 NULL。");
            }
            // With degree false only the property name is compared, so a different field object
            // with the same PropertyName counts as contained. With degree true the comparison is
            // left to the collection's Contains for EntityField.
            return degree ? this.FieldCollection.Contains(entityField) : this.Contains(entityField.PropertyName);
        }

        /// <summary>
        /// 判断当前数据实体表格中是否包含指定的实体数据列集合。
        /// </summary>
        /// <param name="entityFields">待判断的实体字段集合。</param>
        /// <returns>如果存在相匹配的数据实体关系，则返回 True，否则返回 False。</returns>
        public virtual bool Contains(params EntityField[] entityFields)
        {
            if (entityFields == null || entityFields.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityFields 为空数字集合或者为 NULL。");
            }

            foreach (EntityField entityField in entityFields)
            {
                // Every field must be present by property name. The first missing one returns
                // false, and a null element throws through the single-field overload.
                if (!this.Contains(entityField))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 指示该属性名称是否是数据列集合中的主键列（如果存在该属性名称并且是主键，则返回 True，否则返回 False）。
        /// </summary>
        /// <param name="propertyName">实体属性名称。</param>
        /// <returns>返回布尔类型的值。</returns>
        public virtual bool IsPrimaryKey(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            // An unknown property name throws ArgumentException instead of returning false, so
            // callers that may pass absent names need to check Contains first.
            if (!this.Contains(propertyName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            return this.FieldCollection[propertyName].IsPrimaryKey;
        }

        /// <summary>
        /// 指示该属性名称是否是数据列集合中的主关键列（如果存在该属性名称并且是主关键字，则返回 True，否则返回 False）。
        /// </summary>
        /// <param name="propertyName">实体属性名称。</param>
        /// <returns>返回布尔类型的值。</returns>
        public virtual bool IsIdentity(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            // As in IsPrimaryKey, an unknown name throws rather than answering false.
            if (!this.Contains(propertyName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            return this.FieldCollection[propertyName].IsIdentity;
        }

        /// <summary>
        /// 指示该属性名称是否是数据列集合中的唯一标识列（如果存在该属性名称并且是唯一标识，则返回 True，否则返回 False ）。
        /// </summary>
        /// <param name="propertyName">实体属性名称。</param>
        /// <returns>返回布尔类型的值。</returns>
        public virtual bool IsMasterKey(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            if (!this.Contains(propertyName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            bool isMasterKey = false;
            EntityField masterKey = null;

            // The answer depends on which field is the master key, not on this field's own flags.
            // With identity field Id and primary key Code, IsMasterKey("Id") is true and
            // IsMasterKey("Code") is false. The name comparison is case-sensitive.
            if (this.TryGetMasterKey(this.Fields, out masterKey))
            {
                isMasterKey = masterKey.PropertyName.Equals(propertyName);
            }

            return isMasterKey;
        }

        /// <summary>
        /// 获取当前数据实体表格中的主键列（如果存在返回主键列，否则返回 NULL ）。
        /// </summary>
        /// <returns>返回数据列对象。</returns>
        public virtual EntityField PrimaryKey
        {
            get
            {
                EntityField entityField = null;
                // The TryGet helpers throw ArgumentNullException when Fields is empty, so on an
                // entity with no columns PrimaryKey, Identity and MasterKey throw instead of
                // returning null. When columns exist but none is flagged, they return null.
                this.TryGetPrimaryKey(this.Fields, out entityField);
                return entityField;
            }
        }

        /// <summary>
        /// 获取当前数据实体表格中的主关键列（如果存在返回主关键列，否则返回 NULL ）。
        /// </summary>
        /// <returns>返回数据列对象。</returns>
        public virtual EntityField Identity
        {
            get
            {
                EntityField entityField = null;
                this.TryGetIdenity(this.Fields, out entityField);
                return entityField;
            }
        }

        /// <summary>
        /// 获取当前数据实体表格中的唯一标识列（如果存在返回唯一标识列，否则返回 NULL ）。
        /// </summary>
        /// <returns>返回数据列对象。</returns>
        public virtual EntityField MasterKey
        {
            get
            {
                EntityField entityField = null;
                this.TryGetMasterKey(this.Fields, out entityField);
                return entityField;
            }
        }

        /// <summary>
        /// 试着获取当前数据实体表格中的主键列（如果存在返回主键列，否则返回 NULL ）。
        /// </summary>
        /// <param name="entityField">当前数据实体表格中的主键列。</param>
        /// <returns>如果存在返回主键列，则返回 True 并将主键列当作一个参数返回，否则返回 False 并把 NULL 值当作参数返回。</returns>
        protected virtual bool TryGetPrimaryKey(EntityField[] entityFields, out EntityField entityField)
        {
            if (entityFields == null || entityFields.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityFields 为空集合或者为 NULL。");
            }
            // The out value is reset first so it is null whenever no field is flagged. The scan
            // stops at the first flagged field in Fields order, so a key spanning several fields
            // yields only its first one.
            entityField = null;
            bool isNull = false;
            foreach (EntityField ef in entityFields)
            {
                if (ef.IsPrimaryKey)
                {
                    entityField = ef;
                    isNull = true;
                    break;
                }
            }
            return isNull;
        }

        /// <summary>
        /// 试着获取当前数据实体表格中的自动增量列或者标识列（如果存在，则返回 True 并将自动增量列当作一个参数返回，否则返回 False 并把 NULL 值当作参数返回）。
        /// </summary>
        /// <param name="entityField">当前数据实体表格中的自动增量列或者标识列。</param>
        /// <returns>如果存在相匹配的数据实体关系，则返回 True 并将自动增量列当作一个参数返回，否则返回 False 并把 NULL 值当作参数返回。</returns>
        protected virtual bool TryGetIdenity(EntityField[] entityFields, out EntityField entityField)
        {
            if (entityFields == null || entityFields.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityFields 为空集合或者为 NULL。");
            }
            // This is the same first-match scan as TryGetPrimaryKey, applied to the IsIdentity
            // flag.
            entityField = null;
            bool isNull = false;
            foreach (EntityField ef in entityFields)
            {
                if (ef.IsIdentity)
                {
                    entityField = ef;
                    isNull = true;
                    break;
                }
            }
            return isNull;
        }

        /// <summary>
        /// 试着获取当前数据实体表格中的唯一标识列。
        /// </summary>
        /// <param name="entityField">唯一标识列。</param>
        /// <returns>如果存在相匹配的数据实体关系，则返回 True 并将唯一标识列当作一个参数返回，否则返回 False 并把 NULL 值当作参数返回。</returns>
        protected virtual bool TryGetMasterKey(EntityField[] entityFields, out EntityField entityField)
        {
            if (entityFields == null || entityFields.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 entityFields 为空集合或者为 NULL。");
            }

            // Identity is tried first, and the primary key only when no identity field exists. The
            // returned flag and out value come from whichever search ran last.
            bool isNull = this.TryGetIdenity(entityFields, out entityField);

            if (!isNull)
            {
                isNull = this.TryGetPrimaryKey(entityFields, out entityField);
            }

            return isNull;
        }

        /// <summary>
        /// 初始化数据表的数据列集合。
        /// </summary>
        protected internal virtual void Init()
        {
            // The null check keeps a collection a subclass may already have set. That collection
            // is not cleared before the columns are added.
            if (this.FieldCollection == null)
            {
                this.FieldCollection = new EntityFieldCollection();
            }

            foreach (EntityColumn ec in this.EntityTable.ColumnCollection)
            {
                // Each field is built from this model and one column, so there is one field for
                // each column.
                EntityField ef = new EntityField(this, ec);
                this.FieldCollection.Add(ef);
            }
        }
    }
}

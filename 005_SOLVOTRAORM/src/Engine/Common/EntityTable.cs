/*
 * Extends the table metadata with the entity columns mapped from a CLR type and that type's
 * PropertyInfo array. Columns live in an EntityColumnCollection, which the ITable constructor
 * creates empty and assembly code fills through the ColumnCollection property. Lookups work by
 * position, by the collection's string indexer, or by database column name. The key helpers find
 * the primary key, the identity column or the master key by scanning Columns in order, so how they
 * behave on an empty table follows from the checks in the Try methods.
 */
using System.Reflection;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 表示 CLR 对象映射的实体表
    /// </summary>
    public class EntityTable : Table
    {
        #region variables & Construction

        /// <summary>
        /// Stays null after the parameterless constructor. Any member that reads it then throws
        /// NullReferenceException until it is assigned.
        /// </summary>
        private EntityColumnCollection columnCollection;

        /// <summary>
        /// Set only by code in this assembly or by subclasses.
        /// </summary>
        private PropertyInfo[] properties;

        internal EntityTable()
        {
        }

        internal EntityTable(ITable table)
            : base(table)
        {
            // Starts empty, so ColumnNames and PropertyNames return empty arrays until columns are
            // added.
            this.ColumnCollection = new EntityColumnCollection();
        }

        #endregion variables & Construction

        #region properties

        /// <summary>
        /// 获取或设置一个值，用来表示表的实体列集合
        /// </summary>
        protected internal virtual EntityColumnCollection ColumnCollection
        {
            get { return columnCollection; }
            set { columnCollection = value; }
        }

        /// <summary>
        /// 获取一个数组，用来表示当前实体表的实体列信息集合
        /// </summary>
        public virtual EntityColumn[] Columns
        {
            // Each read calls ToArray on the collection, so loops should read it once.
            get { return this.ColumnCollection.ToArray(); }
        }

        /// <summary>
        /// 获取或设置一个值，用来 CLR 对象的属性数组
        /// </summary>
        public virtual PropertyInfo[] Properties
        {
            get { return this.properties; }
            protected internal set { this.properties = value; }
        }

        /// <summary>
        /// 获取一个数组，用来表示当前实体表的实体列名信息集合
        /// </summary>
        public virtual string[] ColumnNames
        {
            get
            {
                // Built anew on every read in collection order, so the nth name lines up with the
                // nth entry of PropertyNames.
                string[] columnNames = new string[this.ColumnCollection.Count];
                for (int index = 0; index < this.ColumnCollection.Count; index++)
                {
                    columnNames[index] = this.ColumnCollection[index].ColumnName;
                }
                return columnNames;
            }
        }

        /// <summary>
        /// 获取一个数组，用来表示当前实体表的实体列属性名信息集合
        /// </summary>
        public virtual string[] PropertyNames
        {
            get
            {
                string[] propertyNames = new string[this.ColumnCollection.Count];
                for (int index = 0; index < this.ColumnCollection.Count; index++)
                {
                    propertyNames[index] = this.ColumnCollection[index].PropertyName;
                }
                return propertyNames;
            }
        }

        /// <summary>
        /// 获取指定实体列索引位置上的实体列对象
        /// </summary>
        /// <param name="index">索引位置</param>
        /// <returns>返回一个 <see cref="SOLVOTRA.ORM.Engine.Common.EntityColumn"/> 实体列对象</returns>
        public virtual EntityColumn this[int index]
        {
            // Positional access; an index outside the collection throws from the collection.
            get { return this.ColumnCollection[index]; }
        }

        /// <summary>
        /// 获取指定属性名对应的实体列对象
        /// </summary>
        /// <param name="propertyName">属性名</param>
        /// <returns>返回一个 <see cref="SOLVOTRA.ORM.Engine.Common.EntityColumn"/> 实体列对象</returns>
        public virtual EntityColumn this[string propertyName]
        {
            // Lookup by this name is left to the collection's string indexer. The search by
            // database column name is the other branch of the two-argument indexer.
            get { return this.ColumnCollection[propertyName]; }
        }

        /// <summary>
        /// 获取指定实体列名或者属性名的实体列对象
        /// </summary>
        /// <param name="name">实体列名或者实体列对象的属性名称</param>
        /// <param name="isPropertyName">参数 name 是否为实体列的属性名</param>
        /// <returns>返回一个 <see cref="SOLVOTRA.ORM.Engine.Common.EntityColumn"/> 实体列对象</returns>
        public virtual EntityColumn this[string name, bool isPropertyName]
        {
            get
            {
                if (isPropertyName)
                {
                    return this[name];
                }
                else
                {
                    // A linear scan by ColumnName using ordinal, case-sensitive string.Equals. It
                    // returns null when nothing matches instead of throwing.
                    EntityColumn entityColumn = null;
                    for (int index = 0; index < this.ColumnCollection.Count; index++)
                    {
                        EntityColumn column = this[index];
                        if (column.ColumnName.Equals(name))
                        {
                            entityColumn = column;
                            break;
                        }
                    }
                    return entityColumn;
                } 
            }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// 判断当前实体表中是否包含与指定实体列对象的属性名相同的实体列
        /// </summary>
        /// <param name="propertyName">指定实体列对象的属性名</param>
        /// <returns>存在则返回 True，否则返回 False</returns>
        public virtual bool Contains(string propertyName)
        {
            return this.ColumnCollection.Contains(propertyName);
        }

        /// <summary>
        /// 判断当前实体表中是否包含指定的实体列
        /// </summary>
        /// <param name="entityColumn">指定的实体列信息</param>
        /// <returns>存在则返回 True，否则返回 False</returns>
        public virtual bool Contains(EntityColumn entityColumn)
        {
            return this.Contains(entityColumn, false);
        }

        /// <summary>
        /// 判断当前实体表中是否包含指定的实体列
        /// </summary>
        /// <param name="entityColumn">指定的实体列信息</param>
        /// <param name="degree">检测相等的程度，True 为比较对象相等；False 为比较属性名称相等</param>
        /// <returns>存在则返回 True，否则返回 False</returns>
        public virtual bool Contains(EntityColumn entityColumn, bool degree)
        {
            if (entityColumn == null)
            {
                throw new System.ArgumentNullException("传入的参数 entityColumn 为 NULL。");
            }
            // With degree true, the collection must find this very object. With false, any column
            // with the same PropertyName matches, such as a copy built from the same IColumn and
            // name.
            return degree ? this.ColumnCollection.Contains(entityColumn) : this.Contains(entityColumn.PropertyName);
        }

        /// <summary>
        /// 判断当前实体表中是否包含指定的实体列
        /// </summary>
        /// <param name="entityColumns">指定的实体列信息</param>
        /// <returns>存在则返回 True，否则返回 False</returns>
        public virtual bool Contains(params EntityColumn[] entityColumns)
        {
            if (entityColumns == null || entityColumns.Length == 0)
            {
                throw new System.ArgumentNullException("传入的参数 entityColumns 为空数字集合或者为 NULL。");
            }
            // Stops at the first column that is not found. Each one is matched by PropertyName
            // through the one-argument overload, and a null element throws ArgumentNullException.
            foreach (EntityColumn tempColumn in entityColumns)
            {
                if (!this.Contains(tempColumn))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断当前实体表中指定列是否为主键
        /// </summary>
        /// <param name="propertyName">指定的列名</param>
        /// <returns><as cref="bool"/></returns>
        public virtual bool IsPrimaryKey(string propertyName)
        {
            // A blank name throws, and so does a name missing from the table, so a false result
            // means the column exists and is not a primary key.
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new System.ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            if (!this.Contains(propertyName))
            {
                throw new System.ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            return this.ColumnCollection[propertyName].IsPrimaryKey;
        }

        /// <summary>
        /// 判断当前实体表中指定列是否为自增
        /// </summary>
        /// <param name="propertyName">指定的列名</param>
        /// <returns><as cref="bool"/></returns>
        public virtual bool IsIdentity(string propertyName)
        {
            // Same checks as IsPrimaryKey; this one reads the IsIdentity flag of the matched
            // column.
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new System.ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            if (!this.Contains(propertyName))
            {
                throw new System.ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            return this.ColumnCollection[propertyName].IsIdentity;
        }

        /// <summary>
        /// 判断当前实体表中指定列是否为主/自增列
        /// </summary>
        /// <param name="propertyName">指定的列名</param>
        /// <returns><as cref="bool"/></returns>
        public virtual bool IsMasterKey(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new System.ArgumentNullException("传入的参数 propertyName 为 NULL。");
            }
            if (!this.Contains(propertyName))
            {
                throw new System.ArgumentException(string.Format("传入的列名参数 propertyName: {0} 不存在于当前实体表 {1} 中。", propertyName, this.TableName));
            }
            bool isMasterKey = false;
            EntityColumn column;
            // The master key is the first identity column, or the first primary key column when no
            // identity column exists, and only that one column can make this return true. With Id
            // as primary key and Seq as identity, IsMasterKey(Seq) is true and IsMasterKey(Id) is
            // false.
            if (this.TryGetMasterKey(this.Columns, out column))
            {
                isMasterKey = column.PropertyName.Equals(propertyName);
            }
            return isMasterKey;
        }

        #endregion functions

        #region Extended Members

        /// <summary>
        /// 获取当前实体表中存在的表的主键列[如果存在的话]
        /// </summary>
        public virtual EntityColumn PrimaryKey
        {
            get
            {
                EntityColumn entityColumn = null;
                // TryGetPrimaryKey throws on an empty column array, so on a table with no columns
                // this property throws instead of returning null.
                TryGetPrimaryKey(this.Columns, out entityColumn);
                return entityColumn;
            }
        }

        /// <summary>
        /// 获取当前实体表中存在的表的自增列[如果存在的话]
        /// </summary>
        public virtual EntityColumn Identity
        {
            get
            {
                EntityColumn entityColumn = null;
                // Same as PrimaryKey: null when no column is identity, and an exception when there
                // are no columns.
                TryGetIdenity(this.Columns, out entityColumn);
                return entityColumn;
            }
        }

        /// <summary>
        /// 获取当前实体表中存在的表的主/自增列[如果存在的话]
        /// </summary>
        public virtual EntityColumn MasterKey
        {
            get
            {
                // Null when the table has neither an identity column nor a primary key column.
                EntityColumn entityColumn = null;
                TryGetMasterKey(this.Columns, out entityColumn);
                return entityColumn;
            }
        }

        #endregion Extended Members

        #region Protected Functions

        /// <summary>
        /// 从给定的实体列集合中获取表的主键列[如果存在的话]
        /// </summary>
        /// <param name="entityColumns">指定的实体集合</param>
        /// <param name="entityColumn">OUT 参数，用于返回表的主键列</param>
        /// <returns>如果存在表的主键则返回 True，主键列则由参数 entityColumn 返回，否则返回 False</returns>
        protected virtual bool TryGetPrimaryKey(SOLVOTRA.ORM.Engine.Common.EntityColumn[] entityColumns, out SOLVOTRA.ORM.Engine.Common.EntityColumn entityColumn)
        {
            // The three Try methods throw on a null or empty array instead of returning false.
            if (entityColumns == null || entityColumns.Length == 0)
            {
                throw new System.ArgumentNullException("传入的参数 entityColumns 为空集合或者为 NULL。");
            }
            entityColumn = null;
            bool exist = false;
            // Only the first primary key column is returned, so for a composite key the other key
            // columns are not reported.
            foreach (EntityColumn tempColumn in entityColumns)
            {
                if (tempColumn.IsPrimaryKey)
                {
                    entityColumn = tempColumn;
                    exist = true;
                    break;
                }
            }
            return exist;
        }

        /// <summary>
        /// 从给定的实体列集合中获取表的自增列[如果存在的话]
        /// </summary>
        /// <param name="entityColumns">指定的实体集合</param>
        /// <param name="entityColumn">OUT 参数，用于返回表的自增列</param>
        /// <returns>如果存在表的自增列则返回 True，自增列则由参数 entityColumn 返回，否则返回 False</returns>
        protected virtual bool TryGetIdenity(SOLVOTRA.ORM.Engine.Common.EntityColumn[] entityColumns, out SOLVOTRA.ORM.Engine.Common.EntityColumn entityColumn)
        {
            if (entityColumns == null || entityColumns.Length == 0)
            {
                throw new System.ArgumentNullException("传入的参数 entityColumns 为空集合或者为 NULL。");
            }
            entityColumn = null;
            bool exist = false;
            foreach (EntityColumn tempColumn in entityColumns)
            {
                // Stops at the first identity column in collection order.
                if (tempColumn.IsIdentity)
                {
                    entityColumn = tempColumn;
                    exist = true;
                    break;
                }
            }
            return exist;
        }

        /// <summary>
        /// 从给定的实体列集合中获取表的主/自增列[如果存在的话]
        /// </summary>
        /// <param name="entityColumns">指定的实体集合</param>
        /// <param name="entityColumn">OUT 参数，用于返回表的自增列</param>
        /// <returns>如果存在表的自增列则返回 True，自增列则由参数 entityColumn 返回，否则返回 False</returns>
        protected virtual bool TryGetMasterKey(SOLVOTRA.ORM.Engine.Common.EntityColumn[] entityColumns, out SOLVOTRA.ORM.Engine.Common.EntityColumn entityColumn)
        {
            if (entityColumns == null || entityColumns.Length == 0)
            {
                throw new System.ArgumentNullException("传入的参数 entityColumns 为空集合或者为 NULL。");
            }
            // Identity takes priority over primary key. The primary key scan runs only when no
            // identity column exists, and its out value replaces the null left by the first scan.
            bool exist = this.TryGetIdenity(entityColumns, out entityColumn);
            if (!exist)
            {
                exist = this.TryGetPrimaryKey(entityColumns, out entityColumn);
            }
            return exist;
        }

        #endregion Protected Functions
    }
}

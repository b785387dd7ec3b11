using System;
using System.Linq;
using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 表（Table）信息类。
    /// </summary>
    public class DbTable : Table
    {
        #region 字段定义

        /// <summary>
        /// Every constructor creates this empty before Initialize runs, so Initialize only appends.
        /// </summary>
        private DbColumnCollection columnCollection = null;

        #endregion

        #region 属性定义

        /// <summary>
        /// 获取或设置 表中列。
        /// </summary>
        protected internal virtual DbColumnCollection ColumnCollection
        {
            get { return this.columnCollection; }
            set { this.columnCollection = value; }
        }

        /// <summary>
        /// 获取 表中列。
        /// </summary>
        public virtual DbColumn[] Columns
        {
            get
            {
                return this.ColumnCollection.ToArray();
            }
        }

        /// <summary>
        /// 获取 表中列名。
        /// </summary>
        public virtual string[] ColumnNames
        {
            get
            {
                // Names are in collection order; for tables built from the database, that follows
                // column_id.
                string[] names = new string[this.ColumnCollection.Count];

                for (int i = 0; i < this.ColumnCollection.Count; i++)
                {
                    names[i] = this.ColumnCollection[i].ColumnName;
                }

                return names;
            }
        }

        /// <summary>
        /// 按指定列名称获取或设置当前表对象中的一个列对象。
        /// </summary>
        /// <param name="columnName"> 指定的列名称。 </param>
        /// <returns> 返回指定列名称的列对象。 </returns>
        public virtual DbColumn this[string columnName]
        {
            get
            {
                return this.ColumnCollection[columnName];
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        public DbTable()
        {
            this.ColumnCollection = new DbColumnCollection();
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        /// <param name="table"> 指定的 表（Table） 对象。 </param>
        public DbTable(ITable table)
            : base(table)
        {
            this.ColumnCollection = new DbColumnCollection();
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        /// <param name="columns"> 指定的 列（Column） 对象集合。 </param>
        public DbTable(ColumnCollection columns)
            : this()
        {
            this.Initialize(columns);
        }

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        /// <param name="table"> 指定的 表（Table） 对象。 </param>
        /// <param name="columns"> 指定的 列（Column） 对象集合。 </param>
        public DbTable(ITable table, ColumnCollection columns)
            : this(table)
        {
            this.Initialize(columns);
        }

        #endregion

        #region 方法定义

        /// <summary>
        /// 获取表中是否包含指定名称的列。
        /// </summary>
        /// <param name="columnName"> 传入的列名称。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果表中包含指定名称的列则返回 True，否则返回 False。 </returns>
        public virtual bool Contains(string columnName)
        {
            return this.ColumnCollection.Contains(columnName);
        }

        /// <summary>
        /// 获取表中是否包含指定列。
        /// </summary>
        /// <param name="column"> 指定的列实例。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果表中包含指定的列则返回 True，否则返回 False。 </returns>
        public virtual bool Contains(Column column)
        {
            // Compares by name only. Pass degree true to test the column object itself through the
            // collection.
            return this.Contains(column, false);
        }

        /// <summary>
        /// 获取表中是否包含指定列。
        /// </summary>
        /// <param name="column"> 指定的列实例。 </param>
        /// <param name="degree"> 指定是否验证 DATA 对象。如果为 True 则直接验证传入的 DATA 对象本身，否则仅验证 DATA 对象的名称。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果表中包含指定的列则返回 True，否则返回 False。 </returns>
        public virtual bool Contains(Column column, bool degree)
        {
            if (column == null)
            {
                throw new ArgumentNullException("传入的参数 column 为 NULL。");
            }

            return degree ? this.ColumnCollection.Contains(column) : this.Contains(column.ColumnName);
        }

        /// <summary>
        /// 获取表中是否包含一组指定的列。
        /// </summary>
        /// <param name="columns"> 指定的一组列实例。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果表中包含指定的一组列则返回 True，否则返回 False。 </returns>
        public virtual bool Contains(params Column[] columns)
        {
            // A null or empty array throws instead of returning true. Each column is matched by
            // name only, and the first missing one returns false.
            if (columns == null || columns.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 columns 为空数字集合或者为 NULL。");
            }

            foreach (Column column in columns)
            {
                if (!this.Contains(column))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取指定的列是否是主键。
        /// </summary>
        /// <param name="columnName"> 指定的列的名称。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果指定的列是主键则返回 True，否则返回 False。 </returns>
        public virtual bool IsPrimaryKey(string columnName)
        {
            // IsPrimaryKey, IsIdentity and IsMasterKey share these checks. A blank name throws
            // ArgumentNullException, and a name not in the table throws ArgumentException naming
            // the table.
            if (string.IsNullOrWhiteSpace(columnName))
            {
                throw new ArgumentNullException("传入的参数 columnName 为 NULL。");
            }

            if (!this.Contains(columnName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 columnName: {0} 不存在于当前表 {1} 中。", columnName, this.TableName));
            }

            return this.ColumnCollection[columnName].IsPrimaryKey;
        }

        /// <summary>
        /// 获取指定的列是否是标识列。
        /// </summary>
        /// <param name="columnName"> 指定的列的名称。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果指定的列是标识列则返回 True，否则返回 False。 </returns>
        public virtual bool IsIdentity(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName))
            {
                throw new ArgumentNullException("传入的参数 columnName 为 NULL。");
            }

            if (!this.Contains(columnName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 columnName: {0} 不存在于当前表 {1} 中。", columnName, this.TableName));
            }

            return this.ColumnCollection[columnName].IsIdentity;
        }

        /// <summary>
        /// 获取指定的列是否是系统隐含主键（标识列优先）。
        /// </summary>
        /// <param name="columnName"> 指定的列的名称。 </param>
        /// <returns> 返回一个 System.Boolean 类型值，如果指定的列是系统隐含主键则返回 True，否则返回 False。 </returns>
        public virtual bool IsMasterKey(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName))
            {
                throw new ArgumentNullException("传入的参数 columnName 为 NULL。");
            }

            if (!this.Contains(columnName))
            {
                throw new ArgumentException(string.Format("传入的列名参数 columnName: {0} 不存在于当前表 {1} 中。", columnName, this.TableName));
            }

            bool itIs = false;
            DbColumn masterKey = null;

            // Contains has just passed, so Columns is not empty and TryGetMasterKey cannot throw
            // here.
            if (this.TryGetMasterKey(this.Columns, out masterKey))
            {
                // String.Equals is ordinal and case-sensitive, so "id" does not match a master key
                // named "Id".
                itIs = masterKey.ColumnName.Equals(columnName);
            }

            return itIs;
        }

        /// <summary>
        /// 获取或设置表中的主键列。
        /// </summary>
        public virtual DbColumn PrimaryKey
        {
            get
            {
                DbColumn column = null;
                // TryGetPrimaryKey throws on an empty column array, so on a table with no columns
                // this getter throws rather than returning null. Null means columns exist but none
                // is a primary key. The same holds for Identity and MasterKey.
                this.TryGetPrimaryKey(this.Columns, out column);

                return column;
            }
        }

        /// <summary>
        /// 获取或设置表中的标识列。
        /// </summary>
        public virtual DbColumn Identity
        {
            get
            {
                DbColumn column = null;
                this.TryGetIdenity(this.Columns, out column);

                return column;
            }
        }

        /// <summary>
        /// 获取或设置表中的系统隐含主键（标识列优先）。
        /// </summary>
        public virtual DbColumn MasterKey
        {
            get
            {
                DbColumn column = null;
                this.TryGetMasterKey(this.Columns, out column);

                return column;
            }
        }

        /// <summary>
        /// 尝试从字符串数组中获取主键列名。
        /// </summary>
        /// <param name="columnNames"> 传入的列名数组。 </param>
        /// <param name="columnName"> 获取的主键列名。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetPrimaryKeyName(string[] columnNames, out string columnName)
        {
            if (columnNames == null || columnNames.Length == 0)
            {
                throw new ArgumentNullException("传入的字符串数组 columnNames 为 NULL 或者其长度为 0。");
            }

            columnName = null;
            bool success = false;

            // The first name in array order whose column is a primary key wins, and later matches
            // are ignored.
            foreach (string name in columnNames)
            {
                if (this[name].IsPrimaryKey)
                {
                    columnName = name;
                    success = true;
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// 尝试从字符串数组中获取标识列名。
        /// </summary>
        /// <param name="columnNames"> 传入的列名数组。 </param>
        /// <param name="columnName"> 获取的标识列名。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetIdentityName(string[] columnNames, out string columnName)
        {
            if (columnNames == null || columnNames.Length == 0)
            {
                throw new ArgumentNullException("传入的字符串数组 columnNames 为 NULL 或者其长度为 0。");
            }

            columnName = null;
            bool success = false;

            foreach (string name in columnNames)
            {
                if (this[name].IsIdentity)
                {
                    columnName = name;
                    success = true;
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// 尝试从字符串数组中获取系统隐含主键列名（标识列优先）。
        /// </summary>
        /// <param name="columnNames"> 传入的列名数组。 </param>
        /// <param name="columnName"> 获取的系统隐含主键列名（标识列优先）。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetMasterKeyName(string[] columnNames, out string columnName)
        {
            if (columnNames == null || columnNames.Length == 0)
            {
                throw new ArgumentNullException("传入的字符串数组 columnNames 为 NULL 或者其长度为 0。");
            }

            // The identity column is tried first. The primary key is used only when no listed name
            // is an identity column.
            bool success = this.TryGetIdentityName(columnNames, out columnName);

            if (!success)
            {
                success = this.TryGetPrimaryKeyName(columnNames, out columnName);
            }

            return success;
        }

        /// <summary>
        /// 尝试从字符串数组中获取主键列。
        /// </summary>
        /// <param name="columns"> 传入的列集合。 </param>
        /// <param name="column"> 获取的主键列。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetPrimaryKey(DbColumn[] columns, out DbColumn column)
        {
            if (columns == null || columns.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 columns 为空集合或者为 NULL。");
            }

            column = null;
            bool success = false;

            // Returns the first primary-key column in array order, so for a composite key only one
            // column is reported.
            foreach (DbColumn col in columns)
            {
                if (col.IsPrimaryKey)
                {
                    column = col;
                    success = true;
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// 尝试从字符串数组中获取标识列。
        /// </summary>
        /// <param name="columns"> 传入的列集合。 </param>
        /// <param name="column"> 获取的标识列。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetIdenity(DbColumn[] columns, out DbColumn column)
        {
            if (columns == null || columns.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 columns 为空集合或者为 NULL。");
            }

            column = null;
            bool success = false;

            foreach (DbColumn col in columns)
            {
                if (col.IsIdentity)
                {
                    column = col;
                    success = true;
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// 尝试从字符串数组中获取系统隐含主键列（标识列优先）。
        /// </summary>
        /// <param name="columns"> 传入的列集合。 </param>
        /// <param name="column"> 获取的系统隐含主键列（标识列优先）。 </param>
        /// <returns> 返回一个 System.Boolean。如果成功获取则返回 True，否则返回 False。 </returns>
        public virtual bool TryGetMasterKey(DbColumn[] columns, out DbColumn column)
        {
            if (columns == null || columns.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 columns 为空集合或者为 NULL。");
            }

            // Identity takes precedence. With Id as an identity column that is not the primary key
            // and Code as the primary key, the result is Id.
            bool success = this.TryGetIdenity(columns, out  column);

            if (!success)
            {
                success = this.TryGetPrimaryKey(columns, out  column);
            }

            return success;
        }

        /// <summary>
        /// 初始化表的的所有列的信息。
        /// </summary>
        /// <param name="columns"> 指定的 列（Column） 对象集合。 </param>
        protected void Initialize(ColumnCollection columns)
        {
            // A null or empty collection throws, so both DbTable constructors that take a
            // ColumnCollection require at least one column.
            if (columns == null || columns.Count == 0)
            {
                throw new ArgumentNullException("传入的集合参数 columns 为 NULL 或者其长度为 0。");
            }

            foreach (Column column in columns)
            {
                // Each Column is wrapped in a new DbColumn owned by this table.
                this.ColumnCollection.Add(new DbColumn(this, column));
            }
        }

        #endregion
    }
}

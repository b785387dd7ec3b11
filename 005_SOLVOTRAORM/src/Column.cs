/*
 * Holds one table or view column's metadata as virtual get/set properties, each backed by a
 * private field with no validation, so any value, null included, is stored as given. A second
 * constructor fills a new instance from any IColumn, which lets subclasses such as the entity
 * column build on column data obtained elsewhere. Disposal follows the two-phase pattern:
 * Dispose() and the finalizer both go through Dispose(bool), and a flag turns every call after the
 * first into a no-op.
 */
using System.ComponentModel;

namespace SOLVOTRA.ORM
{
    /// <summary>
    /// 列属性
    /// </summary>
    public class Column : IColumn
    {
        #region variables & Construction

        /// <summary>
        /// Set once Dispose(bool) has run, so the private Component is disposed at most once.
        /// </summary>
        private bool disposed = false;
        private int sortID;
        private string columnName;
        private bool isIdentity;
        private bool isPrimaryKey;
        private bool isNullable;
        /// <summary>
        /// As an enum field it starts at its zero member, DbType.AnsiString, until a value is
        /// assigned.
        /// </summary>
        private System.Data.DbType dataType;
        /// <summary>
        /// A short, so lengths above 32767 cannot be held; negative values pass through the setter
        /// unchanged.
        /// </summary>
        private short maxLength;
        /// <summary>
        /// Precision and scale are bytes, so each is limited to 0 through 255.
        /// </summary>
        private byte precision;
        private byte scale;
        private string definition;
        /// <summary>
        /// Stored as plain text; nothing in this class parses or checks the table.key form that the
        /// property describes.
        /// </summary>
        private string forgeinKey;
        private string description;
        private ColumnType columnType;

        /// <summary>
        /// 用于支持实现的资源回收功能的临时变量
        /// </summary>
        private Component component = new Component();

        /// <summary>
        /// Construction
        /// </summary>
        public Column()
        {
        }

        /// <summary>
        /// Reads each listed member of the source through its interface properties and assigns it
        /// through this instance's virtual setters, so a subclass override sees every copied value.
        /// A null source throws NullReferenceException on the first read.
        /// </summary>
        public Column(IColumn column)
            : this()
        {
            this.SortID = column.SortID;
            this.ColumnName = column.ColumnName;
            this.IsIdentity = column.IsIdentity;
            this.IsPrimaryKey = column.IsPrimaryKey;
            this.IsNullable = column.IsNullable;
            this.DataType = column.DataType;
            this.MaxLength = column.MaxLength;
            this.Precision = column.Precision;
            this.Scale = column.Scale;
            this.Definition = column.Definition;
            this.ForgeinKey = column.ForgeinKey;
            this.Description = column.Description;
        }
        #endregion variables & Construction

        #region IColumn Member

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列在数据集中的序号属性
        /// </summary>
        public virtual int SortID
        {
            get
            {
                return sortID;
            }
            set
            {
                sortID = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列名
        /// </summary>
        public virtual string ColumnName
        {
            get
            {
                return this.columnName;
            }
            set
            {
                this.columnName = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列是否为自增列
        /// </summary>
        public virtual bool IsIdentity
        {
            get
            {
                return isIdentity;
            }
            set
            {
                isIdentity = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列是否为主键
        /// </summary>
        public virtual bool IsPrimaryKey
        {
            get
            {
                return isPrimaryKey;
            }
            set
            {
                isPrimaryKey = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列是否允许为空
        /// </summary>
        public virtual bool IsNullable
        {
            get
            {
                return this.isNullable;
            }
            set
            {
                this.isNullable = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示当前列的数据类型，可参考枚举类型 <see cref="System.Data.DbType"/> 枚举值的属性
        /// </summary>
        public virtual System.Data.DbType DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示当前列的最大允许占用空间，如：varchar（50）：则最大占用空间为 50
        /// </summary>
        public virtual short MaxLength
        {
            get
            {
                return this.maxLength;
            }
            set
            {
                this.maxLength = value;
            }
        }

        /// <summary>
        ///  获取或设置一个值，用来表示当前列的精度
        /// </summary>
        public virtual byte Precision
        {
            get
            {
                return this.precision;
            }
            set
            {
                this.precision = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示当前列的小数位数
        /// </summary>
        public virtual byte Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示列的定义默认值约束
        /// </summary>
        public virtual string Definition
        {
            get
            {
                return this.definition;
            }
            set
            {
                this.definition = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示列的外键信息，如果该字段为 True，请为本字段的值包含以下两项，:TableName - 已定义表的名称, :TableKey - 已定义表的外键列。例如：User.ID
        /// </summary>
        public virtual string ForgeinKey
        {
            get
            {
                return this.forgeinKey;
            }
            set
            {
                this.forgeinKey = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表中包含的列的描述信息
        /// </summary>
        public virtual string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示数据表的列类型，如：数据列、计算列等
        /// </summary>
        public virtual ColumnType ColumnType
        {
            get
            {
                return this.columnType;
            }
            set
            {
                this.columnType = value;
            }
        }
        #endregion IColumn Member

        #region IDisposable Member

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            // Managed cleanup runs first; then finalization is suppressed, because nothing is left
            // for the finalizer to do.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        /// <param name="disposing">是否删除托管资源</param>
        protected void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose call, or a finalizer run after an explicit
            // Dispose, do nothing.
            if (!this.disposed)
            {
                // Only the explicit path touches the Component. On the finalizer path that managed
                // object may already have been finalized, so it is left alone.
                if (disposing)
                {
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }
        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        ~Column()
        {
            // Runs only when Dispose() was never called, since Dispose() suppresses finalization.
            // It passes false, so only the flag is set.
            this.Dispose(false);
        }
        #endregion IDisposable Member
    }
}

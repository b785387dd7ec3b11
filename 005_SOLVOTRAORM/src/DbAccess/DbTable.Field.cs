using System;
using System.Data;

namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 数据表字段
    /// </summary>
    public class DbField
        : DbColumn
    {
        #region Constructors 构造函数
        //-----------------------------------------------------------
        //以下是构造函数和构造分部函数的定义。

        /// <summary>
        /// 初始化 DbField 类型的新实例。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        internal DbField(DbTable table)
            : base(table)
        { }

        /// <summary>
        /// 使用指定的名称初始化 DbField 类型的新实。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        /// <param name="name">字段名。</param>
        internal DbField(DbTable table, String name)
            : this(table)
        {
            // Each longer constructor chains to this one, so the column name is always set before
            // the value and the data type.
            this.ColumnName = name;
        }

        /// <summary>
        /// 使用指定的字段名和字段值初始化 DbField 类型的新等例。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        /// <param name="name">字段名。</param>
        /// <param name="value">字段值。</param>
        internal DbField(DbTable table, String name, Object value)
            : this(table, name)
        {
            // Value is stored as given; a null reference is kept as it is and is not turned into
            // DBNull.
            this.Value = value;
        }

        /// <summary>
        /// 使用指定的字段名和字段值初始化 DbField 类型的新等例。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        /// <param name="name">字段名。</param>
        /// <param name="value">字段值。</param>
        /// <param name="dbType">字段名的数据类型。</param>
        internal DbField(DbTable table, String name, Object value, DbType dbType)
            : this(table, name, value)
        {
            // The data type is set last, so it replaces whatever DataType the chained constructors
            // left in place.
            this.DataType = dbType;
        }

        /// <summary>
        /// 使用指定的 IColumn 接口实例来初始化 DbField 类型的新实例。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        /// <param name="column">提供数据列信息的 SOLVOTRA.ORM.Engine.Common.Column 类型实例。</param>
        internal DbField(DbTable table, IColumn column)
            : base(table, column)
        { }

        /// <summary>
        /// 使用指定的 IColumn 接口实例和字段值来初始化 DbField 类型的新实例。
        /// </summary>
        /// <param name="table">当前 DbField 实例所属的数据表。</param>
        /// <param name="column">提供数据列信息的 SOLVOTRA.ORM.Engine.Common.Column 类型实例。</param>
        /// <param name="value">数据列的数据值。</param>
        internal DbField(DbTable table, IColumn column, Object value)
            : this(table, column)
        {
            // The column description comes from the IColumn through the base chain, and only the
            // value is added here.
            this.Value = value;
        }
        #endregion

        #region Properties 属性
        //-----------------------------------------------------------
        //以下是公共属性和属性分部方法的定义。

        /// <summary>
        /// 获取或设置当前数据字段的值。
        /// </summary>
        public virtual Object Value
        {
            // Value is a plain object slot with no type check against DataType, so any object can
            // be stored regardless of the declared column type.
            get { return _value; }
            set { _value = value; }
        }
        private Object _value;
        #endregion
    }
}

/*
 * Carries the mapping metadata of one property as a table column: name, order, key and identity
 * flags, nullability, DbType, length, precision, scale, a type definition text, a foreign-key
 * description, a description and a ColumnType. Every value sits in a private field behind a
 * virtual get/set pair with no checks, so whatever is assigned is stored as is, and subclasses may
 * override any member. The attribute can be placed on properties only, can appear more than once
 * on the same property, and is seen on overriding properties through inheritance.
 */
using System;
using System.Data;

namespace SOLVOTRA.ORM.Annotations
{
    /// <summary>
    /// 表示实体映射的数据表中的数据列
    /// </summary>
    /// <seealso href="http://msdn.microsoft.com/zh-cn/library/system.data.datacolumn(v=vs.80).aspx"/>
    [AttributeUsage(AttributeTargets.Property,AllowMultiple=true,Inherited=true)]
    public class ColumnAttribute
        : Attribute, IColumn
    {
        /// <summary>
        /// 获取或者设置在数据表中列的序列号。
        /// </summary>
        public virtual Int32 SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }
        /// <summary>
        /// Defaults to 0 when the attribute does not set SortID, so unset columns share the same
        /// order number.
        /// </summary>
        private Int32 sortID;

        /// <summary>
        /// 获取或设置列名
        /// </summary>
        public virtual String ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }
        private String columnName;

        /// <summary>
        /// 获取或设置列是否是自增列（必须是数值数据类型）
        /// </summary>
        public virtual Boolean IsIdentity
        {
            get { return isIdentity; }
            set { isIdentity = value; }
        }
        private Boolean isIdentity;

        /// <summary>
        /// 获取或设置列是否是主键
        /// </summary>
        public virtual Boolean IsPrimaryKey
        {
            get { return isPrimaryKey; }
            set { isPrimaryKey = value; }
        }
        /// <summary>
        /// IsPrimaryKey and IsIdentity are separate flags, and either may be true without the
        /// other.
        /// </summary>
        private Boolean isPrimaryKey;

        /// <summary>
        /// 获取或设置列是否可为空
        /// </summary>
        public virtual bool IsNullable
        {
            get { return isNullable; }
            set { isNullable = value; }
        }
        private bool isNullable;

        /// <summary>
        /// 获取或设置列的数据类型
        /// </summary>
        public virtual DbType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// An unset DataType holds default(DbType), which is DbType.AnsiString, not an empty
        /// marker.
        /// </summary>
        private DbType dataType;

        /// <summary>
        /// 获取或设置列允许的最大长度
        /// </summary>
        public virtual Int16 MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; }
        }
        /// <summary>
        /// Int16 caps the length at 32767, and an unset length is 0.
        /// </summary>
        private Int16 maxLength;

        /// <summary>
        /// 获取或设置数字类型的数据列时的精度（NUMBER 类型数据）。
        /// </summary>
        public virtual Byte Precision
        {
            get { return precision; }
            set { precision = value; }
        }
        /// <summary>
        /// Precision and Scale are bytes, so each ranges from 0 to 255, and both are 0 when not
        /// set.
        /// </summary>
        private Byte precision;

        /// <summary>
        /// 获取或设置数据列时的尾数，小数点右边的位数（NUMBER 类型数据）。
        /// </summary>
        public virtual Byte Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        private Byte scale;

        /// <summary>
        /// 获取或者设置数字类型的数据列时的类型定义（包括数据类型和精度+尾数格式定义描述）
        /// </summary>
        public virtual String Definition
        {
            get { return definition; }
            set { definition = value; }
        }
        private String definition;

        /// <summary>
        /// 获取或者设置数据列中的所有外键列的描述（联表模型）
        /// </summary>
        public virtual String ForgeinKey
        {
            get { return forgeinKey; }
            set { forgeinKey = value; }
        }
        private String forgeinKey;

        /// <summary>
        /// 获取或设置列的描述
        /// </summary>
        public virtual String Description
        {
            get { return description; }
            set { description = value; }
        }
        private String description;

        /// <summary>
        /// 获取或者设置数据列的用于进行数据操作时的操作类型。
        /// </summary>
        public virtual ColumnType ColumnType
        {
            get { return _columnType; }
            set { _columnType = value; }
        }
        private ColumnType _columnType;
    }
}

/*
 * Defines the shared vocabulary for describing database objects: interfaces for a table or view
 * and for one of its columns, plus enums that classify columns, tables and comparison operators.
 * Each ComparisonOperator member carries its SQL operator text in an EnumDescriptionAttribute, so
 * the spelling used in a condition comes from the attribute, not from the member name.
 */
using System.Data;

namespace SOLVOTRA.ORM
{
    /// <summary>
    /// 表示一个数据表或者视图的结构信息
    /// </summary>
    public interface ITable
    {
        string TableName { get; set; }

        TableType TableType { get; set; }

        string Schema { get; set; }
    }

    /// <summary>
    /// 表示一个数据表的列或者视图的属性列结构信息
    /// </summary>
    public interface IColumn
    {
        int SortID { get; set; }

        string ColumnName { get; set; }

        bool IsIdentity { get; set; }

        bool IsPrimaryKey { get; set; }

        bool IsNullable { get; set; }

        DbType DataType { get; set; }

        /// <summary>
        /// Being a short, MaxLength cannot hold lengths above 32767.
        /// </summary>
        short MaxLength { get; set; }

        /// <summary>
        /// Precision and Scale are bytes, so each is limited to 0 through 255.
        /// </summary>
        byte Precision { get; set; }

        byte Scale { get; set; }

        string Definition { get; set; }

        string ForgeinKey { get; set; }

        string Description { get; set; }

        ColumnType ColumnType { get; set; }        
    }

    /// <summary>
    /// 表示实体对象的数据表列类型的枚举
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// 表示普通的实体对象数据表列
        /// </summary>
        Normal,

        /// <summary>
        /// 表示引用实体对象的数据表列
        /// </summary>
        Reference
    }

    /// <summary>
    /// 表示实体对象的数据表列的比较操作符的枚举
    /// </summary>
    public enum ComparisonOperator
    {
        /// <summary>
        /// The Text is the literal operator, which differs from the member name; for example,
        /// SmallerThan maps to "&lt;" and NotLike maps to "NOT LIKE".
        /// </summary>
        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "=")]
        Equals,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = ">")]
        GreaterThan,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "<")]
        SmallerThan,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = ">=")]
        GreaterEquals,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "<=")]
        SmallerEquals,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "!=")]
        NotEquals,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "LIKE")]
        Like,

        [SOLVOTRA.Utility.EnumDescriptionAttribute(Text = "NOT LIKE")]
        NotLike
    }

    /// <summary>
    /// 表示实体对象的数据表表类型的枚举
    /// </summary>
    public enum TableType
    {
        /// <summary>
        /// 表示普通的实体对象数据表
        /// </summary>
        Table,

        /// <summary>
        /// 表示普的视图对象数据表
        /// </summary>
        View,

        /// <summary>
        /// 表示从存储过程的结果集中产生的数据表
        /// </summary>
        ResultSet
    }
}

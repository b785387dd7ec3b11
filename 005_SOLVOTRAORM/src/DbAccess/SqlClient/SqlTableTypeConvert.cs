/*
 * Maps a SQL Server table-type text to the TableType enum, accepting both short type codes and the
 * enum's own names after trimming and lower-casing with the invariant culture.
 */
using System;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 用于将表类型数据发生转换的静态类型。
    /// </summary>
    public static class SqlTableTypeConvert
    {
        #region ToModelType 方法 将 SQL Server 数据表的表类型描述字符串转换为用户友好的 TableType 枚举值的静态方法
        /// <summary>
        /// 将 SQL Server 数据表的表类型描述字符串转换为用户友好的 TableType 枚举值。
        /// </summary>
        /// <param name="typeDesc">SQL Server 数据表的表类型描述字符串。</param>
        /// <returns>表示 SQL Server 数据表的表类型描述字符串的 TableType 枚举值。</returns>
        public static TableType ToModelType(String typeDesc)
        {
            if (String.IsNullOrWhiteSpace(typeDesc))
            {
                throw new ArgumentNullException("传入的参数 typeDesc 为空字符串或者为 NULL。");
            }

            TableType result = TableType.Table;
            // Example: " U " becomes "u" and gives Table, while "TF" becomes "tf" and gives
            // ResultSet. "if", "tf" and "tt" all give ResultSet, and "s" and "v" give View.
            switch (typeDesc.Trim().ToLower(System.Globalization.CultureInfo.InvariantCulture))
            {
                case "if": result = TableType.ResultSet; break;
                case "s": result = TableType.View; break;
                case "tf": result = TableType.ResultSet; break;
                case "tt": result = TableType.ResultSet; break;
                case "u": result = TableType.Table; break;
                case "v": result = TableType.View; break;
                case "table": result = TableType.Table; break;
                case "resultset": result = TableType.ResultSet; break;
                case "view": result = TableType.View; break;
                // Any other text throws ArgumentException, so the Table start value is only
                // returned through a matching case.
                default: throw new ArgumentException(String.Format("传入的参数 {0} 不是一个合法的 TableType 枚举字符串格式，无法进行格式转换。",typeDesc));
            }
            return result;
        }
        #endregion
    }
}

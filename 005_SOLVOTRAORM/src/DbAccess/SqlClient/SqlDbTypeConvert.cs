/*
 * Translates between System.Data.DbType values and SQL Server type names in both directions.
 * ToDbTypeString gives the bare name for a DbType, with no length or precision, and throws
 * DataException for DbType values it does not list. ToDbTypeEnum first cuts a declared type such
 * as "decimal(18,2)" down to its name with GetDbTypeSimpleName. It then lower-cases that name with
 * the invariant culture, so matching ignores case, and maps it back, again throwing DataException
 * for unknown names. Several SQL Server names fold onto one DbType, so the reverse map is wider
 * than the forward one.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 用于将 System.Data.DbType 枚举发生转换的静态类型。
    /// </summary>
    public static class SqlDbTypeConvert
    {

        #region ToDbTypeString 方法 将 System.Data.DbType 枚举值转换为 SQL Server 数据库的数据类型字符串描述的静态方法
        //-----------------------------------------------------------
        //以下是方法的定义。
        /// <summary> 
        /// 将 System.Data.DbType 枚举值转换为 SQL Server 数据库的数据类型字符串描述。
        /// </summary>
        /// <param name="dbType">System.Data.DbType 枚举值。</param>
        /// <returns>表示 System.Data.DbType 枚举值的 SQL Server 数据类型字符串。</returns>
        public static String ToDbTypeString(DbType dbType)
        {
            // Every listed case assigns result, so the null start value is never returned, and
            // unlisted values throw instead.
            String result = null;
            switch (dbType)
            {
                case DbType.AnsiString: result = "varchar"; break;
                case DbType.Binary: result = "varbinary"; break;
                case DbType.Byte: result = "tinyint"; break;
                case DbType.Boolean: result = "bit"; break;
                // Currency becomes "money", which ToDbTypeEnum reads back as Decimal; every other
                // name this switch produces maps back to the DbType it came from.
                case DbType.Currency: result = "money"; break;
                case DbType.Date: result = "date"; break;
                case DbType.DateTime: result = "datetime"; break;
                case DbType.Decimal: result = "decimal"; break;
                case DbType.Double: result = "float"; break;
                case DbType.Guid: result = "uniqueidentifier"; break;
                case DbType.Int16: result = "smallint"; break;
                case DbType.Int32: result = "int"; break;
                case DbType.Int64: result = "bigint"; break;
                case DbType.Object: result = "sql_variant"; break;
                case DbType.Single: result = "real"; break;
                case DbType.String: result = "nvarchar"; break;
                case DbType.AnsiStringFixedLength: result = "char"; break;
                case DbType.StringFixedLength: result = "nchar"; break;
                case DbType.Xml: result = "xml"; break;
                case DbType.DateTime2: result = "datetime2"; break;
                case DbType.DateTimeOffset: result = "datetimeoffset"; break;
                // The DbType values with no case here are SByte, Time, UInt16, UInt32, UInt64 and
                // VarNumeric, and each of them throws.
                default: throw new DataException(String.Format(
                    "将 System.Data.DbType 转换成 SQL Server 数据库中的类型名称时出现异常，{0} 为不受支持的 System.Data.DbType 枚举值。",dbType.ToString()
                ));
            };
            return result;
        }
        #endregion

        #region ToDbTypeEnum 方法 将 SQL Server 数据库的数据类型字符串描述转换为 System.Data.DbType 枚举值的静态方法

        /// <summary>
        /// 将 SQL Server 数据库的数据类型字符串描述转换为 System.Data.DbType 枚举值。
        /// </summary>
        /// <param name="type">SQL Server 数据库的数据类型字符串描述。</param>
        /// <returns>表示 SQL Server 数据库的数据类型字符串的 System.Data.DbType 枚举。</returns>
        /// <seealso href="http://msdn.microsoft.com/zh-cn/library/system.data.dbtype(v=vs.100).aspx" />
        public static DbType ToDbTypeEnum(String type)
        {
            DbType result = DbType.String;
            // Example: "  NVARCHAR(50)" is trimmed and cut to "NVARCHAR", lower-cased to
            // "nvarchar" and returned as DbType.String. A null or blank type makes
            // GetDbTypeSimpleName throw ArgumentNullException before the switch is reached.
            switch (GetDbTypeSimpleName(type).ToLower(CultureInfo.InvariantCulture))
            {
                case "bigint": result = DbType.Int64; break;
                case "binary": result = DbType.Binary; break;
                case "bit": result = DbType.Boolean; break;
                case "char": result = DbType.AnsiStringFixedLength; break;
                // "datetime" maps to DbType.DateTime here, but going from DbType to a name and back
                // does not always give the start value.
                case "datetime": result = DbType.DateTime; break;
                case "datetime2": result = DbType.DateTime2; break;
                case "datetimeoffset": result = DbType.DateTimeOffset; break;
                case "decimal": result = DbType.Decimal; break;
                case "varbinary": result = DbType.Binary; break;
                case "float": result = DbType.Double; break;
                // "image", "varbinary", "binary", "rowversion" and "timestamp" all map to Binary,
                // so ToDbTypeString turns any of them into "varbinary".
                case "image": result = DbType.Binary; break;
                case "int": result = DbType.Int32; break;
                // "money", "smallmoney", "numeric" and "decimal" all read as Decimal, and none of
                // them yields Currency.
                case "money": result = DbType.Decimal; break;
                case "nchar": result = DbType.StringFixedLength; break;
                case "ntext": result = DbType.String; break;
                case "numeric": result = DbType.Decimal; break;
                case "nvarchar": result = DbType.String; break;
                case "real": result = DbType.Single; break;
                case "rowversion": result = DbType.Binary; break;
                // "smalldatetime" reads as DateTime, the same as "datetime".
                case "smalldatetime": result = DbType.DateTime; break;
                case "smallint": result = DbType.Int16; break;
                case "smallmoney": result = DbType.Decimal; break;
                case "sql_variant": result = DbType.Object; break;
                case "text": result = DbType.String; break;
                // "timestamp" maps to DbType.Binary here, as "rowversion" does.
                case "timestamp": result = DbType.Binary; break;
                case "tinyint": result = DbType.Byte; break;
                case "uniqueidentifier": result = DbType.Guid; break;
                case "varchar": result = DbType.AnsiString; break;
                case "xml": result = DbType.Xml; break;
                case "date": result = DbType.Date; break;
                // Names such as "time" are not listed and throw DataException.
                default: throw new DataException(String.Format(
                    "将字符串转换成 System.Data.DbType 时出现异常，{0} 不能转换成 System.Data.DbType",type
                ));
            };
            return result;
        }
        #endregion

        #region GetDbTypeSimpleName 方法 从类型的描述字符串中获取类型的简单名称（去掉类型字符串中括号部分的方法）
        //-----------------------------------------------------------
        //以下是方法的定义。
        /// <summary>
        /// 从类型的描述字符串中获取类型的简单名称（去掉类型字符串中括号部分）。
        /// </summary>
        /// <param name="typeName">SQL Server 2005 数据表中列的数据类型的类型描述字符串。</param>
        /// <returns>类型的简单名称。</returns>
        public static String GetDbTypeSimpleName(String typeName)
        {
            // Null, empty and whitespace-only names are all rejected here, before any parsing.
            if (String.IsNullOrWhiteSpace(typeName))
            {
                throw new ArgumentNullException("传入的参数 typeName 为空。");
            }

            // Trim runs first so that leading blanks do not shift the position of the first
            // parenthesis. For example, " decimal(18,2)" becomes "decimal(18,2)", the parenthesis
            // sits at index 7, and the result is "decimal".
            String result = typeName.Trim();
            Int32 startIndex = result.IndexOf("(");
            if (startIndex > -1)
            {
                result = result.Substring(0,startIndex);
            }
            else
            {
                result = typeName;
            }
            return result;
        }
        #endregion
    }
}

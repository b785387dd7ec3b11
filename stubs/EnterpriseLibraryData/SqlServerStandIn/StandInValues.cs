// Part of the SQL Server stand-in on SQLite: how .NET values are stored in SQLite, and which .NET type
// SQL Server gives for a declared column type (the ORM assigns values to properties without conversion).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn
{
    internal static class StandInValues
    {
        internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly Dictionary<string, Type> declaredTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "tinyint", typeof(byte) }, { "smallint", typeof(short) }, { "bigint", typeof(long) },
            { "bit", typeof(bool) }, { "datetime", typeof(DateTime) }, { "decimal", typeof(decimal) }, { "money", typeof(decimal) },
            { "float", typeof(double) }, { "nvarchar", typeof(string) }, { "varchar", typeof(string) },
            { "text", typeof(string) }, { "ntext", typeof(string) }, { "varbinary", typeof(byte[]) }, { "image", typeof(byte[]) },
        };

        // A value as it is bound to a SQLite statement: integers, doubles, text or blobs.
        public static object ToSqlite(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            // SQL Server turns a text value compared with a number into that number (@text = -1). A text
            // that is exactly an integer is bound as one; SQLite's text columns turn it back into the same text.
            long number;
            if (value is string && long.TryParse((string)value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number)
                && number.ToString(CultureInfo.InvariantCulture) == (string)value) return number;
            if (value is string || value is byte[] || value is double) return value;
            if (value is DateTime) return ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is decimal || value is float) return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value is char) return value.ToString();
            if (value is Enum || value is IConvertible) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // The .NET type SQL Server returns for a declared column type such as "nvarchar(50)"; null when unknown.
        public static Type TypeOfDeclared(string declaredType)
        {
            if (string.IsNullOrEmpty(declaredType)) return null;
            int end = 0;
            while (end < declaredType.Length && char.IsLetter(declaredType[end])) end++;
            Type type;
            return declaredTypes.TryGetValue(declaredType.Substring(0, end), out type) ? type : null;
        }

        // A value read from SQLite, as the given type.
        public static object FromSqlite(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type == null || type.IsInstanceOfType(value)) return value;
            if (type == typeof(DateTime) && value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            if (type == typeof(byte[]) && value is string) return System.Text.Encoding.UTF8.GetBytes((string)value);
            if (type == typeof(string) && value is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])value);
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // The type of an expression column (no declared type), from its values as SQL Server types
        // them: whole numbers that fit are int (COUNT, MAX of an int column), other numbers float.
        public static Type TypeOfExpression(IEnumerable<object> values)
        {
            Type result = null;
            foreach (object value in values)
            {
                if (value is DBNull) continue;
                Type type = value.GetType();
                if (type == typeof(long)) type = (long)value >= int.MinValue && (long)value <= int.MaxValue ? typeof(int) : typeof(long);
                if (result == null || result == type) result = type;
                else if (IsNumber(result) && IsNumber(type)) result = result == typeof(double) || type == typeof(double) ? typeof(double) : typeof(long);
                else return typeof(object);
            }
            return result ?? typeof(int);
        }

        private static bool IsNumber(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(double);
        }

        // An output parameter's value as its DbType asks.
        public static object ToDbType(object value, DbType dbType)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            switch (dbType)
            {
                case DbType.Int32: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case DbType.Int64: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case DbType.Int16: return Convert.ToInt16(value, CultureInfo.InvariantCulture);
                case DbType.Byte: return Convert.ToByte(value, CultureInfo.InvariantCulture);
                case DbType.Boolean: return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case DbType.Decimal: case DbType.Currency: return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                case DbType.Double: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case DbType.String: case DbType.AnsiString: return Convert.ToString(value, CultureInfo.InvariantCulture);
                default: return value;
            }
        }
    }
}

/*
 * Adds query helpers to EntitiesAccessor<T> that build SQL from the accessor's EntityTable and run
 * it on the accessor's Database. GetLimitValue resolves the property's column, allows only numeric
 * and date/time types, and reads a MAX or MIN aggregate. GetMaxValue and GetMinValue just fix the
 * limit type. IsExistsPropertyValue checks for a matching row by passing the value as the
 * parameter @value.
 */
using System;
using System.Linq;
using System.Data;

using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.ORM.Extensions
{
    /// <summary>
    /// 实体类相关操作方法的扩展方法类。
    /// </summary>
    public static class EntityObjectExtensions
    {
        #region GetLimitValue 方法 获取数据表中指定列的极限值的方法
        //-----------------------------------------------------------
        //以下是方法的定义。
        /// <summary>
        /// 获取数据表中指定列的极限值。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="accessor">用于存取实体数据的访问接口实例。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="limitType">极限值的类型。</param>
        /// <returns>对应数据行的极限值。</returns>
        public static Object GetLimitValue<T>(this EntitiesAccessor<T> accessor, String propertyName, LimitType limitType)
             where T : EntityObject, new()
        {
            Object result = null;
            String tableName = accessor.EntityTable.TableName;

            ORM.Engine.Common.EntityColumn column = accessor.EntityTable[propertyName];
            // Only these DbType values pass; a string, Guid, Boolean or binary column throws
            // InvalidOperationException before any query is run.
            if (
                column.DataType != DbType.Int16 &&
                column.DataType != DbType.Int32 &&
                column.DataType != DbType.Int64 &&
                column.DataType != DbType.Byte &&
                column.DataType != DbType.Currency &&
                column.DataType != DbType.Date &&
                column.DataType != DbType.DateTime &&
                column.DataType != DbType.DateTime2 &&
                column.DataType != DbType.Decimal &&
                column.DataType != DbType.Double &&
                column.DataType != DbType.SByte &&
                column.DataType != DbType.Single &&
                column.DataType != DbType.Time &&
                column.DataType != DbType.UInt16 &&
                column.DataType != DbType.UInt32 &&
                column.DataType != DbType.UInt64 &&
                column.DataType != DbType.VarNumeric
            ){
                throw new InvalidOperationException(
                    String.Format("传入的属性 {0} 的数据类型为 {1} 而非 数字/浮点/时间 等可直接比较的数据类型，不能获取该列最大值。",propertyName,column.DataType)
                );
            }

            String columnName = column.ColumnName;
            // The enum name is written both as the function and in the alias. For LimitType.Max,
            // column Price and table Product, the text is "SELECT Max([Price]) AS MaxValue FROM
            // [Product]".
            String queryString = String.Format(
                "SELECT {0}([{1}]) AS {0}Value FROM [{2}]", limitType, columnName, tableName
            );
            Object lastValue = accessor.Database.ExecuteScalar(queryString);
            // An aggregate over an empty table, or over a column holding only NULLs, returns
            // DBNull. That case leaves result at null, so callers see null rather than
            // DBNull.Value.
            if (lastValue != DBNull.Value)
            {
                result = lastValue;
            }

            return result;
        }
        
        /// <summary>
        /// 获取数据表中指定列的最大值。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="accessor">用于存取实体数据的访问接口实例。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <returns>对应数据行的最大值。</returns>
        public static Object GetMaxValue<T>(this EntitiesAccessor<T> accessor, String propertyName)
             where T : EntityObject, new()
        {
            // Same as GetLimitValue with LimitType.Max, so the same type check and null result
            // apply.
            return GetLimitValue(accessor, propertyName, LimitType.Max);
        }

        /// <summary>
        /// 获取数据表中指定列的最小值。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="accessor">用于存取实体数据的访问接口实例。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <returns>对应数据行的最小值。</returns>
        public static Object GetMinValue<T>(this EntitiesAccessor<T> accessor, String propertyName)
             where T : EntityObject, new()
        {
            // Same path with LimitType.Min, and an empty table again gives null.
            return GetLimitValue(accessor, propertyName, LimitType.Min);
        }
        #endregion

        #region IsExistsPropertyValue 方法
        //-----------------------------------------------------------
        //以下是方法的定义。
        /// <summary>
        /// 判断数据表中的指定列是否存在指定的属性值。
        /// </summary>
        /// <typeparam name="T">实体类型。</typeparam>
        /// <param name="accessor">用于存取实体数据的访问接口实例。</param>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">属性值。</param>
        /// <returns>对应数据行存在指定的属性值则返回 TRUE，否则返回 FALSE。</returns>
        public static Boolean IsExistsPropertyValue<T>(this EntitiesAccessor<T> accessor, String propertyName, Object value)
             where T : EntityObject, new()
        {
            Boolean result = false;
            String tableName = accessor.EntityTable.TableName;
            // The property name is resolved to its column name through EntityTable, so the query
            // uses the database column even where it differs from the property.
            String columnName = accessor.EntityTable[propertyName].ColumnName;

            String statement = String.Format(
                "SELECT [{0}] FROM [{1}] WHERE [{0}] = @value", columnName, tableName
            );
            // The value travels as a parameter rather than as text. Any returned row makes the
            // result true, so a value found in three rows still gives just true.
            result = accessor.Database.ExecuteDataTable(statement, accessor.Database.CreateParameter("@value", value)).Rows.Count > 0;

            return result;
        }
        #endregion
    }
}

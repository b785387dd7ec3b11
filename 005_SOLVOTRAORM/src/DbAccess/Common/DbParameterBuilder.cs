/*
 * Turns names, name/value pairs, columns and DataTable rows into ADO.NET DbParameter objects for
 * the database given at construction. Every path ends in the single-name CreateParameter, which
 * asks the IDatabase to make the parameter. The richer overloads then fill in Value, DbType and
 * Size. The array overloads reject null or empty input and otherwise map each input to one
 * parameter, in the same order. The database is the only state the builder keeps.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// .NET 框架中数据库访问组件类库的参数（DbParameter 或者 SqlParameter、OracleParameter、MySqlParameter等等）生成基类。
    /// </summary>
    public abstract class DbParameterBuilder
    {
        /// <summary>
        /// 初始化一个 SOLVOTRA.ORM.DbAccess.Common.DbParameterBuilder 类的新实例。
        /// </summary>
        /// <param name="database">一个数据库，请使用 SOLVOTRA.Utility.DataAccess 命名空间下的数据库基类引用对象。</param>
        public DbParameterBuilder(IDatabase database)
        {
            // A builder without a database could create no parameter, so null is refused here
            // rather than failing later inside CreateParameter.
            if (database == null)
            {
                throw new ArgumentNullException("传入的参数 database 为 NULL。");
            }
            this.Database = database;
        }

        /// <summary>
        /// 获取 SOLVOTRA.Utility.DataAccess 命名空间下的 Database 属性。
        /// </summary>
        public virtual IDatabase Database { get; protected set; }

        /// <summary>
        /// 创建一个新的参数 DbParameter 对象实例。
        /// </summary>
        /// <param name="parameterName">参数名。</param>
        /// <returns>返回一个新的参数 DbParameter 对象实例。</returns>
        public virtual DbParameter CreateParameter(string parameterName)
        {
            // The database decides the concrete parameter type. Because every other overload
            // reaches this virtual method, overriding it changes what all of them return.
            return this.Database.CreateParameter(parameterName);
        }

        /// <summary>
        /// 创建一个新的参数 DbParameter 对象实例。
        /// </summary>
        /// <param name="parameterName">参数名。</param>
        /// <param name="value">参数值。</param>
        /// <returns>返回一个新的参数 DbParameter 对象实例。</returns>
        public virtual DbParameter CreateParameter(string parameterName, object value)
        {
            DbParameter parameter = this.CreateParameter(parameterName);
            // Value is set after creation, so whatever the database put there is replaced, even by
            // null.
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// 创建一个新的参数 DbParameter 对象实例。
        /// </summary>
        /// <param name="nameObject">参数名称对象。</param>
        /// <returns>返回一个新的参数 DbParameter 对象实例。</returns>
        public virtual DbParameter CreateParameter(NameObject nameObject)
        {
            // A null nameObject is dereferenced here and throws NullReferenceException.
            return this.CreateParameter(nameObject.Name, nameObject.Value);
        }

        /// <summary>
        /// 创建一个新的参数 DbParameter 对象实例。
        /// </summary>
        /// <param name="column">当前数据实体表格中的数据列对象。</param>
        /// <returns>返回一个新的DbParameter 对象实例。</returns>
        public virtual DbParameter CreateParameter(Column column)
        {
            DbParameter parameter = this.CreateParameter(column.ColumnName);
            parameter.DbType = column.DataType;
            // Size is taken from the column's MaxLength through an int cast.
            parameter.Size = (int)column.MaxLength;

            // Only a DbField carries a value. For any other Column the parameter keeps whatever
            // value the database gave it, so it describes only type and size.
            if (column is DbField)
            {
                parameter.Value = (column as DbField).Value;
            }
            return parameter;
        }

        /// <summary>
        /// 批量创建参数 DbParameter 数组实例。
        /// </summary>
        /// <param name="parameterNames">参数名。</param>
        /// <returns>返回一个参数 DbParameter 数组实例。</returns>
        public virtual DbParameter[] CreateParameters(params string[] parameterNames)
        {
            // A params call with no arguments arrives as an empty array, and this check rejects it
            // along with null, both with ArgumentNullException.
            if (parameterNames == null || parameterNames.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 parameterNames 为 NULL 或者为空字符串数组集合。");
            }

            DbParameter[] parameters = new DbParameter[parameterNames.Length];
            for (int i = 0; i < parameterNames.Length; i++)
            {
                parameters[i] = this.CreateParameter(parameterNames[i]);
            }
            return parameters;
        }

        /// <summary>
        /// 批量创建参数 DbParameter 数组实例。
        /// </summary>
        /// <param name="nameObjects">参数名称对象集合。</param>
        /// <returns>返回一个参数 DbParameter 数组实例。</returns>
        public virtual DbParameter[] CreateParameters(params NameObject[] nameObjects)
        {
            if (nameObjects == null || nameObjects.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 nameObjects 为 NULL 或者为空 NameObject 对象数组集合。");
            }

            DbParameter[] parameters = new DbParameter[nameObjects.Length];
            for (int i = 0; i < nameObjects.Length; i++)
            {
                parameters[i] = this.CreateParameter(nameObjects[i]);
            }
            return parameters;
        }

        /// <summary>
        /// 批量创建参数 DbParameter 数组实例。
        /// </summary>
        /// <param name="columns">数据列对象。</param>
        /// <returns>返回一个参数 DbParameter 数组实例。</returns>
        public virtual DbParameter[] CreateParameters(params Column[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 columns 为 NULL 或者为空 Column 对象数组集合。");
            }

            DbParameter[] parameters = new DbParameter[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                parameters[i] = this.CreateParameter(columns[i]);
            }
            return parameters;
        }

        /// <summary>
        /// 批量创建参数 DbParameter 数组实例。
        /// </summary>
        /// <param name="parameterValues">参数名称对象集合。</param>
        /// <returns>返回一个参数 DbParameter 数组实例。</returns>
        public virtual DbParameter[] CreateParameters(ColumnCollection parameterValues)
        {
            // The collection is turned into an array so the Column[] overload does the work, which
            // means an empty collection throws there.
            return this.CreateParameters(parameterValues.ToArray());
        }

        /// <summary>
        /// 批量创建参数 DbParameter 数组实例。
        /// </summary>
        /// <param name="dataTable">C#.NET 中的 ADO.NET 数据访问组件中的 DataTable 实体集合。</param>
        /// <param name="rowIndex">指定表中数据行的索引。</param>
        /// <returns>返回一个参数 DbParameter 数组实例。</returns>
        public virtual DbParameter[] CreateParameters(DataTable dataTable, int rowIndex)
        {
            if (dataTable == null)
            {
                throw new ArgumentNullException("传入的参数 dataTable 为 NULL 。");
            }

            if (dataTable.Rows.Count == 0)
            {
                throw new ArgumentNullException("传入的参数 dataTable 的 Rows 属性的数据行数为 0，该表中没有数据。");
            }

            // Only a rowIndex below the row count passes. With 3 rows, index 2 is accepted and
            // index 3 throws IndexOutOfRangeException.
            if (!(dataTable.Rows.Count > rowIndex))
            {
                throw new IndexOutOfRangeException("传入的参数 dataTable 的 Rows 属性的数据行数小于或等于行索引参数 rowIndex。");
            }

            // There is one parameter per table column, named after the column and holding that
            // column's cell in the chosen row. An empty cell is passed on as DBNull.Value.
            DbParameter[] parameters = new DbParameter[dataTable.Columns.Count];

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                DataRow row = dataTable.Rows[rowIndex];
                parameters[i] = this.CreateParameter(dataTable.Columns[i].ColumnName, row[i]);
            }
            return parameters;
        }
    }
}

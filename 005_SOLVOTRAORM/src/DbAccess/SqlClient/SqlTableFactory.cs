/*
 * Reads SQL Server catalog metadata for one named table or view and turns it into a DbTable.
 * CreateTable checks the name, then calls CreateInnerTable and CreateColumns. CreateInnerTable
 * queries sys.objects and sys.schemas for the object's name, schema and type code. CreateColumns
 * queries sys.columns and builds one Column per returned row. Both queries pass the name as @name
 * and resolve it with OBJECT_ID. All SQL, including the default-value evaluation in
 * GetColumnRuntimeDefaultValue, runs through the SqlDatabase given to the constructor.
 */
#region 引用

using System;
using System.Data;
using System.Data.Common;
using SOLVOTRA.Utility;
using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;

#endregion

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// SqlServer 数据库访问器类。
    /// </summary>
    public class SqlTableFactory : DbTableFactory
    {
        #region 字段定义

        /// <summary>
        /// 查询表的SQL语句。
        /// </summary>
        protected const string sqlQueryTable =
            @"SELECT A.[object_id], A.[name] AS [table_name], A.[schema_id], B.[name] AS [schema_name],
        A.[parent_object_id], A.[type], A.[type_desc],
        A.[is_ms_shipped], A.[is_published], A.[is_schema_published],
        B.[name] AS [schema_name], B.[principal_id]
    FROM sys.objects A INNER JOIN sys.schemas B ON A.[schema_id] = B.[schema_id]
    WHERE (A.[type] = N'IF' OR [type] = N'S' OR [type] = N'TF' OR [type] = N'TT' OR [type] = N'U' OR [type] = N'V')
        AND A.[object_id] = OBJECT_ID(@name)";

        /// <summary>
        /// 查询列的SQL语句。
        /// </summary>
        protected const string sqlQueryColumn =
            @"SELECT TOP 100 PERCENT O.name AS table_name,
        ISNULL(CASE C.column_id WHEN 1 THEN PTB.value END, N'') AS table_desc,
        C.column_id, C.name AS column_name, ISNULL(IDX.[is_primary_key], N'') AS [is_primary_key],
        C.is_identity AS is_identity,
        C.is_computed AS is_computed,
        T.name AS [type_name], C.max_length, C.[precision],
        C.scale, C.is_nullable,
        D.[definition], PFD.value AS column_desc,
        IDX.index_name, IDX.sort,
        O.create_date, O.modify_date
    FROM sys.columns C INNER JOIN sys.objects O ON C.object_id = O.object_id AND (O.type = N'U' OR O.type = N'V') AND O.is_ms_shipped = 0
                       INNER JOIN sys.types T ON C.user_type_id = T.user_type_id
                       LEFT JOIN sys.default_constraints D ON C.object_id = D.parent_object_id
                            AND C.column_id = D.parent_column_id
                            AND C.default_object_id = D.object_id
                       LEFT JOIN sys.extended_properties PFD ON PFD.class = 1 AND C.object_id = PFD.major_id
                            AND C.column_id = PFD.minor_id
                       LEFT JOIN sys.extended_properties PTB ON PTB.class = 1 AND PTB.minor_id = 0 AND C.object_id = PTB.major_id
                            AND PTB.name = N'MS_Description'
                       LEFT JOIN (
                            SELECT IDXC.object_id, IDXC.column_id,
                                    (CASE INDEXKEY_PROPERTY(IDXC.object_id, IDXC.index_id, IDXC.index_column_id, 'isdescending')
                                        WHEN 1 THEN 'desc' WHEN 0 THEN 'asc' ELSE '' END) AS sort,
                                    IDX.is_primary_key, IDX.name AS index_name
                                FROM sys.indexes IDX INNER JOIN sys.index_columns IDXC ON IDX.object_id = IDXC.object_id 
                                                            AND IDX.index_id = IDXC.index_id
                                                     LEFT JOIN sys.key_constraints KC ON IDX.object_id = KC.parent_object_id
                                                            AND IDX.index_id = KC.unique_index_id
                                                     INNER JOIN ( 
                                                        SELECT object_id, column_id, MIN(index_id) AS index_id
                                                            FROM sys.index_columns
                                                            GROUP BY object_id, column_id
                                                        ) IDXCUQ ON IDXC.object_id = IDXCUQ.object_id
                                                            AND IDXC.column_id = IDXCUQ.column_id
                                                            AND IDXC.index_id = IDXCUQ.index_id 
                            ) IDX ON C.object_id = IDX.object_id AND C.column_id = IDX.column_id
    WHERE O.object_id = OBJECT_ID(@name)
    ORDER BY O.name, C.column_id";

        /// <summary>
        /// SQL Server 数据库访问器。
        /// </summary>
        private SqlDatabase sqlDatabase;

        #endregion

        #region 属性定义

        /// <summary>
        /// 获取或设置 SQL Server 数据库访问器。
        /// </summary>
        public virtual SqlDatabase SqlDatabase
        {
            get
            {
                return this.sqlDatabase;
            }
            protected set
            {
                this.sqlDatabase = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化当前类 Sql Server 数据访问器 的新实例。
        /// </summary>
        /// <param name="sqlDatabase"> 传入的SQL Server数据库访问器。 </param>
        public SqlTableFactory(SqlDatabase sqlDatabase)
        {
            // The value goes through the virtual property rather than the field, so a derived
            // class that overrides SqlDatabase sees the assignment.
            this.SqlDatabase = sqlDatabase;
        }

        #endregion

        #region 成员定义

        /// <summary>
        /// 创建表（Table）对象。
        /// </summary>
        /// <param name="tableName"> 传入的表名。 </param>
        /// <returns> 返回创建的表。 </returns>
        protected override DbTable CreateTable(string tableName)
        {
            // Whitespace-only names are rejected here as well as null and empty ones, so neither
            // query ever runs with a blank @name.
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentNullException("传入的字符串参数 tableName 为空字符串或者为 NULL。");
            }

            // If the name matches no object, CreateInnerTable returns null and that null is handed
            // to DbTable as is.
            Table innerTable = this.CreateInnerTable(tableName);
            ColumnCollection columns = this.CreateColumns(tableName);
            DbTable dbTable = new DbTable(innerTable, columns);
            return dbTable;
        }

        /// <summary>
        /// 创建表中列的运行时默认值（Default）。
        /// </summary>
        /// <param name="column"> 传入的列。 </param>
        /// <returns> 返回创建的列的运行时默认值（Default）。 </returns>
        public override object GetColumnRuntimeDefaultValue(DbColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException("传入的参数 column 为 NULL。");
            }

            if (string.IsNullOrWhiteSpace(column.ColumnName))
            {
                throw new ArgumentException("传入的参数 column 的 Name 属性为空字符串或者为 NULL。");
            }

            // A column without a default constraint gets an empty Definition, because the LEFT
            // JOIN yields NULL and Convert.ToString turns DBNull into an empty string. Such
            // columns return DBNull.Value without a database call.
            if (string.IsNullOrWhiteSpace(column.Definition))
            {
                return DBNull.Value;
            }

            // The stored default expression is evaluated on the server as a bare SELECT. For
            // example, a definition of (getdate()) becomes SELECT (getdate()) and returns the
            // current server time, not the expression text.
            string commandText = string.Format("SELECT {0}", column.Definition);
            return this.SqlDatabase.ExecuteScalar(commandText);
        }

        /// <summary>
        /// 创建表的基本信息。
        /// </summary>
        /// <param name="tableName"> 传入的表名。 </param>
        /// <returns> 返回创建的表的基本信息。 </returns>
        protected virtual Table CreateInnerTable(string tableName)
        {
            Table table = null;

            // 执行查询表的SQL语句。
            string sqlQuery = SqlTableFactory.sqlQueryTable;
            // @name is bound as DbType.String, which is nvarchar. OBJECT_ID(@name) accepts both
            // plain and schema-qualified names. The WHERE clause keeps only the listed object type
            // codes.
            DataTable dataTable = this.SqlDatabase.ExecuteDataTable(sqlQuery, SqlDatabase.CreateParameter("@name", tableName, DbType.String));

            // object_id is unique in sys.objects and each object has one schema, so at most one
            // row is expected and only the first is read. An empty result leaves table null.
            if (dataTable.Rows.Count > 0)
            {
                // 获得表的信息。
                DataRow row = dataTable.Rows[0];
                table = new Table();
                table.TableName = Convert.ToString(row["table_name"]);
                table.Schema = Convert.ToString(row["schema_name"]);
                // The raw sys.objects type code, such as U or V, is mapped to the model's table
                // type by SqlTableTypeConvert.
                table.TableType = SqlTableTypeConvert.ToModelType(Convert.ToString(row["type"]));
            }

            return table;
        }


        /// <summary>
        /// 创建表中列的信息。
        /// </summary>
        /// <param name="tableName"> 传入的表名。 </param>
        /// <returns> 返回创建的表中列的信息。 </returns>
        protected virtual ColumnCollection CreateColumns(string tableName)
        {
            ColumnCollection columns = new ColumnCollection();

            // 执行查询表的SQL语句。
            string sqlQuery = SqlTableFactory.sqlQueryColumn;
            // This query keeps only user tables and views with is_ms_shipped = 0. A name that
            // resolves to any other object gives zero rows and an empty collection.
            DataTable dataTable = this.SqlDatabase.ExecuteDataTable(sqlQuery, SqlDatabase.CreateParameter("@name", tableName, DbType.String));

            foreach (DataRow row in dataTable.Rows)
            {
                Column column = new Column();
                // column_id is the column's position in the table. The query orders by it, so the
                // collection order matches SortID.
                column.SortID = Convert.ToInt32(row["column_id"]);
                column.ColumnName = Convert.ToString(row["column_name"]);
                column.IsIdentity = Convert.ToBoolean(row["is_identity"]);
                // When a column is in no index, ISNULL converts N'' to the bit type of its first
                // argument, so the value reads as false. When a column is in several indexes, the
                // subquery keeps only the one with the smallest index_id, and the flag comes from
                // that index alone.
                column.IsPrimaryKey = Convert.ToBoolean(row["is_primary_key"]);
                column.IsNullable = Convert.ToBoolean(row["is_nullable"]);
                // The SQL Server type name, for example nvarchar, is translated to the model's
                // type enum by SqlDbTypeConvert.
                column.DataType = SqlDbTypeConvert.ToDbTypeEnum(Convert.ToString(row["type_name"]));
                // max_length is a smallint byte count from sys.columns, so nvarchar(50) yields 100
                // and max types yield -1.
                column.MaxLength = Convert.ToInt16(row["max_length"]);
                // precision and scale are tinyint in sys.columns, so they fit a byte. For
                // non-numeric types they carry the catalog's values unchanged.
                column.Precision = Convert.ToByte(row["precision"]);
                column.Scale = Convert.ToByte(row["scale"]);
                // This text is what GetColumnRuntimeDefaultValue later evaluates. It is empty when
                // the column has no default constraint.
                column.Definition = Convert.ToString(row["definition"]);
                // A column with no extended property gives NULL, which Convert.ToString turns into
                // an empty description.
                column.Description = Convert.ToString(row["column_desc"]);
                // Every column built here is marked Normal, whatever its identity or computed
                // status.
                column.ColumnType = ColumnType.Normal;

                columns.Add(column);
            }

            return columns;
        }

        #endregion
    }
}

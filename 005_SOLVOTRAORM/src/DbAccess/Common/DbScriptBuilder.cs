/*
 * Builds the text of SELECT, DELETE, INSERT and UPDATE statements for one mapped table and leaves
 * the dialect-specific parts to subclasses. Each subclass supplies the condition-expression
 * builder, whose ObjectNameBuilder formats table, column and parameter names, and it also supplies
 * the paged SELECT. Script methods take names from the table's Column list or from the caller,
 * optionally drop identity columns, and turn the names into formatted column lists, parameter
 * lists or column = parameter pairs joined by ", ". WHERE text from the condition builder is
 * appended after the base statement. Members that read TableName or the column list need Table to
 * be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// 表示数据库操作语句脚本的生成基类
    /// </summary>
    public abstract class DbScriptBuilder
    {
        #region variables & Construction

        /// <summary>
        /// Backing store for Database. A subclass may override Database and keep its own field, and
        /// then this one is never assigned.
        /// </summary>
        private IDatabase database;

        /// <summary>
        /// Stays null when only the one-argument constructor ran. Every member that reads TableName
        /// or the column list then depends on a subclass having set it.
        /// </summary>
        private DbTable table;

        /// <summary>
        /// Dialect-specific builder for WHERE text. ObjectNameBuilder is also read through it, so
        /// it must be non-null before any script or name is built.
        /// </summary>
        public abstract DbConditionExpressionBuilder ConditionExpressionBuilder { get; }

        /// <summary>
        /// Dialect-specific paged SELECT. The overload without a condition forwards here with a
        /// null condition.
        /// </summary>
        public abstract string BuildSelectPageScript(string conditionExpression, int pageSize, int pageIndex, string orderby, string rowParameterName = null);

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="database">数据库对象</param>
        protected DbScriptBuilder(IDatabase database)
        {
            // Null is rejected before the virtual Database setter runs, because an override of
            // that setter may cast the value.
            if (database == null)
            {
                throw new System.ArgumentNullException("传入的参数 database 为 NULL。");
            }
            // Assigned through the virtual property, so a subclass override receives the value
            // even though the subclass constructor body has not run yet.
            this.Database = database;
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="database">数据库对象</param>
        /// <param name="table">实体对应的已定义表</param>
        public DbScriptBuilder(IDatabase database, DbTable table)
            : this(database)
        {
            // The database check in the chained constructor runs first, so a call with both
            // arguments null reports the database.
            if (table == null)
            {
                throw new System.ArgumentNullException("传入的参数 table 为 NULL。");
            }
            this.Table = table;
        }
        #endregion variables & Construction

        #region fields & properties

        public virtual IDatabase Database
        {
            get { return this.database; }
            protected set { this.database = value; }
        }

        /// <summary>
        /// 获取或设置当前 Dao 层对应的实体类所映射的数据表信息
        /// </summary>
        public virtual DbTable Table
        {
            get { return this.table; }
            protected set { this.table = value; }
        }
        /// <summary>
        /// 获取一个值，用来表示当前实体类对应的已定义表的名称
        /// </summary>
        public virtual string TableName
        {
            get { return this.Table.TableName; }
        }

        /// <summary>
        /// 获取一个值，用来表示当前实体类对应的已带格式令牌的已定义表的名称
        /// </summary>
        public virtual string TableNameWithToken
        {
            // Recomputed on every read by the dialect's name builder, which applies its formatting
            // to TableName.
            get { return this.ObjectNameBuilder.BuildTableName(this.TableName); }
        }

        /// <summary>
        /// 获取一个值[常量]，用来表示字段名以及对应的参数名的分割符
        /// </summary>
        public virtual string FieldSeparator
        {
            get { return ", "; }
        }

        /// <summary>
        /// 获取一个值，用来表示数据库操作语句脚本生成的对象名格式生成工具
        /// </summary>
        public virtual DbObjectNameBuilder ObjectNameBuilder
        {
            // Comes from the condition builder, so table, column and parameter names share one
            // dialect style. Reading it while that builder is null throws.
            get { return this.ConditionExpressionBuilder.ObjectNameBuilder; }
        }
        #endregion fields & properties

        #region build script functions

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的标准查询脚本语句
        /// </summary>
        /// <returns>返回一个标准数据查询的语句</returns>
        public virtual string BuildSelectScript()
        {
            // Identity columns are included. For columns Id and Name this gives SELECT, the two
            // formatted names joined by a comma, FROM and the formatted table name. A table with
            // no columns throws, because the name list is empty.
            string selectScript = string.Format("SELECT {0} FROM {1}", this.BuildColumnNamesString(this.GetAllFieldNames()), this.TableNameWithToken);
            return selectScript;
        }

        /// <summary>
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的标准查询脚本语句
        /// </summary>
        /// <param name="conditionExpression">作为 WHERE 条件的表达式，若为 null、Empty 等值则忽略</param>
        /// <returns>返回一个标准数据查询的语句</returns>
        public virtual string BuildSelectScript(string conditionExpression)
        {
            string selectScript = this.BuildSelectScript();
            string whereExpression = this.ConditionExpressionBuilder.BuildWhereExpression(conditionExpression);
            // The WHERE text is appended with no separator, so any leading space must come from
            // BuildWhereExpression. The delete overload and the single-argument update overload
            // work the same way.
            return selectScript.Insert(selectScript.Length, whereExpression);
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中，带有分页功能的标准查询脚本语句
        /// </summary>
        /// <remarks>
        /// 本方法不包含查询条件表达式，亦即传入的参数 conditionExpression 为 Null
        /// </remarks>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="orderby">排序列以及排序方向</param>
        /// <param name="rowParameterName">数据行计数总数的参数名。当传入的参数为 Null 时，本方法将会自动生成唯一计数总数参数名，若你需要在不同的查询语句中生成不同的计数总数参数，这也可以指定计数总数参数名</param>
        /// <returns>返回一个可执行的完整的标准数据查询语句</returns>
        public virtual string BuildSelectPageScript(int pageSize, int pageIndex, string orderby, string rowParameterName = null)
        {
            return this.BuildSelectPageScript(null, pageSize, pageIndex, orderby, rowParameterName);
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的删除数据表所有行的脚本语句
        /// </summary>
        /// <returns>返回一个删除数据表所有行的语句</returns>
        public virtual string BuildDeleteScript()
        {
            string deleteStatement = string.Format("DELETE FROM {0}", this.TableNameWithToken);
            return deleteStatement;
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的删除数据表满足指定条件的表达式的脚本语句
        /// </summary>
        /// <param name="conditionExpression">作为 WHERE 条件的表达式，若为 null、Empty 等值则删除所有行</param>
        /// <returns>返回一个删除数据表所有满足指定条件的表达式的语句</returns>
        public virtual string BuildDeleteScript(string conditionExpression)
        {
            string deleteScript = this.BuildDeleteScript();
            return deleteScript.Insert(deleteScript.Length, this.ConditionExpressionBuilder.BuildWhereExpression(conditionExpression));
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的插入指定列对应的数据表行的脚本语句
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <param name="fieldNames">实体类属性名集合</param>
        /// <returns>
        /// 返回一个插入指定列对应的数据表行的语句。
        /// </returns>
        public virtual string BuildInsertScript(bool isContainsID, params string[] fieldNames)
        {
            // Validation happens before filtering, yet the filtered list can still be empty. For
            // example, when the only name given is an identity column and isContainsID is false,
            // BuildColumnNamesString throws.
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数为 NULL 或者其长度为 0。");
            }
            // Both lists come from the same filtering of the same names, so the nth column lines
            // up with the nth parameter in VALUES.
            string columnNames = this.BuildColumnNamesString(this.GetFieldNames(isContainsID, fieldNames));
            string parameterNames = this.BuildParameterNamesString(this.GetFieldNames(isContainsID, fieldNames));
            return string.Format("INSERT INTO {0}({1}) VALUES({2})", this.TableNameWithToken, columnNames, parameterNames);
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的更新数据表行的脚本语句
        /// </summary>
        /// <returns>返回一个更新数据表行的语句。</returns>
        public virtual string BuildUpdateScript()
        {
            // Identity columns are left out of SET. With Id (identity), Name and Age, this gives
            // Name and Age, each mapped to its own parameter.
            string columnParameterMaps = this.BuildColumnParameterMapsString(this.GetAllFieldNames(false));
            string updateStatement = string.Format("UPDATE {0} SET {1}", this.TableNameWithToken, columnParameterMaps);
            return updateStatement;
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的更新数据表行的脚本语句
        /// </summary>
        /// <param name="conditionExpression">作为 WHERE 条件的表达式，可为 Null</param>
        /// <returns>返回一个更新数据表行的语句。</returns>
        public virtual string BuildUpdateScript(string conditionExpression)
        {
            string updateScript = this.BuildUpdateScript();
            return updateScript.Insert(updateScript.Length, this.ConditionExpressionBuilder.BuildWhereExpression(conditionExpression));
        }

        /// <summary>
        /// 重写.
        /// 生成适用于当前数据库类型中的，在当前实体模型中生成的更新数据表行的脚本语句
        /// </summary>
        /// <param name="conditionExpression">作为 WHERE 条件的表达式，若为 null、Empty 等值则将所有行更改</param>
        /// <param name="fieldNames">实体类属性名集合</param>
        /// <returns>返回一个更新数据表满足指定条件的行的语句。</returns>
        public virtual string BuildUpdateScript(string conditionExpression, params string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数 fieldNames 为 NULL 或者其长度为 0。");
            }
            // Each caller-supplied name is checked with Table.IsIdentity, so an identity column is
            // dropped from SET even when it is listed.
            string columnParameterMaps = this.BuildColumnParameterMapsString(this.GetFieldNames(false, fieldNames));
            string whereExpression = this.ConditionExpressionBuilder.BuildWhereExpression(conditionExpression);
            // Unlike the single-argument overload, this format puts a space between the SET list
            // and the WHERE text.
            string updateStatement = string.Format("UPDATE {0} SET {1} {2}", this.TableNameWithToken, columnParameterMaps, whereExpression);
            return updateStatement;
        }

        /// <summary>
        /// 生成列名
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成包含分隔符的列名</returns>
        protected virtual string BuildColumnNamesString(params string[] fieldNames)
        {
            // The *String helpers check their input again before the array helpers do, so an empty
            // list is rejected before any name is formatted.
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数 fieldNames 为 NULL 或者其长度为 0。");
            }
            return string.Join(this.FieldSeparator, this.BuildColumnNames(fieldNames));
        }

        /// <summary>
        /// 生成列参数名
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成包含分隔符的参数名</returns>
        protected virtual string BuildParameterNamesString(params string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数为 NULL 或者其长度为 0。");
            }
            return string.Join(this.FieldSeparator, this.BuildParameterNames(fieldNames));
        }

        /// <summary>
        /// 生成列名与列参数名映射，如：ColumnName = @ParameterName
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成的列名与列参数名映射</returns>
        protected virtual string BuildColumnParameterMapsString(params string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数为 NULL 或者其长度为 0。");
            }
            return string.Join(this.FieldSeparator, this.BuildColumnParameterMaps(fieldNames));
        }

        /// <summary>
        /// 生成列名
        /// 生成一组包含数据库对象名格式令牌的列名
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成后的包含数据库对象名格式令牌的列名数组</returns>
        protected virtual string[] BuildColumnNames(string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数 fieldNames 为 NULL 或者其长度为 0。");
            }
            string[] returnNames = new string[fieldNames.Length];
            for (int i = 0; i < fieldNames.Length; i++)
            {
                // Each name is formatted on its own, and the output keeps the input order.
                returnNames[i] = this.ObjectNameBuilder.BuildColumnName(fieldNames[i]);
            }
            return returnNames;
        }

        /// <summary>
        /// 生成列参数名的标准名
        /// 生成一组包含数据库对象名格式令牌的列参数名
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成后的包含数据库对象名格式令牌的列参数名</returns>
        protected virtual string[] BuildParameterNames(string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数为 NULL 或者其长度为 0。");
            }
            string[] returnNames = new string[fieldNames.Length];
            for (int i = 0; i < fieldNames.Length; i++)
            {
                returnNames[i] = this.ObjectNameBuilder.BuildParameterName(fieldNames[i]);
            }
            return returnNames;
        }

        /// <summary>
        /// 生成一组包含数据库对象名格式令牌的列名与列参数名的映射关系，如：ColumnName = @ParameterName
        /// </summary>
        /// <param name="fieldNames">列名数组</param>
        /// <returns>返回生成后的包含数据库对象名格式令牌的列名与列参数名的映射关系</returns>
        protected virtual string[] BuildColumnParameterMaps(string[] fieldNames)
        {
            if (fieldNames == null || fieldNames.Length == 0)
            {
                throw new System.ArgumentNullException("传入的字符串数组参数为 NULL 或者其长度为 0。");
            }
            string[] returnNames = new string[fieldNames.Length];
            for (int i = 0; i < fieldNames.Length; i++)
            {
                returnNames[i] = this.BuildColumnParameterMap(fieldNames[i]);
            }
            return returnNames;
        }

        /// <summary>
        /// 生成一个包含数据库对象名格式令牌的列名与列参数名的映射关系，如：ColumnName = @ParameterName
        /// </summary>
        /// <param name="fieldName">列名数组</param>
        /// <returns>返回一个生成后的包含数据库对象名格式令牌的列名与列参数名的映射关系</returns>
        protected virtual string BuildColumnParameterMap(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                throw new System.ArgumentNullException("传入的参数 fieldName 为空字符串或者为 NULL。");
            }
            // Column and parameter come from the same field name. Age becomes the formatted column
            // Age, then " = ", then the formatted parameter for Age.
            return string.Format("{0} = {1}", this.ObjectNameBuilder.BuildColumnName(fieldName), this.ObjectNameBuilder.BuildParameterName(fieldName));
        }
        #endregion build script functions

        #region functions

        /// <summary>
        /// 获取一组已定义表中的全部非 Timestamp 类型的数据列心
        /// </summary>
        /// <returns>返回一个数据列集合</returns>
        public virtual string[] GetAllFieldNames()
        {
            return this.GetAllFieldNames(true);
        }

        /// <summary>
        /// 获取一组已定义表中的全部非 Timestamp 类型的数据列信
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <returns>返回一个数据列集合</returns>
        public virtual string[] GetAllFieldNames(bool isContainsID)
        {
            // Reads the mapped table's columns, not the database, in the order of the column
            // collection.
            return DbScriptBuilder.GetFieldNames(isContainsID, this.Table.Columns);
        }

        /// <summary>
        /// 获取指定数据表中的列名信息
        /// </summary>
        /// <param name="dataTable">指定的数据表</param>
        /// <returns>返回一组列名信息</returns>
        public virtual string[] GetFieldNames(System.Data.DataTable dataTable)
        {
            // Reads the names from the DataTable's own schema in ordinal order. No identity
            // filtering happens here.
            string[] columnNames = new string[dataTable.Columns.Count];
            for (int index = 0; index < dataTable.Columns.Count; index++)
            {
                columnNames[index] = dataTable.Columns[index].ColumnName;
            }
            return columnNames;
        }

        /// <summary>
        /// 获取指定数据表中的列名信息
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <param name="dataTable">指定的数据表</param>
        /// <returns>返回一组列名信息</returns>
        public virtual string[] GetFieldNames(bool isContainsID, System.Data.DataTable dataTable)
        {
            // The identity filter checks each DataTable column name against the mapped table, not
            // against the DataTable's own column flags.
            return (this.GetFieldNames(isContainsID, this.GetFieldNames(dataTable)));
        }

        /// <summary>
        /// 获取指定属性名对应的列名信息
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <param name="fieldNames">属性名信息</param>
        /// <returns>返回一组列名信息</returns>
        public virtual string[] GetFieldNames(bool isContainsID, params string[] fieldNames)
        {
            // Works on a copy, so the caller's array is never changed. A null fieldNames throws
            // from ToList.
            List<string> columns = fieldNames.ToList();
            if (!isContainsID)
            {
                // Names are collected first and removed afterwards, because removing from a List
                // while a foreach enumerates it throws. A duplicated identity name is collected
                // once per occurrence, and List.Remove drops one match per call, so every copy is
                // removed.
                List<string> removeNames = new List<string>();
                foreach (var name in columns)
                {
                    if (this.Table.IsIdentity(name))
                    {
                        removeNames.Add(name);
                    }
                }
                foreach (var name in removeNames)
                {
                    columns.Remove(name);
                }
                return columns.ToArray();
            }
            return columns.ToArray();
        }

        /// <summary>
        /// 获取指定数据表或者视图中的列名信息
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <param name="columns">指定数据表或者视图中的实体列集合</param>
        /// <returns>返回一组列名信息</returns>
        public static string[] GetFieldNames(bool isContainsID, params Column[] columns)
        {
            // Null or empty input throws, so a table with no columns cannot produce any script
            // that lists fields.
            if (columns == null || columns.Length == 0)
            {
                throw new System.ArgumentNullException("传入的数组参数 columns 为 NULL 或者其长度为 0。");
            }
            List<string> names = new List<string>();
            // A non-identity column is always kept, and an identity column only when isContainsID
            // is true. Order is preserved: Id (identity) and Name with false yields just Name.
            for (int index = 0; index < columns.Length; index++)
            {
                if (columns[index].IsIdentity)
                {
                    if (isContainsID)
                    {
                        names.Add(columns[index].ColumnName);
                    }
                }
                else
                {
                    names.Add(columns[index].ColumnName);
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// 获取指定数据表或者视图中的列名信息
        /// </summary>
        /// <param name="isContainsID">是否包含主/自增列</param>
        /// <param name="columns">指定数据表或者视图中的实体列集合</param>
        /// <returns>返回一组列名信息</returns>
        public static string[] GetFieldNames(bool isContainsID, ColumnCollection columns)
        {
            if (columns == null)
            {
                throw new System.ArgumentNullException("传入的参数 columns 为 NULL。");
            }
            // Converts the collection to an array and reuses the array overload, so an empty
            // collection throws there.
            return DbScriptBuilder.GetFieldNames(isContainsID, columns.ToArray());
        }

        /// <summary>
        /// 生成唯一的被使用于整个分页查询语句中的参数名
        /// </summary>
        /// <returns>返回一个唯一的参数名</returns>
        public static string BuildPagingSortParameterName()
        {
            // Produces rows followed by 32 hex digits, new on every call, so paged queries in one
            // batch get different count parameters unless a name is supplied.
            return "rows" + System.Guid.NewGuid().ToString().Replace("-", ""); 
        }

        /// <summary>
        /// 获取指定参数名对应的字段名
        /// <para>请注意：本方法主要服务于数据访问层的仓储模型，通过本方法可以获取参数名对应的数据库表列名fieldName，并且要求提供的参数名必须为fieldName加上数据访问层参数名前缀</para>
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <returns>返回参数名对应的字段名</returns>
        public virtual string GetFieldName(string parameterName)
        {
            if (string.IsNullOrWhiteSpace(parameterName))
            {
                throw new System.ArgumentNullException("传入的参数 parameterName 为空。");
            }
            string fieldName = string.Copy(parameterName);
            // Only the first character is compared with ParameterNameToken, so only a
            // one-character token can match, and at most one leading character is removed. With
            // token @, @Age becomes Age; a name without the token comes back unchanged.
            if (fieldName.Substring(0, 1) == this.Database.ParameterNameToken)
            {
                fieldName = fieldName.Substring(1, fieldName.Length - 1);
            }
            return fieldName;
        }
        #endregion functions
    }
}

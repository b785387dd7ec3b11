/*
 * Specializes the script builder for SQL Server. It stores the database as a SqlDatabase, creates
 * a SQL condition-expression builder on first use, and builds a paged SELECT from a row-count
 * statement plus a ROW_NUMBER common table expression.
 */
using System;
using System.Data.SqlClient;
using SOLVOTRA.Utility.DataAccess.SqlClient;
using SOLVOTRA.ORM.DbAccess.Common;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 表示在 SqlClient 数据访问类库中执行的 SQL 语句的脚本生成类
    /// </summary>
    public class SqlScriptBuilder : DbScriptBuilder
    {
        #region variables & Construction

        /// <summary>
        /// Created lazily by SqlConditionExpressionBuilder and reused after that.
        /// </summary>
        private SqlConditionExpressionBuilder sqlConditionExpressionBuilder;

        private SqlDatabase sqlDatabase;

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="sqlDatabase"><see cref="SOLVOTRA.Utility.DataAccess.SqlClient.SqlDatabase"/> SqlServer数据库</param>
        protected SqlScriptBuilder(SqlDatabase sqlDatabase)
            : base(sqlDatabase)
        {
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="sqlDatabase"><see cref="SOLVOTRA.Utility.DataAccess.SqlClient.SqlDatabase"/> SqlServer数据库</param>
        /// <param name="table">实体对应的已定义表</param>
        public SqlScriptBuilder(SqlDatabase sqlDatabase, DbTable table)
            : base(sqlDatabase, table)
        {
        }
        #endregion variables & Construction

        /// <summary>
        /// The base constructor assigns Database through this override, so the value lands in
        /// sqlDatabase and the base class's own field is never set. A value that is not a
        /// SqlDatabase would throw InvalidCastException at the cast.
        /// </summary>
        public override Utility.DataAccess.IDatabase Database
        {
            get
            {
                return this.SqlDatabase;
            }
            protected set
            {
                this.SqlDatabase = (SqlDatabase)value;
            }
        }

        /// <summary>
        /// 获取可用于 MsSql 和 Oracle 数据库的数据库对象
        /// </summary>
        public virtual SqlDatabase SqlDatabase
        {
            get { return this.sqlDatabase; }
            protected set { this.sqlDatabase = value; }
        }

        #region build

        public override DbConditionExpressionBuilder ConditionExpressionBuilder
        {
            get { return this.SqlConditionExpressionBuilder; }
        }

        /// <summary>
        /// 获取一个值，用来表示生成标准表达式的语句的工具类对象
        /// </summary>
        public virtual SqlConditionExpressionBuilder SqlConditionExpressionBuilder
        {
            get
            {
                // Built on first read from SqlDatabase, which the base constructor has already
                // stored. Later reads return the same instance.
                if (sqlConditionExpressionBuilder == null)
                {
                    sqlConditionExpressionBuilder = new SqlConditionExpressionBuilder(this.SqlDatabase);
                }
                return sqlConditionExpressionBuilder;
            }
        }
        #endregion build

        /// <summary>
        /// 解析 T-SQL 语句以形成带有分页查询列的 T-SQL 语句以返回有效结果
        /// </summary>
        /// <param name="conditionExpression">作为 WHERE 条件的表达式，若为 null、Empty 等值则查询所有行</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="orderby">排序列</param>
        /// <param name="rowParameterName">数据行计数总数的参数名。当传入的参数为 null 时，本方法将会自动生成唯一计数总数参数名，若你需要在不同的查询语句中生成不同的计数总数参数，这也可以指定计数总数参数名</param>
        /// <returns>返回带有分页效果的 T-SQL 语句</returns>
        public override string BuildSelectPageScript(string conditionExpression, int pageSize, int pageIndex, string orderby, string rowParameterName = null)
        {
            // The CTE and sort-column names are built from new GUIDs on every call, so they cannot
            // clash with table columns or with another paged query in the same batch.
            string tempCteName = ObjectNameBuilder.BuildTableName("cte" + System.Guid.NewGuid().ToString().Replace("-", ""));
            string rowCountPramName = !string.IsNullOrWhiteSpace(rowParameterName) ? rowParameterName : DbScriptBuilder.BuildPagingSortParameterName();
            string tempSortName = ObjectNameBuilder.BuildColumnName("sort" + System.Guid.NewGuid().ToString().Replace("-", ""));
            string fields = this.BuildColumnNamesString(this.GetAllFieldNames());
            string sqlOrderBy = string.IsNullOrWhiteSpace(orderby) ? "" : orderby.Trim();
            if (!string.IsNullOrWhiteSpace(sqlOrderBy))
            {
                // The text after the last space is taken as the direction. Name desc becomes the
                // formatted Name plus DESC, Name foo becomes the formatted Name plus ASC, and Name
                // alone is only formatted. A prefix with several words is formatted as one column
                // name.
                int tempValue = sqlOrderBy.LastIndexOf(' ');
                if (tempValue < 0)
                {
                    sqlOrderBy = ObjectNameBuilder.BuildColumnName(sqlOrderBy);
                }
                else
                {
                    string tempSortField = ObjectNameBuilder.BuildColumnName(sqlOrderBy.Substring(0, tempValue));
                    string tempSortSeq = sqlOrderBy.Substring(tempValue + 1).Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                    sqlOrderBy = tempSortField + " " + tempSortSeq;
                }
            }
            // With no sort column, ROW_NUMBER orders by @@ROWCOUNT instead of a column.
            string where = string.IsNullOrWhiteSpace(sqlOrderBy) ? "@@ROWCOUNT" : sqlOrderBy;
            // The same WHERE text filters both the count and the numbered rows, so the total
            // matches the set being paged.
            string sqlWhere = string.IsNullOrWhiteSpace(conditionExpression) ? "" : this.ConditionExpressionBuilder.BuildWhereExpression(conditionExpression);
            // pageIndex is zero-based. pageSize 10 and pageIndex 2 give rows 21 through 30, which
            // BETWEEN matches inclusively.
            int pageStart = (pageSize * pageIndex) + 1;
            int pageEnd = pageSize * (pageIndex + 1);
            // Two statements in one batch. The first assigns the filtered row count to the count
            // parameter; the second numbers the filtered rows in the CTE and selects the page
            // range by that number.
            string sqlStatement = string.Format("SELECT {0} = COUNT(0) FROM {1} {2}; WITH {3} AS(SELECT ROW_NUMBER() OVER(ORDER BY {4}) AS {5}, {6} FROM {7} {8}) SELECT {9} FROM {10} WHERE {11} BETWEEN {12} AND {13}", this.ObjectNameBuilder.BuildParameterName(rowCountPramName), this.TableNameWithToken, sqlWhere, tempCteName, where, tempSortName, fields, this.TableNameWithToken, sqlWhere, fields, tempCteName, tempSortName, pageStart, pageEnd);
            return sqlStatement;
        }
    }
}

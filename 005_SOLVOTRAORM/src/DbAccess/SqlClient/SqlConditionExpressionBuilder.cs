using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 表示 SQL Server 数据库条件表达式构建器类。
    /// </summary>
    public class SqlConditionExpressionBuilder : DbConditionExpressionBuilder
    {
        private SqlObjectNameBuilder objectNameBuilder = null;
        private SqlDatabase database;

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public override IDatabase Database
        {
            get
            {
                return this.SqlDatabase;
            }
            protected set
            {
                // The base constructor assigns Database, which dispatches here, so the value is
                // stored only in this class's field and the base field stays null. A value that is
                // not a SqlDatabase throws InvalidCastException.
                this.SqlDatabase = (SqlDatabase)value;
            }
        }

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public virtual SqlDatabase SqlDatabase
        {
            get { return this.database; }
            protected set { this.database = value; }
        }

        /// <summary>
        /// 获取当前构建器绑定的 SOLVOTRA.ORM.DbAccess.SqlClient.SqlObjectNameBuilder 构建器。
        /// </summary>
        public override DbObjectNameBuilder ObjectNameBuilder
        {
            get
            {
                return this.SqlObjectNameBuilder;
            }
        }

        /// <summary>
        /// 获取当前构建器绑定的 SOLVOTRA.ORM.DbAccess.SqlClient.SqlObjectNameBuilder 构建器。
        /// </summary>
        public virtual SqlObjectNameBuilder SqlObjectNameBuilder
        {
            get
            {
                // Created on first use from SqlDatabase and then cached. It keeps that database
                // even if SqlDatabase is reassigned later.
                if (this.objectNameBuilder == null)
                {
                    this.objectNameBuilder = new SqlObjectNameBuilder(this.SqlDatabase);
                }

                return this.objectNameBuilder;
            }
        }

        /// <summary>
        /// 初始化 SOLVOTRA.ORM.DbAccess.SqlClient.SqlConditionExpressionBuilder 类的新实例。
        /// </summary>
        /// <param name="sqlDatabase"> 传入的数据访问器。 </param>
        public SqlConditionExpressionBuilder(SqlDatabase sqlDatabase)
            : base(sqlDatabase)
        {
        }

        #region " 成员定义 "

        /// <summary>
        /// 过滤 SQL 脚本注入。
        /// </summary>
        /// <param name="input"> 传入的用于过滤的原始字符串。 </param>
        /// <returns> 返回过滤后的字符串。 </returns>
        public override string FilterSQLInjection(string input)
        {
            return base.FilterSQLInjection(input);
        }

        #endregion
    }
}

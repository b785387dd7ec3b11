using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.ORM.DbAccess.Instrumentation;

using SqlDatabase = SOLVOTRA.Utility.DataAccess.SqlClient.SqlDatabase;

using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 提供对 SQL Server 数据库中数据表的访问和操作等数据库业务逻辑。
    /// </summary>
    public class SqlTableAccessor : DbTableAccessor
    {
        /// <summary>
        /// Built on first read of SqlScriptBuilder and cached; SqlDatabase and Table at that moment
        /// are the ones it keeps, even if SqlDatabase is set again later.
        /// </summary>
        private SqlScriptBuilder scriptBuilder;
        private SqlParameterBuilder parameterBuilder;
        private SqlTableFactory tableFactory;
        /// <summary>
        /// Backing store for both Database and SqlDatabase, so the two properties always return the
        /// same instance.
        /// </summary>
        private SqlDatabase sqlDatabase;
        /// <summary>
        /// 使用 SQL Server 数据库表名称参数初始化 <see cref="SqlTableAccessor"/> 类的实例对象。
        /// </summary>
        /// <param name="sqlDatabase">将访问 SQL Server 数据库。</param>
        /// <param name="tableName">SQL Server 数据库表名称。</param>
        public SqlTableAccessor(SqlDatabase sqlDatabase, string tableName)
            : base(sqlDatabase, tableName)
        {
        }

        /// <summary>
        /// 使用 SQL Server 数据库表名以及指定的数据表访问器的检测提供程序初始化 <see cref="SqlTableAccessor"/> 类的实例对象。
        /// </summary>
        /// <param name="sqlDatabase">将访问 SQL Server 数据库。</param>
        /// <param name="tableName">SQL Server 数据库表名称。</param>
        /// <param name="instrumentationProvider">表示当前数据表访问器的检测提供程序。</param>
        public SqlTableAccessor(SqlDatabase sqlDatabase, string tableName, ITableInstrumentationProvider instrumentationProvider)
            : base(sqlDatabase, tableName, instrumentationProvider)
        {
        }

        /// <summary>
        /// 使用 SQL Server 数据库数据表 <see cref="DbTable"/>对象初始化 <see cref="SqlTableAccessor"/> 类的实例对象。
        /// </summary>
        /// <param name="sqlDatabase">将访问 SQL Server 数据库。</param>
        /// <param name="table">SQL Server 数据库表 <see cref="DbTable"/>对象。</param>
        public SqlTableAccessor(SqlDatabase sqlDatabase, DbTable table)
            : base(sqlDatabase, table)
        {
        }
        /// <summary>
        /// 使用 SQL Server 数据库数据表 <see cref="DbTable"/>对象以及指定的数据表访问器的检测提供程序初始化 <see cref="SqlTableAccessor"/> 类的实例对象。
        /// </summary>
        /// <param name="sqlDatabase">将访问 SQL Server 数据库。</param>
        /// <param name="table">SQL Server 数据库表 <see cref="DbTable"/>对象。</param>
        /// <param name="instrumentationProvider">表示当前数据表访问器的检测提供程序。</param>
        public SqlTableAccessor(SqlDatabase sqlDatabase, DbTable table, ITableInstrumentationProvider instrumentationProvider)
            : base(sqlDatabase, table, instrumentationProvider)
        {
        }

        /// <summary>
        /// 获取或设置当前数据表访问器上下文的数据库实例对象。
        /// </summary>
        public override IDatabase Database
        {
            get
            {
                return this.SqlDatabase;
            }
            // The cast throws InvalidCastException for any IDatabase that is not this SqlDatabase
            // type, so only SQL Server databases can be assigned.
            protected set { this.SqlDatabase = (SqlDatabase)value; }
        }

        /// <summary>
        /// 获取或设置当前数据表访问器上下文的 SQL Server 数据库实例对象。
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

        /// <summary>
        /// 获取当前数据表访问器构建 Transact-SQL 语句对象。
        /// </summary>
        public override DbScriptBuilder ScriptBuilder
        {
            // The base-typed property forwards to the SQL Server one so both share one lazily
            // built instance.
            get { return this.SqlScriptBuilder; }
        }

        /// <summary>
        /// 获取当前数据表访问器构建 Transact-SQL 语句对象。
        /// </summary>
        public virtual SqlScriptBuilder SqlScriptBuilder
        {
            get
            {
                // Lazy creation without locking: two threads reading at once may each build a
                // builder, and one of them is dropped.
                if (this.scriptBuilder == null)
                {
                    this.scriptBuilder = new SqlScriptBuilder(this.SqlDatabase, this.Table);
                }

                return this.scriptBuilder;
            }
        }


        /// <summary>
        /// 获取当前数据表访问器参数构建对象。
        /// </summary>
        public override DbParameterBuilder ParameterBuilder
        {
            // Forwards to SqlParameterBuilder so the base and SQL Server views share one cached
            // builder.
            get { return this.SqlParameterBuilder; }
        }

        /// <summary>
        /// 获取当前数据表访问器参数构建对象。
        /// </summary>
        public virtual SqlParameterBuilder SqlParameterBuilder
        {
            get
            {
                if (this.parameterBuilder == null)
                {
                    // Bound to SqlDatabase as it is on first access; a later change of SqlDatabase
                    // does not rebuild this builder.
                    this.parameterBuilder = new SqlParameterBuilder(this.SqlDatabase);
                }

                return this.parameterBuilder;
            }
        }

        /// <summary>
        /// 获取当前数据表访问器用于构建数据表访问器实例对象的抽象工厂类。
        /// </summary>
        public override DbTableFactory TableFactory
        {
            // Forwards to SqlTableFactory so both properties hand back the same cached factory.
            get { return SqlTableFactory; }
        }

        /// <summary>
        /// 获取当前数据表访问器用于构建数据表访问器实例对象的抽象工厂类。
        /// </summary>
        public virtual SqlTableFactory SqlTableFactory
        {
            get
            {
                if (this.tableFactory == null)
                {
                    // Created once per accessor from the current SqlDatabase and reused for every
                    // later call.
                    this.tableFactory = new SqlTableFactory(this.SqlDatabase);
                }

                return this.tableFactory;
            }
        }

    }
}

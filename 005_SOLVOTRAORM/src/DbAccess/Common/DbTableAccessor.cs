using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SOLVOTRA.ORM.DbAccess.Instrumentation;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// 数据访问基类。
    /// </summary>
    public abstract class DbTableAccessor : ITableAccessor
    {
        /// <summary>
        /// 管道提供者。
        /// </summary>
        private ITableInstrumentationProvider instrumentationProvider;

        /// <summary>
        /// 数据库访问接口。
        /// </summary>
        private IDatabase database;

        /// <summary>
        /// 数据库表。
        /// </summary>
        private DbTable table;

        /// <summary>
        /// 在插入数据时，是否插入自动增长列。
        /// </summary>
        private bool insertIdentity;

        /// <summary>
        /// Gets the script builder of the table accessor.
        /// </summary>
        /// <value>
        /// The script builder.
        /// </value>
        public abstract DbScriptBuilder ScriptBuilder { get; }

        /// <summary>
        /// Gets the parameter builder of the table accessor.
        /// </summary>
        /// <value>
        /// The parameter builder.
        /// </value>
        public abstract DbParameterBuilder ParameterBuilder { get; }

        /// <summary>
        /// Gets the table factory of the table accessor.
        /// </summary>
        /// <value>
        /// The table factory.
        /// </value>
        public abstract DbTableFactory TableFactory { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbTableAccessor" /> class.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="instrumentationProvider">The instrumentation provider.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="database"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="instrumentationProvider"/> is null.</para>
        /// </exception>
        private DbTableAccessor(IDatabase database, ITableInstrumentationProvider instrumentationProvider)
        {
            // This private constructor is shared by every public constructor and checks database
            // and instrumentationProvider before the table is resolved. A null database therefore
            // fails before TableFactory is ever used.
            if (database == null)
            {
                throw new ArgumentNullException("传入的参数 database 值为空。");
            }

            if (instrumentationProvider == null)
            {
                throw new ArgumentNullException("传入的参数 instrumentationProvider 值为空。");
            }

            // The property setter is virtual. An override runs here, before any derived
            // constructor body has run.
            Database = database;
            this.instrumentationProvider = instrumentationProvider;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbTableAccessor" /> class.
        /// 使用空插桩.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="database"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="tableName"/> is null or empty.</para>
        /// </exception>
        public DbTableAccessor(IDatabase database, string tableName)
            : this(database, tableName, new NullTableInstrumentationProvider())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbTableAccessor"/> class.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="instrumentationProvider">The instrumentation provider.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="database"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="tableName"/> is null or empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="instrumentationProvider"/> is null.</para>
        /// </exception>
        public DbTableAccessor(IDatabase database, string tableName, ITableInstrumentationProvider instrumentationProvider)
            : this(database, instrumentationProvider)
        {
            // IsNullOrWhiteSpace also rejects names made only of spaces, not just null and empty
            // ones.
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentNullException("传入的参数 tableName 为空字符串或者为 NULL。");
            }

            // TableFactory is abstract and is read here while the base constructor is still
            // running, before the derived constructor body executes. An override must therefore
            // not depend on fields the derived constructor sets.
            Table = TableFactory.GetDbTable(tableName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbTableAccessor" /> class.
        /// 使用空插桩.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="table">The table.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="database"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="table"/> is null.</para>
        /// </exception>
        public DbTableAccessor(IDatabase database, DbTable table)
            : this(database, table, new NullTableInstrumentationProvider())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbTableAccessor"/> class.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="table">The table.</param>
        /// <param name="instrumentationProvider">The instrumentation provider.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="database"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="table"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="instrumentationProvider"/> is null.</para>
        /// </exception>
        public DbTableAccessor(IDatabase database, DbTable table, ITableInstrumentationProvider instrumentationProvider)
            : this(database, instrumentationProvider)
        {
            // A null table is rejected only after the shared constructor has already checked
            // database and instrumentationProvider.
            if (table == null)
            {
                throw new ArgumentNullException("传入的参数 table 为 NULL。");
            }

            Table = table;
        }

        /// <summary>
        /// Gets the database.
        /// </summary>
        /// <value>
        /// The database.
        /// </value>
        public virtual IDatabase Database
        {
            get
            {
                return database;
            }

            protected set
            {
                database = value;
            }
        }

        /// <summary>
        /// Gets or sets the table.
        /// </summary>
        /// <value>
        /// The table.
        /// </value>
        public virtual DbTable Table
        {
            get
            {
                return table;
            }

            protected set
            {
                table = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [insert identity].
        /// </summary>
        /// <value><c>true</c> if [insert identity]; otherwise, <c>false</c>.</value>
        public bool InsertIdentity
        {
            get { return insertIdentity; }
            // Read at each insert, so changing it affects later inserts only. Updates ignore it
            // and always leave identity columns out.
            set { insertIdentity = value; }
        }

        /// <summary>
        /// Starts a database transaction.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Data.Common.DbTransaction" /> object representing the new transaction.
        /// </returns>
        public DbTransaction BeginTransaction()
        {
            // The transaction comes from Database. The caller owns it and must commit or roll it
            // back.
            return Database.BeginTransaction();
        }

        /// <summary>
        /// Starts a database transaction with the specified isolation level.
        /// </summary>
        /// <param name="isolationLevel">Specifies the isolation level for the transaction.</param>
        /// <returns>
        /// An object representing the new transaction.
        /// </returns>
        public DbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is passed through unchanged to Database.
            return Database.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against 
        /// the database by active transaction.
        /// </summary>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        protected virtual int ExecuteNonQuery(string commandText)
        {
            // A new empty array is passed in place of no parameters, and DoExecuteNonQuery skips
            // binding for it.
            return DoExecuteNonQuery(null, commandText, new DbParameter[0]);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against 
        /// the database by active transaction.
        /// </summary>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        protected virtual int ExecuteNonQuery(string commandText, params DbParameter[] parameterValues)
        {
            // A null transaction makes this run without a transaction.
            return DoExecuteNonQuery(null, commandText, parameterValues);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against
        /// the database by the specific transaction.
        /// </summary>
        /// <param name="transaction">The specific transaction.</param>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        protected virtual int ExecuteNonQuery(DbTransaction transaction, string commandText)
        {
            return DoExecuteNonQuery(transaction, commandText, new DbParameter[0]);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against
        /// the database by the specific transaction.
        /// </summary>
        /// <param name="transaction">The specific transaction.</param>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        protected virtual int ExecuteNonQuery(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return DoExecuteNonQuery(transaction, commandText, parameterValues);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against 
        /// the database by active transaction.
        /// </summary>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        protected virtual DataTable ExecuteDataTable(string commandText)
        {
            // A new empty array stands in for no parameters, and a null transaction runs without
            // one.
            return DoExecuteDataTable(null, commandText, new DbParameter[0]);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against 
        /// the database by active transaction.
        /// </summary>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        protected virtual DataTable ExecuteDataTable(string commandText, params DbParameter[] parameterValues)
        {
            return DoExecuteDataTable(null, commandText, parameterValues);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against
        /// the database by the specific transaction.
        /// </summary>
        /// <param name="transaction">The specific transaction.</param>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        protected virtual DataTable ExecuteDataTable(DbTransaction transaction, string commandText)
        {
            return DoExecuteDataTable(transaction, commandText, new DbParameter[0]);
        }

        /// <summary>
        /// Executes the specified <see cref="T:System.Data.IDbCommand" /> against
        /// the database by the specific transaction.
        /// </summary>
        /// <param name="transaction">The specific transaction.</param>
        /// <param name="commandText">The transact-SQL statement or
        /// stored procedure to execute at the data source.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        protected virtual DataTable ExecuteDataTable(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return DoExecuteDataTable(transaction, commandText, parameterValues);
        }

        /// <summary>
        /// Does the execute non query.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="commandText">The command text.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// The parameter <paramref name="commandText" /> is null or empty.
        /// </exception>
        protected virtual int DoExecuteNonQuery(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            if (string.IsNullOrWhiteSpace(commandText))
            {
                throw new ArgumentNullException("传入的参数 commandText 为空字符串或者为 NULL。");
            }

            // The command is disposed when the block ends, and that includes the failure path.
            using (var dbCommand = Database.CreateCommand(commandText))
            {
                // A null or empty parameter array is allowed and just leaves the command without
                // parameters.
                if (parameterValues != null
                    && parameterValues.Length > 0)
                {
                    dbCommand.Parameters.AddRange(parameterValues);
                }

                // The time is taken before the command runs. Success and failure events therefore
                // get the start time, so a listener can compute how long the command took.
                DateTime now = DateTime.Now;
                // The event fires only after the database call returns. If the listener throws,
                // the catch below also raises a failure event for a command that actually
                // succeeded.
                try
                {
                    int totalCount = 0;
                    // A null transaction runs the command without a transaction. Any other value
                    // runs it inside the caller's transaction, whose commit or rollback stays with
                    // the caller.
                    if (transaction == null)
                    {
                        totalCount = Database.ExecuteNonQuery(dbCommand);
                    }
                    else
                    {
                        totalCount = Database.ExecuteNonQuery(transaction, dbCommand);
                    }

                    // The success event gets the same array that was bound to the command. Output
                    // parameter values are therefore visible to the listener.
                    instrumentationProvider.FireTableChangeEvent(now, commandText, parameterValues);
                    return totalCount;
                }
                catch (Exception ex)
                {
                    // The failure event is raised first, and then the original exception is
                    // rethrown with its stack trace intact.
                    instrumentationProvider.FireTableChangeFailedEvent(ex, now, commandText, parameterValues);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does the execute data table.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="commandText">The command text.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable" /> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// The parameter <paramref name="commandText" /> is null or empty.
        /// </exception>
        protected virtual DataTable DoExecuteDataTable(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            // This mirrors DoExecuteNonQuery but raises select events instead of change events.
            if (string.IsNullOrWhiteSpace(commandText))
            {
                throw new ArgumentNullException("传入的参数 commandText 为空字符串或者为 NULL。");
            }

            using (var dbCommand = Database.CreateCommand(commandText))
            {
                if (parameterValues != null
                    && parameterValues.Length > 0)
                {
                    dbCommand.Parameters.AddRange(parameterValues);
                }

                // The start time is captured before execution, so select events carry the start
                // time.
                DateTime now = DateTime.Now;
                try
                {
                    DataTable dataTable;
                    // A null transaction runs the query without one. Otherwise the query runs on
                    // the caller's transaction.
                    if (transaction == null)
                    {
                        dataTable = Database.ExecuteDataTable(dbCommand);
                    }
                    else
                    {
                        dataTable = Database.ExecuteDataTable(transaction, dbCommand);
                    }

                    // The select success event fires after the table is filled. A listener that
                    // throws turns this call into a failure and fires the failed event as well.
                    instrumentationProvider.FireTableSelectEvent(now, commandText, parameterValues);
                    return dataTable;
                }
                catch (Exception ex)
                {
                    // The failure is reported to the instrumentation and then rethrown unchanged.
                    instrumentationProvider.FireTableSelectFailedEvent(ex, now, commandText, parameterValues);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="conditionExpression"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="conditionExpression"/> is empty.</para>
        /// </exception>
        public int Delete(string conditionExpression)
        {
            // The condition text is put into the script as it is, with no parameters bound. Any
            // placeholders in it stay unbound.
            string deleteScript = ScriptBuilder.BuildDeleteScript(conditionExpression);

            int result = ExecuteNonQuery(deleteScript);

            return result;
        }

        /// <summary>
        /// Deletes the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="conditionExpression"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="conditionExpression"/> is empty.</para>
        /// </exception>
        public int Delete(string conditionExpression, params DbParameter[] parameterValues)
        {
            string deleteScript = ScriptBuilder.BuildDeleteScript(conditionExpression);

            int result = ExecuteNonQuery(deleteScript, parameterValues);

            return result;
        }

        /// <summary>
        /// Deletes the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Delete(string conditionExpression, List<DbParameter> parameterValues)
        {
            // ToArray on a null list throws NullReferenceException, not ArgumentNullException.
            return Delete(conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Deletes the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public int Delete(string columnName, object value)
        {
            return Delete(columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Deletes the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public int Delete(string columnName, ComparisonOperator compareOperator, object value)
        {
            // The condition text and the parameter are both built from columnName. The condition's
            // placeholder must match the name the ParameterBuilder gives the parameter.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            // The value is carried as a parameter and not written into the script.
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            int result = Delete(conditionExpression, parameterValue);

            return result;
        }

        /// <summary>
        /// Deletes all the data of the current table.
        /// </summary>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        public int DeleteAll()
        {
            // The script has no condition, so every row in the table is deleted.
            string deleteScript = ScriptBuilder.BuildDeleteScript();

            int result = ExecuteNonQuery(deleteScript);

            return result;
        }

        /// <summary>
        /// Deletes the specified transaction.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="conditionExpression"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="conditionExpression"/> is empty.</para>
        /// </exception>
        public int Delete(DbTransaction transaction, string conditionExpression)
        {
            string deleteScript = ScriptBuilder.BuildDeleteScript(conditionExpression);

            int result = ExecuteNonQuery(transaction, deleteScript);

            return result;
        }

        /// <summary>
        /// Deletes the specified transaction.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="conditionExpression"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="conditionExpression"/> is empty.</para>
        /// </exception>
        public int Delete(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues)
        {
            string deleteScript = ScriptBuilder.BuildDeleteScript(conditionExpression);

            int result = ExecuteNonQuery(transaction, deleteScript, parameterValues);

            return result;
        }

        /// <summary>
        /// Deletes the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Delete(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues)
        {
            return Delete(transaction, conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Deletes the specified transaction.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public int Delete(DbTransaction transaction, string columnName, object value)
        {
            return Delete(transaction, columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Deletes the specified transaction.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public int Delete(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value)
        {
            // The condition and the parameter are both derived from columnName, so their names
            // must match.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            int result = Delete(transaction, conditionExpression, parameterValue);

            return result;
        }

        /// <summary>
        /// Deletes all the data of the current table.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// The parameter <paramref name="transaction"/> is null.
        /// </exception>
        public int DeleteAll(DbTransaction transaction)
        {
            // Every row of the table is deleted inside the caller's transaction.
            string deleteScript = ScriptBuilder.BuildDeleteScript();

            int result = ExecuteNonQuery(transaction, deleteScript);

            return result;
        }

        /// <summary>
        /// Inserts the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Insert(DataTable data)
        {
            // All rows are inserted in one transaction that this method owns. Either every row is
            // committed or, on any exception, all are rolled back and the exception is rethrown.
            using (var transaction = BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    int result = Insert(transaction, data);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    // If Rollback itself throws, its exception replaces the original one.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Inserts the specified parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="parameterValues"/> is null or empty.</para>
        /// </exception>
        public int Insert(params DbField[] parameterValues)
        {
            // Null and empty input both raise ArgumentNullException here, before any defaults are
            // filled in.
            if (parameterValues == null
                || parameterValues.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 parameterValues 为空或者为 NULL。");
            }

            // 为未提供值的列赋运行时缺省值。
            foreach (var item in parameterValues)
            {
                // The defaults are written into the caller's DbField objects, so after this call
                // the caller sees the filled-in values.
                if (item.Value == null)
                {
                    // A nullable field gets DBNull. A non-nullable field gets the runtime default
                    // chosen by the factory for that field.
                    item.Value = item.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(item);
                }
            }

            // InsertIdentity controls both which field names are listed and the script itself, so
            // the identity column is included or left out in both together.
            string insertScript = ScriptBuilder.BuildInsertScript(InsertIdentity, DbScriptBuilder.GetFieldNames(InsertIdentity, parameterValues));

            // Parameters are created after the defaults are filled in, so they carry the defaulted
            // values.
            DbParameter[] parameters = ParameterBuilder.CreateParameters(parameterValues);

            int result = ExecuteNonQuery(insertScript, parameters);

            return result;
        }

        /// <summary>
        /// Inserts the specified parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Insert(DbFieldCollection parameterValues)
        {
            // A null collection throws on ToArray before the emptiness check in Insert runs.
            return Insert(parameterValues.ToArray());
        }

        /// <summary>
        /// Inserts the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="data">The data.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="data"/> is null.</para>
        /// </exception>
        public int Insert(DbTransaction transaction, DataTable data)
        {
            // One script is built from the DataTable's columns and reused for every row, so each
            // row must supply values for the same column set.
            string insertScript = ScriptBuilder.BuildInsertScript(InsertIdentity, ScriptBuilder.GetFieldNames(InsertIdentity, data));

            int result = 0;
            // Each row runs as its own command, and the returned value is the sum of rows
            // affected. For example, 3 rows with 1 affected each give 3. An empty table runs
            // nothing and returns 0.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DbParameter[] parameters = ParameterBuilder.CreateParameters(data, i);

                // 为未提供值的列赋运行时缺省值。
                foreach (var item in parameters)
                {
                    // A null value counts as "not supplied". A DBNull already in the row is kept
                    // as it is.
                    if (item.Value == null)
                    {
                        // 需要从模式内获得列可空属性。
                        string fieldName = ScriptBuilder.GetFieldName(item.ParameterName);
                        // The parameter name is mapped back to a column name so that nullability
                        // comes from the table schema and not from the DataTable. The lookup uses
                        // Table's indexer.
                        DbColumn column = Table[fieldName];
                        // A nullable column receives DBNull, and a non-nullable one receives the
                        // factory's runtime default for that column.
                        item.Value = column.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(column);
                    }
                }

                // Each row's count is added to the running total inside the caller's transaction.
                // A failure partway through leaves the rollback to the caller.
                result = result + ExecuteNonQuery(transaction, insertScript, parameters);
            }

            return result;
        }

        /// <summary>
        /// Inserts the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is null or empty.</para>
        /// </exception>
        public int Insert(DbTransaction transaction, params DbField[] parameterValues)
        {
            // Null and empty input are rejected before any defaults are written.
            if (parameterValues == null
                || parameterValues.Length == 0)
            {
                throw new ArgumentNullException("传入的参数 parameterValues 为空或者为 NULL。");
            }

            // 为未提供值的列赋运行时缺省值。
            foreach (var item in parameterValues)
            {
                // Missing values are filled in place on the caller's fields, the same as in the
                // overload without a transaction.
                if (item.Value == null)
                {
                    item.Value = item.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(item);
                }
            }

            // The same InsertIdentity flag controls both the field list and the script.
            string insertScript = ScriptBuilder.BuildInsertScript(InsertIdentity, DbScriptBuilder.GetFieldNames(InsertIdentity, parameterValues));

            DbParameter[] parameters = ParameterBuilder.CreateParameters(parameterValues);

            int result = ExecuteNonQuery(transaction, insertScript, parameters);

            return result;
        }

        /// <summary>
        /// Inserts the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Insert(DbTransaction transaction, DbFieldCollection parameterValues)
        {
            return Insert(transaction, parameterValues.ToArray());
        }

        /// <summary>
        /// Updates the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DataTable data)
        {
            // This method owns the transaction: every row is committed together or all are rolled
            // back, and the exception is then rethrown.
            using (var transaction = BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    int result = Update(transaction, data);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Updates the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="primaryKeyColumnIndex">Index of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DataTable data, int primaryKeyColumnIndex)
        {
            // The same transaction pattern, with the key given as a column index of the DataTable.
            using (var transaction = BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    int result = Update(transaction, data, primaryKeyColumnIndex);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Updates the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DataTable data, string primaryKeyColumnName)
        {
            // The same transaction pattern, with the key given by column name.
            using (var transaction = BeginTransaction())
            using (DbConnection connection = transaction.Connection)
            {
                try
                {
                    int result = Update(transaction, data, primaryKeyColumnName);

                    transaction.Commit();

                    return result;
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Updates the specified parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(params DbField[] parameterValues)
        {
            // The key column is looked up from the given fields. The Boolean result of
            // TryGetMasterKey is not checked, and the next line reads ColumnName from whatever
            // column comes back.
            DbColumn masterKeyColumn = null;
            Table.TryGetMasterKey(parameterValues, out masterKeyColumn);

            return Update(masterKeyColumn.ColumnName, parameterValues);
        }

        /// <summary>
        /// Updates the specified parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DbFieldCollection parameterValues)
        {
            // The collection is converted to an array, and the master key is then looked up from
            // it.
            return Update(parameterValues.ToArray());
        }

        /// <summary>
        /// Updates the specified primary key column name.
        /// </summary>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="primaryKeyColumnName"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="primaryKeyColumnName"/> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is empty.</para>
        /// </exception>
        public int Update(string primaryKeyColumnName, params DbField[] parameterValues)
        {
            // The WHERE condition compares the key column for equality. Its value comes from the
            // matching field among parameterValues.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(primaryKeyColumnName, ComparisonOperator.Equals);

            // 为未提供值的列赋运行时缺省值。
            foreach (var item in parameterValues)
            {
                if (item.Value == null)
                {
                    item.Value = item.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(item);
                }
            }

            // 因为对于 Update 来说不应该处理自动增长的数据
            string[] fieldNames = DbScriptBuilder.GetFieldNames(false, parameterValues);
            string updateScript = ScriptBuilder.BuildUpdateScript(conditionExpression, fieldNames);

            // Parameters are built from every field, the key field included, so the condition can
            // bind the key value.
            DbParameter[] parameters = ParameterBuilder.CreateParameters(parameterValues);

            int result = ExecuteNonQuery(updateScript, parameters);

            return result;
        }

        /// <summary>
        /// Updates the specified parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DbFieldCollection parameterValues, string primaryKeyColumnName)
        {
            // The argument order is swapped here to match the params overload.
            return Update(primaryKeyColumnName, parameterValues.ToArray());
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="data">The data.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="data"/> is null.</para>
        /// </exception>
        public int Update(DbTransaction transaction, DataTable data)
        {
            // The key name is taken from the DataTable's columns that match the table schema. The
            // Boolean result of TryGetMasterKeyName is not checked.
            string masterKeyColumnName = null;
            string[] fieldNames = ScriptBuilder.GetFieldNames(data);
            Table.TryGetMasterKeyName(fieldNames, out masterKeyColumnName);

            return Update(transaction, data, masterKeyColumnName);
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="data">The data.</param>
        /// <param name="primaryKeyColumnIndex">Index of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DbTransaction transaction, DataTable data, int primaryKeyColumnIndex)
        {
            // The index refers to the DataTable's columns, not the database table's. Only the
            // column name is passed on.
            string primaryKeyColumnName = data.Columns[primaryKeyColumnIndex].ColumnName;

            return Update(transaction, data, primaryKeyColumnName);
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="data">The data.</param>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="data"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="primaryKeyColumnName"/> is empty.</para>
        /// </exception>
        public int Update(DbTransaction transaction, DataTable data, string primaryKeyColumnName)
        {
            // Every row is updated where the key column equals that row's key value.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(primaryKeyColumnName, ComparisonOperator.Equals);

            // 因为对于 Update 来说不应该处理自动增长的数据
            string[] fieldNames = ScriptBuilder.GetFieldNames(false, data);
            string updateScript = ScriptBuilder.BuildUpdateScript(conditionExpression, fieldNames);

            int result = 0;
            // One command runs per row, and the affected counts are added up. An empty table
            // returns 0 without touching the database.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DbParameter[] parameters = ParameterBuilder.CreateParameters(data, i);

                // 为未提供值的列赋运行时缺省值。
                foreach (var item in parameters)
                {
                    // Only null values are replaced. DBNull from the row is passed through
                    // unchanged.
                    if (item.Value == null)
                    {
                        // 需要从模式内获得列可空属性。
                        string fieldName = ScriptBuilder.GetFieldName(item.ParameterName);
                        // Nullability is read from the table schema, found through the column name
                        // taken from the parameter name.
                        DbColumn column = Table[fieldName];
                        item.Value = column.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(column);
                    }
                }

                // All rows run in the caller's transaction, which this method does not commit or
                // roll back.
                result = result + ExecuteNonQuery(transaction, updateScript, parameters);
            }

            return result;
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="parameterValues"/> is empty.</para>
        /// </exception>
        public int Update(DbTransaction transaction, params DbField[] parameterValues)
        {
            // The key column is resolved from the fields. The result of TryGetMasterKey is not
            // checked before ColumnName is read.
            DbColumn masterKeyColumn = null;
            Table.TryGetMasterKey(parameterValues, out masterKeyColumn);

            return Update(transaction, masterKeyColumn.ColumnName, parameterValues);
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public int Update(DbTransaction transaction, DbFieldCollection parameterValues)
        {
            return Update(transaction, parameterValues.ToArray());
        }


        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="primaryKeyColumnName"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="primaryKeyColumnName"/> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="parameterValues"/> is empty.</para>
        /// </exception>
        public int Update(DbTransaction transaction, string primaryKeyColumnName, params DbField[] parameterValues)
        {
            // The equality condition on the key column is built before the values are defaulted.
            // The key field's own value is also defaulted if it is null.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(primaryKeyColumnName, ComparisonOperator.Equals);

            // 为未提供值的列赋运行时缺省值。
            foreach (var item in parameterValues)
            {
                if (item.Value == null)
                {
                    item.Value = item.IsNullable ? DBNull.Value : TableFactory.GetColumnRuntimeDefaultValue(item);
                }
            }

            // 因为对于 Update 来说不应该处理自动增长的数据
            string[] fieldNames = DbScriptBuilder.GetFieldNames(false, parameterValues);
            string updateScript = ScriptBuilder.BuildUpdateScript(conditionExpression, fieldNames);

            DbParameter[] parameters = ParameterBuilder.CreateParameters(parameterValues);

            int result = ExecuteNonQuery(transaction, updateScript, parameters);

            return result;
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <param name="primaryKeyColumnName">Name of the primary key column.</param>
        /// <returns>
        /// A integer value that represents count of effected rows.
        /// </returns>
        public int Update(DbTransaction transaction, DbFieldCollection parameterValues, string primaryKeyColumnName)
        {
            // The key name comes first so that the params array can come last.
            return Update(transaction, primaryKeyColumnName, parameterValues.ToArray());
        }


        /// <summary>
        /// Selects this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select()
        {
            string selectScript = ScriptBuilder.BuildSelectScript();

            DataTable result = ExecuteDataTable(selectScript);

            return result;
        }

        /// <summary>
        /// Selects the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select(string conditionExpression)
        {
            string selectScript = ScriptBuilder.BuildSelectScript(conditionExpression);

            DataTable result = ExecuteDataTable(selectScript);

            return result;
        }

        /// <summary>
        /// Selects the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select(string conditionExpression, params DbParameter[] parameterValues)
        {
            string selectScript = ScriptBuilder.BuildSelectScript(conditionExpression);

            DataTable result = ExecuteDataTable(selectScript, parameterValues);

            return result;
        }

        /// <summary>
        /// Selects the specified condition expression.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public DataTable Select(string conditionExpression, List<DbParameter> parameterValues)
        {
            return Select(conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public DataTable Select(string columnName, object value)
        {
            return Select(columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Selects the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public DataTable Select(string columnName, ComparisonOperator compareOperator, object value)
        {
            // The value is bound as a parameter whose name is derived from columnName, the same
            // way the condition's placeholder is derived.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            DataTable result = Select(conditionExpression, parameterValue);

            return result;
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select(DbTransaction transaction)
        {
            string selectScript = ScriptBuilder.BuildSelectScript();

            DataTable result = ExecuteDataTable(transaction, selectScript);

            return result;
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select(DbTransaction transaction, string conditionExpression)
        {
            string selectScript = ScriptBuilder.BuildSelectScript(conditionExpression);

            DataTable result = ExecuteDataTable(transaction, selectScript);

            return result;
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable Select(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues)
        {
            string selectScript = ScriptBuilder.BuildSelectScript(conditionExpression);

            DataTable result = ExecuteDataTable(transaction, selectScript, parameterValues);

            return result;
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public DataTable Select(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues)
        {
            return Select(transaction, conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName"/> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName"/> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public DataTable Select(DbTransaction transaction, string columnName, object value)
        {
            return Select(transaction, columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public DataTable Select(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value)
        {
            // The condition and parameter are built as in the overload without a transaction, and
            // then run in the caller's transaction.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            DataTable result = Select(transaction, conditionExpression, parameterValue);

            return result;
        }

        /// <summary>
        /// Selects all.
        /// </summary>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        public DataTable SelectAll()
        {
            return Select();
        }

        /// <summary>
        /// Selects all.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        /// A <see cref="DataTable"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// The parameter <paramref name="transaction" /> is null.
        /// </exception>
        public DataTable SelectAll(DbTransaction transaction)
        {
            return Select(transaction);
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle()
        {
            // Rows[0] throws when the result is empty. When several rows match, only the first is
            // returned, in whatever order the query produces.
            return Select().Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(string conditionExpression)
        {
            // Only the first row is returned, and an empty result throws an index exception.
            return Select(conditionExpression).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(string conditionExpression, params DbParameter[] parameterValues)
        {
            // The first matching row is returned. With no match, Rows[0] throws.
            return Select(conditionExpression, parameterValues).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public DataRow SelectSingle(string conditionExpression, List<DbParameter> parameterValues)
        {
            return SelectSingle(conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the single substitution.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(string columnName, object value)
        {
            return SelectSingle(columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Selects the single substitution.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(string columnName, ComparisonOperator compareOperator, object value)
        {
            // The full result is loaded and only its first row is kept. An empty result throws.
            return Select(columnName, compareOperator, value).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(DbTransaction transaction)
        {
            // The whole table is read in the transaction and its first row is returned. An empty
            // table throws.
            return Select(transaction).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(DbTransaction transaction, string conditionExpression)
        {
            // An empty result throws on Rows[0].
            return Select(transaction, conditionExpression).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues)
        {
            // Only the first row is used, and having no rows throws.
            return Select(transaction, conditionExpression, parameterValues).Rows[0];
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        /// <exception cref="ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public DataRow SelectSingle(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues)
        {
            return SelectSingle(transaction, conditionExpression, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the single.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DataRow"/> containing the results of the query.</returns>
        public DataRow SelectSingle(DbTransaction transaction, string columnName, object value)
        {
            return SelectSingle(transaction, columnName, ComparisonOperator.Equals, value);
        }

        /// <summary>
        /// Selects the specified transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DataRow" /> containing the results of the query.</returns>
        public DataRow SelectSingle(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value)
        {
            // An empty result throws, and extra rows are dropped.
            return Select(transaction, columnName, compareOperator, value).Rows[0];
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging()
        {
            // A PagingParameter built with its default constructor decides the page size, index
            // and ordering here.
            return SelectPaging(new PagingParameter());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The string of order by statement.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(int pageSize, int pageIndex, string orderby)
        {
            // The three values are copied into a new PagingParameter without any checks. Range
            // checks, if any, happen in the script builder.
            PagingParameter pagingParameter = new PagingParameter();

            pagingParameter.PageSize = pageSize;
            pagingParameter.PageIndex = pageIndex;
            pagingParameter.Orderby = orderby;

            return SelectPaging(pagingParameter);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(string conditionExpression, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(conditionExpression, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby });
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>
        /// A <see cref="PagingData"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(string conditionExpression, int pageSize, int pageIndex, string orderby, params DbParameter[] parameterValues)
        {
            return SelectPaging(conditionExpression, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby }, parameterValues);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(string conditionExpression, int pageSize, int pageIndex, string orderby, List<DbParameter> parameterValues)
        {
            return SelectPaging(conditionExpression, pageSize, pageIndex, orderby, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(string columnName, object value, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(columnName, ComparisonOperator.Equals, value, pageSize, pageIndex, orderby);
        }

        /// <summary>
        /// Selects the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>
        /// A <see cref="PagingData"/> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(string columnName, ComparisonOperator compareOperator, object value, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(columnName, compareOperator, value, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby });
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(PagingParameter pagingParameter)
        {
            // An empty condition is passed when no filter is wanted. How that empty text is turned
            // into script is up to the script builder.
            return SelectPaging(string.Empty, pagingParameter);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(string conditionExpression, PagingParameter pagingParameter)
        {
            // The parameter name comes from the static builder, while the script comes from the
            // instance builder. The script and the output parameter must use this same name, or
            // the total is never bound.
            string parameterName = DbScriptBuilder.BuildPagingSortParameterName();

            string selectScript = ScriptBuilder.BuildSelectPageScript(conditionExpression, pagingParameter.PageSize, pagingParameter.PageIndex, pagingParameter.Orderby, parameterName);

            // The builder is given only a name, and the direction and type are set afterwards.
            // That makes this parameter an Int32 output, whatever default it was created with.
            DbParameter parameter = ParameterBuilder.CreateParameter(parameterName);
            parameter.Direction = ParameterDirection.Output;
            parameter.DbType = DbType.Int32;

            // The total row count comes back through this output parameter and is read only after
            // the command has run. Convert.ToInt32 turns a DBNull or null value into 0, so a
            // script that never assigns the parameter reports a total of zero.
            DataTable dataTable = ExecuteDataTable(selectScript, parameter);

            // The total counts all rows that match, not just the rows on this page. PagingData
            // gets the page size, page index, total and rows together; for example, a size of 10
            // at index 2 with a total of 45 carries at most 10 rows.
            int total = Convert.ToInt32(parameter.Value);

            PagingData result = new PagingData(pagingParameter.PageSize, pagingParameter.PageIndex, total, dataTable);

            return result;
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(string conditionExpression, PagingParameter pagingParameter, params DbParameter[] parameterValues)
        {
            string parameterName = DbScriptBuilder.BuildPagingSortParameterName();

            string selectScript = ScriptBuilder.BuildSelectPageScript(conditionExpression, pagingParameter.PageSize, pagingParameter.PageIndex, pagingParameter.Orderby, parameterName);

            DbParameter parameter = ParameterBuilder.CreateParameter(parameterName);
            parameter.Direction = ParameterDirection.Output;
            parameter.DbType = DbType.Int32;

            // The output parameter is always the first element here, and the caller's parameters
            // follow it in their own order. Providers that bind parameters by position depend on
            // the script using that same order.
            var parameters = new List<DbParameter>();
            parameters.Add(parameter);
            if (parameterValues != null
                && parameterValues.Length > 0)
            {
                parameters.AddRange(parameterValues);
            }

            // The output parameter belongs to this one call, so its Value can be read right after
            // the call returns.
            DataTable dataTable = ExecuteDataTable(selectScript, parameters.ToArray());

            int total = Convert.ToInt32(parameter.Value);

            PagingData result = new PagingData(pagingParameter.PageSize, pagingParameter.PageIndex, total, dataTable);

            return result;
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(string conditionExpression, PagingParameter pagingParameter, List<DbParameter> parameterValues)
        {
            return SelectPaging(conditionExpression, pagingParameter, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>
        /// A <see cref="PagingData" /> containing the results of the query.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(string columnName, object value, PagingParameter pagingParameter)
        {
            return SelectPaging(columnName, ComparisonOperator.Equals, value, pagingParameter);
        }

        /// <summary>
        /// Selects the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(string columnName, ComparisonOperator compareOperator, object value, PagingParameter pagingParameter)
        {
            // The value goes into a parameter that is appended after the output total parameter.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            PagingData result = SelectPaging(conditionExpression, pagingParameter, parameterValue);

            return result;
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(DbTransaction transaction)
        {
            // Default paging settings are used inside the caller's transaction.
            return SelectPaging(transaction, new PagingParameter());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The string of order by statement.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(DbTransaction transaction, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(transaction, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby });
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(transaction, conditionExpression, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby });
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, int pageSize, int pageIndex, string orderby, params DbParameter[] parameterValues)
        {
            return SelectPaging(transaction, conditionExpression, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby }, parameterValues);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, int pageSize, int pageIndex, string orderby, List<DbParameter> parameterValues)
        {
            return SelectPaging(transaction, conditionExpression, pageSize, pageIndex, orderby, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string columnName, object value, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(transaction, columnName, ComparisonOperator.Equals, value, pageSize, pageIndex, orderby);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="orderby">The order by </param>
        /// <returns>A <see cref="PagingData" /> containing the results of the query.</returns>
        public PagingData SelectPaging(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value, int pageSize, int pageIndex, string orderby)
        {
            return SelectPaging(transaction, columnName, compareOperator, value, new PagingParameter { PageSize = pageSize, PageIndex = pageIndex, Orderby = orderby });
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(DbTransaction transaction, PagingParameter pagingParameter)
        {
            // An empty condition is passed for an unfiltered page.
            return SelectPaging(transaction, string.Empty, pagingParameter);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>
        /// A <see cref="PagingData" /> containing the results of the query.
        /// </returns>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter)
        {
            string parameterName = DbScriptBuilder.BuildPagingSortParameterName();

            string selectScript = ScriptBuilder.BuildSelectPageScript(conditionExpression, pagingParameter.PageSize, pagingParameter.PageIndex, pagingParameter.Orderby, parameterName);

            DbParameter parameter = ParameterBuilder.CreateParameter(parameterName);
            parameter.Direction = ParameterDirection.Output;
            parameter.DbType = DbType.Int32;

            // This is the transaction form of the paging query. The output total is read the same
            // way as in the overload without a transaction.
            DataTable dataTable = ExecuteDataTable(transaction, selectScript, parameter);

            int total = Convert.ToInt32(parameter.Value);

            PagingData result = new PagingData(pagingParameter.PageSize, pagingParameter.PageIndex, total, dataTable);

            return result;
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter, params DbParameter[] parameterValues)
        {
            string parameterName = DbScriptBuilder.BuildPagingSortParameterName();

            string selectScript = ScriptBuilder.BuildSelectPageScript(conditionExpression, pagingParameter.PageSize, pagingParameter.PageIndex, pagingParameter.Orderby, parameterName);

            DbParameter parameter = ParameterBuilder.CreateParameter(parameterName);
            parameter.Direction = ParameterDirection.Output;
            parameter.DbType = DbType.Int32;

            // The output parameter comes first and the caller's parameters are appended after it,
            // the same order as the overload without a transaction.
            var parameters = new List<DbParameter>();
            parameters.Add(parameter);
            if (parameterValues != null
                && parameterValues.Length > 0)
            {
                parameters.AddRange(parameterValues);
            }

            DataTable dataTable = ExecuteDataTable(transaction, selectScript, parameters.ToArray());

            // A null or DBNull output value becomes 0 through Convert.ToInt32.
            int total = Convert.ToInt32(parameter.Value);

            PagingData result = new PagingData(pagingParameter.PageSize, pagingParameter.PageIndex, total, dataTable);

            return result;
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="conditionExpression">The string of condition expression.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// 这里省略。你懂。
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter, List<DbParameter> parameterValues)
        {
            return SelectPaging(transaction, conditionExpression, pagingParameter, parameterValues.ToArray());
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string columnName, object value, PagingParameter pagingParameter)
        {
            return SelectPaging(transaction, columnName, ComparisonOperator.Equals, value, pagingParameter);
        }

        /// <summary>
        /// Selects the paging.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="compareOperator">The string of compare operator.</param>
        /// <param name="value">The value.</param>
        /// <param name="pagingParameter">The paging parameter.</param>
        /// <returns>A <see cref="PagingData"/> containing the results of the query.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para>The parameter <paramref name="transaction"/> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="columnName" /> is null.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is null.</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para>The parameter <paramref name="columnName" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="compareOperator" /> is empty.</para>
        /// <para>-or-</para>
        /// <para>The parameter <paramref name="value" /> is disable of empty.</para>
        /// </exception>
        public PagingData SelectPaging(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value, PagingParameter pagingParameter)
        {
            // The condition and value parameter are built from columnName and then run in the
            // caller's transaction.
            string conditionExpression = ScriptBuilder.ConditionExpressionBuilder.BuildConditionExpression(columnName, compareOperator);
            DbParameter parameterValue = ParameterBuilder.CreateParameter(columnName, value);

            PagingData result = SelectPaging(transaction, conditionExpression, pagingParameter, parameterValue);

            return result;
        }
    }
}

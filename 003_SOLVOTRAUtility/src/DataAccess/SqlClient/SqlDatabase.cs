using SOLVOTRA.Utility.DataAccess.Instrumentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace SOLVOTRA.Utility.DataAccess.SqlClient
{
    /// <summary>
    /// Represents the Microsoft SQL Server database. 
    /// </summary>
    [SqlClientPermission(System.Security.Permissions.SecurityAction.Demand)]
    public class SqlDatabase : Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase,
        IDatabase
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="T:SqlDatabase"/> class with a
        ///  connection string.
        /// </summary>	
        /// <param name="connectionString">The connection string for 
        /// the database connection.</param>
        public SqlDatabase(string connectionString) : this(connectionString, new NullDataInstrumentationProvider())
        {
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="T:SqlDatabase"/> class with a
        ///  connection string and an instrumentation provider.
        /// </summary>	
        /// <param name="connectionString">
        /// The connection string for the database connection.
        /// </param>
        /// <param name="dataInstrumentationProvder">
        /// <see cref="DataInstrumentationProvider"/> that will be used to provide
        /// instrumentation events.
        /// </param>
        public SqlDatabase(string connectionString, DataInstrumentationProvider dataInstrumentationProvder)
            : base(connectionString, dataInstrumentationProvder)
        {
        }

        public DbTransaction BeginTransaction()
        {
            // The transaction is started on a connection obtained from GetOpenConnection. Commands
            // passed with this transaction run on that same connection. The caller must commit or
            // roll back, then dispose that connection, taken from transaction.Connection before
            // the commit (a finished transaction no longer holds it).
            return GetOpenConnection().Connection.BeginTransaction();
        }

        public DbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            // Same as the parameterless overload, but with the caller's isolation level. The level
            // cannot be changed after the transaction has begun.
            return GetOpenConnection().Connection.BeginTransaction(isolationLevel);
        }

        public override string BuildParameterName(string name)
        {
            return base.BuildParameterName(name);
        }

        public DbCommand CreateCommand()
        {
            // The command comes from the provider factory, so it is a SQL Server command with no
            // text, type or connection yet. A connection is attached later, when the command is
            // executed or prepared.
            return DbProviderFactory.CreateCommand();
        }

        public DbCommand CreateCommand(string commandText)
        {
            // Text is the default command type for every overload that takes no CommandType.
            return this.CreateCommand(commandText, CommandType.Text);
        }

        /// <summary>
        /// Creates a <see cref="DbCommand"/> for a SQL query.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text"/>, <see cref="CommandType.StoredProcedure"/>).</param>
        /// <returns>A <see cref="DbCommand"/> for the query.</returns>
        public DbCommand CreateCommand(string commandText, CommandType commandType)
        {
            // Every command-building overload ends up here, so text and type are always set before
            // any parameters are added.
            DbCommand command = CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            return command;
        }

        /// <summary>
        /// Creates a <see cref="DbCommand"/> object for the SQL query.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="parameterValues">The values to be bound to the query parameters.</param>
        /// <returns>A <see cref="DbCommand"/> for the query.</returns>
        public DbCommand CreateCommand(string commandText, params DbParameter[] parameterValues)
        {
            DbCommand command = CreateCommand(commandText);
            // The parameters are added in array order. An empty array, which is what a params call
            // with no arguments passes, adds none.
            command.Parameters.AddRange(parameterValues);
            return command;
        }

        /// <summary>
        /// Creates a <see cref="DbCommand"/> object for the stored procedure or SQL query with the specified parameter values.
        /// </summary>
        /// <param name="commandText">The name of the stored procedure or text of the SQL query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text"/>, <see cref="CommandType.StoredProcedure"/>).</param>
        /// <param name="parameterValues">The values to be bound to the procedure or query parameters.</param>
        /// <returns>A <see cref="DbCommand"/> for the query.</returns>
        public DbCommand CreateCommand(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            // The parameters are added after text and type are set. Their names must match the
            // query's placeholders or the procedure's parameter names.
            DbCommand command = CreateCommand(commandText, commandType);
            command.Parameters.AddRange(parameterValues);
            return command;
        }

        public override DbConnection CreateConnection()
        {
            return base.CreateConnection();
        }

        public DbDataAdapter CreateDataAdapter()
        {
            // Each call returns a new adapter, which the caller owns and must dispose.
            return GetDataAdapter();
        }

        public DbParameter CreateParameter()
        {
            // The parameter comes from the provider factory with no name and no value set.
            return DbProviderFactory.CreateParameter();
        }

        public DbParameter CreateParameter(string parameterName)
        {
            // The base class builds the name, so this may differ from the name passed in.
            return base.CreateParameter(parameterName);
        }

        public DbParameter CreateParameter(string parameterName, object value)
        {
            // The value is stored as given. Each wider overload below builds on a narrower one, so
            // the name and value are always set first.
            DbParameter parameter = CreateParameter(parameterName);
            parameter.Value = value;
            return parameter;
        }

        public DbParameter CreateParameter(string parameterName, object value, DbType dbType)
        {
            // DbType is set after the value, so the explicit type overrides any type inferred from
            // the value.
            DbParameter parameter = CreateParameter(parameterName, value);
            parameter.DbType = dbType;
            return parameter;
        }

        public DbParameter CreateParameter(string parameterName, object value, Int32 size)
        {
            // Size is set without a DbType, so the type is still the one inferred from the value.
            DbParameter parameter = CreateParameter(parameterName, value);
            parameter.Size = size;
            return parameter;
        }

        public DbParameter CreateParameter(string parameterName, object value, DbType dbType, Int32 size)
        {
            DbParameter parameter = CreateParameter(parameterName, value, dbType);
            parameter.Size = size;
            return parameter;
        }

        public DbParameter CreateParameter(string parameterName, object value, DbType dbType, Int32 size, ParameterDirection direction, bool isNullable)
        {
            // Direction and nullability are applied last. Output or return-value parameters still
            // need a size where the type is variable-length.
            DbParameter parameter = CreateParameter(parameterName, value, dbType, size);
            parameter.Direction = direction;
            parameter.IsNullable = isNullable;
            return parameter;
        }

        public DbParameter CreateParameter(string parameterName, object value, DbType dbType, Int32 size, ParameterDirection direction, bool isNullable, byte scale, string sourceColumn, bool sourceColumnNullMapping, DataRowVersion sourceVersion)
        {
            // The source-column settings are used only when the parameter belongs to an adapter's
            // insert, update or delete command. The scale argument is accepted here, but this
            // method never applies it to the parameter.
            DbParameter parameter = CreateParameter(parameterName, value, dbType, size, direction, isNullable);
            parameter.SourceColumn = sourceColumn;
            parameter.SourceColumnNullMapping = sourceColumnNullMapping;
            parameter.SourceVersion = sourceVersion;
            return parameter;
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> that returns a <see cref="DataSet"/>.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>A <see cref="DataSet"/> filled with the return value of the <see cref="DbCommand"/>.</returns>
        public override DataSet ExecuteDataSet(DbCommand command)
        {
            // Delegates to the base class, which opens and closes its own connection for the call.
            return base.ExecuteDataSet(command);
        }

        public DataSet ExecuteDataSet(string commandText)
        {
            return ExecuteDataSet(commandText, CommandType.Text);
        }

        public DataSet ExecuteDataSet(string commandText, params DbParameter[] parameterValues)
        {
            return this.ExecuteDataSet(commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query that returns a typed result set that is cached in a <see cref="DataSet" /> object.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>A <see cref="DataSet" /> object containing the results of the query.</returns>
        public DataSet ExecuteDataSet(string commandText, CommandType commandType)
        {
            // The base overload takes its arguments in the other order, type first and then text.
            return this.ExecuteDataSet(commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values that returns a typed result set that is cached in a <see cref="DataSet" /> object.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>
        /// An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>A <see cref="DataSet" /> object containing the results of the query.</returns>
        public DataSet ExecuteDataSet(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            // The command is disposed once the data set is filled. The data set holds its own copy
            // of the results, so disposing the command does not affect it.
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return this.ExecuteDataSet(command);
            }
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, DbCommand command)
        {
            // The argument order is swapped to reach the base overload that runs the command in
            // the transaction.
            return ExecuteDataSet(command, transaction);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, string commandText)
        {
            return this.ExecuteDataSet(transaction, commandText, CommandType.Text);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return this.ExecuteDataSet(transaction, commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a <see cref="DbTransaction" /> that returns a <see cref="DataSet" />.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>A <see cref="DataSet" /> object containing the results of the query.</returns>
        public DataSet ExecuteDataSet(DbTransaction transaction, string commandText, CommandType commandType)
        {
            // The base overload takes transaction, type and text in that order.
            return this.ExecuteDataSet(transaction, commandType, commandText);
        }

        /// <summary>
        /// Executes a <see cref="DbTransaction" /> with parameter values and that returns a <see cref="DataSet" />.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>A <see cref="DataSet" /> object containing the results of the query.</returns>
        public DataSet ExecuteDataSet(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            // The command is disposed after the fill. It ran inside the caller's transaction,
            // which stays open.
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return this.ExecuteDataSet(transaction, command);
            }
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> that returns a <see cref="DataTable"/>.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>A <see cref="DataTable"/> filled with the return value of the <see cref="DbCommand"/>.</returns>
        public DataTable ExecuteDataTable(DbCommand command)
        {
            DataTable result = new DataTable();
            // The invariant culture keeps sorting, filtering and string comparison on the table
            // independent of the calling thread's culture.
            result.Locale = CultureInfo.InvariantCulture;
            // "Table" matches the default name a data adapter gives its first result table, so
            // table mappings that assume that name keep working.
            result.TableName = "Table";
            // The table is filled on a connection opened only for this call.
            LoadDataTable(result, command);
            return result;
        }

        public DataTable ExecuteDataTable(string commandText)
        {
            return ExecuteDataTable(commandText, CommandType.Text);
        }

        public DataTable ExecuteDataTable(string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteDataTable(commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query and returns the results in a <see cref="DataTable" />.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>A <see cref="DataTable" /> containing the results of the query.</returns>
        public DataTable ExecuteDataTable(string commandText, CommandType commandType)
        {
            // The command is created and disposed within this call, so it cannot be reused
            // afterwards.
            using (DbCommand command = this.CreateCommand(commandText, commandType))
            {
                return ExecuteDataTable(command);
            }
        }

        /// <summary>
        /// Executes a SQL query with parameter values and returns the results in a <see cref="DataTable" />.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>A <see cref="DataTable" /> containing the results of the query.</returns>
        public DataTable ExecuteDataTable(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = CreateCommand(commandText, commandType, parameterValues))
            {
                return ExecuteDataTable(command);
            }
        }

        public DataTable ExecuteDataTable(DbTransaction transaction, DbCommand command)
        {
            // Same setup as the non-transaction overload, so tables from both paths behave alike.
            DataTable result = new DataTable();
            result.Locale = CultureInfo.InvariantCulture;
            result.TableName = "Table";
            // The fill runs in the caller's transaction instead of opening its own connection.
            LoadDataTable(result, transaction, command);
            return result;
        }

        public DataTable ExecuteDataTable(DbTransaction transaction, string commandText)
        {
            return this.ExecuteDataTable(transaction, commandText, CommandType.Text);
        }

        public DataTable ExecuteDataTable(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return this.ExecuteDataTable(transaction, commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a <see cref="DbCommand" /> that returns a <see cref="DataTable" />.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>A <see cref="DataTable" /> containing the results of the query.</returns>
        public DataTable ExecuteDataTable(DbTransaction transaction, string commandText, CommandType commandType)
        {
            // Same lifetime as the non-transaction overload; only the transaction differs.
            using (DbCommand command = this.CreateCommand(commandText, commandType))
            {
                return this.ExecuteDataTable(transaction, command);
            }
        }

        /// <summary>
        /// Executes a <see cref="DbCommand" /> with parameter values that returns a <see cref="DataTable" />.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>A <see cref="DataTable" /> containing the results of the query.</returns>
        public DataTable ExecuteDataTable(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return this.ExecuteDataTable(transaction, command);
            }
        }

        public DataView ExecuteDataView(DbCommand command)
        {
            // Each call builds a new table, so the returned view is the only reference to it.
            // Sorting or filtering the view does not touch the database.
            return ExecuteDataTable(command).DefaultView;
        }

        public DataView ExecuteDataView(string commandText)
        {
            return ExecuteDataTable(commandText).DefaultView;
        }

        public DataView ExecuteDataView(string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteDataTable(commandText, parameterValues).DefaultView;
        }

        public DataView ExecuteDataView(string commandText, CommandType commandType)
        {
            return ExecuteDataTable(commandText, commandType).DefaultView;
        }

        public DataView ExecuteDataView(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            return ExecuteDataTable(commandText, commandType, parameterValues).DefaultView;
        }

        public DataView ExecuteDataView(DbTransaction transaction, DbCommand command)
        {
            return ExecuteDataTable(transaction, command).DefaultView;
        }

        public DataView ExecuteDataView(DbTransaction transaction, string commandText)
        {
            return ExecuteDataTable(transaction, commandText).DefaultView;
        }

        public DataView ExecuteDataView(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteDataTable(transaction, commandText, parameterValues).DefaultView;
        }

        public DataView ExecuteDataView(DbTransaction transaction, string commandText, CommandType commandType)
        {
            return ExecuteDataTable(transaction, commandText, commandType).DefaultView;
        }

        public DataView ExecuteDataView(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            return ExecuteDataTable(transaction, commandText, commandType, parameterValues).DefaultView;
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> that does not return a value.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        public void ExecuteNone(DbCommand command)
        {
            // Runs the command and throws away the count of affected rows.
            this.ExecuteNonQuery(command);
        }

        public void ExecuteNone(string commandText)
        {
            ExecuteNonQuery(commandText);
        }

        public void ExecuteNone(string commandText, params DbParameter[] parameterValues)
        {
            ExecuteNonQuery(commandText, parameterValues);
        }

        public void ExecuteNone(string commandText, CommandType commandType)
        {
            ExecuteNonQuery(commandText, commandType);
        }

        /// <summary>
        /// Executes a SQL query with parameter values.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues">An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.</param>
        public void ExecuteNone(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            ExecuteNonQuery(commandText, commandType, parameterValues);
        }

        public void ExecuteNone(DbTransaction transaction, DbCommand command)
        {
            ExecuteNonQuery(transaction, command);
        }

        public void ExecuteNone(DbTransaction transaction, string commandText)
        {
            ExecuteNonQuery(transaction, commandText);
        }

        public void ExecuteNone(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            ExecuteNonQuery(transaction, commandText, parameterValues);
        }

        public void ExecuteNone(DbTransaction transaction, string commandText, CommandType commandType)
        {
            ExecuteNonQuery(transaction, commandText, commandType);
        }

        /// <summary>
        /// Executes a SQL query with parameter values and not return a value.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void ExecuteNone(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            ExecuteNonQuery(transaction, commandText, commandType, parameterValues);
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> that does not return a value.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>The number of rows changed inserted, updated, or deleted by execution</returns>
        public override int ExecuteNonQuery(DbCommand command)
        {
            // Returns the number of affected rows as reported by SQL Server. This may be -1 for
            // statements that report no count, or when SET NOCOUNT is on.
            return base.ExecuteNonQuery(command);
        }

        public int ExecuteNonQuery(string commandText)
        {
            return this.ExecuteNonQuery(commandText, CommandType.Text);
        }

        public int ExecuteNonQuery(string commandText, params DbParameter[] parameterValues)
        {
            return this.ExecuteNonQuery(commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query that not return a value.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>The number of rows changed inserted, updated, or deleted by execution</returns>
        public int ExecuteNonQuery(string commandText, CommandType commandType)
        {
            // The base overload takes the type first, then the text.
            return this.ExecuteNonQuery(commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values that not return a value.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>The number of rows changed inserted, updated, or deleted by execution</returns>
        public int ExecuteNonQuery(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            // The command is disposed after execution. Output parameter values stay readable on
            // the parameter objects, which the caller still holds.
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return this.ExecuteNonQuery(command);
            }
        }

        public int ExecuteNonQuery(DbTransaction transaction, DbCommand command)
        {
            // The argument order is swapped to reach the base overload that uses the transaction.
            return ExecuteNonQuery(command, transaction);
        }

        public int ExecuteNonQuery(DbTransaction transaction, string commandText)
        {
            return ExecuteNonQuery(transaction, commandText, CommandType.Text);
        }

        public int ExecuteNonQuery(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteNonQuery(transaction, commandText, CommandType.Text, parameterValues);
        }

        public int ExecuteNonQuery(DbTransaction transaction, string commandText, CommandType commandType)
        {
            return ExecuteNonQuery(transaction, commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values within a <see cref="DbTransaction" /> and that not return a value.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>The number of rows changed inserted, updated, or deleted by execution</returns>
        public int ExecuteNonQuery(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return ExecuteNonQuery(transaction, command);
            }
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> that returns an active <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>An active <see cref="IDataReader"/> with the results of the execution of the command.</returns>
        public override IDataReader ExecuteReader(DbCommand command)
        {
            // With no transaction, the base class gives the reader ownership of the connection, so
            // the reader must be disposed to release it.
            return base.ExecuteReader(command);
        }

        public IDataReader ExecuteReader(string commandText)
        {
            return this.ExecuteReader(commandText, CommandType.Text);
        }

        public IDataReader ExecuteReader(string commandText, params DbParameter[] parameterValues)
        {
            return this.ExecuteReader(commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query that returns an active <see cref="IDataReader" />.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <returns>An active <see cref="IDataReader" /> with the results of the execution of the command.</returns>
        public IDataReader ExecuteReader(string commandText, CommandType commandType)
        {
            // Goes straight to the base class, which builds and runs the command.
            return base.ExecuteReader(commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values that returns an active <see cref="IDataReader" />.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public IDataReader ExecuteReader(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                // The reader is returned from inside a using block, so the command is disposed
                // when this method returns while the reader is still open.
                return this.ExecuteReader(command);
            }
        }

        public IDataReader ExecuteReader(DbTransaction transaction, DbCommand command)
        {
            return ExecuteReader(command, transaction);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, string commandText)
        {
            return ExecuteReader(transaction, commandText, CommandType.Text);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteReader(transaction, commandText, CommandType.Text, parameterValues);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, string commandText, CommandType commandType)
        {
            // Goes straight to the base class, which runs the command on the transaction's
            // connection.
            return base.ExecuteReader(transaction, commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values in a <see cref="DbTransaction" /> that returns an active <see cref="IDataReader" />.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public IDataReader ExecuteReader(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return ExecuteReader(transaction, command);
            }
        }

        public override object ExecuteScalar(DbCommand command)
        {
            // Returns the first column of the first row. Extra rows and columns are ignored.
            return base.ExecuteScalar(command);
        }

        public object ExecuteScalar(string commandText)
        {
            return ExecuteScalar(commandText, CommandType.Text);
        }

        public object ExecuteScalar(string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteScalar(commandText, CommandType.Text, parameterValues);
        }

        public object ExecuteScalar(string commandText, CommandType commandType)
        {
            // The base overload takes the type first, then the text.
            return ExecuteScalar(commandType, commandText);
        }

        /// <summary>
        /// Executes a SQL query with parameter values and returns the value of the first column of the first row of the result set.
        /// </summary>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        /// <returns>An <see cref="Object" /> containing the return value of the query.</returns>
        public object ExecuteScalar(string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return this.ExecuteScalar(command);
            }
        }

        public object ExecuteScalar(DbTransaction transaction, DbCommand command)
        {
            // The argument order is swapped to reach the base overload that uses the transaction.
            return ExecuteScalar(command, transaction);
        }

        public object ExecuteScalar(DbTransaction transaction, string commandText)
        {
            return ExecuteScalar(transaction, commandText, CommandType.Text);
        }

        public object ExecuteScalar(DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            return ExecuteScalar(transaction, commandText, CommandType.Text, parameterValues);
        }

        public object ExecuteScalar(DbTransaction transaction, string commandText, CommandType commandType)
        {
            return ExecuteScalar(transaction, commandType, commandText);
        }

        public object ExecuteScalar(DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                return ExecuteScalar(transaction, command);
            }
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> and adds a <see cref="DataTable"/> into a <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to fill.</param>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        public void LoadDataSet(DataSet dataSet, DbCommand command)
        {
            // An empty name array leaves the result tables under the default names the adapter
            // gives them.
            this.LoadDataSet(dataSet, new string[] { }, command);
        }

        public void LoadDataSet(DataSet dataSet, string commandText)
        {
            this.LoadDataSet(dataSet, new string[] { }, commandText);
        }

        public void LoadDataSet(DataSet dataSet, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, new string[] { }, commandText, parameterValues);
        }

        public void LoadDataSet(DataSet dataSet, string commandText, CommandType commandType)
        {
            this.LoadDataSet(dataSet, new string[] { }, commandText, commandType);
        }

        /// <summary>
        /// Executes a SQL query with parameter values and adds the results into a <see cref="DataTable" /> in the given <see cref="DataSet" />.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet" /> to load with data from the query results.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataSet(DataSet dataSet, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, new string[] { }, commandText, commandType, parameterValues);
        }

        /// <summary>
        /// Executes a <see cref="DbCommand"/> and adds a <see cref="DataTable"/> with a specific name into a <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to fill.</param>
        /// <param name="tableNames">The name for the resulting <see cref="DataTable"/> will have in the <see cref="DataSet"/>.</param>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbCommand command)
        {
            // The base overload takes the command first, then the data set and the names. Each
            // name maps, in order, to one result set of the command.
            this.LoadDataSet(command, dataSet, tableNames);
        }

        public void LoadDataSet(DataSet dataSet, string[] tableNames, string commandText)
        {
            this.LoadDataSet(dataSet, tableNames, commandText, CommandType.Text);
        }

        public void LoadDataSet(DataSet dataSet, string[] tableNames, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, tableNames, commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query with parameter values and adds the results into named <see cref="DataTable" /> in the given <see cref="DataSet" />.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet" /> to load with data from the query results.</param>
        /// <param name="tableNames">The tables mapping to result sets of the command.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        public void LoadDataSet(DataSet dataSet, string[] tableNames, string commandText, CommandType commandType)
        {
            // The base overload builds the command from the type and text before loading.
            this.LoadDataSet(commandType, commandText, dataSet, tableNames);
        }

        /// <summary>
        /// Executes a SQL query with parameter values and adds the results into named <see cref="DataTable" /> in the given <see cref="DataSet" />.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet" /> to load with data from the query results.</param>
        /// <param name="tableNames">The tables mapping to result sets of the command.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataSet(DataSet dataSet, string[] tableNames, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                // The command is disposed after the load; the data set keeps the rows.
                this.LoadDataSet(dataSet, tableNames, command);
            }
        }

        public void LoadDataSet(DataSet dataSet, DbTransaction transaction, DbCommand command)
        {
            this.LoadDataSet(dataSet, new string[] { }, transaction, command);
        }

        public void LoadDataSet(DataSet dataSet, DbTransaction transaction, string commandText)
        {
            this.LoadDataSet(dataSet, new string[] { }, transaction, commandText);
        }

        public void LoadDataSet(DataSet dataSet, DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, new string[] { }, transaction, commandText, parameterValues);
        }

        public void LoadDataSet(DataSet dataSet, DbTransaction transaction, string commandText, CommandType commandType)
        {
            this.LoadDataSet(dataSet, new string[] { }, transaction, commandText, commandType);
        }

        public void LoadDataSet(DataSet dataSet, DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, new string[] { }, transaction, commandText, commandType, parameterValues);
        }

        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbTransaction transaction, DbCommand command)
        {
            // The base overload takes the command first and the transaction last.
            this.LoadDataSet(command, dataSet, tableNames, transaction);
        }

        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbTransaction transaction, string commandText)
        {
            this.LoadDataSet(dataSet, tableNames, transaction, commandText, CommandType.Text);
        }

        /// <summary>
        /// Executes a <see cref="DbTransaction" /> with parameter values and adds the results into named <see cref="DataTable" /> in the given <see cref="DataSet" />.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet" /> to load with data from the query results.</param>
        /// <param name="tableNames">The tables mapping to result sets of the command.</param>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataSet(dataSet, tableNames, transaction, commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL Command within a <see cref="DbTransaction"/> and adds the results into named <see cref="DataTable"/>in the given <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to load with data from the query results.</param>
        /// <param name="tableNames">The tables mapping to result sets of the command.</param>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbTransaction transaction, string commandText, CommandType commandType)
        {
            // Goes straight to the base class inside the caller's transaction.
            base.LoadDataSet(transaction, commandType, commandText, dataSet, tableNames);
        }

        /// <summary>
        /// Executes a SQL Command with parameter values within a <see cref="DbTransaction"/> and adds the results into named <see cref="DataTable" /> in the given <see cref="DataSet" />.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to load with data from the query results.</param>
        /// <param name="tableNames">The tables mapping to result sets of the command.</param>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataSet(DataSet dataSet, string[] tableNames, DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                // The call goes to the overload that takes the names, so each result set is mapped
                // to the tableNames given to this method.
                this.LoadDataSet(dataSet, tableNames, transaction, command);
            }
        }

        private void DoLoadDataTable(IDbCommand command, DataTable dataTable)
        {
            // The adapter here is used only to fill, so its update behaviour has no effect. It is
            // disposed when the fill ends, whether the fill succeeds or throws.
            using (DbDataAdapter adapter = this.GetDataAdapter(UpdateBehavior.Standard))
            {
                ((IDbDataAdapter)adapter).SelectCommand = command;
                try
                {
                    // The start time is taken just before Fill, so the executed event measures
                    // only the fill. The event fires only when Fill returns without throwing.
                    DateTime startTime = DateTime.Now;
                    adapter.Fill(dataTable);
                    instrumentationProvider.FireCommandExecutedEvent(startTime);
                }
                catch (Exception e)
                {
                    // On failure the failed event gets the command text and the connection string
                    // without credentials, so no password reaches the instrumentation. The bare
                    // throw then rethrows the original exception with its stack trace intact.
                    instrumentationProvider.FireCommandFailedEvent(command.CommandText, ConnectionStringNoCredentials, e);
                    throw;
                }
            }
        }

        public void LoadDataTable(DataTable dataTable, DbCommand command)
        {
            // The wrapper supplies an open connection for the duration of the fill. PrepareCommand
            // attaches the command to that connection, so it must run before DoLoadDataTable.
            // Disposing the wrapper after the fill releases the connection.
            using (DatabaseConnectionWrapper wrapper = this.GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                DoLoadDataTable(command, dataTable);
            }
        }

        public void LoadDataTable(DataTable dataTable, string commandText)
        {
            this.LoadDataTable(dataTable, commandText, CommandType.Text);
        }

        public void LoadDataTable(DataTable dataTable, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataTable(dataTable, commandText, CommandType.Text, parameterValues);
        }

        /// <summary>
        /// Executes a SQL query and adds the results into a <see cref="DataTable" />.
        /// </summary>
        /// <param name="dataTable">The <see cref="DataTable" /> to load with data from the query results.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        public void LoadDataTable(DataTable dataTable, string commandText, CommandType commandType)
        {
            // The command lives only for this load. The rows are added to the caller's table.
            using (DbCommand command = this.CreateCommand(commandText, commandType))
            {
                this.LoadDataTable(dataTable, command);
            }
        }

        /// <summary>
        /// Executes a SQL query with parameter values and adds the results into a <see cref="DataTable" />.
        /// </summary>
        /// <param name="dataTable">The <see cref="DataTable" /> to load with data from the query results.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataTable(DataTable dataTable, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                this.LoadDataTable(dataTable, command);
            }
        }

        public void LoadDataTable(DataTable dataTable, DbTransaction transaction, DbCommand command)
        {
            // No wrapper is used here, because the command is bound to the transaction and its
            // connection. Opening, committing and closing them is left to the caller.
            PrepareCommand(command, transaction);
            DoLoadDataTable(command, dataTable);
        }

        public void LoadDataTable(DataTable dataTable, DbTransaction transaction, string commandText)
        {
            this.LoadDataTable(dataTable, transaction, commandText, CommandType.Text);
        }

        public void LoadDataTable(DataTable dataTable, DbTransaction transaction, string commandText, params DbParameter[] parameterValues)
        {
            this.LoadDataTable(dataTable, transaction, commandText, CommandType.Text, parameterValues);
        }

        public void LoadDataTable(DataTable dataTable, DbTransaction transaction, string commandText, CommandType commandType)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType))
            {
                this.LoadDataTable(dataTable, transaction, command);
            }
        }

        /// <summary>
        /// Executes a SQL query within a <see cref="DbTransaction" /> and adds the results into a <see cref="DataTable" />.
        /// </summary>
        /// <param name="dataTable">The <see cref="DataTable" /> to load with data from the query results.</param>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="commandText">The text of the query.</param>
        /// <param name="commandType">The type of command
        /// (<see cref="CommandType.Text" />, <see cref="CommandType.StoredProcedure" />).</param>
        /// <param name="parameterValues"></param>An array of <see cref="DbParameter" /> objects used to pass parameters to SQL statements 
        /// or stored procedures being executed.
        public void LoadDataTable(DataTable dataTable, DbTransaction transaction, string commandText, CommandType commandType, params DbParameter[] parameterValues)
        {
            using (DbCommand command = this.CreateCommand(commandText, commandType, parameterValues))
            {
                this.LoadDataTable(dataTable, transaction, command);
            }
        }

        /// <summary>
        /// Executes the <see cref="DataSet" /> against the database, inserting, updating, 
        /// and deleting rows as required, using the specified command objects.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> used to update the data source.  The <see cref="DataSet"/> has its <see cref="DataTable" /> collection updated if insert, update or delete operations are successful.</param>
        /// <param name="tableName">The name of the <see cref="DataTable"/> to use for table mapping.</param>
        /// <param name="insertCommand">A valid <see cref="DbCommand"/> used to insert new records into the data source.</param>
        /// <param name="updateCommand">A valid <see cref="DbCommand"/> used to update records in the data source.</param>
        /// <param name="deleteCommand">A valid <see cref="DbCommand"/> used to delete records from the data source.</param>
        /// <returns>The number of rows successfully updated from the <see cref="DataSet"/>.</returns>
        public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            // Standard update behaviour sends the row changes without a transaction of its own.
            return base.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, UpdateBehavior.Standard);
        }

        /// <summary>
        /// Executes the <see cref="DataSet" /> against the database within a <see cref="DbTransaction"/>, inserting, updating, 
        /// and deleting rows as required, using the specified command objects.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> used to update the data source.  The <see cref="DataSet"/> has its <see cref="DataTable" /> collection updated if insert, update or delete operations are successful.</param>
        /// <param name="tableName">The name of the <see cref="DataTable"/> to use for table mapping.</param>
        /// <param name="transaction">The <see cref="DbTransaction" /> the operation is join.</param>
        /// <param name="insertCommand">A valid <see cref="DbCommand"/> used to insert new records into the data source.</param>
        /// <param name="updateCommand">A valid <see cref="DbCommand"/> used to update records in the data source.</param>
        /// <param name="deleteCommand">A valid <see cref="DbCommand"/> used to delete records from the data source.</param>
        /// <returns>The number of rows successfully updated from the <see cref="DataSet"/>.</returns>
        public int UpdateDataSet(DataSet dataSet, string tableName, DbTransaction transaction, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            // The base overload takes the transaction last; all row changes run inside it.
            return base.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, transaction);
        }

        private int DoUpdateDataTable(DataTable dataTable, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            // A null table is rejected before any adapter is created, so nothing is opened or
            // prepared for it.
            if (dataTable == null)
            {
                throw new ArgumentNullException("传入的参数 dataTable 为 NULL。");
            }

            // At least one of the three commands must be given. Any subset is accepted, for
            // example an insert command alone when the table holds only added rows.
            if (insertCommand == null && updateCommand == null && deleteCommand == null)
            {
                throw new ArgumentException("传入的参数 insertCommand、updateCommand、deleteCommand 都为 Null。");
            }

            using (DbDataAdapter adapter = CreateDataAdapter())
            {
                IDbDataAdapter idbAdapter = adapter;
                // Only the commands that were supplied are assigned; the others stay unset on the
                // adapter. If the table holds a row in a state whose command is unset, for example
                // a deleted row with no delete command, DbDataAdapter.Update throws instead of
                // skipping that row.
                if (insertCommand != null)
                {
                    idbAdapter.InsertCommand = insertCommand;
                }
                if (updateCommand != null)
                {
                    idbAdapter.UpdateCommand = updateCommand;
                }
                if (deleteCommand != null)
                {
                    idbAdapter.DeleteCommand = deleteCommand;
                }

                try
                {
                    DateTime startTime = DateTime.Now;
                    // Update sends every added, modified and deleted row of this one table and
                    // returns the number of rows it affected. For example, two inserts and one
                    // delete that each touch one row give 3.
                    int result = adapter.Update(dataTable);
                    instrumentationProvider.FireCommandExecutedEvent(startTime);
                    return result;
                }
                catch (Exception e)
                {
                    // Failures are reported under a label built from the method and the table
                    // name, because three commands may be in play and no single command text
                    // applies.
                    instrumentationProvider.FireCommandFailedEvent("DbDataAdapter.Update() " + dataTable.TableName, ConnectionStringNoCredentials, e);
                    throw;
                }
            }
        }

        public int UpdateDataTable(DataTable dataTable, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            // Each non-null command is attached to the open connection while the wrapper is alive.
            // The null checks match those in DoUpdateDataTable, so a missing command is skipped
            // rather than prepared.
            using (DatabaseConnectionWrapper wrapper = this.GetOpenConnection())
            {
                if (insertCommand != null)
                    PrepareCommand(insertCommand, wrapper.Connection);
                if (updateCommand != null)
                    PrepareCommand(updateCommand, wrapper.Connection);
                if (deleteCommand != null)
                    PrepareCommand(deleteCommand, wrapper.Connection);
                return DoUpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand);
            }
        }

        public int UpdateDataTable(DataTable dataTable, DbTransaction transaction, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            // The supplied commands are bound to the caller's transaction, so all row changes join
            // it. Committing or rolling them back is the caller's decision.
            if (insertCommand != null)
                PrepareCommand(insertCommand, transaction);
            if (updateCommand != null)
                PrepareCommand(updateCommand, transaction);
            if (deleteCommand != null)
                PrepareCommand(deleteCommand, transaction);
            return DoUpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand);
        }

        #region Public Properties

        public string ParameterNameToken
        {
            // The parameter prefix character, returned as a string.
            get { return this.ParameterToken.ToString(); }
        }

        #endregion

        #region Private 属性
        /// <summary>
        /// An explicit interface implementation, reachable only through an IDatabase reference. It
        /// returns the base connection string.
        /// </summary>
        string IDatabase.ConnectionString
        {
            get { return base.ConnectionString; }
        }

        /// <summary>
        /// An explicit interface implementation exposing the base provider factory to IDatabase
        /// callers.
        /// </summary>
        DbProviderFactory IDatabase.DbProviderFactory
        {
            get { return base.DbProviderFactory; }
        }
        #endregion
    }
}

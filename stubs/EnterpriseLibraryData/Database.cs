// Stands in for Microsoft.Practices.EnterpriseLibrary.Data.Database (Enterprise Library 5 Data): only the
// members SOLVOTRA.Utility's SqlDatabase calls. Execute* open and close their own connection; the
// transaction overloads run on the transaction's connection.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;
        protected readonly IDataInstrumentationProvider instrumentationProvider;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory, IDataInstrumentationProvider instrumentationProvider)
        {
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
            this.instrumentationProvider = instrumentationProvider;
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        protected string ConnectionStringNoCredentials
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                foreach (string key in new[] { "user id", "uid", "password", "pwd" })
                {
                    builder.Remove(key);
                }
                return builder.ConnectionString;
            }
        }

        public DbProviderFactory DbProviderFactory
        {
            get { return dbProviderFactory; }
        }

        public virtual string BuildParameterName(string name)
        {
            return name;
        }

        public virtual DbConnection CreateConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = ConnectionString;
            return connection;
        }

        protected DbParameter CreateParameter(string name)
        {
            DbParameter parameter = dbProviderFactory.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            return parameter;
        }

        protected DbDataAdapter GetDataAdapter()
        {
            return GetDataAdapter(UpdateBehavior.Standard);
        }

        /// <summary>
        /// The update behavior is ignored and a plain adapter is returned, so Continue and
        /// Transactional act like Standard here, unlike Enterprise Library, where Continue keeps
        /// updating past rows that fail and Transactional runs the update in a transaction that is
        /// rolled back on failure.
        /// </summary>
        protected DbDataAdapter GetDataAdapter(UpdateBehavior updateBehavior)
        {
            return dbProviderFactory.CreateDataAdapter();
        }

        /// <summary>
        /// Each call opens a new connection, unlike Enterprise Library 5, which shares one
        /// connection per database for work inside an ambient System.Transactions TransactionScope.
        /// </summary>
        protected DatabaseConnectionWrapper GetOpenConnection()
        {
            DbConnection connection = CreateConnection();
            try
            {
                connection.Open();
            }
            catch (Exception e)
            {
                connection.Dispose();
                instrumentationProvider.FireConnectionFailedEvent(ConnectionStringNoCredentials, e);
                throw;
            }
            instrumentationProvider.FireConnectionOpenedEvent();
            return new DatabaseConnectionWrapper(connection);
        }

        /// <summary>
        /// No null checks here, unlike Enterprise Library, which throws ArgumentNullException for a
        /// null command or connection.
        /// </summary>
        protected static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            command.Connection = connection;
        }

        protected static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction.Connection);
            command.Transaction = transaction;
        }

        private DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }

        // Runs one step with the executed/failed instrumentation events around it.
        private T Instrumented<T>(DbCommand command, Func<T> step)
        {
            try
            {
                DateTime startTime = DateTime.Now;
                T result = step();
                instrumentationProvider.FireCommandExecutedEvent(startTime);
                return result;
            }
            catch (Exception e)
            {
                instrumentationProvider.FireCommandFailedEvent(command.CommandText, ConnectionStringNoCredentials, e);
                throw;
            }
        }

        #region ExecuteDataSet / LoadDataSet

        public virtual DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;
            LoadDataSet(command, dataSet, new[] { "Table" });
            return dataSet;
        }

        public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            DataSet dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;
            LoadDataSet(command, dataSet, new[] { "Table" }, transaction);
            return dataSet;
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteDataSet(command);
            }
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteDataSet(command, transaction);
            }
        }

        public void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames)
        {
            using (DatabaseConnectionWrapper wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                DoLoadDataSet(command, dataSet, tableNames);
            }
        }

        public void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            DoLoadDataSet(command, dataSet, tableNames);
        }

        public void LoadDataSet(CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                LoadDataSet(command, dataSet, tableNames);
            }
        }

        public void LoadDataSet(DbTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                LoadDataSet(command, dataSet, tableNames, transaction);
            }
        }

        // The i-th result set goes to the i-th name; an empty name array keeps the adapter's names.
        private void DoLoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames)
        {
            using (DbDataAdapter adapter = GetDataAdapter(UpdateBehavior.Standard))
            {
                ((IDbDataAdapter)adapter).SelectCommand = command;
                string systemCreatedTableNameRoot = "Table";
                for (int i = 0; i < tableNames.Length; i++)
                {
                    string systemCreatedTableName = (i == 0) ? systemCreatedTableNameRoot : systemCreatedTableNameRoot + i;
                    adapter.TableMappings.Add(systemCreatedTableName, tableNames[i]);
                }
                Instrumented(command, () => adapter.Fill(dataSet));
            }
        }

        #endregion

        #region ExecuteNonQuery / ExecuteReader / ExecuteScalar

        public virtual int ExecuteNonQuery(DbCommand command)
        {
            using (DatabaseConnectionWrapper wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return Instrumented(command, command.ExecuteNonQuery);
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return Instrumented(command, command.ExecuteNonQuery);
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteNonQuery(command);
            }
        }

        public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteNonQuery(command, transaction);
            }
        }

        // The reader owns the connection and closes it when it is closed.
        public virtual IDataReader ExecuteReader(DbCommand command)
        {
            DatabaseConnectionWrapper wrapper = GetOpenConnection();
            try
            {
                PrepareCommand(command, wrapper.Connection);
                return Instrumented(command, () => command.ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch
            {
                wrapper.Dispose();
                throw;
            }
        }

        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return Instrumented(command, () => command.ExecuteReader());
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteReader(command);
            }
        }

        public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteReader(command, transaction);
            }
        }

        public virtual object ExecuteScalar(DbCommand command)
        {
            using (DatabaseConnectionWrapper wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return Instrumented(command, command.ExecuteScalar);
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return Instrumented(command, command.ExecuteScalar);
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteScalar(command);
            }
        }

        public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteScalar(command, transaction);
            }
        }

        #endregion

        #region UpdateDataSet

        public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
        {
            using (DatabaseConnectionWrapper wrapper = GetOpenConnection())
            {
                foreach (DbCommand command in new[] { insertCommand, updateCommand, deleteCommand })
                {
                    if (command != null) PrepareCommand(command, wrapper.Connection);
                }
                return DoUpdateDataSet(updateBehavior, dataSet, tableName, insertCommand, updateCommand, deleteCommand);
            }
        }

        public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction)
        {
            foreach (DbCommand command in new[] { insertCommand, updateCommand, deleteCommand })
            {
                if (command != null) PrepareCommand(command, transaction);
            }
            return DoUpdateDataSet(UpdateBehavior.Standard, dataSet, tableName, insertCommand, updateCommand, deleteCommand);
        }

        /// <summary>
        /// No argument checks here, unlike Enterprise Library, which throws an ArgumentException
        /// when all three commands are null.
        /// </summary>
        private int DoUpdateDataSet(UpdateBehavior behavior, DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
        {
            using (DbDataAdapter adapter = GetDataAdapter(behavior))
            {
                IDbDataAdapter explicitAdapter = adapter;
                if (insertCommand != null) explicitAdapter.InsertCommand = insertCommand;
                if (updateCommand != null) explicitAdapter.UpdateCommand = updateCommand;
                if (deleteCommand != null) explicitAdapter.DeleteCommand = deleteCommand;
                DbCommand label = insertCommand ?? updateCommand ?? deleteCommand;
                return Instrumented(label, () => adapter.Update(dataSet.Tables[tableName]));
            }
        }

        #endregion
    }
}

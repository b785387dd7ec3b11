/*
 * Declares the database operations the data layer calls: building parameters and commands,
 * starting transactions, and running commands for a row count, a DataTable or a single value. Most
 * operations have a plain overload and one that takes a transaction, so the same work can run
 * alone or inside a caller's transaction.
 */
using System.Data;
using System.Data.Common;

namespace SOLVOTRA.Utility.DataAccess
{
    /// <summary>
    /// Represents a database that commands are built for and run on. Implemented by
    /// <see cref="SOLVOTRA.Utility.DataAccess.SqlClient.SqlDatabase"/>.
    /// </summary>
    public interface IDatabase
    {
        string ConnectionString { get; }
        DbProviderFactory DbProviderFactory { get; }
        string ParameterNameToken { get; }

        string BuildParameterName(string name);
        /// <summary>
        /// The returned transaction is passed back to the overloads that take a DbTransaction so
        /// that their commands join it.
        /// </summary>
        DbTransaction BeginTransaction();
        DbTransaction BeginTransaction(IsolationLevel isolationLevel);
        DbCommand CreateCommand(string commandText);

        DbParameter CreateParameter(string parameterName);
        DbParameter CreateParameter(string parameterName, object value);
        DbParameter CreateParameter(string parameterName, object value, DbType dbType);

        int ExecuteNonQuery(DbCommand command);
        int ExecuteNonQuery(DbTransaction transaction, DbCommand command);
        int ExecuteNonQuery(string commandText, params DbParameter[] parameterValues);

        DataTable ExecuteDataTable(DbCommand command);
        DataTable ExecuteDataTable(DbTransaction transaction, DbCommand command);
        DataTable ExecuteDataTable(string commandText);
        DataTable ExecuteDataTable(string commandText, params DbParameter[] parameterValues);

        object ExecuteScalar(string commandText);
    }
}

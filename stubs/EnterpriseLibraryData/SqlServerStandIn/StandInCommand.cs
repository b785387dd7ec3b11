// Part of the SQL Server stand-in on SQLite. Stands in for System.Data.SqlClient.SqlCommand: takes any
// DbParameter (the callers add real SqlParameters), translates the T-SQL (TSqlTranslator), runs it on the
// SQLite connection, writes assigned output parameters back, and returns results as DataTables whose
// columns have the .NET types SQL Server gives for the declared column types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn
{
    internal sealed class StandInCommand : DbCommand
    {
        private readonly StandInParameterCollection parameters = new StandInParameterCollection();

        /// <summary>
        /// UpdatedRowSource starts at None here, unlike SqlCommand, where it starts at Both.
        /// </summary>
        public StandInCommand()
        {
            CommandText = string.Empty;
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            // Adapter updates use ExecuteNonQuery and its row count.
            UpdatedRowSource = UpdateRowSource.None;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return new System.Data.SqlClient.SqlParameter();
        }

        /// <summary>
        /// Does nothing, unlike SqlCommand.Cancel, which asks the server to stop a running command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing, unlike SqlCommand.Prepare, which creates a prepared version of the command
        /// on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            int rowsAffected;
            Run(out rowsAffected);
            return rowsAffected;
        }

        public override object ExecuteScalar()
        {
            int rowsAffected;
            DataTable table = Run(out rowsAffected).FirstOrDefault();
            return table != null && table.Rows.Count > 0 && table.Columns.Count > 0 ? table.Rows[0][0] : null;
        }

        // The results are read in full, so a reader that owns the connection closes it at once.
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int rowsAffected;
            List<DataTable> tables = Run(out rowsAffected);
            if ((behavior & CommandBehavior.CloseConnection) != 0) Connection.Close();
            if (tables.Count == 0) tables.Add(new DataTable());
            return new DataTableReader(tables.ToArray());
        }

        private List<DataTable> Run(out int rowsAffected)
        {
            // Only text commands run here, unlike SqlCommand, which also runs stored procedures.
            if (CommandType != CommandType.Text) throw new NotSupportedException("The SQL Server stand-in runs only CommandType.Text.");
            StandInConnection connection = Connection as StandInConnection;
            if (connection == null) throw new InvalidOperationException("The command has no stand-in connection.");
            StandInTransaction transaction = Transaction as StandInTransaction;

            List<DataTable> tables = new List<DataTable>();
            rowsAffected = -1;
            foreach (TSqlStatement statement in TSqlTranslator.Translate(CommandText, IsStringParameter))
            {
                using (SqliteCommand command = connection.Inner.CreateCommand())
                {
                    command.CommandText = statement.Text;
                    command.CommandTimeout = CommandTimeout;
                    if (transaction != null) command.Transaction = transaction.Inner;
                    foreach (string name in statement.Parameters)
                    {
                        DbParameter parameter = parameters.Find(name);
                        // A missing parameter throws InvalidOperationException here, where
                        // SqlCommand gets a SqlException with this message from the server.
                        if (parameter == null) throw new InvalidOperationException("Must declare the scalar variable \"" + name + "\".");
                        SqliteParameter bound = command.CreateParameter();
                        bound.ParameterName = name;
                        bound.Value = StandInValues.ToSqlite(parameter.Value);
                        command.Parameters.Add(bound);
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (statement.AssignedParameter != null)
                        {
                            DbParameter target = parameters.Find(statement.AssignedParameter);
                            if (target != null && reader.Read()) target.Value = StandInValues.ToDbType(reader.GetValue(0), target.DbType);
                        }
                        else if (reader.FieldCount > 0)
                        {
                            tables.Add(Materialise(reader));
                        }
                        else if (reader.RecordsAffected >= 0)
                        {
                            rowsAffected = Math.Max(rowsAffected, 0) + reader.RecordsAffected;
                        }
                    }
                }
            }
            return tables;
        }

        private bool IsStringParameter(string name)
        {
            DbParameter parameter = parameters.Find(name);
            return parameter != null && (parameter.Value is string
                || ((parameter.Value == null || parameter.Value is DBNull) && (parameter.DbType == DbType.String || parameter.DbType == DbType.AnsiString)));
        }

        private static DataTable Materialise(SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            Type[] declared = new Type[count];
            for (int i = 0; i < count; i++) declared[i] = StandInValues.TypeOfDeclared(reader.GetDataTypeName(i));

            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++) row[i] = StandInValues.FromSqlite(reader.GetValue(i), declared[i]);
                rows.Add(row);
            }

            DataTable table = new DataTable("Table");
            for (int i = 0; i < count; i++)
            {
                Type type = declared[i] ?? StandInValues.TypeOfExpression(rows.Select(r => r[i]));
                if (declared[i] == null)
                {
                    foreach (object[] row in rows) row[i] = StandInValues.FromSqlite(row[i], type);
                }
                string name = reader.GetName(i);
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++) unique = name + n;
                table.Columns.Add(unique, type);
            }
            foreach (object[] row in rows) table.Rows.Add(row);
            table.AcceptChanges();
            return table;
        }
    }

    // Stands in for SqlParameterCollection, but holds any DbParameter; names match without case, as in SQL Server.
    internal sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        internal DbParameter Find(string name)
        {
            int index = IndexOf(name);
            return index < 0 ? null : items[index];
        }

        private static string Bare(string name)
        {
            return (name ?? string.Empty).TrimStart('@');
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) Add(value);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(Bare(p.ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        /// <summary>
        /// A name not in the collection gives ArgumentOutOfRangeException from the list here and in
        /// the name-based GetParameter and SetParameter, where SqlParameterCollection throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }
}

// Stand-in for SQL Server (see README): connection, transaction, command and parameters that hand on to Npgsql.
// The command keeps the T-SQL it is given and runs its PostgreSQL translation (TSqlTranslator).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
    public class StandInConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
        public StandInConnection() { Inner.StateChange += (s, e) => OnStateChange(e); }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// This is a fixed SQL Server 2008 version string, whereas SqlConnection reports the
        /// server's own version.
        /// </summary>
        public override string ServerVersion { get { return "10.00.1600"; } }
        public override ConnectionState State { get { return Inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }

        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));
        }

        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class StandInTransaction : DbTransaction
    {
        readonly StandInConnection connection;
        internal readonly NpgsqlTransaction Inner;
        public StandInTransaction(StandInConnection connection, NpgsqlTransaction inner) { this.connection = connection; Inner = inner; }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class StandInCommand : DbCommand, ICloneable
    {
        readonly StandInParameters parameters = new StandInParameters();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        /// <summary>
        /// Defaults to None, whereas SqlCommand defaults to Both.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// Cancel and Prepare do nothing here; SqlCommand's Cancel tries to stop a running command
        /// and its Prepare prepares it on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new System.Data.SqlClient.SqlParameter(); }

        public object Clone()
        {
            var clone = new StandInCommand { CommandText = CommandText, CommandType = CommandType, CommandTimeout = CommandTimeout, Connection = Connection, Transaction = Transaction };
            foreach (DbParameter p in parameters) clone.Parameters.Add(((ICloneable)p).Clone());
            return clone;
        }

        /// <summary>The Npgsql command: translated text, parameters renamed as the translation names them, values as PostgreSQL stores them.</summary>
        NpgsqlCommand Build()
        {
            var command = new NpgsqlCommand(TSqlTranslator.Translate(CommandText), ((StandInConnection)Connection).Inner, (Transaction as StandInTransaction)?.Inner);
            command.CommandTimeout = CommandTimeout;
            foreach (DbParameter p in parameters)
            {
                // As SqlClient: an input parameter whose Value is null (not DBNull) is not sent.
                if (p.Value == null && p.Direction == ParameterDirection.Input)
                    throw new InvalidOperationException("The parameterized query expects the parameter '" + p.ParameterName + "', which was not supplied.");
                var value = p.Value ?? DBNull.Value;
                var type = p.DbType;
                if (value is bool) value = (short)((bool)value ? 1 : 0);
                if (type == DbType.Boolean) type = DbType.Int16;
                if (type == DbType.AnsiString || type == DbType.AnsiStringFixedLength || type == DbType.StringFixedLength) type = DbType.String;
                // Direction is passed to Npgsql, but output values are not copied back to the
                // caller's parameters after execution, as SqlCommand does.
                var np = new NpgsqlParameter(TSqlTranslator.ParameterName(p.ParameterName), value) { Direction = p.Direction };
                if (value == DBNull.Value || type != DbType.Object) np.DbType = type == DbType.DateTime2 ? DbType.DateTime : type;
                command.Parameters.Add(np);
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (var command = Build()) return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader()) return reader.Read() ? reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var command = Build();
            // SequentialAccess is dropped, so columns can be read in any order, unlike SqlCommand,
            // which enforces the order under that flag.
            return new StandInReader(command, command.ExecuteReader(behavior & ~CommandBehavior.SequentialAccess));
        }
    }

    /// <summary>Parameter list that takes any DbParameter, System.Data.SqlClient.SqlParameter included, found by name with or without '@'.</summary>
    public class StandInParameters : DbParameterCollection
    {
        readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }
}

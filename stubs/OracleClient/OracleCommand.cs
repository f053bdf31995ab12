// Stand-in for System.Data.OracleClient.OracleCommand (Oracle's client and server cannot be had here):
// runs on PostgreSQL through Npgsql. Plain SQL runs as given (RAW(n) read as bytea); CommandType.StoredProcedure
// calls the PostgreSQL function (SELECT) or procedure (CALL) of that name with the parameters by name, and fills
// the Output, InputOutput and ReturnValue parameters from the row it returns.
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : IDisposable
    {
        public OracleCommand() { }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OracleConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public int ExecuteNonQuery()
        {
            using (var reader = ExecuteReader())
            {
                reader.Close();
                return reader.RecordsAffected;
            }
        }

        public OracleDataReader ExecuteReader()
        {
            var command = new NpgsqlCommand { Connection = Connection.Npgsql };
            var parameters = Parameters.Cast<OracleParameter>().ToList();
            if (CommandType != CommandType.StoredProcedure)
            {
                // Only RAW(n) is rewritten and the rest goes to PostgreSQL as written, so
                // placeholders must be in Npgsql's @name form, whereas System.Data.OracleClient
                // binds :name placeholders itself.
                command.CommandText = Regex.Replace(CommandText, @"\bRAW\s*\(\s*\d+\s*\)", "bytea", RegexOptions.IgnoreCase);
                foreach (var p in parameters)
                    command.Parameters.AddWithValue(p.ParameterName.TrimStart(':'), p.Value ?? DBNull.Value);
                return new OracleDataReader(command.ExecuteReader());
            }
            var kind = new NpgsqlCommand("SELECT prokind = 'p' FROM pg_proc WHERE oid = to_regproc(@name)", Connection.Npgsql);
            kind.Parameters.AddWithValue("name", CommandText);
            var procedure = kind.ExecuteScalar() as bool? == true;
            var args = parameters.Select((p, i) =>
                p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput
                    ? p.ParameterName.TrimStart(':') + " => @" + command.Parameters.AddWithValue("p" + i, p.Value ?? DBNull.Value).ParameterName.TrimStart('@')
                    : procedure && p.Direction == ParameterDirection.Output ? p.ParameterName.TrimStart(':') + " => NULL" : null)
                .Where(a => a != null).ToList();
            command.CommandText = (procedure ? "CALL " : "SELECT * FROM ") + CommandText + "(" + string.Join(", ", args) + ")";
            var npgsqlReader = command.ExecuteReader();
            var outputs = parameters.Where(p => p.Direction != ParameterDirection.Input).ToList();
            if (outputs.Count > 0 && npgsqlReader.Read())
                foreach (var p in outputs)
                {
                    // A parameter with no result column of its name gets column 0's value, and
                    // none is set when the call returns no row.
                    var column = Enumerable.Range(0, npgsqlReader.FieldCount)
                        .FirstOrDefault(i => string.Equals(npgsqlReader.GetName(i), p.ParameterName.TrimStart(':'), StringComparison.OrdinalIgnoreCase));
                    p.Value = npgsqlReader.GetValue(column);
                }
            return new OracleDataReader(npgsqlReader);
        }

        public void Dispose() { }
    }
}

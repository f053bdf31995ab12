// Stand-in for System.Data.OracleClient.OracleConnection (Oracle's client and server cannot be had here):
// takes an Oracle connection string and opens the PostgreSQL database it names through Npgsql.
using System.Data.Common;
using Npgsql;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Npgsql;

        /// <summary>"Data Source=host[:port]/database;User Id=user;Password=password" (Oracle's EZConnect form).</summary>
        public OracleConnection(string connectionString)
        {
            var oracle = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var source = ((string)oracle["Data Source"]).Split('/');
            var host = source[0].Split(':');
            Npgsql = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = host[0],
                Port = host.Length > 1 ? int.Parse(host[1]) : 5432,
                Database = source.Length > 1 ? source[1] : null,
                Username = (string)oracle["User Id"],
                Password = oracle.ContainsKey("Password") ? (string)oracle["Password"] : null
            }.ConnectionString);
        }

        public void Open() => Npgsql.Open();

        public void Dispose() => Npgsql.Dispose();
    }
}

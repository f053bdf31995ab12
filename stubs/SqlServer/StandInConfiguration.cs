// Stand-in for SQL Server (see README): EF6's "System.Data.SqlClient" provider handed on to PostgreSQL.
// Named only in Web.config (<entityFramework codeConfigurationType="SqlServerStandIn.StandInConfiguration, SqlServerStandIn">).
// EF's own SqlProviderServices writes the T-SQL; StandInCommand translates it and Npgsql runs it.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;

namespace SqlServerStandIn
{
    public class StandInConfiguration : DbConfiguration
    {
        public const string InvariantName = "System.Data.SqlClient";

        public StandInConfiguration()
        {
            SetProviderFactory(InvariantName, StandInFactory.Instance);
            SetProviderServices(InvariantName, StandInServices.Instance);
            AddDependencyResolver(new NoInitializerResolver());
        }
    }

    /// <summary>Answers IDatabaseInitializer&lt;TContext&gt; with EF's NullDatabaseInitializer: the schema comes from schema.sql.</summary>
    class NoInitializerResolver : IDbDependencyResolver
    {
        public object GetService(Type type, object key)
        {
            if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(IDatabaseInitializer<>)) return null;
            return Activator.CreateInstance(typeof(NullDatabaseInitializer<>).MakeGenericType(type.GetGenericArguments()));
        }

        public IEnumerable<object> GetServices(Type type, object key)
        {
            var service = GetService(type, key);
            return service == null ? new object[0] : new[] { service };
        }
    }

    public class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();
        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbParameter CreateParameter() { return new SqlParameter(); }
        /// <summary>
        /// This is a plain builder, not SqlClientFactory's SqlConnectionStringBuilder, so SQL
        /// Server keywords are neither checked nor normalized; the factory also leaves
        /// CreateDataAdapter to DbProviderFactory's default, which gives null.
        /// </summary>
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    /// <summary>SQL Server's manifest ("2008", no round trip) and SQL Server's T-SQL for every command tree.</summary>
    public class StandInServices : DbProviderServices
    {
        public static readonly StandInServices Instance = new StandInServices();
        const string Token = "2008";

        protected override string GetDbProviderManifestToken(DbConnection connection) { return Token; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The token passed in is ignored, and every token gets the 2008 manifest.
            return SqlProviderServices.Instance.GetProviderManifest(Token);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            return new StandInCommandDefinition(sqlCommand);
        }
    }

    class StandInCommandDefinition : DbCommandDefinition
    {
        readonly DbCommand prototype;
        public StandInCommandDefinition(DbCommand prototype) { this.prototype = prototype; }

        public override DbCommand CreateCommand()
        {
            var command = new StandInCommand { CommandText = prototype.CommandText, CommandType = prototype.CommandType };
            // Only name, value, DbType, direction and nullability are carried over; the size,
            // precision and scale of EF's SqlParameter are not.
            foreach (DbParameter p in prototype.Parameters)
                command.Parameters.Add(new SqlParameter(p.ParameterName, p.Value) { DbType = p.DbType, Direction = p.Direction, IsNullable = p.IsNullable });
            return command;
        }
    }
}

// Stand-in EF6 provider for the NORTHWND SQL Server, on SQLite (see README).
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite.EF6;
using Microsoft.Data.Sqlite;

namespace EJGrid.Stubs
{
    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
            SetProviderServices("Microsoft.Data.Sqlite", new SqliteServices());
        }
    }

    class SqliteServices : DbProviderServices
    {
        static readonly DbProviderServices inner = (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return inner.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string token)
        {
            return inner.GetProviderManifest(token);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            return new Definition(inner.CreateCommandDefinition(manifest, tree).CreateCommand());
        }
    }

    class Definition : DbCommandDefinition
    {
        readonly DbCommand prototype;

        public Definition(DbCommand prototype)
        {
            this.prototype = prototype;
        }

        public override DbCommand CreateCommand()
        {
            var command = new SqliteCommand(prototype.CommandText.Replace("last_rows_affected()", "changes()"));
            foreach (DbParameter p in prototype.Parameters)
            {
                // Only each parameter's name and value carry over, with null sent as DBNull. Type,
                // size and direction are dropped, whereas EF's base command definition clones the
                // whole prototype command.
                command.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
            }
            return command;
        }
    }
}

// Stand-in for SQL Server, which is not to be had here. For the provider name that AdminCommEntities
// names (System.Data.SqlClient) it serves SQLite: System.Data.SQLite's ADO.NET factory, and provider
// services that hand the manifest, the SQL and the commands to System.Data.SQLite.EF6 and add what
// SQL Server gives and that provider lacks: database exists, create and delete. System.Data.SQLite 2
// runs on the plain SQLite library e_sqlite3, which loads on x86-64 and arm64 alike; the two places
// where the EF6 provider (1.0.115.5) expects the older interop build are bridged below. EF6 runs no initializer
// for a database-first context by default, so the configuration has AdminCommEntities create its
// database on first use, where on SQL Server it is already there.
// The provider connection string is a SQLite one: Data Source=<file>.
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using DAL.AdminComm;

    /// <summary>
    /// Tables get only their columns and primary keys. No foreign key constraints are created, and
    /// column types are the bare store type names with no length or precision. SQL Server's own
    /// provider creates both.
    /// </summary>
    public class SqlServerStandInConfiguration : DbConfiguration
    {
        public SqlServerStandInConfiguration()
        {
            SetProviderFactory("System.Data.SqlClient", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SqlClient", new SqlServerStandInServices());
            SetDatabaseInitializer(new CreateDatabaseIfNotExists<AdminCommEntities>());
        }
    }

    public class SqlServerStandInServices : DbProviderServices
    {
        private readonly DbProviderServices sqlite = (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // The provider's SQL asks the interop build's last_rows_affected(); plain SQLite names it changes().
            var command = sqlite.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return sqlite.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The provider's manifest constructor parses its token through a method whose form System.Data.SQLite 2
            // has changed, so the manifest is built here as that constructor builds it, with the options of
            // the token "BinaryGUID=True": Guids as the connection stores them, binary, System.Data.SQLite's default.
            var manifestType = typeof(SQLiteProviderFactory).Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
            var manifest = RuntimeHelpers.GetUninitializedObject(manifestType);
            var xml = manifestType.GetMethod("GetProviderManifest", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new[] { xml });
            manifestType.GetMethod("SetFromOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manifest, new object[] { new SortedList<string, string>(StringComparer.OrdinalIgnoreCase) { { "BinaryGUID", "True" } } });
            return (DbProviderManifest)manifest;
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(new SQLiteConnectionStringBuilder(connection.ConnectionString).DataSource);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(new SQLiteConnectionStringBuilder(connection.ConnectionString).DataSource);
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            connection.Open();
            try
            {
                foreach (var set in storeItemCollection.GetItems<EntityContainer>().Single().BaseEntitySets.OfType<EntitySet>())
                {
                    var keys = set.ElementType.KeyMembers.Select(k => k.Name).ToList();
                    var columns = set.ElementType.Properties.Select(p => p.StoreGeneratedPattern == StoreGeneratedPattern.Identity && p.TypeUsage.EdmType.Name == "int" && keys.SequenceEqual(new[] { p.Name })
                        ? string.Format("[{0}] INTEGER PRIMARY KEY", p.Name)
                        : string.Format("[{0}] {1}{2}", p.Name, p.TypeUsage.EdmType.Name, p.Nullable ? "" : " NOT NULL")).ToList();
                    if (!columns.Any(c => c.EndsWith("PRIMARY KEY")))
                    {
                        columns.Add(string.Format("PRIMARY KEY ({0})", string.Join(", ", keys.Select(k => "[" + k + "]"))));
                    }
                    using (var command = connection.CreateCommand())
                    {
                        // Tables get only their columns and primary keys. Unlike SQL Server's own
                        // provider, this creates no foreign key constraints and gives column types
                        // with no length or precision.
                        command.CommandText = string.Format("CREATE TABLE [{0}] ({1})", set.Table ?? set.Name, string.Join(", ", columns));
                        command.CommandTimeout = commandTimeout ?? command.CommandTimeout;
                        command.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }
    }
}

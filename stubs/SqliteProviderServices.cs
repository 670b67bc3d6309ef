// Stand-in for SQL Server: an Entity Framework 6 provider that lets EF's own SQL Server provider
// write the T-SQL, rewrites the few forms SQLite lacks, and runs it on SQLite through
// Mono.Data.Sqlite (registered by Mono's machine.config under the invariant name below).
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using salePoint.Models;

namespace salePoint
{
    public class SqliteProviderServices : DbProviderServices
    {
        const string Name = "Mono.Data.Sqlite";
        static readonly DbProviderFactory factory = DbProviderFactories.GetFactory(Name);

        static readonly string[,] rewrites =
        {
            { @"^INSERT \[", "INSERT INTO [" },
            { @"^DELETE \[", "DELETE FROM [" },
            { @"\[dbo\]\.", "" },
            { @"@@ROWCOUNT > 0 AND ", "" },
            { @"scope_identity\(\)", "last_insert_rowid()" },
            { @"(^INSERT [^;]*?)\s*\nSELECT", "$1;\nSELECT" },
            { @"^SELECT TOP \((\d+)\)(.*)$", "SELECT$2 LIMIT $1" },
            { @"N'", "'" },
        };

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            DbCommand sql = SqlProviderServices.Instance.CreateCommandDefinition(tree).CreateCommand();
            DbCommand command = factory.CreateCommand();
            command.CommandText = sql.CommandText;
            for (int i = 0; i < rewrites.GetLength(0); i++)
                command.CommandText = Regex.Replace(command.CommandText, rewrites[i, 0], rewrites[i, 1], RegexOptions.Singleline);
            foreach (DbParameter p in sql.Parameters)
            {
                // Only the name, DbType and value are copied over, so any size, precision or
                // direction that the SQL Server provider set is dropped.
                DbParameter copy = factory.CreateParameter();
                copy.ParameterName = p.ParameterName;
                copy.DbType = p.DbType;
                copy.Value = p.Value;
                command.Parameters.Add(copy);
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Returns the fixed token "2008" whatever the connection is, while EF's SQL Server
            // provider reads the server version from the connection.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        public class Configuration : DbConfiguration
        {
            public Configuration()
            {
                SetProviderServices(Name, new SqliteProviderServices());
                SetDatabaseInitializer<MyDataBaseEntities>(null);
            }
        }
    }
}

using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Entity Framework 6 context over the region database (SQL Server through System.Data.SqlClient).
    /// The model is built once in code from every class of this assembly marked [Table]; an entity
    /// reached from them without [Table] maps to the table "&lt;Name&gt;Set", and associations without
    /// a key property use the column "&lt;Navigation&gt;_Id". No initializer, no migrations:
    /// the schema is the database's own.
    /// </summary>
    public abstract class UnitOfWorkBase : DbContext
    {
        private static readonly Lazy<DbCompiledModel> Model;

        static UnitOfWorkBase()
        {
            DbConfiguration.SetConfiguration(new UnitOfWorkConfiguration());
            Model = new Lazy<DbCompiledModel>(BuildModel);
        }

        protected UnitOfWorkBase(string server, string database, string login, string password)
            : base(new SqlConnection(BuildConnectionString(server, database, login, password)), Model.Value, true)
        {
        }

        /// <summary>
        /// Connection string for the database named in Current, with the administrator's login.
        /// </summary>
        public static string BuildAdminConnectionString()
        {
            return BuildConnectionString(Current.ServerName, Current.DatabaseName, Current.DbAdminLogin, Current.DbAdminPassword);
        }

        protected static string BuildConnectionString(string server, string database, string login, string password)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = server ?? string.Empty,
                InitialCatalog = database ?? string.Empty,
                UserID = login ?? string.Empty,
                Password = password ?? string.Empty
            };
            return builder.ConnectionString;
        }

        private static DbCompiledModel BuildModel()
        {
            var builder = new DbModelBuilder();
            foreach (var type in typeof(UnitOfWorkBase).Assembly.GetTypes().Where(t => t.IsDefined(typeof(TableAttribute), false)))
            {
                builder.RegisterEntityType(type);
            }
            builder.Types().Where(t => !t.IsDefined(typeof(TableAttribute), false)).Configure(c => c.ToTable(c.ClrType.Name + "Set"));
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
        }
    }
}

using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Registers the SQL Server provider in code (the program has no entityFramework config section).
    /// </summary>
    public class UnitOfWorkConfiguration : DbConfiguration
    {
        public UnitOfWorkConfiguration()
        {
            SetProviderServices(SqlProviderServices.ProviderInvariantName, SqlProviderServices.Instance);
            SetDefaultConnectionFactory(new SqlConnectionFactory());
            SetDatabaseInitializer<UnitOfWork>(null);
        }
    }
}

using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// One unit of work against the region database: the entities read through it are tracked and
    /// written back by SaveChanges.
    /// </summary>
    public class UnitOfWork : UnitOfWorkBase
    {
        public UnitOfWork(string server, string database, string login, string password)
            : base(server, database, login, password)
        {
        }

        /// <summary>
        /// Connects with the settings held in Current; validateOnSave switches entity validation on
        /// SaveChanges.
        /// </summary>
        public UnitOfWork(bool validateOnSave)
            : base(Current.ServerName, Current.DatabaseName, Current.DbAdminLogin, Current.DbAdminPassword)
        {
            Configuration.ValidateOnSaveEnabled = validateOnSave;
        }

        public UnitOfWork()
            : this(true)
        {
        }

        public DbSet<T> DbSet<T>() where T : class
        {
            return Set<T>();
        }

        /// <summary>
        /// Saves without validating the entities first.
        /// </summary>
        public void SaveChangesWithoutCheck()
        {
            var validate = Configuration.ValidateOnSaveEnabled;
            Configuration.ValidateOnSaveEnabled = false;
            try
            {
                SaveChanges();
            }
            finally
            {
                Configuration.ValidateOnSaveEnabled = validate;
            }
        }

        /// <summary>
        /// Runs a query whose {0}, {1}... placeholders take the arguments as parameters, and reads
        /// every row.
        /// </summary>
        public List<T> ExecuteQuery<T>(string sql, params object[] args)
        {
            return Database.SqlQuery<T>(sql, args).ToList();
        }
    }
}

/*
 * Reads the region database's version record through the unit of work's DbVersion set.
 */
using System.Linq;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class DbVersionDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public DbVersionDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public DbVersion Get()
        {
            // The lowest Id wins when there are several rows, and an empty table gives null.
            return _unitOfWork.DbSet<DbVersion>().OrderBy(x => x.Id).FirstOrDefault();
        }
    }
}

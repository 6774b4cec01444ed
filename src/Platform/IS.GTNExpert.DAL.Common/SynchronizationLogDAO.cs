/*
 * Stages synchronization log entries in the unit of work.
 */
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.DAL.Common
{
    public class SynchronizationLogDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public SynchronizationLogDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public void Add(SynchronizationLog log)
        {
            // Nothing is written until the unit of work's SaveChanges.
            _unitOfWork.DbSet<SynchronizationLog>().Add(log);
        }
    }
}

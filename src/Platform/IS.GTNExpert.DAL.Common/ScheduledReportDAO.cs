/*
 * Reads scheduled reports through the unit of work.
 */
using System.Collections.Generic;
using System.Linq;

namespace IS.GTNExpert.DAL.Common
{
    public class ScheduledReportDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public ScheduledReportDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public List<ScheduledReport> GetAll()
        {
            // Loads every report, ordered by Id.
            return _unitOfWork.DbSet<ScheduledReport>().OrderBy(x => x.Id).ToList();
        }

        public ScheduledReport GetById(long id)
        {
            // Find returns an already tracked entity without querying, or null when no row has
            // that Id.
            return _unitOfWork.DbSet<ScheduledReport>().Find(id);
        }
    }
}

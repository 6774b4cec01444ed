/*
 * Reads and stages Option rows through the unit of work.
 */
using System.Linq;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.DAL.Common
{
    public class OptionDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public OptionDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public IQueryable<Option> GetAll()
        {
            // The query runs only when enumerated, against this unit of work's context.
            return _unitOfWork.DbSet<Option>();
        }

        public Option GetByOptionTypeId(long optionTypeId)
        {
            // Returns null when no option matches.
            return _unitOfWork.DbSet<Option>().FirstOrDefault(x => x.OptionType_Id == optionTypeId);
        }

        public void Add(Option option)
        {
            // Only staged; it is written by the unit of work's SaveChanges.
            _unitOfWork.DbSet<Option>().Add(option);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class InspectorateDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public InspectorateDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// The inspectorate with this code; code 0 is the region's own (zero) inspectorate.
        /// </summary>
        public Inspectorate GetByCode(int code = 0)
        {
            return _unitOfWork.DbSet<Inspectorate>().FirstOrDefault(x => x.Code == code);
        }

        public Inspectorate GetZeroInspectorate()
        {
            return GetByCode(0);
        }

        /// <summary>
        /// Every inspectorate except the zero one, of the given region when regionCode is set.
        /// </summary>
        public List<Inspectorate> GetAllWithoutZeroInspectorate(int? regionCode = null)
        {
            var query = _unitOfWork.DbSet<Inspectorate>().Where(x => x.Code != 0);
            if (regionCode != null)
            {
                query = query.Where(x => x.RegionCode == regionCode);
            }
            return query.ToList();
        }
    }
}

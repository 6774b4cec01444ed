using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class PlatformRegionOptionDAO
    {
        protected readonly UnitOfWork UnitOfWork;

        public PlatformRegionOptionDAO(UnitOfWork unitOfWork)
        {
            UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// The region option with this number, tracked by the unit of work; null when there is none.
        /// </summary>
        public RegionOption Get(long id)
        {
            return UnitOfWork.DbSet<RegionOption>().Find(id);
        }
    }
}

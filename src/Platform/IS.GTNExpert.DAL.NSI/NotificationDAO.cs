using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.NSI
{
    /// <summary>
    /// Уведомления (таблица NotificationSet, дата создания CreateDate).
    /// </summary>
    public class NotificationDAO : OutdatedEntitiesDAO
    {
        public NotificationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork, "NotificationSet", "CreateDate")
        {
        }
    }
}

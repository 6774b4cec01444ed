using System;

namespace IS.GTNExpert.DAL.NSI
{
    /// <summary>
    /// Очистка записей старше заданного числа дней.
    /// </summary>
    public class OutdatedEntitiesCleaner
    {
        private readonly OutdatedEntitiesDAO _dao;

        public OutdatedEntitiesCleaner(OutdatedEntitiesDAO dao)
        {
            _dao = dao;
        }

        public int GetEntitiesCount()
        {
            return _dao.GetEntitiesCount();
        }

        public int ClearOutdatedEntities(long ageDays)
        {
            return _dao.DeleteOlderThan(DateTime.Now.AddDays(-ageDays));
        }
    }
}

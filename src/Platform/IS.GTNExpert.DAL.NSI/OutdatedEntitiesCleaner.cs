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

        /// <summary>
        /// Число записей или null, если базу прочитать не удалось (менеджер запускается и без базы).
        /// </summary>
        public int? GetEntitiesCount()
        {
            try
            {
                return _dao.GetEntitiesCount();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int ClearOutdatedEntities(long ageDays)
        {
            return _dao.DeleteOlderThan(DateTime.Now.AddDays(-ageDays));
        }
    }
}

using System;
using System.Linq;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.NSI
{
    /// <summary>
    /// Записи одной таблицы, которые устаревают по дате: их число и удаление старых.
    /// </summary>
    public abstract class OutdatedEntitiesDAO
    {
        private readonly UnitOfWork _unitOfWork;
        private readonly string _table;
        private readonly string _dateColumn;

        protected OutdatedEntitiesDAO(UnitOfWork unitOfWork, string table, string dateColumn)
        {
            _unitOfWork = unitOfWork;
            _table = table;
            _dateColumn = dateColumn;
        }

        public int GetEntitiesCount()
        {
            return _unitOfWork.ExecuteQuery<int>("SELECT CAST(COUNT(*) AS int) FROM [dbo].[" + _table + "]").Single();
        }

        /// <summary>
        /// Удаляет записи с датой раньше указанной; возвращает число удалённых.
        /// </summary>
        public int DeleteOlderThan(DateTime date)
        {
            return _unitOfWork.Database.ExecuteSqlCommand("DELETE FROM [dbo].[" + _table + "] WHERE [" + _dateColumn + "] < {0}", date);
        }
    }
}

using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;

namespace IS.GTNExpert.DAL.SMEV
{
    /// <summary>
    /// Журнал обмена со СМЭВ (таблица SMEVLogSet, дата записи RecordDate).
    /// </summary>
    public class SMEVLogDAO : OutdatedEntitiesDAO
    {
        public SMEVLogDAO(UnitOfWork unitOfWork)
            : base(unitOfWork, "SMEVLogSet", "RecordDate")
        {
        }
    }
}

/*
 * Reads the current KCH1 report figures from the ReportKCH1ViewExport view through the unit of
 * work given at construction.
 */
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Registration
{
    public class ReportKCH1ViewExportDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public ReportKCH1ViewExportDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Текущие показатели отчёта KCH1 (одна строка представления ReportKCH1ViewExport).
        /// </summary>
        public ReportKCH1ViewExport GetCurrent()
        {
            // All rows are fetched and only the first is kept. There is no ORDER BY, and the
            // result is null when the view is empty.
            return _unitOfWork.ExecuteQuery<ReportKCH1ViewExport>("SELECT * FROM [dbo].[ReportKCH1ViewExport]").FirstOrDefault();
        }
    }
}

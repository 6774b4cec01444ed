/*
 * Reads the EPGUStatementExportView view in batches keyed on UpdateTimestamp, through the unit of
 * work given at construction.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.EPGU
{
    public class EPGUStatementExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public EPGUStatementExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления EPGUStatementExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<EPGUStatementExportView> GetCurrent(long minVersion)
        {
            // The strict > skips the row whose UpdateTimestamp equals minVersion, so passing back
            // the last returned timestamp yields only newer rows.
            return _unitOfWork.ExecuteQuery<EPGUStatementExportView>("SELECT * FROM [dbo].[EPGUStatementExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

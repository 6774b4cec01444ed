/*
 * Reads RevisionExportView rows changed after a given UpdateTimestamp, using the unit of work
 * supplied to the constructor.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Revision
{
    public class RevisionExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public RevisionExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления RevisionExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<RevisionExportView> GetCurrent(long minVersion)
        {
            // The comparison is strict, so passing the last returned row's UpdateTimestamp fetches
            // only later changes. minVersion 0 returns all rows with a positive timestamp.
            return _unitOfWork.ExecuteQuery<RevisionExportView>("SELECT * FROM [dbo].[RevisionExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

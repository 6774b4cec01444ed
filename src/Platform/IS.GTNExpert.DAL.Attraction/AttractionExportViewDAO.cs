/*
 * Reads attraction export rows changed since a given version from AttractionExportView, through
 * the UnitOfWork passed in by the caller.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Attraction
{
    public class AttractionExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public AttractionExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления AttractionExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<AttractionExportView> GetCurrent(long minVersion)
        {
            // The strict > skips the row at minVersion itself, so passing the highest
            // UpdateTimestamp of the last batch resumes without repeats.
            return _unitOfWork.ExecuteQuery<AttractionExportView>("SELECT * FROM [dbo].[AttractionExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

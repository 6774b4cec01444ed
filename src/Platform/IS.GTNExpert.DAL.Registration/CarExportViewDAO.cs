/*
 * Reads CarExportView rows changed since a given UpdateTimestamp, through the unit of work given
 * at construction.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Registration
{
    public class CarExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public CarExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления CarExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<CarExportView> GetCurrent(long minVersion)
        {
            // With a strict >, a row whose timestamp equals minVersion is not returned again;
            // ascending order lets the last row's UpdateTimestamp serve as the next minVersion.
            return _unitOfWork.ExecuteQuery<CarExportView>("SELECT * FROM [dbo].[CarExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

/*
 * Reads ExamExportView rows newer than a given UpdateTimestamp, using the unit of work passed to
 * the constructor.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Exam
{
    public class ExamExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public ExamExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления ExamExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<ExamExportView> GetCurrent(long minVersion)
        {
            // Rows equal to minVersion are excluded, and ascending order makes the last row's
            // UpdateTimestamp the next call's minVersion; minVersion 0 returns every row with a
            // positive timestamp.
            return _unitOfWork.ExecuteQuery<ExamExportView>("SELECT * FROM [dbo].[ExamExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

/*
 * Reads the certificate export view rows whose UpdateTimestamp is above a given value, in
 * ascending order, through the unit of work's raw query.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Certificate
{
    public class CertificateExportViewDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public CertificateExportViewDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Строки представления CertificateExportView, изменённые после версии minVersion, по возрастанию версии.
        /// </summary>
        public List<CertificateExportView> GetCurrent(long minVersion)
        {
            // The comparison is strict, so passing the last UpdateTimestamp already read returns
            // only later rows.
            return _unitOfWork.ExecuteQuery<CertificateExportView>("SELECT * FROM [dbo].[CertificateExportView] WHERE [UpdateTimestamp] > {0} ORDER BY [UpdateTimestamp]", minVersion);
        }
    }
}

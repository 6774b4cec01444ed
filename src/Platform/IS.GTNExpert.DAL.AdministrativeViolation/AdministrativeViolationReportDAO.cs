/*
 * Defines the KCH6 report cell and a DAO that holds the UnitOfWork it is given. The DAO never
 * creates or disposes that unit, so its caller owns the unit's lifetime.
 */
using System;
using System.Collections.Generic;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.AdministrativeViolation
{
    /// <summary>
    /// Ячейка отчёта KCH6: строка, графа, количество и сумма.
    /// </summary>
    public class ReportKCH6Cell
    {
        public int Row { get; set; }

        public int Column { get; set; }

        /// <summary>
        /// Count and Sum are both nullable, so a cell can carry a count, a sum, both or neither.
        /// </summary>
        public int? Count { get; set; }

        public decimal? Sum { get; set; }
    }

    public class AdministrativeViolationReportDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public AdministrativeViolationReportDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public List<ReportKCH6Cell> ReportKCH6(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }
    }
}

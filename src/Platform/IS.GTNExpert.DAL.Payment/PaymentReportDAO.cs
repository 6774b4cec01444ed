/*
 * Holds the unit of work for payment report queries, which take an optional inspectorate, a date
 * range and a payment kind.
 */
using System;
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class PaymentReportDAO
    {
        /// <summary>
        /// Supplied by the caller at construction, which keeps the reference for later queries.
        /// </summary>
        private readonly UnitOfWork _unitOfWork;

        public PaymentReportDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Суммы платежей за период по инспекциям; paymentKind - вид платежа (1, 3, 5).
        /// </summary>
        public List<ReportPaymentSDView> ReportPaymentSDByInspectorate(long? inspectorateId, DateTime from, DateTime to, int paymentKind)
        {
            throw new NotImplementedException();
        }
    }
}

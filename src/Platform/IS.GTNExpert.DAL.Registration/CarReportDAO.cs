using System;
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;

namespace IS.GTNExpert.DAL.Registration
{
    public class CarReportDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public CarReportDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// План технических осмотров: владельцы, у которых очередной осмотр не раньше даты date,
        /// по всем инспекциям (inspectorateId = null) или по одной.
        /// </summary>
        public List<CarReportView> ReportPlanCheckup(long? inspectorateId, DateTime date)
        {
            if (inspectorateId == null)
            {
                return _unitOfWork.ExecuteQuery<CarReportView>(
                    "SELECT * FROM [dbo].[PlanCheckupReportView] WHERE [NextCheckupDate] >= {0} ORDER BY [InspectorateCode], [NextCheckupDate]", date.Date);
            }
            return _unitOfWork.ExecuteQuery<CarReportView>(
                "SELECT * FROM [dbo].[PlanCheckupReportView] WHERE [NextCheckupDate] >= {0} AND [Inspectorate_Id] = {1} ORDER BY [InspectorateCode], [NextCheckupDate]",
                date.Date, inspectorateId.Value);
        }
    }
}

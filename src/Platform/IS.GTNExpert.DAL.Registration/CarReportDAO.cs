/*
 * Runs two report queries over SQL views through the unit of work. One gives a plan of upcoming
 * checkups, and the other sums checkup counts per inspectorate over a period.
 */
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
            // A null inspectorateId drops the Inspectorate_Id filter, so rows of every
            // inspectorate are returned. Both branches sort by inspectorate code and then by date.
            if (inspectorateId == null)
            {
                // date.Date drops the time of day, so a date with 15:30 as its time still keeps
                // rows whose NextCheckupDate is that day at midnight.
                return _unitOfWork.ExecuteQuery<CarReportView>(
                    "SELECT * FROM [dbo].[PlanCheckupReportView] WHERE [NextCheckupDate] >= {0} ORDER BY [InspectorateCode], [NextCheckupDate]", date.Date);
            }
            return _unitOfWork.ExecuteQuery<CarReportView>(
                "SELECT * FROM [dbo].[PlanCheckupReportView] WHERE [NextCheckupDate] >= {0} AND [Inspectorate_Id] = {1} ORDER BY [InspectorateCode], [NextCheckupDate]",
                date.Date, inspectorateId.Value);
        }

        /// <summary>
        /// Сводный отчет о техническом осмотре: осмотры с begin по end по инспекциям, крупная техника
        /// (isLarge) и/или маломерная (isMinious).
        /// </summary>
        public List<CheckupReportView> ReportConsolidatedCheckup(DateTime begin, DateTime end, bool isLarge, bool isMinious)
        {
            // AND binds tighter than OR, so the filter reads as (MiniousCount = 0 and isLarge) or
            // (MiniousCount = 1 and isMinious). With both flags false no rows match, and with both
            // true rows with MiniousCount 0 or 1 are kept. Both date bounds are inclusive and keep
            // their time, so an end of midnight leaves out later checkups that day. Each SUM is
            // cast to int.
            return _unitOfWork.ExecuteQuery<CheckupReportView>(
                "SELECT [InspectorateCode], [InspectorateName], CAST(SUM([TotalCount]) AS int) AS [TotalCount], " +
                "CAST(SUM([TractorCount]) AS int) AS [TractorCount], CAST(SUM([TrailerCount]) AS int) AS [TrailerCount], " +
                "CAST(SUM([CarCount]) AS int) AS [CarCount], CAST(SUM([RoadBuildingCount]) AS int) AS [RoadBuildingCount], " +
                "CAST(SUM([AgriculturalCount]) AS int) AS [AgriculturalCount], CAST(SUM([MiniousCount]) AS int) AS [MiniousCount], " +
                "CAST(SUM([OtherCount]) AS int) AS [OtherCount], CAST(SUM([PassedCount]) AS int) AS [PassedCount] " +
                "FROM [dbo].[CheckupReportView] WHERE [CheckupDate] >= {0} AND [CheckupDate] <= {1} " +
                "AND ([MiniousCount] = 0 AND {2} = 1 OR [MiniousCount] = 1 AND {3} = 1) " +
                "GROUP BY [InspectorateCode], [InspectorateName] ORDER BY [InspectorateCode]",
                begin, end, isLarge ? 1 : 0, isMinious ? 1 : 0);
        }
    }
}

using System;
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Figures of the analytics panel and its cache. inspectorateId null means the whole region.
    /// </summary>
    public class AnalyticalPanelDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public AnalyticalPanelDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public List<APAccountingByGroups> GetAccountingCarsAndOwnersByGroups(long? inspectorateId, DateTime onDate)
        {
            throw new NotImplementedException("J37");
        }

        public List<APCarsAndEnterprisesAPK> GetCarsAndEnterprisesInApk(long? inspectorateId, DateTime onDate)
        {
            throw new NotImplementedException("J37");
        }

        public List<CarReportView> GetRegistrationByGroups(DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<CarReportView> GetRegistrationOldByGroups(DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<APDeregistrationDetailed> GetDeregistrationInformation(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<APDeregistrationDetailed> GetIssueYearsByGroups(long? inspectorateId, DateTime onDate)
        {
            throw new NotImplementedException("J37");
        }

        public List<ReportMediumView> GetIssuedUtmCount(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<APDriverInfo> GetDriversInfoDetailed(DateTime onDate)
        {
            throw new NotImplementedException("J37");
        }

        public List<APPaymentsByOperation> GetPaymentsByOperations(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<APPrescriptionsInformation> GetPrescriptionsInformation(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public List<APOffenderSum> GetOffendersAndSums(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException("J37");
        }

        public void Save(List<DataForAnalyticalPanel> data)
        {
            throw new NotImplementedException("J37");
        }

        public void DeleteAll()
        {
            throw new NotImplementedException("J37");
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.UI.Common.WinControls;

namespace IS.GTNExpert.UI.Common.ViewModels
{
    /// <summary>
    /// Список отчётов по расписанию: правка, сохранение и отправка выбранного отчёта.
    /// </summary>
    public class ScheduledReportDataControlViewModel
    {
        private readonly Action<long> _sendReport;
        private List<long> _loadedIds = new List<long>();

        public ScheduledReportDataControlViewModel(ScheduledReportDataWinControl control, Action<long> sendReport)
        {
            _sendReport = sendReport;
            Load();
        }

        public BindingList<ScheduledReport> Reports { get; private set; }

        /// <summary>
        /// Читает отчёты из базы; если база недоступна, список пуст.
        /// </summary>
        public void Load()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    Reports = new BindingList<ScheduledReport>(new ScheduledReportDAO(unitOfWork).GetAll());
                }
            }
            catch (Exception)
            {
                Reports = new BindingList<ScheduledReport>();
            }
            _loadedIds = Reports.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Добавляет в список новый отчёт: сводный отчёт о ТО за последний день, каждый день в 08:00.
        /// </summary>
        public void Add()
        {
            Reports.Add(new ScheduledReport
            {
                IsActive = true,
                ScheduleTimeDay = "0,,08:00",
                SchedulePeriodType_Id = ScheduledPeriodTypeConsts.ForSomeDays,
                SchedulePeriodInterval = 1,
                ReportType_Id = ScheduledReportTypeConsts.ConsolidatedCheckupReport,
                ReportPeriodType_Id = ScheduledReportPeriodTypeConsts.ForLastSomeDays,
                ReportPeriod = 1,
                Subtype_Id = 1
            });
        }

        /// <summary>
        /// Сохраняет новые, изменённые и удалённые из списка отчёты; дату отправки и состояние ведёт
        /// отправка отчётов. Возвращает текст ошибки или null.
        /// </summary>
        public string Save()
        {
            var wrong = Reports.FirstOrDefault(x => !Regex.IsMatch(x.ScheduleTimeDay ?? "", @"^\d+,[^,]*,\d{1,2}:\d{2}$"));
            if (wrong != null)
            {
                return string.Format("Расписание отчета \"{0}\" должно иметь вид \"число,день недели,ЧЧ:ММ\", например \"0,понедельник,08:30\"", wrong.Name);
            }
            using (var unitOfWork = new UnitOfWork())
            {
                var set = unitOfWork.DbSet<ScheduledReport>();
                foreach (var stored in set.ToList().Where(x => _loadedIds.Contains(x.Id)))
                {
                    var report = Reports.FirstOrDefault(x => x.Id == stored.Id);
                    if (report == null)
                    {
                        set.Remove(stored);
                        continue;
                    }
                    report.Status = stored.Status;
                    report.LastSendingDate = stored.LastSendingDate;
                    unitOfWork.Entry(stored).CurrentValues.SetValues(report);
                }
                set.AddRange(Reports.Where(x => x.Id == 0));
                unitOfWork.SaveChanges();
            }
            Load();
            return null;
        }

        /// <summary>
        /// Формирует и отправляет отчёт из строки index списка.
        /// </summary>
        public void Send(int index)
        {
            if (index >= 0 && index < Reports.Count && Reports[index].Id != 0)
            {
                _sendReport(Reports[index].Id);
            }
        }
    }
}

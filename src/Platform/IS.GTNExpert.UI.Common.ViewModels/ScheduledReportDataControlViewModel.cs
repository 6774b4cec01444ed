using System;
using System.Collections;
using System.Linq;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.UI.Common.WinControls;

namespace IS.GTNExpert.UI.Common.ViewModels
{
    /// <summary>
    /// Список отчётов по расписанию и отправка выбранного отчёта.
    /// </summary>
    public class ScheduledReportDataControlViewModel
    {
        private readonly Action<long> _sendReport;
        private Func<int, long> _reportId;

        public ScheduledReportDataControlViewModel(ScheduledReportDataWinControl control, Action<long> sendReport)
        {
            _sendReport = sendReport;
            Load();
        }

        public IList Reports { get; private set; }

        /// <summary>
        /// Читает отчёты из базы; если база недоступна, список пуст.
        /// </summary>
        public void Load()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var reports = new ScheduledReportDAO(unitOfWork).GetAll().ToList();
                    Reports = reports;
                    _reportId = index => reports[index].Id;
                }
            }
            catch (Exception)
            {
                Reports = new ArrayList();
                _reportId = null;
            }
        }

        /// <summary>
        /// Формирует и отправляет отчёт из строки index списка.
        /// </summary>
        public void Send(int index)
        {
            if (_reportId != null && index >= 0 && index < Reports.Count)
            {
                _sendReport(_reportId(index));
            }
        }
    }
}

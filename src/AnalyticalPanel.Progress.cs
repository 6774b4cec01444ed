/*
 * Sends log text, errors, dates, label text and button states from the running job to the panel
 * through _worker.ReportProgress, with the percentage argument used as a code. Values 0–100 are
 * real progress, and -1 to -6 each mark a message kind whose text or flags travel in an
 * AnalyticalPanelState. DeleteFromCache runs the whole cache clear through these helpers.
 */
using System;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.UI.Common;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        private void DeleteFromCache()
        {
            try
            {
                // IsClearingCache is set before the first report and cleared only at the end of
                // the try block.
                IsClearingCache = true;
                PrintLog("\r\nЗапущена очистка кэша.");

                SetProgressBarLabelText("Выполняется очистка кэша");
                // Reports 0 before the delete and 100 after it, so the bar moves in a single step
                // with no values in between.
                _worker.ReportProgress(0);

                using (var unitOfWork = new UnitOfWork(false))
                {
                    new AnalyticalPanelDAO(unitOfWork).DeleteAll();
                }

                _worker.ReportProgress(100);

                PrintLog("\r\nОчистка кэша закончена.\r\n");
                SetProgressBarLabelText("Очистка кэша завершена");
                IsClearingCache = false;
            }
            catch (Exception ex)
            {
                // The catch only sends the full exception message through PrintError.
                PrintError(
                    string.Format(
                        "\r\nПри попытке очистить кэш произошла ошибка. Подробное описание:\r\n{0}",
                        ExceptionHelper.GetFullMessage(ex)));
            }
        }



        private void PrintLog(string data)
        {
            // -1 marks plain log text, and the helpers below use -2 to -6, so one ReportProgress
            // channel carries six message kinds besides real percentages.
            _worker.ReportProgress(-1, new AnalyticalPanelState() { log = data });
        }

        private void PrintError(string data)
        {
            _worker.ReportProgress(-2, new AnalyticalPanelState() { log = data });
        }

        private void PrintDate(string nextDownloadDate, string currentDownloadDate)
        {
            // Puts the next download date in log and the current one in date, so this code is the
            // only one that fills both text fields.
            _worker.ReportProgress(-3, new AnalyticalPanelState() { log = nextDownloadDate, date = currentDownloadDate });
        }

        private void PrintEndOfDownloading(string data)
        {
            _worker.ReportProgress(-4, new AnalyticalPanelState() { log = data });
        }

        private void SetProgressBarLabelText(string data)
        {
            _worker.ReportProgress(-5, new AnalyticalPanelState() { log = data });
        }

        private void ChangeButtonsAvailability(bool startDownload, bool stopDownload, bool clearCache)
        {
            // Carries all three button flags in one state object, so one report sets the three
            // buttons together.
            _worker.ReportProgress(
                -6,
                new AnalyticalPanelState()
                {
                    IsDownloadBtnAvailable = startDownload,
                    IsStopDownloadBtnAvailable = stopDownload,
                    IsClearCacheBtnAvailable = clearCache
                });
        }

        /// <summary>
        /// The fields that hold data depend on the code it is sent with: log and date for the text
        /// codes, the three flags for -6.
        /// </summary>
        public class AnalyticalPanelState
        {
            public string log;
            public string date;

            public bool IsDownloadBtnAvailable;
            public bool IsStopDownloadBtnAvailable;
            public bool IsClearCacheBtnAvailable;
        }
    }
}

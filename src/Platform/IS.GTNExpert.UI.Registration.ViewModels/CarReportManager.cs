using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.Registration;
using IS.GTNExpert.UI.Common;
using OfficeOpenXml;

namespace IS.GTNExpert.UI.Registration.ViewModels
{
    /// <summary>
    /// Отчёты по машинам, формируемые в файл Excel по шаблону.
    /// </summary>
    public static class CarReportManager
    {
        /// <summary>
        /// Сводный отчёт о техническом осмотре за период: осмотры по инспекциям из базы региона,
        /// крупная техника (isLarge) и/или маломерная (isMinious), по шаблону template из папки
        /// шаблонов; путь к файлу отчёта возвращается в filePath, текст ошибки - в errorMessage.
        /// </summary>
        public static void PrintReportKCH1Consolidated(string template, DateTime begin, DateTime end, bool isLarge, bool isMinious,
            bool openFile, TemplatesType templatesType, out string filePath, out string errorMessage)
        {
            filePath = null;
            errorMessage = null;
            try
            {
                // Шаблоны из файлов (TemplatesType.Files) лежат в папке Templates рядом с программой.
                var program = Path.GetDirectoryName(new Uri(typeof(CarReportManager).Assembly.CodeBase).LocalPath);
                // Templates may be written with backslashes; these become the platform separator,
                // so a path with backslashes still resolves.
                var templatePath = Path.Combine(program, "Templates",
                    template.Replace('\\', Path.DirectorySeparatorChar));
                if (!File.Exists(templatePath))
                {
                    errorMessage = "Не найден шаблон отчета " + templatePath;
                    return;
                }
                List<CheckupReportView> rows;
                using (var unitOfWork = new UnitOfWork())
                {
                    // The query result is a List fully read before the unit of work is disposed.
                    // The Excel work below needs no connection.
                    rows = new CarReportDAO(unitOfWork).ReportConsolidatedCheckup(begin, end, isLarge, isMinious);
                }
                // A null count is written as 0. The order of these nine values is the order of
                // columns D to L (4 to 12), and the last one, PassedCount, feeds column M.
                var counts = rows.Select(x => new[] { x.TotalCount, x.TractorCount, x.TrailerCount, x.CarCount, x.RoadBuildingCount,
                    x.AgriculturalCount, x.MiniousCount, x.OtherCount, x.PassedCount }.Select(v => v ?? 0).ToArray()).ToList();
                // The totals row is appended as the last element, so counts has rows.Count + 1
                // entries. For two inspectorates with TotalCount 3 and 5, the total is 8. With no
                // rows, the totals are all zeros.
                counts.Add(Enumerable.Range(0, 9).Select(c => counts.Sum(x => x[c])).ToArray());
                // Milliseconds in the name keep reports made in quick succession from overwriting
                // each other.
                var path = Path.Combine(Path.GetTempPath(), string.Format("Сводный отчет о ТО {0:yyyy-MM-dd HH-mm-ss-fff}.xlsx", DateTime.Now));
                // The template is only read; the report is written to the temp file.
                using (var package = new ExcelPackage(new FileInfo(path), new FileInfo(templatePath)))
                {
                    var sheet = package.Workbook.Worksheets[1];
                    sheet.Cells["A2"].Value = string.Format("за период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", begin, end);
                    sheet.Cells["A3"].Value = "Техника: " + (isLarge && isMinious ? "крупная и маломерная" : isLarge ? "крупная" : "маломерная");
                    // Строка 6 шаблона - образец строки таблицы; под строками инспекций - строка итогов.
                    if (rows.Count > 0)
                    {
                        // Inserts rows.Count rows at 7, styled like row 6. For 3 inspectorates,
                        // rows 6 to 8 hold the data and row 9 holds the totals. With no rows
                        // nothing is inserted and the totals go into row 6.
                        sheet.InsertRow(7, rows.Count, 6);
                    }
                    for (var i = 0; i < counts.Count; i++)
                    {
                        var row = 6 + i;
                        if (i < rows.Count)
                        {
                            sheet.Cells[row, 1].Value = i + 1;
                            sheet.Cells[row, 2].Value = rows[i].InspectorateCode;
                            sheet.Cells[row, 3].Value = rows[i].InspectorateName;
                        }
                        else
                        {
                            sheet.Cells[row, 3].Value = "Итого";
                            // Bolds columns A to M of the totals row.
                            sheet.Cells[row, 1, row, 13].Style.Font.Bold = true;
                        }
                        for (var c = 0; c < 9; c++)
                        {
                            sheet.Cells[row, 4 + c].Value = counts[i][c];
                        }
                        // Column M is total minus passed: 10 checked and 7 passed gives 3.
                        sheet.Cells[row, 13].Value = counts[i][0] - counts[i][8];
                    }
                    package.Save();
                }
                // Assigned only after a successful save, so filePath stays null on every earlier
                // failure. If only opening the file fails, both filePath and errorMessage are set.
                filePath = path;
                if (openFile)
                {
                    Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing template, is reported through errorMessage
                // rather than thrown.
                errorMessage = ex.Message;
            }
        }
    }
}

using System;
using IS.GTNExpert.UI.Common;

namespace IS.GTNExpert.UI.Registration.ViewModels
{
    /// <summary>
    /// Отчёты по машинам, формируемые в файл Excel по шаблону.
    /// </summary>
    public static class CarReportManager
    {
        /// <summary>
        /// Сводный отчёт о техническом осмотре за период; путь к файлу отчёта возвращается в
        /// filePath, текст ошибки - в errorMessage.
        /// </summary>
        public static void PrintReportKCH1Consolidated(string template, DateTime begin, DateTime end, bool isLarge, bool isMinious,
            bool openFile, TemplatesType templatesType, out string filePath, out string errorMessage)
        {
            throw new NotImplementedException("J35");
        }
    }
}

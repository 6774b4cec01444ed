using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.Platform.Common;

namespace IS.GTNExpert.UI.Common
{
    /// <summary>
    /// Кнопки окна сообщения (значения как у MessageBoxButtons).
    /// </summary>
    public enum MessageBoxButton
    {
        /// <summary>
        /// Must equal MessageBoxButtons.OK (0) so the cast in ShowMessage keeps its meaning. Any
        /// new member needs the matching value.
        /// </summary>
        OK = 0
    }

    /// <summary>
    /// Значок окна сообщения (значения как у MessageBoxIcon).
    /// </summary>
    public enum MessageBoxImage
    {
        /// <summary>
        /// Must equal MessageBoxIcon.Error (16) for the cast in ShowMessage. Any new member needs
        /// the matching value.
        /// </summary>
        Error = 16
    }

    /// <summary>
    /// Сообщения пользователю.
    /// </summary>
    public static class MdiManager
    {
        public static void ShowMessage(string message)
        {
            XtraMessageBox.Show(message, "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowMessage(string message, Exception exception)
        {
            XtraMessageBox.Show(message + Environment.NewLine + exception.GetFullMessage(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            XtraMessageBox.Show(message, caption, (MessageBoxButtons)button, (MessageBoxIcon)image);
        }
    }
}

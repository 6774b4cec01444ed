namespace IS.GTNExpert.UI.Common
{
    /// <summary>
    /// Откуда берутся шаблоны отчётов.
    /// </summary>
    public enum TemplatesType
    {
        Files
    }

    /// <summary>
    /// Настройки клиента, которые читают отчёты.
    /// </summary>
    public static class ClientOptionManager
    {
        public static TemplatesType TemplatesType { get; set; }
    }
}

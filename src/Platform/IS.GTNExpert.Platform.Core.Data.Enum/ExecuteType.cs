namespace IS.GTNExpert.Platform.Core.Data.Enum
{
    /// <summary>
    /// Mode in which an edit view model is opened.
    /// </summary>
    public enum ExecuteType
    {
        Create
    }
}

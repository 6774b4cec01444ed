namespace IS.GTNExpert.Platform.Core.Data
{
    /// <summary>
    /// The inspector under whose name the current session works.
    /// </summary>
    public class Inspector
    {
        public string Surname { get; set; }
    }
}

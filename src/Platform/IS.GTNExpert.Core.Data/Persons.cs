namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// An organisation owning machines (JuridicalPersonSet).
    /// </summary>
    public class JuridicalPerson
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A citizen owning machines or holding a certificate (PhysicalPersonSet).
    /// </summary>
    public class PhysicalPerson
    {
        public long Id { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }
        public string Middlename { get; set; }
    }
}

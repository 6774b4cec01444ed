using System.Runtime.Serialization;

namespace IS.GTNExpert.DAL.EPGU.PguServiceReference
{
    /// <summary>
    /// Statement returned by the PGU service's FindClaims.
    /// </summary>
    [DataContract]
    public class EisouStatement
    {
    }
}

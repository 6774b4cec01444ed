/*
 * Carries the SMEV and GIS GMP settings between this program and the SMEV service as a WCF data
 * contract. Every member is a string, including dates, flags and counts, so readers must parse
 * them. No DataMember sets Name or Order, so each wire element is named after its property and
 * DataContractSerializer places them in alphabetical order.
 */
using System.Runtime.Serialization;

namespace IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference
{
    /// <summary>
    /// SMEV and GIS GMP settings of the SMEV service; flags travel as "1"/"0".
    /// </summary>
    [DataContract]
    public class SMEVServiceGISGMPInfo
    {
        /// <summary>
        /// ServiceVersion and CertDate are strings here, so their format is whatever the service
        /// sends.
        /// </summary>
        [DataMember]
        public string ServiceVersion { get; set; }

        [DataMember]
        public string CertDate { get; set; }

        [DataMember]
        public string SenderMnemonics { get; set; }

        [DataMember]
        public string SenderName { get; set; }

        /// <summary>
        /// The misspelt name is the wire element name. Renaming the property changes the contract
        /// and breaks the exchange with the service.
        /// </summary>
        [DataMember]
        public string SenderIdentifire { get; set; }

        [DataMember]
        public string ClientThumbprint { get; set; }

        /// <summary>
        /// A flag in string form, so a test must compare text rather than cast to bool.
        /// </summary>
        [DataMember]
        public string IsSaveLog { get; set; }

        [DataMember]
        public string LogPath { get; set; }

        [DataMember]
        public string PhotocopyFolderPath { get; set; }

        [DataMember]
        public string TSPServerUri { get; set; }

        /// <summary>
        /// These three match Current.ServerName, DatabaseName and DbAdminLogin, which
        /// UnitOfWorkBase.BuildAdminConnectionString reads.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Only the login is carried: unlike Current, this contract has no password member.
        /// </summary>
        [DataMember]
        public string DbAdminLogin { get; set; }

        /// <summary>
        /// The service addresses are plain strings and are not checked as URIs here.
        /// </summary>
        [DataMember]
        public string FnsServiceUri { get; set; }

        [DataMember]
        public string MvdServiceUri { get; set; }

        [DataMember]
        public string RosregisterServiceUri { get; set; }

        [DataMember]
        public string AccreditationServiceUri { get; set; }

        [DataMember]
        public string EducationalSupervisionServiceUri { get; set; }

        /// <summary>
        /// The lowercase first letter is part of the element name and must stay as it is.
        /// </summary>
        [DataMember]
        public string smev3ServiceUri { get; set; }

        [DataMember]
        public string Gisgmp115ServiceUri { get; set; }

        [DataMember]
        public string Gisgmp116ServiceUri { get; set; }

        [DataMember]
        public string GisgmpBashFinServiceUri { get; set; }

        [DataMember]
        public string BashFinOrgId { get; set; }

        [DataMember]
        public string FNSMnemonics { get; set; }

        [DataMember]
        public string MVDMnemonics { get; set; }

        [DataMember]
        public string AccreditationMnemonics { get; set; }

        [DataMember]
        public string EducationalSupervisionMnemonics { get; set; }

        /// <summary>
        /// Certificate thumbprints, one per recipient, held as text.
        /// </summary>
        [DataMember]
        public string FNSThumbprint { get; set; }

        [DataMember]
        public string MVDThumbprint { get; set; }

        [DataMember]
        public string AccreditationThumbprint { get; set; }

        [DataMember]
        public string EducationalSupervisionThumbprint { get; set; }

        [DataMember]
        public string FNSSmev3Thumbprint { get; set; }

        [DataMember]
        public string GISGMPSmev3Thumbprint { get; set; }

        /// <summary>
        /// Each recipient has a code and a name in separate members that are set independently.
        /// </summary>
        [DataMember]
        public string FnsRecipientCode { get; set; }

        [DataMember]
        public string FnsRecipientName { get; set; }

        [DataMember]
        public string MvdRecipientCode { get; set; }

        [DataMember]
        public string MvdRecipientName { get; set; }

        [DataMember]
        public string AccreditationRecipientCode { get; set; }

        [DataMember]
        public string AccreditationRecipientName { get; set; }

        [DataMember]
        public string RosObrRecipientCode { get; set; }

        [DataMember]
        public string RosObrRecipientName { get; set; }

        /// <summary>
        /// A count held as a string, so callers must parse it and handle empty or non-numeric text.
        /// </summary>
        [DataMember]
        public string QuantityPagingGISGMPSmev3 { get; set; }
    }
}

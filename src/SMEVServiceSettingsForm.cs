/*
 * Edits the settings of an external SMEV service and a handful of local region options in one
 * dialog. On load, a service client fetches one settings object and copies each field into a
 * control, while a unit of work loads five region options that drive the SMEV2/SMEV3 radio pairs
 * and the GIS GMP version radios. Each SMEV3 radio handler enables or disables its service's
 * fields and writes the choice back into its region option. Save builds a new settings object from
 * the controls, sends it to the service, and only then commits the unit of work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference;
using IS.GTNExpert.UI.Common;

namespace IxvoDex
{
    public partial class SMEVServiceSettingsForm : XtraForm
    {
        /// <summary>
        /// Region option rows loaded in SettingsForm_Load; they stay null until then, and the
        /// boolean properties below read and write their ValueData strings.
        /// </summary>
        private RegionOption _fnsSmev3 = null;
        private RegionOption _mvdSmev3 = null;
        private RegionOption _rosObrSmev3 = null;
        private RegionOption _rosAccSmev3 = null;
        private RegionOption _gisGmpVersion = null;
        /// <summary>
        /// Created in the constructor and kept for the form's lifetime, so the option rows loaded
        /// through it can be changed by the radio handlers and committed together by Save.
        /// </summary>
        private UnitOfWork uow;

        /// <summary>
        /// A stored value of "0" falls back to "1.16.5". For example, ValueData "0" gives "1.16.5",
        /// so check1165 ends up checked on load, while ValueData "2.1" is returned as it stands.
        /// </summary>
        public string GisGmpVersion
        {
            get => _gisGmpVersion.ValueData != "0" ? _gisGmpVersion.ValueData : "1.16.5";
            set => _gisGmpVersion.ValueData = value;
        }
        /// <summary>
        /// Each of these four flags maps "1" to true and any other value to false. The getter
        /// returns false while the option is not yet loaded, and the setter stores "1" or "0".
        /// </summary>
        public bool FnsSmev3
        {
            get => _fnsSmev3 != null ? _fnsSmev3.ValueData == "1" : false;
            set => _fnsSmev3.ValueData = value ? "1" : "0";
        }
        public bool MvdSmev3
        {
            get => _mvdSmev3 != null ? _mvdSmev3.ValueData == "1" : false;
            set => _mvdSmev3.ValueData = value ? "1" : "0";
        }
        public bool RosAccSmev3
        {
            get => _rosAccSmev3 != null ? _rosAccSmev3.ValueData == "1" : false;
            set => _rosAccSmev3.ValueData = value ? "1" : "0";
        }
        public bool RosObrSmev3
        {
            get => _rosObrSmev3 != null ? _rosObrSmev3.ValueData == "1" : false;
            set => _rosObrSmev3.ValueData = value ? "1" : "0";
        }
        /// <summary>
        /// Endpoint address handed to every SMEVServiceClient this form creates, together with the
        /// "BasicHttpBinding_ISMEVService" configuration name.
        /// </summary>
        private string uriService { get; set; }

        /// <summary>
        /// InitializeComponent must run before the region check below, because that check sets
        /// properties on check201 and check21.
        /// </summary>
        public SMEVServiceSettingsForm(string uriService)
        {
            this.uriService = uriService;
            InitializeComponent();

            // The unit of work is opened here, but the option rows are only read later in
            // SettingsForm_Load.
            uow = new UnitOfWork(false);
            // The two newest GIS GMP version radios are hidden unless the current DB region code
            // exists and appears in the license list. Any exception from this lookup is ignored,
            // so the form still opens.
            try
            {
                Current.SetDbRegionCode();
                if (!Current.DbRegionCode.HasValue ||
                    !SMEVServiceLicense.AllowUseSMEV.ListAllowGISGMP3.Contains(Current.DbRegionCode.Value))
                {
                    check201.Visible = check21.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills every control from the service and the region options. Any failure along the way
        /// shows a message and closes the form before the user can edit or save.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A fresh client is created and closed for this one request; Save and the
                // certificate request each open their own client in the same way.
                var client = new IS.GTNExpert.DAL.Common.SMEVServiceReference.SMEVServiceClient("BasicHttpBinding_ISMEVService", uriService);
                var info = client.GetGisGmpInfo();
                client.Close();

                edGISGMPSenderMnemonics.Text = info.SenderMnemonics;
                edGISGMPSenderName.Text = info.SenderName;
                edGISGMPThumbprint.Text = info.ClientThumbprint;
                // The service sends flags as strings, so only "1" checks the box; Save writes the
                // box back as "1" or "0".
                cbGISGMPLogEnabled.Checked = info.IsSaveLog == "1";
                llGISGMPLogs.Text = info.LogPath;
                edGISGMPSenderIdentifier.Text = info.SenderIdentifire;

                edGISGMPDBServer.Text = info.ServerName;
                edGISGMPDBName.Text = info.DatabaseName;
                edGISGMPDBLogin.Text = info.DbAdminLogin;

                edFNSUri.Text = info.FnsServiceUri;
                edSmev3Uri.Text = info.smev3ServiceUri;
                edMVDUri.Text = info.MvdServiceUri;
                edRosreestrUri.Text = info.RosregisterServiceUri;
                edRosaccUri.Text = info.AccreditationServiceUri;
                edRosobrUri.Text = info.EducationalSupervisionServiceUri;
                edGISGMPServiceUri.Text = info.Gisgmp115ServiceUri;
                edGISGMPServiceUri116.Text = info.Gisgmp116ServiceUri;
                edGISGMPBashFinOrgId.Text = info.BashFinOrgId;
                edGISGMPBashFinUri.Text = info.GisgmpBashFinServiceUri;

                fnsMnemonicsEdit.Text = info.FNSMnemonics;
                mvdMnemonicsEdit.Text = info.MVDMnemonics;
                rosAccMnemonicsEdit.Text = info.AccreditationMnemonics;
                rosObrMnemonicsEdit.Text = info.EducationalSupervisionMnemonics;

                fnsEcpEdit.Text = info.FNSThumbprint;
                mvdEcpEdit.Text = info.MVDThumbprint;
                rosAccEcpEdit.Text = info.AccreditationThumbprint;
                rosObrEcpEdit.Text = info.EducationalSupervisionThumbprint;

                // The code and name labels are relabelled here at runtime, so their designer text
                // is never what the user sees.
                fnsRecipientCodeLabel.Text = @"RecipientCode:";
                fnsRecipientCodeEdit.Text = info.FnsRecipientCode;
                fnsRecipientNameLabel.Text = @"RecipientName:";
                fnsRecipientNameEdit.Text = info.FnsRecipientName;

                mvdRecipientCodeLabel.Text = @"RecipientCode:";
                mvdRecipientCodeEdit.Text = info.MvdRecipientCode;
                mvdRecipientNameLabel.Text = @"RecipientName:";
                mvdRecipientNameEdit.Text = info.MvdRecipientName;

                rosAccRecipientCodeLabel.Text = @"RecipientCode:";
                rosAccRecipientCodeEdit.Text = info.AccreditationRecipientCode;
                rosAccRecipientNameLabel.Text = @"RecipientName:";
                rosAccRecipientNameEdit.Text = info.AccreditationRecipientName;

                rosobrRecipientCodeLabel.Text = @"RecipientCode:";
                rosobrRecipientCodeEdit.Text = info.RosObrRecipientCode;
                rosobrRecipientNameLabel.Text = @"RecipientName:";
                rosobrRecipientNameEdit.Text = info.RosObrRecipientName;

                linkLabelPhotocopyFolderPath.Text = info.PhotocopyFolderPath;
                fnsSmev3EcpEdit.Text = info.FNSSmev3Thumbprint;
                gisgmpSmev3EcpEdit.Text = info.GISGMPSmev3Thumbprint;

                // These options must be loaded before the radio buttons below are set. Setting
                // rbXxxSmev3.Checked raises its CheckedChanged handler, which writes through the
                // matching property into these objects.
                var regionOptionDao = new RegionOptionDAO(uow);
                _fnsSmev3 = regionOptionDao.Get(161);
                _mvdSmev3 = regionOptionDao.Get(162);
                _rosAccSmev3 = regionOptionDao.Get(163);
                _rosObrSmev3 = regionOptionDao.Get(164);
                _gisGmpVersion = regionOptionDao.Get(221);

                // At most one comparison can match, so at most one version radio ends up checked.
                // An unrecognised stored version leaves all five unchecked.
                check21.Checked = GisGmpVersion == "2.1";
                check201.Checked = GisGmpVersion == "2.0.1";
                check1167.Checked = GisGmpVersion == "1.16.7";
                check1166.Checked = GisGmpVersion == "1.16.6";
                check1165.Checked = GisGmpVersion == "1.16.5";

                edTSPServer.Text = info.TSPServerUri;

                // Each of the four blocks sets the enabled state and the radio pair from the
                // option. For example, ValueData "1" disables the FNS SMEV2 fields and checks
                // rbFnsSmev3, whose handler then stores "1" again.
                if (_fnsSmev3.ValueData == "1")
                {
                    FnsEnabled(false);
                    rbFnsSmev2.Checked = false;
                    rbFnsSmev3.Checked = true;
                }
                else
                {
                    FnsEnabled(true);
                    rbFnsSmev2.Checked = true;
                    rbFnsSmev3.Checked = false;
                }
                if (_mvdSmev3.ValueData == "1")
                {
                    MvdEnabled(false);
                    rbMvdSmev2.Checked = false;
                    rbMvdSmev3.Checked = true;
                }
                else
                {
                    MvdEnabled(true);
                    rbMvdSmev2.Checked = true;
                    rbMvdSmev3.Checked = false;
                }
                if (_rosAccSmev3.ValueData == "1")
                {
                    RosaccEnabled(false);
                    rbRosAccSmev2.Checked = false;
                    rbRosAccSmev3.Checked = true;
                }
                else
                {
                    RosaccEnabled(true);
                    rbRosAccSmev2.Checked = true;
                    rbRosAccSmev3.Checked = false;
                }
                if (_rosObrSmev3.ValueData == "1")
                {
                    RosobrEnabled(false);
                    rbRosobrSmev2.Checked = false;
                    rbRosobrSmev3.Checked = true;
                }
                else
                {
                    RosobrEnabled(true);
                    rbRosobrSmev2.Checked = true;
                    rbRosobrSmev3.Checked = false;
                }

                // The page-size spinner and its label are shown only when the helper accepts the
                // effective GIS GMP version.
                colPaging.Visible = label3.Visible =
                    IS.Core.Data.GISGMPHelper.CheckVersionGisGmpFromVersionSmev(GisGmpVersion, false, true, false);
                // A missing or non-numeric value from the service falls back to 1000. For example,
                // "abc" yields 1000 and "500" yields 500. The spinner's designer range is 1 to
                // 300000.
                colPaging.Value = decimal.TryParse(info.QuantityPagingGISGMPSmev3, out var valPaging) ? valPaging : 1000;
            }
            catch (Exception exc)
            {
                // The form is closed on any load error, so Save never runs against half-filled
                // controls.
                XtraMessageBox.Show("Ошибка при запросе настроек СМЭВ. Возможно неверно настроено подключение к БД Эксперта." + Environment.NewLine + exc.GetFullMessage(),
                    "Ошибка при запросе настроек СМЭВ");
                Close();
            }
        }

        /// <summary>
        /// Returns true only if both the service call and the local commit succeed. On any
        /// exception it shows the message and returns false, so btnSave_Click keeps the dialog
        /// open.
        /// </summary>
        private bool Save()
        {
            try
            {
                // The object is rebuilt from the controls, so each service field not listed here
                // is sent with its default value.
                var info = new SMEVServiceGISGMPInfo
                {
                    SenderMnemonics = edGISGMPSenderMnemonics.Text,
                    SenderName = edGISGMPSenderName.Text,
                    ClientThumbprint = edGISGMPThumbprint.Text,
                    IsSaveLog = cbGISGMPLogEnabled.Checked ? "1" : "0",
                    SenderIdentifire = edGISGMPSenderIdentifier.Text,

                    ServerName = edGISGMPDBServer.Text,
                    DatabaseName = edGISGMPDBName.Text,
                    DbAdminLogin = edGISGMPDBLogin.Text,

                    FnsServiceUri = edFNSUri.Text,
                    MvdServiceUri = edMVDUri.Text,
                    RosregisterServiceUri = edRosreestrUri.Text,
                    AccreditationServiceUri = edRosaccUri.Text,
                    EducationalSupervisionServiceUri = edRosobrUri.Text,
                    Gisgmp115ServiceUri = edGISGMPServiceUri.Text,
                    Gisgmp116ServiceUri = edGISGMPServiceUri116.Text,
                    GisgmpBashFinServiceUri = edGISGMPBashFinUri.Text,
                    BashFinOrgId = edGISGMPBashFinOrgId.Text,

                    FNSMnemonics = fnsMnemonicsEdit.Text,
                    FNSThumbprint = fnsEcpEdit.Text,
                    MVDMnemonics = mvdMnemonicsEdit.Text,
                    MVDThumbprint = mvdEcpEdit.Text,
                    AccreditationMnemonics = rosAccMnemonicsEdit.Text,
                    AccreditationThumbprint = rosAccEcpEdit.Text,
                    EducationalSupervisionMnemonics = rosObrMnemonicsEdit.Text,
                    EducationalSupervisionThumbprint = rosObrEcpEdit.Text,

                    smev3ServiceUri = edSmev3Uri.Text,
                    FNSSmev3Thumbprint = fnsSmev3EcpEdit.Text,
                    GISGMPSmev3Thumbprint = gisgmpSmev3EcpEdit.Text,
                    FnsRecipientCode = fnsRecipientCodeEdit.Text,
                    FnsRecipientName = fnsRecipientNameEdit.Text,
                    MvdRecipientCode = mvdRecipientCodeEdit.Text,
                    MvdRecipientName = mvdRecipientNameEdit.Text,
                    AccreditationRecipientCode = rosAccRecipientCodeEdit.Text,
                    AccreditationRecipientName = rosAccRecipientNameEdit.Text,
                    RosObrRecipientCode = rosobrRecipientCodeEdit.Text,
                    RosObrRecipientName = rosobrRecipientNameEdit.Text,

                    TSPServerUri = edTSPServer.Text,
                    QuantityPagingGISGMPSmev3 = colPaging.Value.ToString()
                };

                // The service update happens first; if it throws, uow.SaveChanges is skipped and
                // the SMEV3 flags changed by the radio handlers are not committed.
                var client = new SMEVServiceClient("BasicHttpBinding_ISMEVService", uriService);
                client.SetGisGmpInfo(info);
                client.Close();

                // Commits the region option values that the SMEV3 radio handlers wrote through the
                // FnsSmev3, MvdSmev3, RosAccSmev3 and RosObrSmev3 properties.
                uow.SaveChanges();

                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Ошибка при сохранении настроек: " + Environment.NewLine + exc.GetFullMessage());
                return false;
            }
        }

        /// <summary>
        /// Passes the link's text, which is the log path received from the service, to
        /// Process.Start, so the shell opens that path.
        /// </summary>
        private void llUri_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }

        /// <summary>
        /// Setting DialogResult to OK closes a modal dialog; when Save fails the result is left
        /// unchanged and the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Lets the user pick a certificate from the LocalMachine personal ("MY") store and writes
        /// its thumbprint into the clicked editor. The other three thumbprint handlers below follow
        /// the same steps.
        /// </summary>
        private void edGISGMPThumbprint_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store("MY",
                System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
            var scollection = System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(store.Certificates,
                "Выбор ЭП-ОВ", "Выберите сертификат из списка",
                System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            // Cancelling the dialog returns an empty collection, so the editor keeps its previous
            // text.
            if (scollection.Count == 0) return;
            var cert = scollection[0];
            ((sender as ButtonEdit)).Text = cert.Thumbprint;
        }

        private void linkLabelPhotocopyFolderPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }

        /// <summary>
        /// DevExpress radio groups raise CheckedChanged on both checking and unchecking, so this
        /// runs when rbFnsSmev3 is switched on and also when rbFnsSmev2 switches it off, keeping
        /// the fields and the stored flag in step.
        /// </summary>
        private void fnsSmev3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFnsSmev3.Checked)
            {
                FnsEnabled(false);
            }
            else
            {
                FnsEnabled(true);
            }
            FnsSmev3 = rbFnsSmev3.Checked;
        }

        /// <summary>
        /// The parameter controls Enabled, not Visible. FnsEnabled(false) disables the five SMEV2
        /// fields for FNS and enables the FNS SMEV3 thumbprint.
        /// </summary>
        private void FnsEnabled(bool visible)
        {
            edFNSUri.Enabled = visible;
            fnsMnemonicsEdit.Enabled = visible;
            fnsEcpEdit.Enabled = visible;
            fnsRecipientCodeEdit.Enabled = visible;
            fnsRecipientNameEdit.Enabled = visible;
            // Among the four *Enabled methods, only this one toggles a SMEV3 thumbprint editor,
            // always to the opposite of the SMEV2 fields.
            fnsSmev3EcpEdit.Enabled = !visible;
        }

        /// <summary>
        /// Same pattern as FnsEnabled for the MVD fields, with no SMEV3 editor to toggle.
        /// </summary>
        private void MvdEnabled(bool visible)
        {
            edMVDUri.Enabled = visible;
            mvdMnemonicsEdit.Enabled = visible;
            mvdEcpEdit.Enabled = visible;
            mvdRecipientCodeEdit.Enabled = visible;
            mvdRecipientNameEdit.Enabled = visible;
        }

        private void RosaccEnabled(bool visible)
        {
            edRosaccUri.Enabled = visible;
            rosAccMnemonicsEdit.Enabled = visible;
            rosAccEcpEdit.Enabled = visible;
            rosAccRecipientCodeEdit.Enabled = visible;
            rosAccRecipientNameEdit.Enabled = visible;
        }

        private void RosobrEnabled(bool visible)
        {
            edRosobrUri.Enabled = visible;
            rosObrMnemonicsEdit.Enabled = visible;
            rosObrEcpEdit.Enabled = visible;
            rosobrRecipientCodeEdit.Enabled = visible;
            rosobrRecipientNameEdit.Enabled = visible;
        }

        /// <summary>
        /// Mirrors fnsSmev3_CheckedChanged for MVD, storing the radio state through MvdSmev3.
        /// </summary>
        private void mvdSmev3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMvdSmev3.Checked)
            {
                MvdEnabled(false);
            }
            else
            {
                MvdEnabled(true);
            }
            MvdSmev3 = rbMvdSmev3.Checked;
        }

        private void rosAccSmev3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRosAccSmev3.Checked)
            {
                RosaccEnabled(false);
            }
            else
            {
                RosaccEnabled(true);
            }
            RosAccSmev3 = rbRosAccSmev3.Checked;
        }

        private void rosobrSmev3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRosobrSmev3.Checked)
            {
                RosobrEnabled(false);
            }
            else
            {
                RosobrEnabled(true);
            }
            RosObrSmev3 = rbRosobrSmev3.Checked;
        }

        /// <summary>
        /// After a Yes confirmation, sends the thumbprint from edGISGMPThumbprintReplace to the
        /// service and shows whatever string the service returns. An empty editor is sent as is.
        /// </summary>
        private void btnSendNewCertificateGISGMP_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Отправить запрос на замену ЭЦП для ГИС ГМП?", "Замена ЭЦП",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    var client = new IS.GTNExpert.DAL.Common.SMEVServiceReference.SMEVServiceClient("BasicHttpBinding_ISMEVService", uriService);
                    XtraMessageBox.Show(client.RequestReplaceGISGMPCertificate(edGISGMPThumbprintReplace.Text), "Замена ЭЦП");
                    client.Close();
                }
                catch (Exception exc)
                {
                    XtraMessageBox.Show("Ошибка при запросе смены ЭЦП в ГИС ГМП." + Environment.NewLine + exc.GetFullMessage(),
                        "Замена ЭЦП");
                }
            }
        }

        /// <summary>
        /// The same certificate picker as above, but wired only to the replacement thumbprint
        /// editor used by btnSendNewCertificateGISGMP_Click.
        /// </summary>
        private void edGISGMPThumbprintReplace_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store("MY",
                System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
            var scollection = System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(store.Certificates,
                "Выбор ЭП-ОВ", "Выберите сертификат из списка",
                System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            if (scollection.Count == 0) return;
            var cert = scollection[0];
            ((sender as ButtonEdit)).Text = cert.Thumbprint;
        }

        private void check1165_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label55_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared handler: the designer wires it to the FNS, MVD, accreditation and education SMEV2
        /// thumbprint editors and to the FNS SMEV3 editor, and it writes to whichever editor raised
        /// the click.
        /// </summary>
        private void smevThumbprint_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store("MY",
                System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
            var scollection = System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(store.Certificates,
                "Выбор ЭП-ОВ", "Выберите сертификат из списка",
                System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            if (scollection.Count == 0) return;
            var cert = scollection[0];
            ((sender as ButtonEdit)).Text = cert.Thumbprint;
        }

        /// <summary>
        /// Serves the separate GIS GMP SMEV3 thumbprint editor. The note label under that editor
        /// tells the user to fill it only when GIS GMP requests use a thumbprint different from the
        /// SMEV3 one.
        /// </summary>
        private void gisgmpSmev3EcpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store("MY",
                System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
            var scollection = System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(store.Certificates,
                "Выбор ЭП-ОВ", "Выберите сертификат из списка",
                System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            if (scollection.Count == 0) return;
            var cert = scollection[0];
            ((sender as ButtonEdit)).Text = cert.Thumbprint;
        }
    }
}

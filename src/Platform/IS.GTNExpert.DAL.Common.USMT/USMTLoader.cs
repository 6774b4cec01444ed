using System;
using System.ComponentModel;

namespace IS.GTNExpert.DAL.Common.USMT
{
    /// <summary>
    /// Exchange of the region database with the USMT database, run on a BackgroundWorker.
    /// </summary>
    public class USMTLoader : AbstractUSMTLoader
    {
        public bool cbCar;
        public bool cbTempReg;
        public bool cbCertificate;
        public bool cbAdmPractice;
        public bool cbSpecialDocument;
        public bool cbIgnoreErrors;
        public bool cbClearErrors;
        public bool fromExpert;
        public bool loadOld;
        public bool doBackup;
        public bool recordLogging;
        public bool usmtTest;
        public string backupPath;
        public string usmtDatabaseName;
        public string usmtServerName;
        public string usmtDbAdminLogin;
        public string usmtDbAdminPassword;
        public int packageSize;
        public int selectSize;
        public int periodInSeconds;
        public DateTime? StartDate;

        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            throw new NotImplementedException("J32");
        }
    }
}

/*
 * Names the fixed Ids of SynchronizationLogTypeSet rows, with ordinary types at 1 to 14 and errors
 * at 101 to 117.
 */
namespace IS.GTNExpert.Platform.DAL.Common
{
    /// <summary>
    /// Ids of the rows of SynchronizationLogTypeSet: ordinary messages from 1, errors from 101.
    /// </summary>
    public static class SynchronizationLogTypeConsts
    {
        /// <summary>
        /// Each value must equal an existing row Id. As const, these values are compiled into
        /// calling assemblies, so changing one needs those callers rebuilt.
        /// </summary>
        public const long ActionDownload = 1;
        public const long ActionUpload = 2;
        public const long PackageUpload = 3;
        public const long PackageDownload = 4;
        public const long Connection = 5;
        public const long Package = 6;
        public const long WriteToDatabase = 7;
        public const long ReadFromDatabase = 8;
        public const long FileTransfer = 9;
        public const long SystemMessage = 10;
        public const long FileTransferOld = 11;
        public const long SystemMessageOld = 12;
        public const long FileImport = 13;
        public const long FileExport = 14;
        /// <summary>
        /// Error numbers mirror the ordinary ones only at 101 and 102. 103 is
        /// ErrorApplicationDownload, while 3 is PackageUpload.
        /// </summary>
        public const long ErrorActionDownload = 101;
        public const long ErrorActionUpload = 102;
        public const long ErrorApplicationDownload = 103;
        public const long ErrorApplicationUpload = 104;
        public const long ErrorConnectionDownload = 105;
        public const long ErrorConnectionUpload = 106;
        public const long ErrorDatabaseDownload = 107;
        public const long ErrorDatabaseUpload = 108;
        public const long ErrorFileTransfer = 109;
        public const long ErrorIncompatibility = 110;
        public const long ErrorPackageDownload = 111;
        public const long ErrorPackageUpload = 112;
        public const long ErrorPackage = 113;
        public const long ErrorConnection = 114;
        public const long ErrorWriteToDatabase = 115;
        public const long ErrorReadFromDatabase = 116;
        /// <summary>
        /// The last error Id. No constant uses the Ids from 15 to 100.
        /// </summary>
        public const long ErrorApplication = 117;
    }
}

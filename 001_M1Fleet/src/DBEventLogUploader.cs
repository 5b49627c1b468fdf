using System;
using System.Net;
using System.Threading;
using System.Reflection;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Pelvotra.KeyManager;

namespace M1Fleet
{
    /// <summary>
    /// UploadingFile event handler delegate
    /// </summary>
    public delegate void UploadingFile(System.Object sender, UploadingEventArgs e);
    /// <summary>
    /// DBEventLogUploader class
    /// </summary>
    public class DBEventLogUploader
    {
        /// <summary>
        /// UploadingFile Event
        /// </summary>
        public event UploadingFile Uploading_File;
        /// <summary>
        /// Uploading_Completed Event
        /// </summary>
        public event EventHandler Uploading_Completed;
        /// <summary>
        /// Set on any exception in UploadFiles and never cleared afterwards, so once true it stays
        /// true for the life of this instance.
        /// </summary>
        private bool m_bErrorFTP = false;
        private string m_sFTPSite = string.Empty;
        private string m_sFTPPassword = string.Empty;
        private string m_sDBFilePath = string.Empty;
        private string m_sEventFilePath = string.Empty;
        private string m_sUsername = string.Empty;
        private string m_sPassword = string.Empty;
        private string m_sFileSent = string.Empty;
        /// <summary>
        /// Initializes a new instance of the <see cref="DBEventLogUploader"/> class.
        /// </summary>
        public DBEventLogUploader()
        {
            // The password is kept as read from config and is only decrypted inside UploadFiles,
            // once per call.
            m_sFTPSite = WelvadorCConfig.GetValue("FTPSiteEvent");
            m_sFTPPassword = WelvadorCConfig.GetValue("FTPPassword");
            m_sUsername = WelvadorCConfig.GetValue("FTPUser");
        }

        /// <summary>
        /// Gets the name of the FTP site.
        /// </summary>
        /// <value>The name of the FTP site.</value>
        public string FTPEventSite { get { return m_sFTPSite; } }
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string FTPPassword { get { return m_sFTPPassword; } set { m_sFTPPassword = value; } }
        /// <summary>
        /// Gets or sets the DB file path.
        /// </summary>
        /// <value>The DB file path.</value>
        public string DBFilePath { get { return m_sDBFilePath; } set { m_sDBFilePath = value; } }
        /// <summary>
        /// Gets or sets the event file path.
        /// </summary>
        /// <value>The event file path.</value>
        public string EventFilePath { get { return m_sEventFilePath; } set { m_sEventFilePath = value; } }
        /// <summary>
        /// Gets or sets the name of the FTP username.
        /// </summary>
        /// <value>The name of the FTP username.</value>
        public string FTPUsername { get { return m_sUsername; } set { m_sUsername = value; } }
        /// <summary>
        /// Gets a value indicating whether [FTP has error].
        /// </summary>
        /// <value><c>true</c> if [FTP has error]; otherwise, <c>false</c>.</value>
        public bool FTPHasError { get { return m_bErrorFTP; } }
        /// <summary>
        /// Gets the file uploaded.
        /// </summary>
        /// <value>The file uploaded.</value>
        public string FileUploaded { get { return m_sFileSent; } }

        /// <summary>
        /// Uploads the files.
        /// </summary>
        public void UploadFiles()
        {
            try
            {
                string sFilesToSend = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "M1FleetEventDB.zip");

                // Raised before the archive is built, and it carries the local archive name rather
                // than the timestamped remote name.
                if (Uploading_File != null)
                {
                    UploadingEventArgs eventArgs = new UploadingEventArgs();
                    eventArgs.FileName = Path.GetFileName(sFilesToSend);
                    Uploading_File(this, eventArgs);
                }

                // Both files go into one archive. If either cannot be added, the catch below sets
                // the error flag and no completion event follows.
                ZipFile zip = ZipFile.Create(sFilesToSend);
                zip.BeginUpdate();
                zip.Add(m_sEventFilePath);
                zip.Add(m_sDBFilePath);
                zip.CommitUpdate();
                zip.Close();

                // The remote name uses local time to the second. "hh" is the 12-hour form of the
                // hour.
                string sFileName = "M1FleetEventDB " + DateTime.Now.ToString("yyyyMMddhhmmss") + ".zip";
                SymmCrypto sym = new SymmCrypto(SymmCrypto.SymmProvEnum.DES);
                // Decrypted with the fixed key below. A failure here also ends in the catch.
                m_sPassword = sym.Decrypting(m_sFTPPassword, key);


                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(m_sFTPSite.ToString() + "/" + sFileName);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential(m_sUsername, m_sPassword);
                // Passive, binary transfer. With KeepAlive off, the control connection is closed
                // after this one request.
                ftpRequest.UsePassive = true;
                ftpRequest.UseBinary = true;
                ftpRequest.KeepAlive = false;
                Thread.Sleep(1000); //WAIT 1 SECOND BEFORE SENDING

                Stream requestStream = ftpRequest.GetRequestStream();
                FileStream fileStream = new FileStream(sFilesToSend, FileMode.Open);
                // The buffer is sized to the whole archive, so the file is held in memory in one
                // piece.
                byte[] buffer = new byte[fileStream.Length];

                //DO NOT USE STREAMREADER
                BinaryWriter writer = new BinaryWriter(requestStream);
                while (fileStream.Read(buffer, 0, buffer.Length) != 0)
                {
                    writer.Write(buffer, 0, buffer.Length);
                }
                writer.Flush();
                writer.Close();
                fileStream.Close();
                //END OF DO NOT USE STREAMREADER block                

                Thread.Sleep(3000); //WAIT 3 SECONDS AFTER SENDING
                // The local archive is removed, and FileUploaded updated, only when every step
                // above completed without an exception.
                File.Delete(sFilesToSend);
                m_sFileSent = sFileName;

                if (Uploading_Completed != null)
                {
                    // Handlers receive null EventArgs and must not read e.
                    Uploading_Completed(this, null);
                }
            }
            catch (Exception)
            {
                // All exceptions are swallowed here. Callers learn of a failure only through
                // FTPHasError.
                m_bErrorFTP = true;
            }
        }

        private static string key = "KEY_HERE";
    }
}

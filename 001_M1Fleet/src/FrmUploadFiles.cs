/*
 * Runs the upload off the UI thread and sends every progress report back to it. Shown hooks up the
 * uploader's events and starts a worker thread. The worker calls UploadFiles and then queues
 * UploadEnded, and the event handlers queue status text, all through BeginInvoke. m_bUploading is
 * set and cleared only on the UI thread, and FormClosing checks it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Runs DBEventLogUploader.UploadFiles on a worker thread once shown, and shows the file being
    /// uploaded and the outcome. The dialog cannot be closed until the upload has ended, because
    /// the caller deletes the uploaded copies as soon as it closes.
    /// </summary>
    public partial class FrmUploadFiles : Form
    {
        private delegate void SetStatusText(string text);

        /// <summary>
        /// This has to be set before the form is shown, because Shown subscribes to its events and
        /// starts the upload straight away.
        /// </summary>
        private DBEventLogUploader m_dbEventLogUploader = null;

        private Thread m_threadUpload = null;

        private bool m_bUploading = false;

        public FrmUploadFiles()
        {
            InitializeComponent();
            this.Load += FrmUploadFiles_Load;
            this.Shown += FrmUploadFiles_Shown;
            this.FormClosing += FrmUploadFiles_FormClosing;
        }

        public DBEventLogUploader DBEventLogUploader
        {
            get { return m_dbEventLogUploader; }
            set { m_dbEventLogUploader = value; }
        }

        void FrmUploadFiles_Load(object sender, EventArgs e)
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Logs to Support");
            btnClose.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Close");
            lblStatus.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Preparing files...");
        }

        void FrmUploadFiles_Shown(object sender, EventArgs e)
        {
            m_dbEventLogUploader.Uploading_File += dbEventLogUploader_Uploading_File;
            m_dbEventLogUploader.Uploading_Completed += dbEventLogUploader_Uploading_Completed;
            m_bUploading = true;
            // A new Thread is a foreground thread by default, so the process keeps running until
            // the upload returns.
            m_threadUpload = new Thread(new ThreadStart(Upload));
            m_threadUpload.Start();
        }

        private void Upload()
        {
            m_dbEventLogUploader.UploadFiles();
            // UploadEnded is posted after UploadFiles returns, so it runs behind any status
            // updates the events queued, and its failure text is the last one shown.
            this.BeginInvoke(new MethodInvoker(UploadEnded));
        }

        void dbEventLogUploader_Uploading_File(object sender, UploadingEventArgs e)
        {
            // This is raised on the worker thread, so the label update is posted to the UI thread
            // rather than done here.
            this.BeginInvoke(new SetStatusText(SetStatus), new object[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Uploading file") + " " + e.FileName });
        }

        void dbEventLogUploader_Uploading_Completed(object sender, EventArgs e)
        {
            this.BeginInvoke(new SetStatusText(SetStatus), new object[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Uploading completed.") + " " + m_dbEventLogUploader.FileUploaded });
        }

        private void SetStatus(string text)
        {
            lblStatus.Text = text;
        }

        private void UploadEnded()
        {
            // The flag is cleared first so the Close button, enabled below, can actually close the
            // form.
            m_bUploading = false;
            // UploadFiles swallows its errors and only sets FTPHasError; Uploading_Completed is
            // raised only on success.
            if (m_dbEventLogUploader.FTPHasError)
            {
                lblStatus.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Uploading failed.");
            }
            btnClose.Enabled = true;
        }

        void FrmUploadFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close request, keyboard ones included, is blocked until UploadEnded clears the
            // flag.
            e.Cancel = m_bUploading;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

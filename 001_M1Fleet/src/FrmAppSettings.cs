using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using M1Fleet.Comms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Edits the settings Main reloads after this dialog closes: the device language file, the
    /// alarm interval and chime, and whether balloons open in the map. LanguageFileChanged and
    /// BaloonSettingsChanged tell Main which of them changed.
    /// </summary>
    public partial class FrmAppSettings : Form
    {
        private bool m_bLanguageFileChanged = false;

        private bool m_bBaloonSettingsChanged = false;

        public FrmAppSettings()
        {
            InitializeComponent();
            this.Load += FrmAppSettings_Load;
        }

        public bool LanguageFileChanged
        {
            get { return m_bLanguageFileChanged; }
        }

        public bool BaloonSettingsChanged
        {
            get { return m_bBaloonSettingsChanged; }
        }

        void FrmAppSettings_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // The language files are the *.LF files in the program folder, where
            // MessageParser.LoadLanguageFile looks for them.
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            foreach (FileInfo file in dir.GetFiles("*.LF"))
            {
                cmbLanguageFile.Items.Add(file.Name);
            }
            cmbLanguageFile.SelectedItem = DataManager.GetApplicationConfig("LanguageFile");
            cmbAlarmChime.Text = DataManager.GetApplicationConfig("AlarmChime");
            tbAlarmInterval.Text = DataManager.GetApplicationConfig("AlarmInterval");
            ckbOpenBallonInMap.Checked = DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true";
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Settings");
            lblLanguageFile.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Language File");
            lblAlarmChime.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alarm Chime");
            lblAlarmInterval.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alarm Interval");
            ckbOpenBallonInMap.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Open balloon in map");
            btnSave.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Save");
            btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int interval;
            // Main multiplies the interval by 1000 into a timer interval, which must be positive.
            if (!Int32.TryParse(tbAlarmInterval.Text, out interval) || interval <= 0)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alarm Interval should be a number"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alarm configuration error"), MessageBoxButtons.OK);
                return;
            }
            DataManager.SetApplicationConfig("AlarmChime", cmbAlarmChime.Text);
            DataManager.SetApplicationConfig("AlarmInterval", interval.ToString());

            if (cmbLanguageFile.SelectedItem != null && cmbLanguageFile.SelectedItem.ToString() != DataManager.GetApplicationConfig("LanguageFile"))
            {
                DataManager.SetApplicationConfig("LanguageFile", cmbLanguageFile.SelectedItem.ToString());
                // Main re-parses the stored reports with the loaded phrases, so the new file is
                // loaded before it does.
                MessageParser.LoadLanguageFile();
                m_bLanguageFileChanged = true;
            }

            string sOpenBallon = ckbOpenBallonInMap.Checked ? "true" : "false";
            if (sOpenBallon != DataManager.GetApplicationConfig("OpenBallonInMap").ToLower())
            {
                DataManager.SetApplicationConfig("OpenBallonInMap", sOpenBallon);
                m_bBaloonSettingsChanged = true;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

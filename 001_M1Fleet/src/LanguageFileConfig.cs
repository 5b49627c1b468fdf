using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using M1Fleet.Comms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Sets the device language file (LanguageFile config) to one of the *.LF files in the program
    /// folder, and loads it into MessageParser.
    /// </summary>
    public partial class LanguageFileConfig : Form
    {
        private string _appLanguage;

        public LanguageFileConfig(string applanguage)
        {
            this._appLanguage = applanguage;
            InitializeComponent();
            this.Load += LanguageFileConfig_Load;
        }

        void LanguageFileConfig_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // MessageParser.LoadLanguageFile looks for the file in the program folder.
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            foreach (FileInfo file in dir.GetFiles("*.LF"))
            {
                cmbLanguageFile.Items.Add(file.Name);
            }
            cmbLanguageFile.SelectedItem = DataManager.GetApplicationConfig("LanguageFile");
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Language File");
            lblLanguageFile.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Language File");
            btnSave.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Save");
            btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbLanguageFile.SelectedItem != null)
            {
                DataManager.SetApplicationConfig("LanguageFile", cmbLanguageFile.SelectedItem.ToString());
                // Reports parsed from now on use the new file's phrases.
                MessageParser.LoadLanguageFile();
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

/*
 * Builds the language choices into a small DataTable bound to the combo box, and writes the chosen
 * code to the ApplicationLanguage config on Save. English is always the first entry, followed by
 * each other language from DataManager.GetLanguages, each named through the current language's
 * resources. Save then asks the owning Main, if there is one, to reapply its texts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Sets the application language (ApplicationLanguage config): "en" or one of the languages
    /// the resources hold. The new language is applied to Main as soon as it is saved.
    /// </summary>
    public partial class LanguageConfig : Form
    {
        private string _appLanguage;

        public LanguageConfig(string applanguage)
        {
            this._appLanguage = applanguage;
            InitializeComponent();
            this.Load += LanguageConfig_Load;
        }

        void LanguageConfig_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // Language code in "Language", the name shown in "Name".
            DataTable dtLanguages = new DataTable();
            dtLanguages.Columns.Add("Language");
            dtLanguages.Columns.Add("Name");
            // English is added by hand, so it is listed whether or not GetLanguages returns it.
            dtLanguages.Rows.Add("en", DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "English"));
            foreach (DataRow row in DataManager.GetLanguages().Rows)
            {
                // This skips an "en" row from GetLanguages, which would otherwise appear twice.
                if (row["Language"].ToString() != "en")
                {
                    dtLanguages.Rows.Add(row["Language"].ToString(), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, row["Language"].ToString()));
                }
            }
            // The display and value members are set before the data source, so the binding uses
            // them as soon as it is attached.
            cmbLanguage.DisplayMember = "Name";
            cmbLanguage.ValueMember = "Language";
            cmbLanguage.DataSource = dtLanguages;
            cmbLanguage.SelectedValue = ConfigurationData.ApplicationLanguage;
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Language");
            lblLanguage.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Language");
            btnSave.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Save");
            btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no selection nothing is saved, yet the dialog still closes with OK.
            if (cmbLanguage.SelectedValue != null)
            {
                DataManager.SetApplicationConfig("ApplicationLanguage", cmbLanguage.SelectedValue.ToString());
                // Main's constructor applies the language with the same two calls.
                Main main = Owner as Main;
                if (main != null)
                {
                    main.SetLanguage(true);
                    main.SetLanguage(false);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No config is written.
            this.Close();
        }
    }
}

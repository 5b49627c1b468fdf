using System;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Edits the "ReportDisplayLimit" application setting, the number of reports shown per page.
    /// Main reads it when it starts.
    /// </summary>
    public partial class ReportLimitConfig : Form
    {
        private string _appLanguage;

        public ReportLimitConfig(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void ReportLimitConfig_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // A missing setting means 10, as Main reads it.
            string sLimit = DataManager.GetApplicationConfig("ReportDisplayLimit");
            tbLimit.Text = sLimit == null ? "10" : sLimit.Trim();
        }

        /// <summary>
        /// The Tag of each control holds its English text, which is the resource key.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, this.Text);
            foreach (Control c in this.Controls)
            {
                if (c.Tag != null && c.Tag.ToString().Trim() != "")
                {
                    c.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, c.Tag.ToString());
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int nLimit;
            // Main divides by the limit, so only a whole number above zero is saved.
            if (Int32.TryParse(tbLimit.Text, out nLimit) && nLimit > 0)
            {
                DataManager.SetApplicationConfig("ReportDisplayLimit", nLimit.ToString());
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The dialog stays open so the user can correct the limit.
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Report Display Limit should be a number greater than zero"),
                    DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Report Display Limit"), MessageBoxButtons.OK);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

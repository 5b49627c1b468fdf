using System;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Finds a registered device by phone number or by name and has the owner select it in the
    /// device list. The owner must be the Main window.
    /// </summary>
    public partial class SearchDevice : Form
    {
        private string _appLanguage;

        public SearchDevice(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void SearchDevice_Load(object sender, EventArgs e)
        {
            SetLanguage();
            btnSearch.Enabled = false;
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

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            btnSearch.Enabled = tbSearch.Text.Length > 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The text is taken as a phone number first, then as a device name.
            string sNumber = tbSearch.Text;
            if (DataManager.GetRegisteredDevice(sNumber) == null)
            {
                sNumber = DataManager.GetDeviceNumber(tbSearch.Text);
            }

            if (sNumber == null || sNumber.Length == 0 || DataManager.GetRegisteredDevice(sNumber) == null)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Device not found"),
                    DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Search Device"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The dialog stays open so the text can be corrected.
                return;
            }

            Main main = (Main)Owner;
            main.SetSearchedDevice(sNumber);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

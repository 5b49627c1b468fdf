using System;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Edits the "ApplicationLogo" setting, the path of the image shown at the top of the main
    /// window, and has the owner show it. The owner must be the Main window.
    /// </summary>
    public partial class TrackLoveLogo : Form
    {
        private string _appLanguage;

        public TrackLoveLogo(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void TrackLoveLogo_Load(object sender, EventArgs e)
        {
            SetLanguage();
            tbLogo.Text = DataManager.GetApplicationConfig("ApplicationLogo");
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

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Images") + " (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.gif;*.bmp";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                tbLogo.Text = dlg.FileName;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataManager.SetApplicationConfig("ApplicationLogo", tbLogo.Text);
            // A path that does not exist makes Main show its bundled logo.
            Main main = (Main)Owner;
            main.SetApplicationLogo();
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

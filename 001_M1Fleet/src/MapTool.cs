using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Edits the "MapTool" setting ("Google Map" or "Google Earth", compared in English by Main)
    /// and "MapTool_ExecFilename", the Google Earth executable's file name, which Main looks for
    /// among the registered application IDs.
    /// </summary>
    public partial class MapTool : Form
    {
        private string _appLanguage;

        public MapTool(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void MapTool_Load(object sender, EventArgs e)
        {
            SetLanguage();

            // dcValue keeps the English name that is stored; dcName shows the translated text.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("dcValue"));
            dt.Columns.Add(new DataColumn("dcName"));
            foreach (string sTool in new string[] { "Google Map", "Google Earth" })
            {
                dt.Rows.Add(new object[] { sTool, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, sTool) });
            }
            cboMapTool.DataSource = dt;
            cboMapTool.ValueMember = "dcValue";
            cboMapTool.DisplayMember = "dcName";

            string sMapTool = DataManager.GetApplicationConfig("MapTool");
            if (sMapTool != null)
            {
                cboMapTool.SelectedValue = sMapTool;
            }
            tbExecFilename.Text = DataManager.GetApplicationConfig("MapTool_ExecFilename");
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
            dlg.Filter = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Programs") + " (*.exe)|*.exe";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Only the file name is kept: Main compares it with the application ID key names.
                tbExecFilename.Text = Path.GetFileName(dlg.FileName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataManager.SetApplicationConfig("MapTool", cboMapTool.SelectedValue.ToString());
            DataManager.SetApplicationConfig("MapTool_ExecFilename", tbExecFilename.Text);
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

/*
 * Shows an editable list of the report types in the Reports table, checked where a report raises
 * an alert, and writes the checks back on Save. The Load handler fills the list in row order from
 * DataManager.GetReports and keeps the table in m_dtReports. btnSave_Click then pairs item i with
 * row i. That pairing is what stores each check under the right report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Sets which report types raise an alert: one check box per row of the Reports table, saved
    /// into its IsAlert flag.
    /// </summary>
    public partial class AlertReports : Form
    {
        private string _appLanguage;

        // -- report rows, in the order of the list items
        private DataTable m_dtReports = null;

        public AlertReports(string applanguage)
        {
            this._appLanguage = applanguage;
            InitializeComponent();
            // Rows are read only when the form loads, so m_dtReports stays null until Load has
            // run.
            this.Load += AlertReports_Load;
        }

        void AlertReports_Load(object sender, EventArgs e)
        {
            SetLanguage();
            m_dtReports = DataManager.GetReports();
            foreach (DataRow row in m_dtReports.Rows)
            {
                // Only the translated name is shown; the untranslated Report key stays in the row,
                // and the item's index is the only link back to it.
                clbReports.Items.Add(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, row["Report"].ToString()), bool.Parse(row["IsAlert"].ToString()));
            }
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alert Reports");
            lblReports.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Reports that raise an alert");
            btnSave.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Save");
            btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_dtReports.Rows.Count; i++)
            {
                // Every row is written, changed or not, using row i's untranslated name and item
                // i's check state.
                DataManager.SetReportAlertConfig(m_dtReports.Rows[i]["Report"].ToString(), clbReports.GetItemChecked(i));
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

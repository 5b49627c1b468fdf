using System;
using System.Data;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Lists the devices with a pending alert and returns the one chosen as SelectedDataRow, with
    /// DialogResult.OK.
    /// </summary>
    public partial class FrmAlertsPelvotra : Form
    {
        // -- device rows with an alert, set by the caller
        private DataRow[] m_aDataRowAlerts = new DataRow[0];

        // -- the row chosen by the user
        private DataRow m_dataRowSelected = null;

        public FrmAlertsPelvotra()
        {
            InitializeComponent();
            this.Load += h_FrmAlertsPelvotra_Load;
        }

        public DataRow[] DataRowAlerts
        {
            get { return m_aDataRowAlerts; }
            set { m_aDataRowAlerts = value; }
        }

        public DataRow SelectedDataRow
        {
            get { return m_dataRowSelected; }
        }

        void h_FrmAlertsPelvotra_Load(object sender, EventArgs e)
        {
            SetLanguage();
            foreach (DataRow row in m_aDataRowAlerts)
            {
                ListViewItem item = new ListViewItem(row["Name"].ToString());
                item.SubItems.Add(row["Number"].ToString());
                item.Tag = row;
                q_lvAlerts.Items.Add(item);
            }
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alerts");
            q_chName.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Name");
            q_chNumber.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Number");
            q_btnOk.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Ok");
            q_btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        private void h_lvAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            q_btnOk.Enabled = q_lvAlerts.SelectedItems.Count > 0;
        }

        private void h_btnOk_Click(object sender, EventArgs e)
        {
            m_dataRowSelected = (DataRow)q_lvAlerts.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void h_lvAlerts_DoubleClick(object sender, EventArgs e)
        {
            if (q_lvAlerts.SelectedItems.Count > 0)
            {
                h_btnOk_Click(sender, e);
            }
        }

        private void h_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

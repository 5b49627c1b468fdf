/*
 * Shows the rows given through DataRowAlerts as a list of name and number, and returns the row
 * behind the chosen item. Each list item keeps its DataRow in Tag, so the OK button and a
 * double-click both get the choice back without searching the array. Cancel leaves SelectedDataRow
 * null, so callers should read it only after a DialogResult of OK.
 */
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
            this.Load += FrmAlertsPelvotra_Load;
        }

        /// <summary>
        /// The array is read once, when the form loads, so it has to be set before the dialog is
        /// shown; later changes do not reach the list.
        /// </summary>
        public DataRow[] DataRowAlerts
        {
            get { return m_aDataRowAlerts; }
            set { m_aDataRowAlerts = value; }
        }

        public DataRow SelectedDataRow
        {
            get { return m_dataRowSelected; }
        }

        /// <summary>
        /// Each row must have Name and Number columns. Rows are listed in array order, and the
        /// default empty array leaves the list empty.
        /// </summary>
        void FrmAlertsPelvotra_Load(object sender, EventArgs e)
        {
            SetLanguage();
            foreach (DataRow row in m_aDataRowAlerts)
            {
                ListViewItem item = new ListViewItem(row["Name"].ToString());
                item.SubItems.Add(row["Number"].ToString());
                item.Tag = row;
                lvAlerts.Items.Add(item);
            }
        }

        private void SetLanguage()
        {
            this.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alerts");
            chName.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Name");
            chNumber.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Number");
            btnOk.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Ok");
            btnCancel.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Cancel");
        }

        /// <summary>
        /// OK is enabled only while an item is selected, which btnOk_Click relies on when it reads
        /// the first selected item.
        /// </summary>
        private void lvAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = lvAlerts.SelectedItems.Count > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_dataRowSelected = (DataRow)lvAlerts.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A double-click goes through the OK path, so it also sets SelectedDataRow and
        /// DialogResult; the count check keeps it from reading a missing first item.
        /// </summary>
        private void lvAlerts_DoubleClick(object sender, EventArgs e)
        {
            if (lvAlerts.SelectedItems.Count > 0)
            {
                btnOk_Click(sender, e);
            }
        }

        /// <summary>
        /// SelectedDataRow stays null, and a modal dialog closed this way reports
        /// DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

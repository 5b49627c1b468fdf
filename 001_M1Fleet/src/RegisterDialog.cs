using System;
using System.Data;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Registers a new device: the record is stored, Main's device list is refreshed and the
    /// device is sent the register command with its PIN. The owner must be the Main window.
    /// </summary>
    public partial class RegisterDialog : Form
    {
        private string _appLanguage;

        public RegisterDialog(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void RegisterDialog_Load(object sender, EventArgs e)
        {
            SetLanguage();
            FillComboIcon();
            FillComboGroup();
            btnOk.Enabled = false;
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

        /// <summary>
        /// The stored value is the English icon name, the same names as Main's icon combo.
        /// </summary>
        private void FillComboIcon()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("dcValue"));
            dt.Columns.Add(new DataColumn("dcName"));
            foreach (string sIcon in new string[] { "Car", "Truck", "Motorcycle", "Boat", "Family", "Briefcase" })
            {
                dt.Rows.Add(new object[] { sIcon, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, sIcon) });
            }
            cboIcon.DataSource = dt;
            cboIcon.ValueMember = "dcValue";
            cboIcon.DisplayMember = "dcName";
        }

        /// <summary>
        /// A blank entry with ID -1 stands for "no group", as in Main's group combo.
        /// </summary>
        private void FillComboGroup()
        {
            DataTable dtGroups = DataManager.GetGroups();
            DataRow drow = dtGroups.NewRow();
            drow["Grp_ID"] = -1;
            drow["Grp_Description"] = string.Empty;
            dtGroups.Rows.Add(drow);
            dtGroups.AcceptChanges();

            dtGroups.DefaultView.Sort = "Grp_ID";
            cboGroup.DataSource = dtGroups.DefaultView;
            cboGroup.ValueMember = "Grp_ID";
            cboGroup.DisplayMember = "Grp_Description";
        }

        private void tbInput_TextChanged(object sender, EventArgs e)
        {
            // Ok stays disabled until name, phone number and PIN are all typed.
            btnOk.Enabled = tbName.Text.Length > 0 && tbNumber.Text.Length > 0 && tbPin.Text.Length > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (DataManager.GetRegisteredDevice(tbNumber.Text) != null)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Phone Number is already registered"),
                    DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Register Device"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog stays open so the number can be corrected.
                return;
            }

            Device dev = new Device();
            dev.DeviceNumber = tbNumber.Text;
            dev.Name = tbName.Text;
            dev.PINCode = tbPin.Text;
            dev.Icon = cboIcon.SelectedValue.ToString();
            dev.GroupID = int.Parse(cboGroup.SelectedValue.ToString());
            // A number that is not registered yet is added by the update.
            DataManager.UpdateRegisteredDevice(dev, dev.DeviceNumber);
            dev = DataManager.GetRegisteredDevice(tbNumber.Text);

            Main main = (Main)Owner;
            main.LoadDeviceData(dev.DeviceNumber, dev);
            main.FillDeviceList();
            main.ManuallyRefreshNewDevice(dev);

            // The device's PIN replaces the _pincode_ placeholder, as in Main's re-register.
            string sCmd = ConfigurationData.RegisterCommand.Replace("_pincode_", dev.PINCode);
            main.RegisterDevice_BySMS("send", dev, sCmd);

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

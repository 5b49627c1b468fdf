using System;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Edits the modem settings that DataManager.GetModemData returns: the port ("Auto Detect",
    /// "No Modem" or a serial port name) and the serial and message memory settings. After saving,
    /// the owner reconnects the modem with them. The owner must be the Main window.
    /// </summary>
    public partial class ManageModem : Form
    {
        private string _appLanguage;

        // -- settings as loaded; Save writes the edited values back into it
        private ModemData m_oModemData = null;

        public ManageModem(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void ManageModem_Load(object sender, EventArgs e)
        {
            SetLanguage();
            m_oModemData = DataManager.GetModemData();

            // CommManager compares the port with these texts in the current language.
            cboPort.Items.Add(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Auto Detect"));
            cboPort.Items.Add(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "No Modem"));
            cboPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            cboPort.Text = m_oModemData.Port;

            FillEnumCombo(cboBaudRate, m_oModemData.BaudRate);
            FillEnumCombo(cboParity, m_oModemData.Parity);
            FillEnumCombo(cboDataBits, m_oModemData.DataBits);
            FillEnumCombo(cboStopBits, m_oModemData.StopBits);
            FillEnumCombo(cboFlowControl, m_oModemData.FlowControl);
            FillEnumCombo(cboMsgMemory, m_oModemData.MsgMemory);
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
        /// Lists every value of the setting's enum and selects the current one.
        /// </summary>
        private void FillEnumCombo(ComboBox box, object current)
        {
            foreach (object value in Enum.GetValues(current.GetType()))
            {
                box.Items.Add(value);
            }
            box.SelectedItem = current;
        }

        /// <summary>
        /// Returns the enum value chosen in the box, or the current one when nothing is chosen.
        /// </summary>
        private static T GetSelected<T>(ComboBox box, T current)
        {
            if (box.SelectedItem == null)
            {
                return current;
            }
            return (T)box.SelectedItem;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_oModemData.Port = cboPort.Text;
            m_oModemData.BaudRate = GetSelected(cboBaudRate, m_oModemData.BaudRate);
            m_oModemData.Parity = GetSelected(cboParity, m_oModemData.Parity);
            m_oModemData.DataBits = GetSelected(cboDataBits, m_oModemData.DataBits);
            m_oModemData.StopBits = GetSelected(cboStopBits, m_oModemData.StopBits);
            m_oModemData.FlowControl = GetSelected(cboFlowControl, m_oModemData.FlowControl);
            m_oModemData.MsgMemory = GetSelected(cboMsgMemory, m_oModemData.MsgMemory);
            DataManager.SaveModemData(m_oModemData);

            // The connect cycle drops any open connection and detects the modem again from the
            // saved settings.
            Main main = (Main)Owner;
            main.ConnectModem();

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

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Sends the typed text to Number, or to each entry of MultipleNumber when that list is not
    /// empty, through the owner's SendMessage. The owner must be the Main window.
    /// </summary>
    public partial class SendMessageDialog : Form
    {
        private string _appLanguage;

        // -- single recipient
        private string m_sNumber = string.Empty;

        // -- recipients when several devices are checked
        private List<string> m_lstMultipleNumber = new List<string>();

        public SendMessageDialog(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        public string Number
        {
            get { return m_sNumber; }
            set { m_sNumber = value; }
        }

        public List<string> MultipleNumber
        {
            get { return m_lstMultipleNumber; }
        }

        private void SendMessageDialog_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // Load runs after the caller has set the recipients, so the box shows them.
            if (m_lstMultipleNumber.Count > 0)
            {
                tbTo.Text = string.Join(", ", m_lstMultipleNumber.ToArray());
            }
            else
            {
                tbTo.Text = m_sNumber;
            }
            btnSend.Enabled = false;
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

        private void tbMessage_TextChanged(object sender, EventArgs e)
        {
            btnSend.Enabled = tbMessage.Text.Length > 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            if (m_lstMultipleNumber.Count > 0)
            {
                foreach (string sNumber in m_lstMultipleNumber)
                {
                    main.SendMessage(sNumber, tbMessage.Text);
                }
            }
            else
            {
                main.SendMessage(m_sNumber, tbMessage.Text);
            }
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

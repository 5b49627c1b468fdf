/*
 * Lets the user rename a group. The caller sets OldName and GroupID before showing the form. Load
 * translates the captions and fills the read-only old-name box, and Ok passes the typed name to
 * DataManager.RenameGroup. It then reloads the owning Main form's device list and group combo and
 * closes.
 */
using System;
using System.Windows.Forms;
using M1Fleet.Data;
using System.Collections;

namespace M1Fleet
{
    public partial class FrmGroupRename : Form
    {
        // -- old name of group
        private string m_sOldName = string.Empty;

        // -- new name of group
        private string m_sNewName = string.Empty;
        /// <summary>
        /// Stays -1 unless the caller sets GroupID, and is passed unchanged to RenameGroup.
        /// </summary>
        private int m_nID = -1;

        public FrmGroupRename()
        {
            InitializeComponent();
            // Deferring to Load lets an OldName set after construction but before showing still
            // reach the text box.
            this.Load += FrmGroupRename_Load;
        }

        void FrmGroupRename_Load(object sender, EventArgs e)
        {
            SetLanguage();
            tbOldName.Text = m_sOldName;
        }

        public string OldName
        {
            get { return m_sOldName; }
            set { m_sOldName = value; }
        }

        public string NewName
        {
            get { return m_sNewName; }
            set { m_sNewName = value; }
        }

        public int GroupID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        private void SetLanguage()
        {
            try
            {
                Hashtable ht = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
                Control c = null;
                string sResourceName = "";

                // Captions are looked up by the current title and by each control's Tag; for
                // example, the Ok button's Tag "Ok" maps to its translated caption. Controls with
                // an empty or missing Tag keep their text.
                if (ht.Count > 0)
                {
                    if (ht.Contains(this.Text))
                    {
                        this.Text = ht[this.Text].ToString();
                    }
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        c = this.Controls[i];
                        if (c.Tag != null && c.Tag.ToString().Trim() != "")
                        {
                            sResourceName = c.Tag.ToString();
                            if (ht.ContainsKey(sResourceName))
                                c.Text = ht[sResourceName].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void tbNewName_TextChanged(object sender, EventArgs e)
        {
            // Ok stays disabled while the new name is empty, but whitespace-only text still
            // enables it.
            if (tbNewName.Text.Length > 0)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        private void UpdateGroup()
        {
            try
            {
                DataManager.RenameGroup(m_nID, tbNewName.Text);
            }
            catch (Exception)
            {
                // A failed rename only shows this message and is not rethrown.
                MessageBox.Show("Unable to rename group. Please contact Pelvotra Support through our Hotline.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            UpdateGroup();
            // Owner must be the Main form, or the cast fails; the device list and group box are
            // reloaded even when the rename failed.
            Main main = (Main)Owner;
            main.FillDeviceList();
            main.FillComboGroup();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
} 

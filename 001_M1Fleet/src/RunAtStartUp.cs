/*
 * Shows a small dialog that turns starting at Windows logon on or off. On load, the stored
 * "RunAtStartup" setting sets the checkbox, then the form and control texts are swapped for the
 * current language. Save writes the setting back and adds or removes the "M1Fleet" value under the
 * current user's Run key, while Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;

namespace M1Fleet
{
    public class RunAtStartUp : Form
    {
        private System.Windows.Forms.CheckBox chkRun;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        string _appLanguage;
        public RunAtStartUp(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunAtStartUp));
            this.chkRun = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkRun
            // 
            this.chkRun.AutoSize = true;
            this.chkRun.Checked = true;
            this.chkRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRun.Location = new System.Drawing.Point(49, 26);
            this.chkRun.Name = "chkRun";
            this.chkRun.Size = new System.Drawing.Size(189, 17);
            this.chkRun.TabIndex = 23;
            this.chkRun.Text = "start M1 Fleet when Windows start";
            this.chkRun.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 63);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(119, 63);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // RunAtStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 98);
            this.ControlBox = false;
            this.Controls.Add(this.chkRun);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunAtStartUp";
            this.ShowInTaskbar = false;
            this.Text = "Start-Up Configuration";
            this.Load += new System.EventHandler(this.RunAtStartUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The flag is stored as "True" or "False", which Convert.ToBoolean reads back on load.
            Data.DataManager.SetApplicationConfig("RunAtStartup", chkRun.Checked.ToString());

            // CreateSubKey opens the key, or creates it when absent, so SetValue works even the
            // first time.
            RegistryKey rkApp = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            
            if (chkRun.Checked)
            {
                string sAppFileName = "M1FleetEventLogChecker.exe";
                // The checker lies beside M1Fleet.exe.
                string location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), sAppFileName);

                rkApp.SetValue("M1Fleet", location);
            }
            else
            {
                // Deleting only when the value is present, with throwOnMissingValue false, lets
                // Save succeed when autostart was already off.
                if (rkApp.GetValue("M1Fleet") != null)
                    rkApp.DeleteValue("M1Fleet", false);
            }

            Close();
        }

        private void RunAtStartUp_Load(object sender, EventArgs e)
        {
            // Replaces the designer default of checked with the stored choice before the texts are
            // translated.
            chkRun.Checked = Convert.ToBoolean(Data.DataManager.GetApplicationConfig("RunAtStartup"));
            setLanguage();
        }

        private void setLanguage()
        {
            try
            {
                Hashtable htLanguageText = Data.DataManager.GetApplicationResources(Data.ConfigurationData.ApplicationLanguage);

                Control ctrl = null;
                String sText = "";

                if (htLanguageText.Count > 0)
                {
                    // The English title is the lookup key, and an untranslated title is added to
                    // the table mapped to itself.
                    if (htLanguageText[this.Text] == null)
                        htLanguageText[this.Text] = this.Text;
                    else
                        this.Text = htLanguageText[this.Text].ToString();

                    // Only direct child controls are visited, and blank texts are skipped; a text
                    // such as "Cancel" is replaced when the table holds it as a key.
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        ctrl = this.Controls[i];

                        if (ctrl.Text.Trim() != "")
                        {
                            sText = ctrl.Text;
                            if (htLanguageText.ContainsKey(sText))
                                ctrl.Text = htLanguageText[sText].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

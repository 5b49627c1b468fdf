/*
 * A dialog for the daily log-file deletion setting, kept in Data.DataManager's application config.
 * On load it reads the stored flag into the check box, then translates its English texts when the
 * language is traditional Chinese. Save writes the flag back and closes; Cancel closes without
 * writing. A hidden test button flushes logger context at most once per calendar day.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace M1Fleet
{
    public class LogFileConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// The language name passed in by the caller; setLanguage matches it against two exact
        /// strings.
        /// </summary>
        private string _appLanguage;

        private IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private System.ServiceProcess.ServiceController serviceController1;
        private CheckBox chkDeleteLogFile;
        private Button button2;

        public LogFileConfig(string applanguage)
        {
            _appLanguage = applanguage;
            InitializeComponent();
        }

        private void LogFileConfig_Load(object sender, EventArgs e)
        {
            // Convert.ToBoolean accepts only "True"/"False" (any case), so other stored text
            // throws FormatException here.
            chkDeleteLogFile.Checked = Convert.ToBoolean(Data.DataManager.GetApplicationConfig("DeleteLogFileDaily"));
            // Runs after InitializeComponent, so the designer's English texts are in place to
            // serve as lookup keys.
            setLanguage();
        }

        private void setLanguage()
        {
            try
            {
                Hashtable langResources = Data.DataManager.GetLanguageResources();
                Control c = null;
                string key = "";

                // English keeps the designer texts, and any other language name also leaves them
                // unchanged.
                if (_appLanguage == "English (United States)")
                {
                }
                else if (_appLanguage == "Chinese (Traditional)")
                {
                    this.Text = langResources[this.Text].ToString();
                    // Only direct children of the form are visited, and blank texts and texts with
                    // no resource entry stay as they are.
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        c = this.Controls[i];
                        if (c.Text.Trim() != "")
                        {
                            key = c.Text;
                            if (langResources.ContainsKey(key))
                                c.Text = langResources[key].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // bool.ToString stores "True" or "False", which the load step and button2_Click both
            // read back.
            Data.DataManager.SetApplicationConfig("DeleteLogFileDaily", chkDeleteLogFile.Checked.ToString());
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Both dates become short date strings, so two times on the same day compare equal.
            string lastEntry = Convert.ToDateTime(Data.DataManager.GetApplicationConfig("LogFile_LastEntry")).ToShortDateString();
            string today = DateTime.Now.ToShortDateString();

            // This matches "true" in any case, the form that btnOK_Click stores.
            if (Data.DataManager.GetApplicationConfig("DeleteLogFileDaily").ToLower() == true.ToString().ToLower())
            {
                if (lastEntry != today)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.FlushContextItems();
                    Data.DataManager.SetApplicationConfig("LogFile_LastEntry", DateTime.Now.ToShortDateString());
                }
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogFileConfig));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.chkDeleteLogFile = new CheckBox();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(119, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(37, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // serviceController1
            // 
            // No ServiceName: the controller is never used, and Mono's ServiceController throws
            // NotImplementedException when it is set, which would keep this dialog from opening.
            // 
            // chkDeleteLogFile
            // 
            this.chkDeleteLogFile.AutoSize = true;
            this.chkDeleteLogFile.Checked = true;
            this.chkDeleteLogFile.CheckState = CheckState.Checked;
            this.chkDeleteLogFile.Location = new Point(58, 32);
            this.chkDeleteLogFile.Name = "chkDeleteLogFile";
            this.chkDeleteLogFile.Size = new Size(119, 17);
            this.chkDeleteLogFile.TabIndex = 20;
            this.chkDeleteLogFile.Text = "delete Log File daily";
            this.chkDeleteLogFile.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(88, 3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(60, 23);
            this.button2.TabIndex = 22;
            this.button2.Text = "Test Log";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // LogFileConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(228, 118);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.chkDeleteLogFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogFileConfig";
            this.ShowInTaskbar = false;
            this.Text = "Log File Configuration";
            this.Load += new EventHandler(this.LogFileConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

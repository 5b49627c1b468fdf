/*
 * Lets the user view and change the stored alarm chime and alarm interval. On load, the combo box
 * and text box are filled from DataManager's application config, and setLanguage then swaps
 * control texts for entries of the current language. Save writes both values back and closes the
 * form; Cancel closes it without writing anything.
 */
using System;
using System.Windows.Forms;
using M1Fleet.Data;
using System.Collections;

namespace M1Fleet
{
    public partial class AlarmConfiguration : Form
    {
        string _appLanguage;

        public AlarmConfiguration(string applanguage)
        {
            this._appLanguage = applanguage;
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int interval;
            // Main multiplies the interval by 1000 into a timer interval, which must be positive.
            // Nothing is saved unless the interval is a positive whole number.
            if (Int32.TryParse(txtAlarmInterval.Text, out interval) && interval > 0)
            {
                // The chime saved is whatever text the combo box holds. With the default editable
                // drop-down style, that need not be one of its five items.
                DataManager.SetApplicationConfig("AlarmChime", cmbAlarmChime.Text);
                // The parsed number is written back rather than the raw text, so input such as "
                // 30 " is stored as "30".
                DataManager.SetApplicationConfig("AlarmInterval", interval.ToString());
                this.Close();
            }
            else
            {
                // Message and caption are English keys looked up in the language resources. The
                // form stays open so the value can be corrected.
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage,"Alarm Interval should be a number"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage,"Alarm configuration error"), MessageBoxButtons.OK);
            }
        }

        private void AlarmConfiguration_Load(object sender, EventArgs e)
        {
            this.cmbAlarmChime.Text = DataManager.GetApplicationConfig("AlarmChime");
            this.txtAlarmInterval.Text = DataManager.GetApplicationConfig("AlarmInterval");
            // Runs after the fields are filled, so its loop also tries the chime and interval
            // values as lookup keys.
            setLanguage();
        }

        private void setLanguage()
        {
            try
            {
                // The table maps English control text to ConfigurationData.ApplicationLanguage
                // text. When it is empty, every caption stays as designed.
                Hashtable hashObjCrossReference = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
                Control ObjCt = null;
                string ctext = "";
                //Setting Title
                if (hashObjCrossReference.Count > 0)
                {
                    // A title with no entry in the table keeps its English text.
                    if (hashObjCrossReference.ContainsKey(this.Text))
                        this.Text = hashObjCrossReference[this.Text].ToString();

                    // Only the form's direct child controls are visited, and any with blank text
                    // are skipped.
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        ObjCt = this.Controls[i];
                        if (ObjCt.Text.Trim() != "")
                        {
                            ctext = ObjCt.Text;
                            if (hashObjCrossReference.ContainsKey(ctext))
                                ObjCt.Text = hashObjCrossReference[ctext].ToString();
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

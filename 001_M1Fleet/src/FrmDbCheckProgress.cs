/*
 * Shows a percentage on a progress bar and a label. Setting Percentage stores the value and pushes
 * it to both controls. When the caller is on another thread, the update is marshalled onto the UI
 * thread through a delegate cached in the constructor.
 */
using System.Windows.Forms;

namespace M1Fleet
{
    /// <summary>
    /// Shows the progress of a database check
    /// </summary>
    public partial class FrmDbCheckProgress : Form
    {
        private delegate void SetPercent();
        private SetPercent SetValue;

        private int m_nPercentage = 0;

        public FrmDbCheckProgress()
        {
            InitializeComponent();
            SetValue = new SetPercent(SetPercentage);
        }

        public int Percentage
        {
            get { return m_nPercentage; }
            set
            {
                m_nPercentage = value;
                SetProgressBarValue();
            }
        }

        private void SetProgressBarValue()
        {
            if (lblPercent.InvokeRequired)
            {
                progressBar1.Invoke(SetValue);
            }
            else
            {
                SetPercentage();
            }
        }

        private void SetPercentage()
        {
            // The value must lie within the bar's range, 0 to 100 by default, or ProgressBar
            // throws.
            progressBar1.Value = m_nPercentage;
            lblPercent.Text = m_nPercentage + "%";        
        }
    }
}

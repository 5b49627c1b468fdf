/*
 * Declares the delegate signatures for callbacks that change Windows Forms controls (text, enabled
 * state, tooltips, column visibility, status strip text, progress), plot a point on a map, close a
 * form, and report scheduled task runs and scheduler errors.
 */
using System.Windows.Forms;
using Pelvotra.M1.Scheduler;

namespace M1Fleet
{
    public delegate void DCloseCheckForm();
    public delegate void InvokeHideToolTip();
    public delegate void DSetProgressCheck(int nValue);
    public delegate void DInvokeWebPlot(decimal latitude, decimal longitude, string sMessage, string sName, string sIcon);
    public delegate void DSetTextOfTextBox(Control sender, string sText);
    /// <summary>
    /// The target is typed as Button rather than Control, so only buttons can be passed to this
    /// callback.
    /// </summary>
    public delegate void InvokeSetSmartTrackToolTip(Button btn, string text);
    public delegate void InvokeShowHideColumn(DataGridViewColumn dgc, bool Visible);
    public delegate void UpdateStatusStripText(StatusStrip ctrl, string[] text);
    public delegate void UpdateControlEnabled(Control ctrl, bool enabled);

    /// <summary>
    /// A scheduled task has run. st is the schedule it ran on.
    /// </summary>
    public delegate void OnScheduledTimeElapsed(string sTaskId, string sTaskName, string sCommand, string sResult, IScheduledItem st);
    public delegate void OnScheduledTaskManagerError(object sender, ExceptionEventArgs Args);
}

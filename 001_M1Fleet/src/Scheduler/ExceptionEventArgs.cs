using System;

namespace Pelvotra.M1.Scheduler
{
    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);

    /// <summary>
    /// An exception thrown by a scheduled job, and when it was caught.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        private DateTime m_dtEventTime;
        private Exception m_exError;

        public ExceptionEventArgs(DateTime EventTime, Exception Error)
        {
            m_dtEventTime = EventTime;
            m_exError = Error;
        }

        public DateTime EventTime
        {
            get { return m_dtEventTime; }
        }

        public Exception Error
        {
            get { return m_exError; }
        }
    }
}

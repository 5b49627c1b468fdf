using System;

namespace M1Fleet
{
    /// <summary>
    /// Summary description for UploadingEventArgs.
    /// </summary>
    public class UploadingEventArgs : EventArgs
    {
        /// <summary>
        /// The local archive name only, not the timestamped name used on the server. It is empty
        /// until set.
        /// </summary>
        private string m_sFileName = string.Empty;
        
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                m_sFileName = value;
            }
        }
    }
}

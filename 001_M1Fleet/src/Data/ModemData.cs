using mCore;

namespace M1Fleet.Data
{
    /// <summary>
    /// The modem settings CommManager applies before connecting. DataManager.GetModemData fills
    /// them from the Modem_* application config keys.
    /// </summary>
    public class ModemData
    {
        private string _port = string.Empty;

        /// <summary>
        /// A port name, or the "Auto Detect" / "No Modem" text. Empty means not configured.
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public BaudRate BaudRate { get; set; }

        public Parity Parity { get; set; }

        public DataBits DataBits { get; set; }

        public StopBits StopBits { get; set; }

        public FlowControl FlowControl { get; set; }

        public MessageMemory MsgMemory { get; set; }
    }
}

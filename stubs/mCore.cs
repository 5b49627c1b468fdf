// Stand-in for mCore, the GSM modem SMS library, so that CommManager runs without a modem. The
// "modem" is a folder: Port names it, Connect fails when it does not exist, SendSMS appends
// "number<TAB>text" lines to outbox.txt in it, and Inbox().Refresh reads incoming messages, one
// "number<TAB>text" a line, from inbox.txt in it. The serial settings and the licence values are
// kept and make no difference.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace mCore
{
    public enum MessageType
    {
        All
    }

    public enum MessageMemory
    {
        SIM,
        Phone
    }

    public enum BaudRate
    {
        BaudRate_2400,
        BaudRate_4800,
        BaudRate_9600,
        BaudRate_19200,
        BaudRate_38400,
        BaudRate_57600,
        BaudRate_115200
    }

    public enum Parity
    {
        None,
        Odd,
        Even,
        Mark,
        Space
    }

    public enum DataBits
    {
        Seven,
        Eight
    }

    public enum StopBits
    {
        One,
        OnePointFive,
        Two
    }

    public enum FlowControl
    {
        None,
        RTS_CTS,
        XON_XOFF
    }

    public class GeneralException : Exception
    {
        public GeneralException(string message) : base(message)
        {
        }
    }

    public class SMSSendException : Exception
    {
        public SMSSendException(string message) : base(message)
        {
        }
    }

    public class SMSReadException : Exception
    {
        public SMSReadException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The licence values given to the modem object. Nothing reads them.
    /// </summary>
    public class License
    {
        public string Company { get; set; }
        public string LicenseType { get; set; }
        public string Key { get; set; }
    }

    /// <summary>
    /// Messages waiting to be sent. SendSMS writes at once, so the queue is always empty.
    /// </summary>
    public class SMSQueue
    {
        public int Count
        {
            get { return 0; }
        }
    }

    public class Message
    {
        public string Phone { get; set; }
        public string Text { get; set; }
    }

    public class NewMessageReceivedEventArgs : EventArgs
    {
        public string Phone { get; set; }
        public string TextMessage { get; set; }
    }

    public class QueueSMSSentEventArgs : EventArgs
    {
        public int ErrorCode { get; set; }
    }

    /// <summary>
    /// The messages in inbox.txt of the modem folder.
    /// </summary>
    public class Inbox : IEnumerable
    {
        private const string c_sInboxFile = "inbox.txt";
        private readonly SMS modem;
        private readonly List<Message> messages = new List<Message>();

        internal Inbox(SMS modem)
        {
            this.modem = modem;
        }

        public bool Concatenate { get; set; }

        public bool IsEmpty
        {
            get { return messages.Count == 0; }
        }

        /// <summary>
        /// Loads the lines of inbox.txt that hold a number, a tab and a text.
        /// </summary>
        public void Refresh(MessageType type, bool readAll)
        {
            if (!modem.IsConnected)
            {
                throw new SMSReadException("Modem is not connected");
            }
            messages.Clear();
            string path = Path.Combine(modem.Port, c_sInboxFile);
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new char[] { '\t' }, 2);
                if (parts.Length == 2)
                {
                    Message message = new Message();
                    message.Phone = parts[0];
                    message.Text = parts[1];
                    messages.Add(message);
                }
            }
        }

        /// <summary>
        /// Empties inbox.txt and the loaded messages.
        /// </summary>
        public void Clear()
        {
            File.WriteAllText(Path.Combine(modem.Port, c_sInboxFile), string.Empty);
            messages.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return messages.GetEnumerator();
        }
    }

    /// <summary>
    /// The modem. Manufacturer, Model and SignalStrength are fixed stand-in values.
    /// </summary>
    public class SMS : IDisposable
    {
        public delegate void NewMessageReceivedEventHandler(object sender, NewMessageReceivedEventArgs e);

        /// <summary>
        /// Never raised: incoming messages are only found by Inbox().Refresh.
        /// </summary>
        public event NewMessageReceivedEventHandler NewMessageReceived;

        private const string c_sOutboxFile = "outbox.txt";
        private readonly License license = new License();
        private readonly SMSQueue queue = new SMSQueue();
        private bool connected;

        public int ModemCommandDelay { get; set; }
        public string Port { get; set; }
        public BaudRate BaudRate { get; set; }
        public Parity Parity { get; set; }
        public DataBits DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public FlowControl FlowControl { get; set; }
        public MessageMemory MessageMemory { get; set; }
        public int Timeout { get; set; }
        public bool NewMessageConcatenate { get; set; }

        public bool IsConnected
        {
            get { return connected; }
        }

        public string Manufacturer
        {
            get { return "Stand-in"; }
        }

        public string Model
        {
            get { return "Folder modem"; }
        }

        public int SignalStrength
        {
            get { return 80; }
        }

        public License License()
        {
            return license;
        }

        /// <summary>
        /// Succeeds when Port names an existing folder, as a modem answering on that port would.
        /// </summary>
        public void Connect()
        {
            if (string.IsNullOrEmpty(Port) || !Directory.Exists(Port))
            {
                throw new GeneralException("Modem not found on the specified serial port " + Port);
            }
            connected = true;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }

        public Inbox Inbox()
        {
            return new Inbox(this);
        }

        public SMSQueue Queue()
        {
            return queue;
        }

        /// <summary>
        /// Appends "number<TAB>text" to outbox.txt. Returns an empty message reference.
        /// </summary>
        public string SendSMS(string number, string text)
        {
            if (!connected)
            {
                throw new SMSSendException("Modem is not connected");
            }
            File.AppendAllText(Path.Combine(Port, c_sOutboxFile), number + "\t" + text + Environment.NewLine);
            return string.Empty;
        }

        public string SendSMS(string number, string text, bool queue)
        {
            return SendSMS(number, text);
        }
    }
}

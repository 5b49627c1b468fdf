using System;
using System.Collections.Generic;
using mCore;
using M1Fleet.Data;
using System.Collections;
using System.Threading;
using System.ServiceProcess;
using System.IO.Ports;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace M1Fleet.Comms
{
    public class CommManager : IDisposable
    {
        #region "Declarations"

        /// <summary>
        /// The one modem object that every path in this class drives: the connect thread, the send
        /// thread, the direct send methods and the inbox readers. It is created in the constructor
        /// and disposed in Dispose.
        /// </summary>
        private SMS oGsmModem;
        /// <summary>
        /// Auto detection in DetectModem compares these three constants with the upper-cased
        /// Manufacturer and Model each port reports. Any port whose manufacturer equals the first
        /// constant becomes the preferred port, whichever of the models it reports.
        /// </summary>
        private const string c_sRecommendedModemManufacturer = "SIEMENS";
        private const string c_sRecommendedModemModelHigh = "TC65";
        private const string c_sRecommendedModemModelLow = "TC35i";
        /// <summary>
        /// Read once in the constructor. True sends every message through the outbound queue and
        /// the send thread; false sends it on the caller's thread. A later change to the setting
        /// does not affect an instance that already exists.
        /// </summary>
        private bool enqueu;
        /// <summary>
        /// Background thread that runs deliverMessages. It is started at the end of the constructor
        /// and runs until the process ends or Dispose aborts it.
        /// </summary>
        private Thread messenger;
        private ThreadStart messengerTS;
        /// <summary>
        /// Holds two-element string arrays of {number, text}. SendMessage and
        /// SendMessageReturnResult enqueue them while holding messengerFlag, and deliverMessages
        /// dequeues them.
        /// </summary>
        private Queue outbound;

        /// <summary>
        /// The payload is a two-element array of {status text, signal strength}. "0" stands in for
        /// the strength whenever no modem is connected.
        /// </summary>
        public event StatusUpdateEventHandler ModemStatusUpdate;
        /// <summary>
        /// The payload is a one-element array holding a line of status text. All three events are
        /// raised with Invoke and no null check, so a handler must be attached before any method
        /// that raises them runs.
        /// </summary>
        public event StatusUpdateEventHandler CommunicationStatusUpdate;
        /// <summary>
        /// The payload is {sender phone, message text, message type name}. The single-message
        /// handler and both inbox polls raise it once for each message they handle without error.
        /// </summary>
        public event MessageReceivedEventHandler MessageReceived;

        /// <summary>
        /// Optional translations that only GetMessages() consults, for its "Checking for Messages"
        /// line. When it is null or lacks that key, the English literal is used.
        /// </summary>
        public Hashtable htLanguage;
        /// <summary>
        /// The static backing fields behind the GSM_* properties, so every instance shares them.
        /// SetGSMInfo fills the model and manufacturer only while they are null, and ClearGSMInfo
        /// resets all four.
        /// </summary>
        private static string _ownNumber = null, _model = null, _manufacturer = null, _about = null;
        /// <summary>
        /// The lock and the Wait/Pulse channel between the send methods and the send thread. The
        /// outbound queue is only touched while it is held.
        /// </summary>
        private object messengerFlag;
        /// <summary>
        /// Background thread that runs ConnectModem. It is not started here; the first call to
        /// Connect starts it.
        /// </summary>
        private Thread mdmConnect;
        private ThreadStart mdmConnectTS;
        /// <summary>
        /// Lock and Wait/Pulse channel for the connect thread. Connect pulses it to ask for one
        /// more connection cycle.
        /// </summary>
        private object mdmConnectFlag;
        #endregion
        public static bool bModemConnected;
        public static string sPortName;

        /// <summary>
        /// Static, and overwritten by every send call. Status lines from the send thread therefore
        /// show the name stored by the latest send call, while the number shown comes from the
        /// dequeued message itself.
        /// </summary>
        private static string strDeviceName;
        private static string strDeviceNumber;

        #region "Dispose"
        /// <summary>
        /// Aborts the send thread, which returns through its ThreadAbortException check, and then
        /// disposes the modem object.
        /// </summary>
        public void Dispose()
        {
            if (messenger != null) messenger.Abort();
            if (oGsmModem != null) oGsmModem.Dispose();
        }
        #endregion


        #region "Constructors"
        /// <summary>
        /// Builds both worker threads as background threads so they do not keep the process alive.
        /// Only the send thread is started here; the connect thread waits for the first Connect
        /// call.
        /// </summary>
        public CommManager()
        {
            this.mdmConnectFlag = new object();
            this.mdmConnectTS = new ThreadStart(this.ConnectModem);
            this.mdmConnect = new Thread(mdmConnectTS);
            this.mdmConnect.IsBackground = true;

            this.messengerFlag = new object();
            this.messengerTS = new ThreadStart(this.deliverMessages);
            this.messenger = new Thread(messengerTS);
            this.messenger.IsBackground = true;

            // Copied once, so the queue/direct choice is fixed for the life of this object.
            enqueu = ConfigurationData.QueueMessages;

            oGsmModem = new SMS();
            // Every modem created by this class uses a command delay of 100.
            oGsmModem.ModemCommandDelay = 100;
            oGsmModem.License().Company = "SAMPLE LICENSEE";
            oGsmModem.License().LicenseType = "PRO-DISTRIBUTION";
            oGsmModem.License().Key = "YOUR-LICENSE-KEY";
            // Each new message notification from the modem library goes to GetMessages(e), which
            // handles that one message.
            oGsmModem.NewMessageReceived += new SMS.NewMessageReceivedEventHandler(oGsmModem_NewMessageReceived);
            // Must exist before messenger.Start on the next line, because deliverMessages reads
            // outbound.Count on its first pass.
            outbound = new Queue();
            messenger.Start();
        }
        #endregion


        #region "Events"
        /// <summary>
        /// Send-thread loop. Each pass drains the whole queue, then waits on messengerFlag until SendMessage
        /// pulses it after an enqueue.
        /// </summary>
        private void deliverMessages()
        {
            // Refreshed at the top of every pass, so all status lines from one drain carry the
            // time the pass began.
            string strStatus = DateTime.Now.ToString();

            // Declared outside the loop so the outer catch can name the last dequeued number in
            // its status text.
            string[] message = null;
            Exception ex;
            string result;

            while (true)
            {
                try
                {
                    // Takes messengerFlag before the drain, waiting at most 100 ms, so that no
                    // send call can enqueue while the queue is read.
                    Monitor.TryEnter(this.messengerFlag, 100);
                }
                catch (Exception e)
                {
                    ex = e;
                    Logger.Write("Thread timed out in 'deliverMessages'. " + ex.Message);
                    // Ends the application's message loops. It is reached only if the lock attempt
                    // itself throws.
                    System.Windows.Forms.Application.Exit();
                }
                strStatus = DateTime.Now.ToString();
                try
                {
                    if (this.outbound.Count > 0)
                    {
                        // Drains until the queue is empty. Three messages enqueued while the
                        // thread was waiting are therefore sent one after another in a single pass
                        // before the next Wait.
                        while (this.outbound.Count > 0)
                        {
                            message = (string[])this.outbound.Dequeue();
                            // An item is only sent when both the number and the text are present;
                            // otherwise it is dropped without a status line. The non-short-circuit
                            // & evaluates both checks, which is harmless because every enqueued
                            // array has two elements.
                            if ((message[0] != null) & (message[1] != null))
                            {
                                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Sending SMS to queue") + " " + strDeviceName + " (" + message[0] + ") " + strStatus });
                                try
                                {
                                    // SaveOutboundMessage runs only after SendSMS returns without
                                    // throwing, so a failed message is never recorded as sent.
                                    result = oGsmModem.SendSMS(message[0].ToString(), message[1].ToString());
                                    DataManager.SaveOutboundMessage(message[0].ToString(), message[1].ToString());
                                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS sent to queue") + " " + strDeviceName + " (" + message[0] + ") " + strStatus });
                                }
                                catch (SMSSendException exSms)
                                {
                                    // By this point the message has already been dequeued and is
                                    // not put back, so it is not retried. The modem library's own
                                    // queue count is reported alongside the failure.
                                    Logger.Write("Error in CommManager.deliverMessages() failed to send message" + exSms.Message + "\n Stack Trace: \n" + exSms.StackTrace);
                                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + message[0] + ") " + strStatus });
                                    CommunicationStatusUpdate.Invoke(this, new string[] { "Messages in Queue: " + oGsmModem.Queue().Count.ToString() });
                                    CommunicationStatusUpdate.Invoke(this, new string[] { "Please check Modem" });
                                }
                                catch (Exception exn)
                                {
                                    // Any other failure is handled the same way: it is logged,
                                    // reported, and the message is dropped. The drain then
                                    // continues with the next item.
                                    ex = exn;
                                    Logger.Write("Error in CommManager.deliverMessages() " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + message[0] + ") " + strStatus });
                                    CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                                }
                            }
                        }
                    }
                    // Wait releases messengerFlag while blocked and takes it back before returning. The
                    // queue is only touched by this thread while messengerFlag is held.
                    Monitor.Wait(messengerFlag);
                }
                catch (Exception exn)
                {
                    // Mono aborts this background thread when the program ends; no message is in hand then.
                    if (exn is ThreadAbortException) return;
                    // A failure of the pass itself, outside a single send, is logged and reported.
                    // The while loop then starts a new pass.
                    ex = exn;
                    Logger.Write("Error in CommManager.deliverMessages() " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                    CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + message[0] + ") " + strStatus });
                }
            }
        }

        #region "Events + Supporting Methods"
        /// <summary>
        /// Each loop pass is one connection attempt. The thread holds mdmConnectFlag for the whole
        /// attempt, then waits until Connect pulses the flag before it tries again.
        /// </summary>
        private void ConnectModem()
        {
            while (true)
            {
                // On passes after the first, the thread already holds the lock again because Wait
                // takes it back before returning. Monitor allows this re-entry.
                Monitor.Enter(this.mdmConnectFlag);
                try
                {
                    if (oGsmModem != null)
                    {
                        // Any open connection is closed first, so each cycle applies the port and
                        // settings stored at that moment instead of keeping the old session.
                        if (oGsmModem.IsConnected)
                            oGsmModem.Disconnect();
                        if (!oGsmModem.IsConnected)
                        {
                            // Defaults to the localized "Auto Detect" text. DetectModem overwrites
                            // it through ref with the port it used or last tried, and that value
                            // is what gets saved.
                            string portName = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Auto Detect");
                            ModemData mdmData = DataManager.GetModemData();
                            string port = mdmData.Port;
                            // A port setting of "No Modem" skips detection entirely. The status
                            // becomes "Modem Not Connected" with strength 0, and "No Modem" is
                            // saved as the port.
                            if (port == DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "No Modem"))
                            {
                                portName = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "No Modem");
                                ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Not Connected"), "0" });
                                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "COM Port is set to No Modem") });
                            }
                            else
                            {
                                // DetectModem throws when no port is configured. That case lands
                                // in the catch below, which reports "Modem Not Connected" and
                                // skips the save, then waits like a finished cycle.
                                if (DetectModem(ref portName))
                                {
                                    // For one manufacturer/model pair, the status shows a fixed
                                    // display name instead of the names the modem reports. Every
                                    // other modem shows its own manufacturer and model.
                                    if (oGsmModem.Manufacturer.ToUpper() == "HUAWEI" && oGsmModem.Model.ToUpper() == "GTM900C")
                                    {
                                        ModemStatusUpdate.Invoke(this, new string[] 
                                                { 
                                                string.Format("{0} ({1} {2})", 
                                                DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Connected") ,
                                                "Pelvotra " ,
                                                "Modem")   ,
                                                oGsmModem.SignalStrength.ToString() });
                                    }
                                    else
                                    {
                                        ModemStatusUpdate.Invoke(this, new string[] 
                                {
                                    string.Format("{0} ({1} {2})",
                                    DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Connected") ,
                                     oGsmModem.Manufacturer,
                                     oGsmModem.Model), 
                                    oGsmModem.SignalStrength.ToString() });
                                    }
                                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Successfully connected to port") + " " + portName });
                                    Logger.Write(String.Format("{0} ({1} {2})", DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Connected"), oGsmModem.Manufacturer, oGsmModem.Model));
                                    // Runs only after a successful connection, because it reads
                                    // Model and Manufacturer from the connected modem.
                                    SetGSMInfo();
                                }
                                else
                                {
                                    ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Not Connected"), "0" });
                                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to connect to port") + " " + portName });
                                }
                            }
                            // Saved on all three outcomes: "No Modem", a successful connection and
                            // a failed one. A cycle that throws skips this line.
                            DataManager.SaveNearestModemPort(portName);
                            // Waits until Connect pulses. A cycle that throws waits in the catch
                            // below instead.
                            Monitor.Wait(mdmConnectFlag);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs and reports the failure, then marks the modem as not connected with
                    // strength 0.
                    Logger.Write("Error in CommManager.Connect(). " + ex.Message + " \n Stack Trace: \n" + ex.StackTrace);
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to connect to port ") + ex.Message });
                    ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Not Connected") + " ", "0" });
                    // Not on an abort (the program ending), so that the thread can end.
                    if (!(ex is ThreadAbortException)) Monitor.Wait(mdmConnectFlag);
                }
            }
        }

        /// <summary>
        /// Model and manufacturer are read at most once until ClearGSMInfo runs. A read that fails
        /// stores "unknown", which also counts as filled, so the next connection does not try
        /// again.
        /// </summary>
        private void SetGSMInfo()
        {
            Exception ex;
            if (GSM_Model == null)
            {
                try
                {
                    GSM_Model = oGsmModem.Model;
                }
                catch (Exception e)
                {
                    ex = e;
                    Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error in")
                     + " CommManager.SetGSMInfo(). "
                     + ex.Message
                     + " \n Stack Trace \n " + ex.StackTrace);
                    // A failed model read is only logged; unlike the manufacturer read below, it
                    // raises no status event.
                    GSM_Model = "unknown";
                }
            }

            if (GSM_Manufacturer == null)
            {
                try
                {
                    GSM_Manufacturer = oGsmModem.Manufacturer;
                }
                catch (Exception e)
                {
                    ex = e;
                    Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error in")
                     + " CommManager.SetGSMInfo(). "
                     + ex.Message
                     + " \n Stack Trace \n " + ex.StackTrace);
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to retrieve modem information") + "." + ex.Message });
                    GSM_Manufacturer = "unknown";
                }
            }
            try
            {
                // Forces message storage to the SIM after each successful connection, replacing
                // the memory InitializeModem applied from the settings. A failure here is ignored.
                oGsmModem.MessageMemory = MessageMemory.SIM;
            }
            catch (Exception exn)
            {
                ex = exn;
            }
        }

        /// <summary>
        /// Because the fields are static, this resets the cached values for every instance. The
        /// next SetGSMInfo then reads model and manufacturer from the modem again.
        /// </summary>
        public void ClearGSMInfo()
        {
            _ownNumber = null;
            _model = null;
            _manufacturer = null;
            _about = null;
        }

        /// <summary>
        /// The first call starts the connect thread. Later calls pulse it only while it sits in
        /// Wait; if a cycle is already running, that cycle is the attempt and the call changes
        /// nothing.
        /// </summary>
        public void Connect()
        {
            Exception ex;
            try
            {
                // Thread states are compared exactly. On the first call the state is
                // Background|Unstarted, so Start runs; right afterwards it is usually Background
                // alone, so the pulse block below is skipped for that call.
                if (mdmConnect.ThreadState == (ThreadState.Background | ThreadState.Unstarted)) mdmConnect.Start();
                if (mdmConnect.ThreadState == (ThreadState.Background | ThreadState.WaitSleepJoin))
                {
                    try
                    {
                        // Waits up to 1000 ms for the connect thread to release the lock, which it
                        // does inside Wait.
                        Monitor.TryEnter(this.mdmConnectFlag, 1000);
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        Logger.Write("Thread timed out in 'Connect'. " + ex.Message);
                        System.Windows.Forms.Application.Exit();
                    }
                    try
                    {
                        // Pulse wakes the waiting connect thread, but it can only continue after
                        // Exit releases the lock. If TryEnter did not get the lock, Pulse and Exit
                        // throw and the empty catch absorbs that.
                        Monitor.Pulse(mdmConnectFlag);
                        Monitor.Exit(this.mdmConnectFlag);
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                ex = e;
                throw ex;
            }
        }

        #endregion
        #endregion


        #region "Modem"

        #region "modem information"
        /// <summary>
        /// These properties read and write static fields, so a value set through one instance is
        /// seen by all of them.
        /// </summary>
        public string GSM_Model
        {
            get { return _model; }
            set { _model = value; }
        }
        public string GSM_Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }
        public string GSM_OwnNumber
        {
            get { return _ownNumber; }
            set { _ownNumber = value; }
        }
        public string GSM_About
        {
            get { return _about; }
            set { _about = value; }
        }
        #endregion

        private void oGsmModem_NewMessageReceived(object sender, NewMessageReceivedEventArgs e)
        {
            // Delegates to the single-message handler below. No inbox refresh or clear happens on
            // this path.
            GetMessages(e);
        }
        private void oGsmModem_SMSQueueSent(object sender, QueueSMSSentEventArgs e)
        {
            CheckIfSMSSent(e);
        }
        /// <summary>
        /// An ErrorCode above zero counts as a failed send; zero or below counts as success. The "
        /// - NO LOAD" suffix number tells which catch produced a failure line.
        /// </summary>
        private void CheckIfSMSSent(QueueSMSSentEventArgs e)
        {
            string strStatus = DateTime.Now.ToString();
            try
            {
                // Turns cross-thread checking off and back on, leaving it set to true, and then
                // pumps pending window messages.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
                System.Windows.Forms.Application.DoEvents();
                if (e.ErrorCode > 0)
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to send") + " " + strDeviceName + " ()  - NO LOAD " + strStatus });
                }
                else
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS successfully sent") + " " + strDeviceName + " (" + strDeviceNumber + ") " + strStatus });
                }
            }
            catch (SMSSendException ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to send") + " " + strDeviceName + " (" + strDeviceNumber + ")  - NO LOAD1" + strStatus });
                CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message + " " + strStatus });
            }
            catch (GeneralException ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to send") + " " + strDeviceName + " (" + strDeviceNumber + ")  - NO LOAD2" + strStatus });
                CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message + " " + strStatus });
            }
            catch (Exception ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to send") + " " + strDeviceName + " (" + strDeviceNumber + ")  - NO LOAD3" + strStatus });
                CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message + " " + strStatus });
            }
        }

        /// <summary>
        /// Serial and message settings are applied only while the modem is disconnected; on a
        /// connected modem nothing changes and errMsg keeps its value. A setter that throws skips
        /// the remaining setters, and its message goes to errMsg instead of propagating.
        /// </summary>
        private void InitializeModem(ModemData mdmData, ref string errMsg)
        {
            try
            {
                if (oGsmModem != null)
                {
                    if (!oGsmModem.IsConnected)
                    {
                        oGsmModem.Timeout = ConfigurationData.ModemTimeout;    //in milliseconds
                        oGsmModem.BaudRate = mdmData.BaudRate;
                        oGsmModem.Parity = mdmData.Parity;
                        oGsmModem.DataBits = mdmData.DataBits;
                        oGsmModem.StopBits = mdmData.StopBits;
                        oGsmModem.FlowControl = mdmData.FlowControl;
                        oGsmModem.MessageMemory = mdmData.MsgMemory;
                        // Concatenation is requested for new-message notifications. This setter
                        // also sits inside the try, so a failure on MessageMemory above skips it.
                        oGsmModem.NewMessageConcatenate = true;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// Never throws to the caller. In queue mode it returns once the message is queued, and the
        /// send thread reports the outcome later. In direct mode it blocks on SendSMS and reports
        /// the outcome itself.
        /// </summary>
        public void SendMessage(string number, string message)
        {
            string strStatus = DateTime.Now.ToString();
            try{
            // Stored in the shared static fields, so it also labels status lines the send thread
            // writes for earlier queued messages.
            strDeviceName = DataManager.GetDeviceName(number);
            strDeviceNumber = number;
            if (enqueu)
            {
                Exception ex;
                try
                {
                    try
                    {
                        // Waits while the send thread holds messengerFlag to drain the queue; Pulse and Exit
                        // below need it held.
                        Monitor.Enter(this.messengerFlag);
                    }
                    catch (Exception exn)
                    {
                        ex = exn;
                        Logger.Write("Thread timed out in 'SendMessage'. " + ex.Message);
                        System.Windows.Forms.Application.Exit();
                    }
                    // Re-stamped after the lock is taken, because Enter may have blocked for a
                    // whole drain.
                    strStatus = DateTime.Now.ToString();
                    outbound.Enqueue(new string[] { number, message });
                    // Pulse only when the send thread is waiting. Example: if the thread is
                    // draining, Enter above blocks until it calls Wait and releases the lock; its
                    // state is then WaitSleepJoin, so the pulse wakes it and it sends the new item
                    // once Exit runs.
                    if (messenger.ThreadState == (ThreadState.Background | ThreadState.WaitSleepJoin)) Monitor.Pulse(messengerFlag);
                    Monitor.Exit(messengerFlag);
                }
                catch (Exception e)
                {
                    ex = e;

                    Logger.Write("Error in CommManager.SendMessage() QueueMessage routine." + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                }
            }
            else
            {
                Exception ex;
                try
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Sending SMS to queue") + " " + strDeviceName + " (" + number + ") " + strStatus });
                    try
                    {
                        // After a failure reported by one of these catches, the "SMS sent to
                        // queue" status below is not raised.
                        oGsmModem.SendSMS(number, message, false);
                    }
                    catch (SMSSendException SMSEx)
                    {
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        return;
                    }
                    catch (GeneralException gEx)
                    {
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        return;
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        return;
                    }
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS sent to queue") + " " + strDeviceName + " (" + number + ") " + strStatus });
                }
                catch (Exception exii)
                {
                    ex = exii;
                    Logger.Write("Error in CommManager.SendMessage() direct send routine." + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                }
            }
            }
            catch (SMSSendException SMSEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
            }
            catch (GeneralException gEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
            }
            catch (Exception ex) {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
            }
        }


        /// <summary>
        /// Same two paths as SendMessage, but returns 1 or 0. In queue mode, 1 only means the
        /// message was queued; delivery is reported later through events. Example: queue mode with
        /// the lock taken returns 1 even if the modem later rejects the message.
        /// </summary>
        public int SendMessageReturnResult(string number, string message)
        {
            string strStatus = DateTime.Now.ToString();
            try
            {
                strDeviceName = DataManager.GetDeviceName(number);
                strDeviceNumber = number;
                if (enqueu)
                {
                    try
                    {
                        try
                        {
                            Monitor.Enter(this.messengerFlag);
                        }
                        catch (Exception e)
                        {
                            Logger.Write("Thread timed out in 'SendMessage'. " + e.Message);
                            // Unlike SendMessage, a failure to take the lock returns 0 and leaves
                            // the application running, and no message is queued.
                            return 0;
                        }
                        strStatus = DateTime.Now.ToString();
                        outbound.Enqueue(new string[] { number, message });
                        if (messenger.ThreadState == (ThreadState.Background | ThreadState.WaitSleepJoin)) Monitor.Pulse(messengerFlag);
                        Monitor.Exit(messengerFlag);
                        return 1;
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Error in CommManager.SendMessage() QueueMessage routine." + e.Message + "\n Stack Trace: \n" + e.StackTrace);
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        return 0;
                    }
                }
                else
                {
                    try
                    {
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Sending SMS to queue") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        try
                        {
                            oGsmModem.SendSMS(number, message, false);
                        }
                        catch (SMSSendException SMSEx)
                        {
                            CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                            return 0;
                        }
                        catch (GeneralException gEx)
                        {
                            CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                            return 0;
                        }
                        catch (Exception e)
                        {
                            CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                            return 0;
                        }
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS sent to queue") + " " + strDeviceName + " (" + number + ") " + strStatus });
                    }
                    catch (Exception exii)
                    {
                        Logger.Write("Error in CommManager.SendMessage() direct send routine." + exii.Message + "\n Stack Trace: \n" + exii.StackTrace);
                        CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                        return 0;
                    }
                    // Reached only when SendSMS returned without throwing, so in direct mode 1
                    // means the modem accepted the message.
                    return 1;
                }
            }
            catch (SMSSendException SMSEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                return 0;
            }
            catch (GeneralException gEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                return 0;
            }
            catch (Exception ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strDeviceName + " (" + number + ") " + strStatus });
                return 0;
            }
        }

        /// <summary>
        /// Returns true when the modem is connected at the end. A Connect failure returns false
        /// quietly, without a status line; the outer report is reached only by exceptions that
        /// escape both inner blocks.
        /// </summary>
        private bool ConnectToPort(ModemData mdmdata, string portName)
        {
            try
            {
                string errMsg = "";
                try
                {
                    // InitializeModem puts its own errors into errMsg, which this method does not
                    // check. The connect step below decides the result.
                    InitializeModem(mdmdata, ref errMsg);
                }
                catch (Exception initEx) { return false; }
                try
                {
                    // DetectModem connects before it calls this; that connection is kept, not opened again.
                    if (!oGsmModem.IsConnected) oGsmModem.Connect();
                    return true;
                }
                catch (Exception connectEx)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Port " + portName + " is not a valid modem. "
                        + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Port") + " " + portName + " " + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "is not a valid modem") + ". " + ex.Message });
                return false;
            }

        }
        private bool DetectModem(ref string _PortName)
        {
            // The port list is read before the setting is checked. It is used only by the
            // auto-detect branch, in the order the system reports the ports.
            string[] sPorts = SerialPort.GetPortNames();
            ModemData mdmData = DataManager.GetModemData();
            string port = mdmData.Port;
            string errMsg;
            // A missing or empty port setting is reported and then thrown, so that ConnectModem's
            // catch handles it.
            if (port == null || port.Length == 0)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem not configured") });
                throw new Exception(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem not configured"));
            }

            if (port == DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Auto Detect"))
            {
                ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting via Auto Detect") + " ", "0" });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting via Auto Detect") });
            }
            else
            {
                ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting to") + " " + port, "0" });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting manually via COM Port settings") });
            }

            //-- Manual
            if (port != DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Auto Detect"))
            {
                try
                {
                    errMsg = "";
                    // Manual mode uses exactly the configured port. _PortName receives it on both
                    // success and failure so that ConnectModem saves it either way.
                    oGsmModem.Port = port;
                    InitializeModem(mdmData, ref errMsg);
                    oGsmModem.Connect();
                    _PortName = port;
                    return true;
                }
                catch (Exception ex)
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                    Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error in")
                         + " CommManager.DetectModem() "
                         + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "modem port specified routine")
                         + ". "
                         + ex.Message
                        + "\n Stack Trace: \n" + ex.StackTrace);
                    _PortName = port;
                    return false;
                }
            }
            else
            {
                errMsg = "";
                bool isModemFound = false;
                string wantedPort = string.Empty;

                // First pass: probe every port and keep the last one whose manufacturer matches
                // the recommended one. Example: if COM3 and COM7 both match, wantedPort ends as
                // COM7. Ports that throw while being probed are skipped.
                foreach (string portStr in sPorts)
                {
                    //try and initialize and get manufacturer in one go
                    //this should results in less modem calls
                    try
                    {
                        oGsmModem.Port = portStr;
                        errMsg = "";
                        InitializeModem(mdmData, ref errMsg);
                        // Only ports whose settings applied without error are asked for their
                        // manufacturer and model.
                        if (errMsg.Trim() == "")
                        {
                            if (oGsmModem.Manufacturer.ToUpper() == c_sRecommendedModemManufacturer)
                            {
                                if (oGsmModem.Model.ToUpper() == c_sRecommendedModemModelHigh)
                                {
                                    wantedPort = portStr;
                                }
                                else if (oGsmModem.Model.ToUpper() == c_sRecommendedModemModelLow)
                                {
                                    wantedPort = portStr;
                                }
                                else
                                {
                                    wantedPort = portStr;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // unable to connect to port
                    }
                }
                // Second pass: when a preferred port was found, only that port is tried, compared
                // case-insensitively. Otherwise each port is tried in list order until one
                // connects.
                foreach (string portStr in sPorts)
                {
                    if (wantedPort != string.Empty)
                        if (portStr.ToUpper() != wantedPort.ToUpper())
                            continue;

                    ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting to") + " " + portStr, "0" });
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting to port") + " " + portStr });

                    oGsmModem.Port = portStr;
                    errMsg = "";
                    InitializeModem(mdmData, ref errMsg);
                    // When the settings failed to apply, Connect is called and then ConnectToPort
                    // keeps that connection (its settings step is skipped while connected).
                    if (errMsg.Trim() != "")
                    {
                        CommunicationStatusUpdate.Invoke(this, new string[] { errMsg });

                        try
                        {
                            oGsmModem.Connect();

                            if (ConnectToPort(mdmData, portStr))
                            {
                                _PortName = portStr;
                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                            Logger.Write("Error in CommManager.DetectModem() "
                                + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "auto detect routine for port")
                                + " "
                                + portStr
                                + ". "
                                + ex.Message
                                + "\n Stack Trace: \n" + ex.StackTrace);
                            // The failing port is kept as the reported name, so if no later port
                            // connects, the last port tried is the one saved.
                            _PortName = portStr;
                            isModemFound = false;
                        }
                    }
                    else
                    {
                        // A port that does not connect is reported and the next port is tried.
                        try
                        {
                            oGsmModem.Connect();
                            _PortName = portStr;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                        }
                    }
                }
                // Reached when no port connected, including when the port list is empty. _PortName
                // then still holds the "Auto Detect" text or the last port that threw.
                if (isModemFound == false)
                    return false;


            }
            return false;
        }

        /// <summary>
        /// Handles a single new-message notification. If handling it throws, no report entry or
        /// MessageReceived event is produced; the failure and the message are logged.
        /// </summary>
        private void GetMessages(NewMessageReceivedEventArgs Msg)
        {
            string strStatus = DateTime.Now.ToString();

            try
            {
                Dictionary<string, string> verMsg;
                // Version messages fill verMsg with the four keys read below. If a key is missing,
                // the lookup throws and the message is only logged by the last catch.
                MessageType msgType = MessageParser.GetMessageType(Msg.TextMessage, out verMsg);

                if (msgType == MessageType.Version)
                {
                    Hashtable verInfo = new Hashtable();

                    verInfo["Number"] = Msg.Phone;
                    verInfo["Firmwareversion"] = verMsg["FirmwareVersion"];
                    verInfo["Ldversion"] = verMsg["LocationDirectoryFileVersion"];
                    verInfo["LfVersion"] = verMsg["LanguageFileVersion"];
                    verInfo["IMEI"] = verMsg["IMEI"];

                    DataManager.UpdateRegisteredDevice(verInfo);
                }
                else
                {
                    // The type is parsed again without version data, to flag SOS and alerts. Here
                    // the ReportingIsTurned type is kept out of the Alert flag, unlike in both
                    // inbox polls.
                    MessageType mType = MessageParser.GetMessageType(Msg.TextMessage);
                    Hashtable dType = new Hashtable();
                    bool isAlert = MessageParser.IsAlert(mType);
                    dType["Number"] = Msg.Phone;
                    if (mType == MessageType.SOS) dType["SOS"] = true;
                    if (isAlert) if (!(mType == MessageType.ReportingIsTurned)) dType["Alert"] = true;
                    DataManager.UpdateRegisteredDevice(dType);
                }

                // The report entry and the event use the type from the first parse.
                DataManager.AddReportEntry(Msg.Phone, Msg.TextMessage, msgType.ToString());
                MessageReceived.Invoke(this, new string[] { Msg.Phone, Msg.TextMessage, msgType.ToString() });
            }
            catch (SMSReadException) { }
            catch (GeneralException GeneralEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { GeneralEx.Message });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to retrieve") + " " + strStatus });
            }
            catch (Exception ex)
            {
                Logger.Write("Error in CommManager.GetMessages() new message from " + Msg.Phone + ": " + Msg.TextMessage + ". " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Probes the modem by refreshing its inbox; true means the refresh succeeded. Messages are
        /// neither handled nor cleared. strAction is looked up as a resource key and is used only
        /// in failure text.
        /// </summary>
        public bool CheckIfModemIsFound(string strAction)
        {
            strAction = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, strAction);
            string strStatus = DateTime.Now.ToString();
            Inbox SmsInBox = null;
            try
            {
                SmsInBox = oGsmModem.Inbox();
                SmsInBox.Refresh(mCore.MessageType.All, true);

                return true;
            }
            catch (SMSReadException ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + "  " + strAction + " " + strStatus });

                return false;
            }
            catch (GeneralException GeneralEx)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { GeneralEx.Message });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + " " + strAction + " " + strStatus });

                return false;
            }
            catch (Exception ex)
            {
                CommunicationStatusUpdate.Invoke(this, new string[] { ex.Message });
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SMS failed to") + "  " + strAction + " " + strStatus });
                return false;
            }
        }

        /// <summary>
        /// Handles the inbox like GetMessages(), but without the connection check, the "checking"
        /// line, the "no new messages" line or the Concatenate setting. isSending only changes the
        /// wording of a GeneralException report.
        /// </summary>
        public void GetMessages2(bool isSending)
        {
            string strStatus = DateTime.Now.ToString();
            Inbox SmsInBox = null;
            try
            {
                SmsInBox = oGsmModem.Inbox();
                SmsInBox.Refresh(mCore.MessageType.All, true);
                bool isMessageReceived = false;
                foreach (Message Message in SmsInBox)
                {
                    try
                    {
                        Dictionary<string, string> verMsg;
                        MessageType msgType = MessageParser.GetMessageType(Message.Text, out verMsg);

                        // Status messages also update the device's stored settings, before the
                        // version or alert handling below runs.
                        if (MessageParser.IsStatus(Message.Text))
                        {
                            Hashtable setting = MessageParser.ParseSetting(Message.Text);
                            DataManager.UpdateRegisteredDevice(setting, Message.Phone);
                        }

                        if (msgType == MessageType.Version)
                        {
                            Hashtable verInfo = new Hashtable();

                            verInfo["Number"] = Message.Phone;
                            verInfo["Firmwareversion"] = verMsg["FirmwareVersion"];
                            verInfo["Ldversion"] = verMsg["LocationDirectoryFileVersion"];
                            verInfo["LfVersion"] = verMsg["LanguageFileVersion"];
                            verInfo["IMEI"] = verMsg["IMEI"];
                            DataManager.UpdateRegisteredDevice(verInfo);
                        }
                        else
                        {
                            MessageType mType = MessageParser.GetMessageType(Message.Text);
                            Hashtable dType = new Hashtable();
                            bool isAlert = MessageParser.IsAlert(mType);
                            dType["Number"] = Message.Phone;
                            if (mType == MessageType.SOS) dType["SOS"] = true;
                            // Every alert type sets Alert here, including ReportingIsTurned.
                            if (isAlert) dType["Alert"] = true;
                            DataManager.UpdateRegisteredDevice(dType);
                        }

                        DataManager.AddReportEntry(Message.Phone, Message.Text, msgType.ToString());
                        MessageReceived.Invoke(this, new string[] { Message.Phone, Message.Text, msgType.ToString() });

                        isMessageReceived = true;
                    }
                    catch (Exception ex)
                    {
                        // A message that cannot be handled is logged and skipped, so the inbox is still
                        // cleared and the messages before it are not handled again at the next poll.
                        Logger.Write("Error in CommManager.GetMessages2() message from " + Message.Phone + ": " + Message.Text + ". " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                    }
                }

                // Deletes everything the refresh returned, including messages that failed to be
                // handled, so each message is processed at most once.
                if (!SmsInBox.IsEmpty)
                    SmsInBox.Clear();

                if (isMessageReceived)
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Messages Received") + " " + strStatus });
                }
            }
            catch (SMSReadException) { }
            catch (GeneralException GeneralEx)
            {
                if (isSending)
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to send messages") + " " + strStatus + "\n" + GeneralEx.Message });
                }
                else
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to retrieve messages") + " " + strStatus + "\n" + GeneralEx.Message });
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The timed inbox poll. It reports whether anything arrived, and it reads nothing when the
        /// modem is disconnected, returning after a "Modem Not Connected" status with strength 0.
        /// </summary>
        public void GetMessages()
        {
            string strStatus = DateTime.Now.ToString();

            Inbox SmsInBox = null;
            try
            {
                string msg = "Checking for Messages " + strStatus;
                if (this.htLanguage != null)
                {
                    if (this.htLanguage.Contains("Checking for Messages"))
                    {
                        msg = this.htLanguage["Checking for Messages"].ToString() + " " + strStatus;
                    }
                }
                if (!oGsmModem.IsConnected)
                {
                    ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem Not Connected") + " ", "0" });
                    return;
                }


                // Raised only after the connection check, so a disconnected poll shows no
                // "checking" line.
                CommunicationStatusUpdate.Invoke(this, new string[] { msg });

                SmsInBox = oGsmModem.Inbox();
                SmsInBox.Refresh(mCore.MessageType.All, true);
                SmsInBox.Concatenate = true;
                bool isMessageReceived = false;
                foreach (Message Message in SmsInBox)
                {
                    try
                    {
                        Dictionary<string, string> verMsg;
                        MessageType msgType = MessageParser.GetMessageType(Message.Text, out verMsg);

                        if (MessageParser.IsStatus(Message.Text))
                        {
                            Hashtable setting = MessageParser.ParseSetting(Message.Text);
                            DataManager.UpdateRegisteredDevice(setting, Message.Phone);
                        }

                        if (msgType == MessageType.Version)
                        {
                            Hashtable verInfo = new Hashtable();

                            verInfo["Number"] = Message.Phone;
                            verInfo["Firmwareversion"] = verMsg["FirmwareVersion"];
                            verInfo["Ldversion"] = verMsg["LocationDirectoryFileVersion"];
                            verInfo["LfVersion"] = verMsg["LanguageFileVersion"];
                            verInfo["IMEI"] = verMsg["IMEI"];
                            DataManager.UpdateRegisteredDevice(verInfo);
                        }
                        else
                        {
                            MessageType mType = MessageParser.GetMessageType(Message.Text);
                            Hashtable dType = new Hashtable();
                            bool isAlert = MessageParser.IsAlert(mType);
                            dType["Number"] = Message.Phone;
                            if (mType == MessageType.SOS) dType["SOS"] = true;
                            if (isAlert) dType["Alert"] = true;
                            DataManager.UpdateRegisteredDevice(dType);
                        }

                        DataManager.AddReportEntry(Message.Phone, Message.Text, msgType.ToString());
                        MessageReceived.Invoke(this, new string[] { Message.Phone, Message.Text, msgType.ToString() });

                        isMessageReceived = true;
                    }
                    catch (Exception ex)
                    {
                        // A message that cannot be handled is logged and skipped, so the inbox is still
                        // cleared and the messages before it are not handled again at the next poll.
                        Logger.Write("Error in CommManager.GetMessages() message from " + Message.Phone + ": " + Message.Text + ". " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                    }
                }

                // Clearing after the loop means that a failure in Refresh or in the enumeration
                // itself, which goes to the outer catches, leaves the inbox as it was for the next
                // poll.
                if (!SmsInBox.IsEmpty)
                    SmsInBox.Clear();

                if (isMessageReceived)
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Messages Received") + " " + strStatus });
                }
                else
                {
                    CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "No New Messages Received") + " " + strStatus });
                }
            }
            catch (SMSReadException SMSEx)
            {
                Logger.Write("Error in CommManager.GetMessages() SMSReadException. " + SMSEx.Message + "\n Stack Trace: \n" + SMSEx.StackTrace);
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to retrieve messages") + ". " + strStatus });
            }
            catch (GeneralException GeneralEx)
            {
                Logger.Write("Error in CommManager.GetMessages() GeneralException. " + GeneralEx.Message + "\n Stack Trace: \n" + GeneralEx.StackTrace);
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to retrieve messages") + ". " + strStatus });
            }
            catch (Exception ex)
            {
                Logger.Write("Error in CommManager.GetMessages() Exception. " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
                CommunicationStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Failed to retrieve messages") + ". " + strStatus });
            }
        }

        #endregion


        #region "Modem (parked base)"
        /// <summary>
        /// Same settings as InitializeModem, but a failure in the message-memory or concatenation
        /// step is caught on its own, so the serial settings applied before it stay in place. Its
        /// only caller is manualConnectToPort.
        /// </summary>
        private void setModemInfo(ModemData mdmData, ref string errMsg)
        {
            try
            {
                if (oGsmModem != null)
                {
                    if (!oGsmModem.IsConnected)
                    {
                        oGsmModem.Timeout = ConfigurationData.ModemTimeout;    //in milliseconds
                        oGsmModem.BaudRate = mdmData.BaudRate;
                        oGsmModem.Parity = mdmData.Parity;
                        oGsmModem.DataBits = mdmData.DataBits;
                        oGsmModem.StopBits = mdmData.StopBits;
                        oGsmModem.FlowControl = mdmData.FlowControl;
                        try
                        {
                            oGsmModem.MessageMemory = mdmData.MsgMemory;
                            oGsmModem.NewMessageConcatenate = true;
                        }
                        catch (Exception ex)
                        {
                            errMsg = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// With "Auto Detect", every port is tried and the result of the last one is returned.
        /// Example: if COM1 connects but COM4, listed after it, does not, the result is false.
        /// errMsg keeps only the last exception message.
        /// </summary>
        private bool connectPorts(string selectedPortName, ref string errMsg)
        {
            string[] sPorts = SerialPort.GetPortNames();
            SerialPort comPort = null;
            ModemData mdmData = DataManager.GetModemData();
            bool connected = false;
            if (selectedPortName == DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Auto Detect"))
            {
                foreach (string pName in sPorts)
                {
                    selectedPortName = pName;
                    // The second element of the status is the signal strength the modem currently
                    // reports, read before this port is tried.
                    ModemStatusUpdate.Invoke(this, new string[] { "Connecting to " + selectedPortName, oGsmModem.SignalStrength.ToString() });
                    try
                    {
                        comPort = new SerialPort(pName);
                        connected = manualConnectToPort(mdmData, comPort, pName);
                    }
                    catch (Exception ex) { errMsg = ex.Message; }
                }
            }
            else
            {
                ModemStatusUpdate.Invoke(this, new string[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Connecting to") + " " + selectedPortName, oGsmModem.SignalStrength.ToString() });
                try
                {
                    comPort = new SerialPort(selectedPortName);
                    connected = manualConnectToPort(mdmData, comPort, selectedPortName);
                }
                catch (Exception ex) { errMsg = ex.Message; }
            }
            return connected;
        }

        /// <summary>
        /// Opens the port itself, sends "at", and then applies the settings. The modem is connected
        /// only when the first attempt's error contains the "Modem not found" text and the retry's
        /// error lacks the "Invalid PIN" text. A port that is already open returns false without
        /// trying.
        /// </summary>
        private bool manualConnectToPort(ModemData mdmData, SerialPort comPort, string portName)
        {
            bool connected = false;
            string errMsg = "";
            if (!comPort.IsOpen)
            {
                // A write that cannot finish within 2000 ms throws instead of blocking, and
                // atCommandSent turns that into false.
                comPort.WriteTimeout = 2000;
                comPort.Open();
                try
                {
                    if (!atCommandSent(comPort))
                        connected = false;
                    else
                    {
                        // try and initialize and get manufacturer in one go
                        // this should results in less modem calls
                        setModemInfo(mdmData, ref errMsg);
                        // If the first attempt succeeds or fails with any other text, this branch
                        // is skipped and the method returns false.
                        if (errMsg.Contains(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Modem not found on the specified serial port")))
                        {
                            //try one more time!
                            errMsg = "";
                            setModemInfo(mdmData, ref errMsg);
                            if (!errMsg.Contains(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Invalid PIN status response")))
                            {
                                try
                                {
                                    oGsmModem.Connect();
                                    connected = true;
                                }
                                catch (Exception ex)
                                {
                                    connected = false;
                                    throw ex;
                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    connected = false;
                    throw ex;
                }
            }
            return connected;
        }

        /// <summary>
        /// True as soon as the write returns. No reply from the device is read.
        /// </summary>
        private bool atCommandSent(SerialPort comPort)
        {
            try
            {
                comPort.WriteLine("at");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}

/*
 * Holds the settings and last-known state of one tracked device as a property bag, where almost
 * every property just reads or writes a private field. Attributes from System.ComponentModel
 * control how an instance shows in a property-grid editor: DefaultProperty picks Name, Category
 * and Description group and label settings, and Browsable(false) hides the port members. A few
 * setters do more than store. The zone and status setters turn null into empty text, PINCode
 * ignores null, and assigning PortName also recomputes the read-only PortNumber. Both constructors
 * make sure Messages starts as an empty list.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace M1Fleet.Data
{

    [DefaultProperty("Name")]
    public class Device
    {

        #region Private Properties

        /// <summary>
        /// These two zone strings and _status start out null. Their setters only convert a null
        /// assignment, so the getters can still return null on a fresh instance that was never
        /// assigned.
        /// </summary>
        private string _zoneDistance;
        private string _zoneName;
        private bool _sos;
        private bool _alert;
        private int _recordNumber;
        private string _status;
        private DateTime _dateCreated;
        private string _icon;
        private bool _find;
        private bool _periodicFind;
        /// <summary>
        /// Starts as empty text, and because the PINCode setter ignores null, this field never
        /// becomes null.
        /// </summary>
        private string _pinCode = string.Empty;

        /// <summary>
        /// The tracking and fuel numbers default to 0 until a caller assigns them, and no setter in
        /// the class checks their range.
        /// </summary>
        private int _periodicDistance = 0;
        private int _maxSpeed = 0;
        int m_nMaxFuelCapacity = 0;
        int m_nFuelRate = 0;
            
        #endregion

        #region Public Properties

        public string ZoneDistance
        {
            get { return _zoneDistance; }
            set
            {
                // A null assignment is stored as empty text, so once the property has been set,
                // readers get a non-null string.
                if (value == null) _zoneDistance = string.Empty; else _zoneDistance = value;
            }
        }
        
        public string ZoneName
        {
            get { return _zoneName; }
            set
            {
                if (value == null) _zoneName = string.Empty; else _zoneName = value;
            }
        }

        /// <summary>
        /// Sos and Alert are plain flags with no Category or Description, so a property grid shows
        /// them in its default group without help text.
        /// </summary>
        public bool Sos
        {
            get { return _sos; }
            set { _sos = value; }
        }

        public bool Alert
        {
            get { return _alert; }
            set { _alert = value; }
        }

        public int RecordNumber
        {
            get { return _recordNumber; }
            set { _recordNumber = value; }
        }
        
        public string Status
        {
            get { return _status; }
            set { if (value == null) _status = string.Empty; else _status = value; }
        }

        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }
        
        public string Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Backed by _nGroupId, declared further down, which starts at -1 rather than 0. A new
        /// Device therefore reports -1 until a group is assigned.
        /// </summary>
        public int GroupID
        {
            get { return _nGroupId; }
            set { _nGroupId = value; }
        }

        public bool Find
        {
            get { return _find; }
            set { _find = value; }
        }

        public bool PeriodicFind
        {
            get { return _periodicFind; }
            set { _periodicFind = value; }
        }

        /// <summary>
        /// TripNow, Zone and Ignition are backed by fields declared later in the class.
        /// </summary>
        public bool TripNow
        {
            get { return _tripNow; }
            set { _tripNow = value; }
        }

        public bool Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        public bool Ignition
        {
            get { return _ignition; }
            set { _ignition = value; }
        }

        #endregion

        #region Private Properties

        private int _nGroupId = -1;

        #endregion

        /// <summary>
        /// The parameterless constructor creates the empty Messages list. The port constructor
        /// chains to it with this(), so the list exists before PortName is assigned.
        /// </summary>
        public Device()
        {
            _messages = new ArrayList();
        }

        public Device(string portName):this()
        {
            // Assigning through the property rather than the field also fills PortNumber.
            PortName = portName;
        }


        private ArrayList _messages;

        /// <summary>
        /// The setter replaces the whole list, so after construction Messages holds whatever the
        /// caller last assigned, including null.
        /// </summary>
        public ArrayList Messages
        {
            get { return _messages; }
            set { _messages = value; }
        }
        private string _portName;
        /// <summary>
        /// Hidden from the property grid, so the port can only be set from code, not edited in the
        /// grid.
        /// </summary>
        [Browsable(false)]
        public string PortName
        {
            get
            {
                return _portName;
            }
            set
            {
                _portName = value;
                // Takes everything after the first capital "M". For "COM3", IndexOf gives 2, so
                // nIndex is 3 and PortNumber becomes "3". If there is no "M", IndexOf returns -1,
                // nIndex becomes 0, and PortNumber is the whole name.
                int nIndex = _portName.IndexOf("M") + 1;
                _portNumber = _portName.Substring(nIndex, _portName.Length - nIndex);
            }
        }
        private string _portNumber;
        /// <summary>
        /// Has no setter, so its value changes only when PortName is assigned.
        /// </summary>
        [Browsable(false)]
        public string PortNumber
        {
            get
            {
                return _portNumber;
            }
        }
        private string _name;
        private string _number;
        private string _newnumber;
        private string _IMEI;
        private bool _sleepMode;

        /// <summary>
        /// DefaultProperty on the class makes this the property a property grid selects first.
        /// </summary>
        [Description("Device Name"), Category("Device")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// The version of the firmware in the device 
        /// </summary>
        private string _firmWareVersion;
        [Description("Installed Firmware Version")]
        [Category("Device")]
        public string FirmwareVersion
        {
            get { return _firmWareVersion; }
            set { _firmWareVersion = value; }
        }

        private string _ldVersion;
        private string _lfVersion;
        
        [Description("Installed Language File Version")]
        [Category("Device")]
        public string LanguageFileVersion
        {
            get { return _lfVersion; }
            set { _lfVersion = value; }
        }

        [Description("Installed Location Directory File Version"), Category("Device")]
        public string LocationDirectoryFileVersion
        {
            get { return _ldVersion; }
            set { _ldVersion = value; }
        }

        [Description("Device Mobile Number")]
        [Category("Device")]
        public string DeviceNumber
        {
            get
            {
                // Each read upper-cases the stored text and removes every "DEVICE:" occurrence.
                // For example, "device:+4455" reads back as "+4455". Any letters elsewhere also
                // come back upper-cased, while the stored value stays unchanged.
                return _number.ToUpper().Replace("DEVICE:", string.Empty);
            }
            set
            {
                _number = value;
            }
        }

        /// <summary>
        /// Stored and returned unchanged, with none of the upper-casing or prefix removal that
        /// DeviceNumber applies.
        /// </summary>
        [Category("Device"), Description("Device Mobile Number#2")]
        public string DeviceNumber_New
        {
            get
            {
                return _newnumber;
            }
            set
            {
                _newnumber = value;
            }
        }

        [Description("PIN code defined for the device")]
        [Category("Device")]
        public string PINCode
        {
            get
            {
                return _pinCode;
            }
            set
            {
                // A null assignment is ignored, so the previous PIN stays in place instead of
                // being cleared.
                if (value != null)
                {
                    _pinCode = value;
                }
            }
        }

        [Description("Device IMEI")]
        [Category("Device")]
        public string IMEI
        {
            get
            {
                return _IMEI;
            }
            set
            {
                _IMEI = value;
            }
        }

        [Description("Device sleep mode allows the device to go into power saving mode when not in use")]
        [Category("Device")]
        public bool SleepMode
        {
            get
            {
                return _sleepMode;
            }
            set
            {
                _sleepMode = value;
            }
        }

        #region m

        private bool _trip;
        [Category("Tracking"), Description("Enables vehicle tracking.")]
        public bool Trip
        {
            get
            {
                return _trip;
            }
            set
            {
                _trip = value;
            }
        }
        private bool _tripStart;
        [Category("Tracking"), Description("Enables trip start tracking.")]
        public bool TripStart
        {
            get
            {
                return _tripStart;
            }
            set
            {
                _tripStart = value;
            }
        }
        private bool _tripNow;

        /// <summary>
        /// Backed by _periodicDistance, which is declared near the top with an explicit 0.
        /// </summary>
        [Description("Vehicle tracking distance interval."), Category("Tracking")]
        public int PeriodicDistance
        {
            get
            {
                return _periodicDistance;
            }
            set
            {
                _periodicDistance = value;
            }
        }
        private int _periodicTime;
        [Category("Tracking"), Description("Vehicle tracking time interval.")]
        public int PeriodicTime
        {
            get
            {
                return _periodicTime;
            }
            set
            {
                _periodicTime = value;
            }
        }
        private bool _zone;
        private bool _ignition;
        private bool _powerReporting;

        [Category("Safety"), Description("Vehicle power usage.")]
        public bool PowerReporting
        {
            get
            {
                return _powerReporting;
            }
            set
            {
                _powerReporting = value;
            }
        }
        private bool _speedReporting;
        [Description("Report on vehicle speed at given reporting intervals."), Category("Safety")]
        public bool SpeedReporting
        {
            get
            {
                return _speedReporting;
            }
            set
            {
                _speedReporting = value;
            }
        }
        private bool _setAlarmOn;
        [Category("Safety"), Description("Activate alarms based on configured safety and tracking parameters.")]
        public bool SetAlarmOn
        {
            get
            {
                return _setAlarmOn;
            }
            set
            {
                _setAlarmOn = value;
            }
        }
        /// <summary>
        /// This class only stores the limit and does not compare any speed against it itself.
        /// </summary>
        [Description("Maximum speed allowed. Going beyond the maximum speed will trigger an alarm."), Category("Safety")]
        public int MaxSpeed
        {
            get
            {
                return _maxSpeed;
            }
            set
            {
                _maxSpeed = value;
            }
        }
        private string _tag;

        bool m_bSensor;
        bool m_bSensorOn;
        bool m_bSensorOff;

        #endregion

        /// <summary>
        /// Sensor, SensorOn and SensorOff are independent flags. Setting one does not change the
        /// others, so they can hold any combination.
        /// </summary>
        public bool Sensor
        {
            get
            {
                return m_bSensor;
            }
            set
            {
                m_bSensor = value;
            }
        }

        public bool SensorOn
        {
            get
            {
                return m_bSensorOn;
            }
            set
            {
                m_bSensorOn = value;
            }
        }

        public bool SensorOff
        {
            get
            {
                return m_bSensorOff;
            }
            set
            {
                m_bSensorOff = value;
            }
        }

        /// <summary>
        /// MaxFuelCapacity and FuelConsumptionRate are plain ints backed by m_nMaxFuelCapacity and
        /// m_nFuelRate and default to 0. Like the sensor flags, they have no Category or
        /// Description for the property grid.
        /// </summary>
        public int MaxFuelCapacity
        {
            get
            {
                return m_nMaxFuelCapacity;
            }
            set
            {
                m_nMaxFuelCapacity = value;
            }
        }
        public int FuelConsumptionRate
        {
            get
            {
                return m_nFuelRate;
            }
            set
            {
                m_nFuelRate = value;
            }
        }
    }
}

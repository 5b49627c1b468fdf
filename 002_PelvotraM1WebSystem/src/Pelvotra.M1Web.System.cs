/*
 * Defines shared data shapes: a table of string keys under readable names, property-bag classes
 * for devices, device groups, users, login trails and inbound and outbound SMS messages, and the
 * enums and interface they use. None of these classes has any logic. Each public property gets or
 * sets exactly one private field, so an object holds its field initialisers until a caller assigns
 * through the setters. TMDevice, TMDeviceGroup and TMUser derive from TMDBObject. TMInboundSms is
 * the only type here that implements ISmsMessage.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelvotra.M1Web.System
{
    /// <summary>
    /// Language Keys for System
    /// </summary>
    public class SLanguageKeys 
    {
        /// <summary>
        /// Every key is a decimal number held as a string. These are static fields rather than
        /// constants, so an assignment anywhere changes the value every reader sees. The month keys
        /// equal their calendar month numbers, from "1" for January to "12" for December. For
        /// example, March as the integer 3 turns into the string "3" with ToString, which equals
        /// Mar.
        /// </summary>
        public static string Jan = "1";
        public static string Feb = "2";
        public static string Mar = "3";
        public static string Apr = "4";
        public static string May = "5";
        public static string Jun = "6";
        public static string Jul = "7";
        public static string Aug = "8";
        public static string Sep = "9";
        public static string Oct = "10";
        public static string Nov = "11";
        public static string Dec = "12";
        /// <summary>
        /// The eight compass points run clockwise from N at 13 to NW at 20, each one step above the
        /// last. A point's key is therefore 13 plus its position in the order N, NE, E, SE, S, SW,
        /// W, NW; for example, SW is position 5, giving 18.
        /// </summary>
        public static string N = "13";
        public static string NE = "14";
        public static string E = "15";
        public static string SE = "16";
        public static string S = "17";
        public static string SW = "18";
        public static string W = "19";
        public static string NW = "20";
        /// <summary>
        /// The metric and imperial distance and speed keys sit next to each other as 21 to 24. This
        /// gives one key for each unit name, whatever system is shown.
        /// </summary>
        public static string km = "21";
        public static string kmh = "22";
        public static string miles = "23";
        public static string mph = "24";
        /// <summary>
        /// Single-word fragments such as of, at, on and off get keys of their own. A message is put
        /// together by joining several keyed pieces rather than by looking up one whole sentence.
        /// </summary>
        public static string of = "25";
        public static string OK = "26";
        public static string at = "27";
        public static string with_speed = "28";
        public static string on = "29";
        public static string off = "30";
        public static string reporting_is = "31";
        public static string turned = "32";
        public static string detected = "33";
        public static string speed_limit = "34";
        public static string activated = "35";
        public static string deactivated = "36";
        public static string added = "37";
        public static string deleted = "38";
        public static string error = "39";
        /// <summary>
        /// at_unknown_location (40) is a separate key from at (27). The longer phrase needs no
        /// combining with a location text.
        /// </summary>
        public static string at_unknown_location = "40";
        public static string alarm_detected = "41";
        public static string panic_button = "42";
        public static string moving = "43";
        public static string parked = "44";
        public static string stopped = "45";
        public static string old_position = "46";
        public static string no_GPS_lock = "47";
        public static string vehicle = "48";
        public static string user_not_found = "49";
        public static string has_been_added = "50";
        public static string with_authority = "51";
        public static string authority = "52";
        public static string please_reply = "53";
        public static string to_register_as_owner = "54";
        public static string periodic_find = "55";
        public static string minutes = "56";
        public static string password_mismatch = "57";
        public static string registered = "58";
        /// <summary>
        /// ALL differs only in case from the all_ prefixes of other fields. C# identifiers are
        /// case-sensitive, so ALL (59) is its own key.
        /// </summary>
        public static string ALL = "59";
        public static string reports = "60";
        public static string trip_time = "61";
        public static string idle_time = "62";
        public static string deleted_user = "63";
        public static string all_non_owners_deleted = "64";
        public static string place = "65";
        public static string to_the_user_locations = "66";
        public static string lookup_error = "67";
        public static string parameter_error = "68";
        public static string internal_error = "69";
        public static string undefined_error = "70";
        public static string flash_memory_access_error = "71";
        public static string invalid_input = "72";
        public static string parameter = "73";
        public static string missing = "74";
        public static string code = "75";
        public static string user_already_registered = "76";
        public static string reserved_keyword = "77";
        public static string disable = "78";
        public static string enable = "79";
        public static string disabled = "80";
        public static string enabled = "81";
        public static string second_delay = "82";
        public static string motion_alarm = "83";
        public static string shield_alarm = "84";
        public static string changed_to = "85";
        /// <summary>
        /// YES is the only upper-case answer word here. There is no matching negative key, and OK
        /// (26) is the other acknowledgement.
        /// </summary>
        public static string YES = "86";
        public static string will_report_when = "87";
        public static string from_current_location = "88";
        public static string will_be_used = "89";
        /// <summary>
        /// DEC (90) and Dec (12) differ only in letter case but are distinct fields with different
        /// values. Autocompletion or a case-insensitive search can easily pick the wrong one.
        /// </summary>
        public static string DEC = "90";
        public static string DMS = "91";
        public static string zone_crossing = "92";
        public static string GMT = "93";
        public static string hours = "94";
        public static string correct_format_is = "95";
        public static string start = "96";
        public static string end = "97";
        public static string distance = "98";
        public static string max_speed = "99";
        public static string avg_speed = "100";
        public static string access_denied = "101";
        public static string please_contact_onwer = "102";
        public static string out_of_limits = "103";
        public static string unknown = "104";
        public static string failed = "105";
        public static string fix = "106";
        public static string lost = "107";
        public static string acquired = "108";
        public static string reboot = "109";
        /// <summary>
        /// none (110) and None (126, below) are different fields because C# is case-sensitive.
        /// Swapping one for the other silently changes the key.
        /// </summary>
        public static string none = "110";
        public static string user_locations = "111";
        public static string trip_report = "112";
        public static string short_names = "113";
        public static string phonebook_full = "114";
        public static string satellites = "115";
        public static string or_less = "116";
        public static string or_greater = "117";
        public static string no_users = "118";
        public static string car_alarm = "119";
        public static string SMS_from = "120";
        public static string will_be_forwarded = "121";
        public static string to_Owner = "122";
        /// <summary>
        /// Owner, Friend, Guest and None (123 to 126) run in the same order as the Owner, Friend
        /// and Guest members of EUserGroupType. Their numbers do not match that enum's values 2 to
        /// 4, so one cannot be cast to the other.
        /// </summary>
        public static string Owner = "123";
        public static string Friend = "124";
        public static string Guest = "125";
        public static string None = "126";
        public static string Voice_monitor = "127";
        public static string by_user = "128";
        public static string automatic = "129";
        public static string ignition = "130";
        public static string report_interval = "131";
        public static string battery = "132";
        public static string low_power = "133";
        public static string charging = "134";
        public static string seconds = "135";
        public static string will_be_disabled = "136";
        public static string after_the_ignition = "137";
        public static string is_turned_off = "138";
        public static string all_user_locations = "139";
        public static string near = "140";
        public static string nearest_locations = "141";
        public static string Unit = "142";
        /// <summary>
        /// Version (143) and Firmware_version (144) are separate keys even though one text could
        /// read as the other.
        /// </summary>
        public static string Version = "143";
        public static string Firmware_version = "144";
        public static string LD = "145";
        public static string LF = "146";
        public static string GSM = "147";
        public static string GPS = "148";
        public static string IMSI = "149";
        public static string IMEI = "150";
        public static string not_loaded = "151";
        public static string daily = "152";
        public static string weekly = "153";
        public static string trip_started = "154";
        /// <summary>
        /// Keys 161 to 164 are declared ahead of 156 and 158 to 160, so declaration order does not
        /// follow key order. Numbers 155, 157 and 180 to 183 are assigned to no field, so a search
        /// for the next free number cannot rely on the last line.
        /// </summary>
        public static string _F_Find_WI_WhereIs_S_Speed_T_Trip_ST_Status = "161";
        public static string _AU_Add_User_LU_List_User_DU_Delete_User = "162";
        public static string _AP_Add_Place_DP_Delete_Place_A_Alarm_Z_Zone = "163";
        public static string _P_Power_R_Report_email_support_pelvotra_net = "164";
        /// <summary>
        /// sent_to takes 156, which sits in the gap left before the 161 to 164 block above.
        /// </summary>
        public static string sent_to = "156";
        public static string value = "158";
        public static string invalid_parameter_key = "159";
        public static string parameters_reset_to_default_values = "160";
        public static string as_speed_dial = "165";
        public static string speed_dial = "166";
        public static string no_speed_dials = "167";
        /// <summary>
        /// The leading underscore is required because fixed is a reserved C# keyword and cannot be
        /// used as a bare field name.
        /// </summary>
        public static string _fixed = "168";
        public static string auto = "169";
        public static string invalid_command = "170";
        public static string invalid = "171";
        public static string defaults = "172";
        public static string turned_on = "173";
        public static string turned_off = "174";
        public static string all_reports = "175";
        public static string for_user = "176";
        /// <summary>
        /// now (177) and your_location (178) are the last short text keys before the jump to Sensor
        /// at 184.
        /// </summary>
        public static string now = "177";
        public static string your_location = "178";
        public static string forced = "179";
        /// <summary>
        /// Sensor (184) is the only key between the text range that ends at 179 and the settings
        /// range that starts at 28673.
        /// </summary>
        public static string Sensor = "184";
        /// <summary>
        /// From here on, the keys belong to a second, much higher numeric range named after
        /// settings rather than phrases. The numbers climb in small runs and then jump, such as
        /// 28683 to 28688 and 28695 to 28704. A new key added to a run should not collide with the
        /// start of the next run.
        /// </summary>
        public static string MovingSpeed = "28673";
        public static string UseIgnition = "28674";
        public static string IgnMinSat = "28675";
        public static string DisableShockSensor = "28676";
        public static string DisablePowerButton = "28677";
        public static string GPSIgnitionDistLimit = "28678";
        public static string GPSIgnitionDistLimit3Sat = "28679";
        public static string MaxDistanceAtLocation = "28680";
        public static string IgnitionOnAvgSpeed = "28681";
        public static string IgnitionOnMaxSpeed = "28682";
        public static string MaxFixAge = "28683";
        public static string MinTripDistance = "28688";
        public static string TripMaxReportLength = "28689";
        public static string TripEndTime = "28690";
        public static string TripStart = "28691";
        public static string TripStartLockDistance = "28692";
        public static string MinTripTime = "28693";
        public static string TripStartDelay = "28694";
        public static string ShowTripTimes = "28695";
        public static string ShockCount = "28704";
        public static string ShockTimeout = "28705";
        public static string PowerButtonHoldTime = "28706";
        public static string PanicButtonHoldTime = "28707";
        public static string LedsOffAtReboot = "28708";
        public static string ButtonPressInd = "28709";
        public static string WakeOnShock = "28720";
        public static string WakeOnIgnition = "28721";
        public static string TraceMask = "28736";
        public static string TraceTimeUTC = "28737";
        /// <summary>
        /// The Sleep group starts a new run at 28752, with four related timeouts and no-sleep
        /// conditions numbered straight after it.
        /// </summary>
        public static string Sleep = "28752";
        public static string SleepTimeoutWake = "28753";
        public static string SleepTimeoutIgnition = "28754";
        public static string NoSleepInTrip = "28755";
        public static string NoSleepGSM = "28756";
        public static string NoSleepDisabled = "28757";
        public static string NoSleepCharge = "28758";
        public static string SpeedLimitFilter = "28768";
        public static string VoltageShutdown = "28769";
        public static string VoltageWarning = "28770";
        public static string VoltageWarningFilter = "28771";
        public static string ShieldRadius = "28772";
        public static string DisableDelay = "28784";
        public static string UseLDCache = "28800";
        public static string StopNavDurningSearch = "28801";
        /// <summary>
        /// This field keeps an all-caps, underscored name unlike its neighbours. It is still a
        /// plain key like the others, with value 28802.
        /// </summary>
        public static string P_LD_NEAREST_UPDATE_DIST_LIMIT = "28802";
        public static string ResetAfterLDLoad = "28816";
        public static string MemallocErrorLimit = "28817";
        public static string ItalkErrorLimit = "28818";
        public static string IgnitionInputGPIO = "28819";
        public static string IgnitionInputShock = "28820";
        public static string SOSGPIO = "28821";
        public static string EventLogSize = "28822";
        public static string IgnoreCommandBlanks = "28823";
        public static string IgnoreParameterBlanks = "28824";
        public static string NavLogStopLimit = "28825";
        public static string NavRestartMode = "28826";
        public static string ShowTime = "28827";
        public static string StackedCmdOverride = "28828";
        public static string SosReportToFriend = "28829";
        public static string LfAfterComma = "28830";
        public static string RequireOwnerConfirmation = "28831";
        public static string EnableFixValidation = "28832";
        public static string MaxSpeed = "28833";
        public static string ValidFixFilter = "28834";
        public static string RejectVelocityUnreliable = "28835";
        public static string NavigationRestartSNR = "28836";
        public static string NavigationRestartMinSat = "28837";
        public static string NavigationRestartTimeout = "28838";
        public static string NavigationRestartOnWake = "28839";
        public static string MaxAccel = "28840";
        public static string AccelInvalidateTime = "28841";
        public static string AccelSpeedReset = "28842";
        public static string ShortInavalidFixCount = "28843";
        public static string GPSJumpMaxDistance = "28844";
        public static string GPSJumpWaitTime = "28845";
        public static string NoSatCountLimit = "28846";
        /// <summary>
        /// The AT and modem keys start at 28848 after 28846, leaving 28847 unused.
        /// </summary>
        public static string ATTimeout = "28848";
        public static string ATOPSTimeout = "28849";
        public static string ATCommandPause = "28850";
        public static string LoudspeakerVolume = "28851";
        public static string MicrophoneGain = "28852";
        public static string ModemSetupWritten = "28853";
        public static string SimReadyTimeout = "28854";
        public static string FactoryBootWaitTime = "28855";
        public static string ForcedGsmOperator = "28856";
        public static string DisableForcedGsmOperator = "28857";
        public static string GsmPreventDoubleConf = "28858";
        public static string GsmMessageTypeCode = "28859";
        public static string IgnOnArmedTimeout = "28864";
        public static string IgnOnCycleTimeout = "28865";
        public static string IgnOffArmedTimeout = "28866";
        public static string IgnOffCycleTimeout = "28867";
        public static string IgnLoopArmedTimeout = "28868";
        public static string IgnLoopCycleTimeout = "28869";
        public static string IgnLoopCount = "28870";
        /// <summary>
        /// ZoneArmTimeout and ZoneDistanceLimit form a two-key run at 28880 and 28881.
        /// </summary>
        public static string ZoneArmTimeout = "28880";
        public static string ZoneDistanceLimit = "28881";
        public static string HFMinPressTime = "28896";
        public static string HFMinTimeBetweenPress = "28897";
        public static string HFMaxTimeBetweenPress = "28898";
        public static string SOSMinPressTime = "28899";
        /// <summary>
        /// The three Sleep profiles each use four consecutive keys (on time, off time, repeats, GSM
        /// off). Profile n starts at 28912 plus 4 times (n minus 1); for example, profile 3 starts
        /// at 28920.
        /// </summary>
        public static string Sleep1OnTime = "28912";
        public static string Sleep1OffTime = "28913";
        public static string Sleep1Repeats = "28914";
        public static string Sleep1GsmOff = "28915";
        public static string Sleep2OnTime = "28916";
        public static string Sleep2OffTime = "28917";
        public static string Sleep2Repeats = "28918";
        public static string Sleep2GsmOff = "28919";
        public static string Sleep3OnTime = "28920";
        public static string Sleep3OffTime = "28921";
        public static string Sleep3Repeats = "28922";
        public static string Sleep3GsmOff = "28923";

    }

    /// <summary>
    /// Represents a single device entry.
    /// </summary>
    public class TMDevice : TMDBObject
    {
        /// <summary>
        /// The integer fields start at 0 and the string fields at empty, never null. A fresh device
        /// therefore reads zero IDs, empty texts and every flag false until the setters run.
        /// </summary>
        int m_nDeviceDBID = 0;
        int m_nDevTypeID = 0;
        int m_nGroupID = 0;
        string m_sName = String.Empty;
        string m_sDevPwd = String.Empty;
        string m_sMobileNo = String.Empty;
        string m_sFirmwareVer = String.Empty;
        string m_sLDVer = String.Empty;
        string m_sLFVer = String.Empty;
        string m_sIMEI = String.Empty;
        /// <summary>
        /// These flags pair with the numeric thresholds below: periodic find with pPFDistanceValue
        /// and pPFTimeValue, zone with pZoneDistanceValue, and speed with pMaxSpeedValue. The
        /// object does not check that a threshold is set when its flag is on.
        /// </summary>
        bool m_bIsTrip = false;
        bool m_bIsTripStart = false;
        bool m_bIsPeriodicFind = false;
        int m_nPFDistanceValue = 0;
        int m_nPFTimeValue = 0;
        bool m_bIsZone = false;
        int m_nZoneDistanceValue = 0;
        bool m_bIsIgnition = false;
        bool m_bIsSpeed = false;
        bool m_bIsPower = false;
        int m_nMaxSpeedValue = 0;
        bool m_bIsAlert = false;
        bool m_bIsSos = false;
        bool m_bIsSensorOn = false;
        bool m_bIsSensorOff = false;
        string m_sModemId = String.Empty;
        int m_nGateWayId = 0;
        string m_sMarker = String.Empty;
        /// <summary>
        /// The DateTime fields have no initialiser, so they hold DateTime.MinValue until assigned.
        /// Code that reads pDateCreated or pLastUpdate on a new object gets that minimum date
        /// rather than the current time.
        /// </summary>
        DateTime m_dtDateCreated;
        DateTime m_dtLastUpdate;

        public int pDevice_DBID { get { return m_nDeviceDBID; } set { m_nDeviceDBID = value; } }
        public string pName { get { return m_sName; } set { m_sName = value; } }
        /// <summary>
        /// The property names do not always match their fields. pDevicePassword stores m_sDevPwd,
        /// pLDVersion stores m_sLDVer and pModemID stores m_sModemId, so a search by one name will
        /// not find the other.
        /// </summary>
        public string pDevicePassword { get { return m_sDevPwd; } set { m_sDevPwd = value; } }
        public string pMobileNo { get { return m_sMobileNo; } set { m_sMobileNo = value; } }
        public string pFirmwareVer { get { return m_sFirmwareVer; } set { m_sFirmwareVer = value; } }
        public string pLDVersion { get { return m_sLDVer; } set { m_sLDVer = value; } }
        public string pLFVersion { get { return m_sLFVer; } set { m_sLFVer = value; } }
        public string pIMEI { get { return m_sIMEI; } set { m_sIMEI = value; } }
        public bool pIsTrip { get { return m_bIsTrip; } set { m_bIsTrip = value; } }
        public bool pIsTripStart { get { return m_bIsTripStart; } set { m_bIsTripStart = value; } }
        public bool pIsPeriodicFind { get { return m_bIsPeriodicFind; } set { m_bIsPeriodicFind = value; } }
        public int pPFDistanceValue { get { return m_nPFDistanceValue; } set { m_nPFDistanceValue = value; } }
        public int pPFTimeValue { get { return m_nPFTimeValue; } set { m_nPFTimeValue = value; } }
        public bool pIsZone { get { return m_bIsZone; } set { m_bIsZone = value; } }
        public int pZoneDistanceValue { get { return m_nZoneDistanceValue; } set { m_nZoneDistanceValue = value; } }
        public bool pIsIgnition { get { return m_bIsIgnition; } set { m_bIsIgnition = value; } }
        public bool pIsSpeed { get { return m_bIsSpeed; } set { m_bIsSpeed = value; } }
        public bool pIsPower { get { return m_bIsPower; } set { m_bIsPower = value; } }
        public int pMaxSpeedValue { get { return m_nMaxSpeedValue; } set { m_nMaxSpeedValue = value; } }
        public bool pIsAlert { get { return m_bIsAlert; } set { m_bIsAlert = value; } }
        public bool pIsSos { get { return m_bIsSos; } set { m_bIsSos = value; } }
        public bool pIsSensorOn { get { return m_bIsSensorOn; } set { m_bIsSensorOn = value; } }
        public bool pIsSensorOff { get { return m_bIsSensorOff; } set { m_bIsSensorOff = value; } }
        public DateTime pDateCreated { get { return m_dtDateCreated; } set { m_dtDateCreated = value; } }
        public DateTime pLastUpdate { get { return m_dtLastUpdate; } set { m_dtLastUpdate = value; } }
        public int pDevTypeId { get { return m_nDevTypeID; } set { m_nDevTypeID = value; } }
        public int pGroupID { get { return m_nGroupID; } set { m_nGroupID = value; } }
        public string pModemID { get { return m_sModemId; } set { m_sModemId = value; } }
        public int pGatewayId { get { return m_nGateWayId; } set { m_nGateWayId = value; } }
        public string pMarker { get { return m_sMarker; } set { m_sMarker = value; } }
    }

    /// <summary>
    /// Holds one outgoing SMS together with its delivery state. It does not implement ISmsMessage
    /// and uses different property names (pMessageId, pFromNo, pToNo, pDeliveryType), so it cannot
    /// be handed to code that expects that interface.
    /// </summary>
    public class TMOutboundSms
    {
        int m_nMessageID = 0;
        string m_sRawMessage = String.Empty;
        string m_sFromNo = String.Empty;
        string m_sToNo = String.Empty;
        string m_sDeliveryType = String.Empty;
        /// <summary>
        /// A new outbound message starts as UnSent, which is also EOutboxStatus's zero value.
        /// </summary>
        EOutboxStatus m_enOutboxStatus = EOutboxStatus.UnSent;
        /// <summary>
        /// pDateTimeSent stays DateTime.MinValue until a setter runs, so that value means no send
        /// time has been stored.
        /// </summary>
        DateTime m_dtDateTimeSent;
        DateTime m_dtDateTimeCreated;
        /// <summary>
        /// The field behind pLastErrorMessage is named m_sLastErrorResult; it starts empty, not
        /// null.
        /// </summary>
        string m_sLastErrorResult = String.Empty;
        /// <summary>
        /// The user ID defaults to -1 here, unlike the 0 defaults elsewhere, so 0 remains available
        /// as a real ID and -1 marks that no user has been assigned.
        /// </summary>
        int m_nUserId = -1;

        public int pMessageId { get { return m_nMessageID; } set { m_nMessageID = value; } }
        public string pRawMessage { get { return m_sRawMessage; } set { m_sRawMessage = value; } }
        public string pFromNo { get { return m_sFromNo; } set { m_sFromNo = value; } }
        public string pToNo { get { return m_sToNo; } set { m_sToNo = value; } }
        public string pDeliveryType { get { return m_sDeliveryType; } set { m_sDeliveryType = value; } }
        public EOutboxStatus pOutboxStatus { get { return m_enOutboxStatus; } set { m_enOutboxStatus = value; } }
        public DateTime pDateTimeSent { get { return m_dtDateTimeSent; } set { m_dtDateTimeSent = value; } }
        public DateTime pDateTimeCreated { get { return m_dtDateTimeCreated; } set { m_dtDateTimeCreated = value; } }
        public string pLastErrorMessage { get { return m_sLastErrorResult; } set { m_sLastErrorResult = value; } }
        public int pUserId { get { return m_nUserId; } set { m_nUserId = value; } }
    }

    /// <summary>
    /// Holds one received SMS and satisfies ISmsMessage through its first five properties. The
    /// reference, sequence and total-parts fields carry the numbering of a message that arrives in
    /// several parts.
    /// </summary>
    public class TMInboundSms : ISmsMessage
    {
        int mnMessageID = 0;
        string msRawMessage = String.Empty;
        string msFromNo = String.Empty;
        string msToNo = String.Empty;
        string msDeliveryType = String.Empty;
        int mnRefNumber = 0;
        int mnSequenceNumber = 0;
        /// <summary>
        /// These fields have no initialiser. m_sTimeStampRFC starts null rather than empty, unlike
        /// the other strings, and the two DateTime fields start at DateTime.MinValue.
        /// </summary>
        DateTime m_dtTimeStamp;
        int m_nTimeZone;
        string m_sTimeStampRFC;
        int m_nTotalParths;
        DateTime mdtReceived;

        public int pMessage_DBID { get { return mnMessageID; } set { mnMessageID = value; } }
        public string pRawMessage { get { return msRawMessage; } set { msRawMessage = value; } }
        public string pFrom { get { return msFromNo; } set { msFromNo = value; } }
        public string pTo { get { return msToNo; } set { msToNo = value; } }
        /// <summary>
        /// The property must stay spelled pDeliverType, because that is the exact name ISmsMessage
        /// declares; renaming it breaks the interface.
        /// </summary>
        public string pDeliverType { get { return msDeliveryType; } set { msDeliveryType = value; } }
        public int pReference_Number { get { return mnRefNumber; } set { mnRefNumber = value; } }
        public int pSequence_Number { get { return mnSequenceNumber; } set { mnSequenceNumber = value; } }
        public DateTime pTimeStamp { get { return m_dtTimeStamp; } set { m_dtTimeStamp = value; } }
        public int pTimeZone { get { return m_nTimeZone; } set { m_nTimeZone = value; } }
        public string pTimeStampRFC { get { return m_sTimeStampRFC; } set { m_sTimeStampRFC = value; } }
        /// <summary>
        /// pTotalParts reads and writes the field m_nTotalParths. Both default to 0 until set.
        /// </summary>
        public int pTotalParts { get { return m_nTotalParths; } set { m_nTotalParths = value; } }
        public DateTime pDateTimeReceived { get { return mdtReceived; } set { mdtReceived = value; } }
        
    }

    /// <summary>
    /// Holds a user's login time and last report check. Unlike the other entity classes, it has no
    /// base class.
    /// </summary>
    public class TMUserTrail
    {
        int nDBID = 0;
        int nUserId = 0;
        DateTime m_dtLogin;
        DateTime m_dtLastReportCheck;

        public int pTrail_ID { get { return nDBID; } set { nDBID = value; } }
        public int pUserID { get { return nUserId; } set { nUserId = value; } }
        public DateTime pLoginDateTime { get { return m_dtLogin; } set { m_dtLogin = value; } }
        public DateTime pLastReportCheck { get { return m_dtLastReportCheck; } set { m_dtLastReportCheck = value; } }
    }

    /// <summary>
    /// Represents a device group.
    /// </summary>
    public class TMDeviceGroup : TMDBObject
    {
        /// <summary>
        /// The owner entity field has no property, so it cannot be set or read from outside the
        /// class.
        /// </summary>
        int m_nDeviceGroup_DBID = 0;
        TMEntity m_tmxEntityOwner = null;
        string m_sName = String.Empty;
        string m_sDesc = String.Empty;
        /// <summary>
        /// The device list starts null. A caller must assign a list through pDevices before adding
        /// to it. The getter hands back the stored list itself, so changes made through it change
        /// the group.
        /// </summary>
        List<TMDevice> m_gnlDevices = null;
        DateTime m_dtDateCreated;
        DateTime m_dtLastUpdate;

        public int pDeviceGroup_DBID { get { return m_nDeviceGroup_DBID; } set { m_nDeviceGroup_DBID = value; } }
        public string pName { get { return m_sName; } set { m_sName = value; } }
        public string pDescription { get { return m_sDesc; } set { m_sDesc = value; } }
        public List<TMDevice> pDevices { get { return m_gnlDevices; } set { m_gnlDevices = value; } }
        public DateTime pDateCreated { get { return m_dtDateCreated; } set { m_dtDateCreated = value; } }
        public DateTime pLastUpdate { get { return m_dtLastUpdate; } set { m_dtLastUpdate = value; } }

    }

    /// <summary>
    /// Represents a user.
    /// </summary>
    public class TMUser : TMDBObject
    {
        /// <summary>
        /// A new user starts disabled, with the Limited group and a null owner entity. The explicit
        /// Limited default matters because EUserGroupType has no member with value 0.
        /// </summary>
        int m_nUserID = 0;
        TMEntity m_txEntity = null;
        string m_sUserName = String.Empty;
        string m_sPassword = String.Empty;
        string m_sFullName = String.Empty;
        string m_sEmail = String.Empty;
        bool m_bIsEnabled = false;
        EUserGroupType m_eUserGroup = EUserGroupType.Limited;
        /// <summary>
        /// pModemAssignment and the two colour fields and distance display are free strings that
        /// start empty. This class puts no format on them.
        /// </summary>
        string m_sModemAssignment = String.Empty;
        DateTime m_dtDateCreated;
        DateTime m_dtLastUpdate;
        string m_sTripPathColor = String.Empty;
        string m_sLandmarkColor = String.Empty;
        string m_sDistanceDisplay = String.Empty;
                
        public int pUser_DBID { get { return m_nUserID; } set { m_nUserID = value; } }
        public TMEntity pEntityOwner { get { return m_txEntity; } set { m_txEntity = value; } }
        public string pUsername { get { return m_sUserName; } set { m_sUserName = value; } }
        public string pPassword { get { return m_sPassword; } set { m_sPassword = value; } }
        public string pFullName { get { return m_sFullName; } set { m_sFullName = value; } }
        public string pEmail { get { return m_sEmail; } set { m_sEmail = value; } }
        public bool pIsEnabled { get { return m_bIsEnabled; } set { m_bIsEnabled = value; } }
        public DateTime pDateCreated { get { return m_dtDateCreated; } set { m_dtDateCreated = value; } }
        public DateTime pLastUpdate { get { return m_dtLastUpdate; } set { m_dtLastUpdate = value; } }
        public EUserGroupType pUserGroupType { get { return m_eUserGroup; } set { m_eUserGroup = value; } }
        public string pModemAssignment { get { return m_sModemAssignment; } set { m_sModemAssignment = value; } }
        public string pTripPathColor { get { return m_sTripPathColor; } set { m_sTripPathColor = value; } }
        public string pLandmarkColor { get { return m_sLandmarkColor; } set { m_sLandmarkColor = value; } }
        public string pDistanceDisplay { get { return m_sDistanceDisplay; } set { m_sDistanceDisplay = value; } }
        
    }

    /// <summary>
    /// Receive Message event
    /// </summary>
    public class TMEAMessageReceivedEventArgs
    {
    }

    /// <summary>
    /// The members take the default values 0 to 5 in the order listed, so reordering them changes
    /// any stored integer.
    /// </summary>
    public enum EDeviceType
    {
        Car, Briefcase, Family, Boat, Motorcycle, Truck
    }

    public enum EDistanceUnit
    {
        /// <summary>
        /// Kilometers is 0, so an uninitialised EDistanceUnit reads as Kilometers.
        /// </summary>
        Kilometers, Meters, Miles, Yards
    }

    public enum EAuthenticateResult
    {
        /// <summary>
        /// Ok is the zero value, so a default or unset EAuthenticateResult reads as Ok. A result
        /// must be assigned explicitly before it is trusted.
        /// </summary>
        Ok,
        BadUsername,
        BadPassword
    }

    public enum EEventType
    {
        /// <summary>
        /// The members are numbered from 0 in the order listed, across all three lines. The
        /// trailing comma after UserChangePwd is allowed by C# and adds no member.
        /// </summary>
        DeviceAdd, DeviceUpdate, DeviceDelete,
        MessageSent, MessageInQueue, MessageSendError, MessageReceive,
        UserAdd, UserUpdate, UserDelete, UserChangePwd,
    }
    
    public enum EOutboxStatus
    {
        /// <summary>
        /// UnSent is 0, Failed 1 and Send 2. Appending a member keeps these values, but inserting
        /// one shifts them.
        /// </summary>
        UnSent, Failed, Send
    }
    public enum EReportType
    {
        /// <summary>
        /// Members run from Info at 0 to NearestLocations at 16, so each report type's integer is
        /// its position in this list.
        /// </summary>
        Info,
        Find,
        Trip,
        TripStart,
        Alarm,
        Zone,
        Power,
        IgnitionOn,
        IgnitionOff,
        SensorOn,
        SensorOff,
        Sos,
        Speeding,
        Stopped,
        Moving,
        Parked,
        NearestLocations
    }
    public enum EUserGroupType
    {
        /// <summary>
        /// Numbering starts at 1, giving SysAdmin 1, Owner 2, Friend 3, Guest 4 and Limited 5. Zero
        /// names no member, so default(EUserGroupType) is an unnamed value.
        /// </summary>
        SysAdmin = 1,
        Owner,
        Friend,
        Guest,
        Limited
    }
    /// <summary>
    /// Declares the five members an SMS message exposes. TMInboundSms provides them with exactly
    /// these names.
    /// </summary>
    public interface ISmsMessage
    {
         /// <summary>
         /// The member names here fix the names an implementer must use; for example, pDeliverType
         /// rather than pDeliveryType.
         /// </summary>
         int pMessage_DBID {get; set;}

         string pRawMessage { get; set;}

         string pFrom { get; set; }

         string pTo { get; set; }

         string pDeliverType { get; set; }
       
    } 
}

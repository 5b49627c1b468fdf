namespace M1Fleet.Comms
{
    /// <summary>
    /// The kind of a tracker message. Reports store the member name as text, and
    /// Main.CreateReportItem parses it back with Enum.Parse.
    /// </summary>
    public enum MessageType
    {
        Alarm,
        Alert,
        Distance,
        Find,
        Ignition,
        Power,
        Report,
        ReportingIsTurned,
        SOS,
        Sensor,
        Settings,
        Speeding,
        Status,
        Stopped,
        Trip,
        Version,
        Zone
    }

    /// <summary>
    /// The marker shown for a Find report, from MessageParser.GetMarkerType.
    /// </summary>
    public enum FindMarkerType
    {
        None,
        Moving,
        Parked,
        Stopped
    }

    /// <summary>
    /// How KML altitudes are read.
    /// </summary>
    public enum KMLAltitudeMode
    {
        ClampToGround
    }
}

namespace M1Fleet.Comms
{
    /// <summary>
    /// A modem or application status change; args[0] is the status text.
    /// </summary>
    public delegate void StatusUpdateEventHandler(object sender, string[] args);

    /// <summary>
    /// A message arrived from a device; args are the phone number, the text and the MessageType name.
    /// </summary>
    public delegate void MessageReceivedEventHandler(object sender, string[] args);
}

namespace M1Fleet
{
    /// <summary>
    /// The text shown in a map marker's balloon (Main.addMarkerToMap).
    /// </summary>
    public class LocationAnnotation
    {
        private string m_sMessage = string.Empty;

        public LocationAnnotation(string sMessage)
        {
            m_sMessage = sMessage;
        }

        public string GetFormattedMessage()
        {
            return m_sMessage;
        }
    }
}

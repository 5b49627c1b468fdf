using System.Configuration;

namespace M1Fleet
{
    /// <summary>
    /// Reads the program's settings from the appSettings section of its config file.
    /// </summary>
    public static class WelvadorCConfig
    {
        /// <summary>
        /// Returns the value of the appSettings key, or null when the key is missing.
        /// </summary>
        public static string GetValue(string sKey)
        {
            return ConfigurationManager.AppSettings[sKey];
        }
    }
}

using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace M1Fleet.Data
{
    /// <summary>
    /// Program settings. Each value is read from the ApplicationConfig table when it is asked for,
    /// so a change saved by a settings dialog applies at once; icons come from the folder named
    /// by the SystemIconsFolder app setting.
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>
        /// The language code of the texts ("en"; "ar" lays the forms out right to left).
        /// </summary>
        public static string ApplicationLanguage
        {
            get { return DataManager.GetApplicationConfig("ApplicationLanguage") ?? "en"; }
        }

        /// <summary>
        /// The language stored in another database file, such as the one being upgraded.
        /// </summary>
        public static string ApplicationLanguageFromOldDB(string path)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand("SELECT ConfigValue FROM ApplicationConfig WHERE ConfigKey = 'ApplicationLanguage'", conn))
                {
                    object res = cmd.ExecuteScalar();
                    return res == null || res == DBNull.Value ? "en" : res.ToString();
                }
            }
        }

        /// <summary>
        /// The program folder, where the language file lies.
        /// </summary>
        public static string AppPath
        {
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// File name of the device language file (.LF) in the program folder.
        /// </summary>
        public static string LanguageFile
        {
            get { return DataManager.GetApplicationConfig("LanguageFile") ?? string.Empty; }
        }

        public static string WhatsNewURL
        {
            get { return DataManager.GetApplicationConfig("WhatsNewURL") ?? string.Empty; }
        }

        /// <summary>
        /// Added to the latitudes before they are mapped.
        /// </summary>
        public static decimal AdjustLatitude
        {
            get { return ConfigDecimal("AdjustLatitude"); }
        }

        /// <summary>
        /// Added to the longitudes before they are mapped.
        /// </summary>
        public static decimal AdjustLongitude
        {
            get { return ConfigDecimal("AdjustLongitude"); }
        }

        /// <summary>
        /// Modem timeout in milliseconds.
        /// </summary>
        public static int ModemTimeout
        {
            get { return (int)ConfigDecimal("ModemTimeout"); }
        }

        /// <summary>
        /// True: messages are queued and sent by CommManager's send thread.
        /// </summary>
        public static bool QueueMessages
        {
            get { return string.Equals(DataManager.GetApplicationConfig("QueueMessages"), "True", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// The register SMS; "_pincode_" in it stands for the device's PIN.
        /// </summary>
        public static string RegisterCommand
        {
            get { return DataManager.GetApplicationConfig("RegisterCommand") ?? string.Empty; }
        }

        public static string RegisterCommand2
        {
            get { return DataManager.GetApplicationConfig("RegisterCommand2") ?? string.Empty; }
        }

        public static string StolenCommands
        {
            get { return DataManager.GetApplicationConfig("StolenCommands") ?? string.Empty; }
        }

        public static string ImmobilizeCommands
        {
            get { return DataManager.GetApplicationConfig("ImmobilizeCommands") ?? string.Empty; }
        }

        public static string MonitorCommands
        {
            get { return DataManager.GetApplicationConfig("MonitorCommands") ?? string.Empty; }
        }

        private static decimal ConfigDecimal(string key)
        {
            decimal value;
            return decimal.TryParse(DataManager.GetApplicationConfig(key), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// An icon of the program: Img\&lt;SystemIconsFolder&gt;\file in the program folder.
        /// </summary>
        public static Image GetSysImageIcon(string file)
        {
            return Image.FromFile(Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, "Img"), ConfigurationManager.AppSettings["SystemIconsFolder"]), file));
        }

        /// <summary>
        /// A device or folder icon of the device tree, from the same folder as GetSysImageIcon.
        /// </summary>
        public static Image GetDevImageIcon(string file)
        {
            return GetSysImageIcon(file);
        }

        /// <summary>
        /// A colour of the theme, stored as "#RRGGBB" or a colour name under Color_&lt;name&gt;;
        /// Color.Empty when there is none.
        /// </summary>
        public static Color GetSystemColor(string name)
        {
            string value = DataManager.GetApplicationConfig("Color_" + name);
            return string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
        }
    }
}

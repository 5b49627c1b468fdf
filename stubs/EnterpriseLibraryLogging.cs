// Stand-in for Microsoft Enterprise Library Logging (Microsoft.Practices.EnterpriseLibrary.Logging),
// which is not to be had here. It holds only what M1 Fleet calls: Logger.Write and
// Logger.FlushContextItems, and the "loggingConfiguration" section with its flat-file listener,
// whose file name Program.cs rewrites and saves. Logger.Write appends one timestamped line to
// that file.
using System;
using System.Configuration;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// Writes to the file of the "FlatFile TraceListener" in the loggingConfiguration section of
    /// the application's configuration file.
    /// </summary>
    public static class Logger
    {
        private const string c_sListenerName = "FlatFile TraceListener";
        private static readonly object syncRoot = new object();
        private static string logFilePath;

        /// <summary>
        /// Appends "yyyy-MM-dd HH:mm:ss message" to the listener's file. The section is read on
        /// the first write; a relative file name is taken from the application's folder. Nothing
        /// is written when the configuration holds no such section or listener.
        /// </summary>
        public static void Write(object message)
        {
            lock (syncRoot)
            {
                if (logFilePath == null)
                {
                    // Program.cs saves a new file name into the configuration file after
                    // ConfigurationManager.GetSection has cached that file, so it is opened anew.
                    System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    LoggingSettings settings = config.GetSection(LoggingSettings.SectionName) as LoggingSettings;
                    FlatFileTraceListenerData listener = settings == null ? null : settings.TraceListeners.Get(c_sListenerName);
                    if (listener == null || string.IsNullOrEmpty(listener.FileName))
                    {
                        return;
                    }
                    logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, listener.FileName);
                }
                File.AppendAllText(logFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }

        /// <summary>
        /// The library clears its per-thread context items here. This stand-in keeps none, so
        /// there is nothing to clear.
        /// </summary>
        public static void FlushContextItems()
        {
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>
    /// The "loggingConfiguration" section:
    /// &lt;loggingConfiguration&gt;&lt;listeners&gt;&lt;add name="…" fileName="…" /&gt;&lt;/listeners&gt;&lt;/loggingConfiguration&gt;.
    /// </summary>
    public class LoggingSettings : ConfigurationSection
    {
        public const string SectionName = "loggingConfiguration";

        [ConfigurationProperty("listeners")]
        public TraceListenerDataCollection TraceListeners
        {
            get { return (TraceListenerDataCollection)base["listeners"]; }
        }
    }

    /// <summary>
    /// The listeners of the section, looked up by name.
    /// </summary>
    public class TraceListenerDataCollection : ConfigurationElementCollection
    {
        public FlatFileTraceListenerData Get(string name)
        {
            return (FlatFileTraceListenerData)BaseGet(name);
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new FlatFileTraceListenerData();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((FlatFileTraceListenerData)element).Name;
        }
    }

    /// <summary>
    /// A listener that writes to a file.
    /// </summary>
    public class FlatFileTraceListenerData : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)base["name"]; }
            set { base["name"] = value; }
        }

        [ConfigurationProperty("fileName")]
        public string FileName
        {
            get { return (string)base["fileName"]; }
            set { base["fileName"] = value; }
        }
    }
}

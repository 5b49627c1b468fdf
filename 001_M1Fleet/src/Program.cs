/*
 * Starts the application. It first asks the update server for the latest version string, then
 * resets the per-user data folder, points the logging flat-file listener into common app data,
 * sets the decimal separator and shows the splash on its own thread. A named mutex then allows a
 * single instance. The first instance locates the Access database: it moves it into this version's
 * common app data folder, either from the program folder or from the newest other version's
 * folder, or writes one from the embedded resource. When the database's stored DBVersion is
 * missing or older than the assembly, the database is backed up, replaced by a fresh copy and
 * handed to FrmDBUpgrade; only after that does the Main form run with the mutex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Windows;
using M1Fleet.Data;
using System.Collections;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Reflection;
using System.Diagnostics;
using System.Net;
using System.Globalization;


namespace M1Fleet
{
    static class Program
    {
        const string c_sBackupFolder = "Backup";

        /// <summary>
        /// The splash is created on the startup thread but shown modally on thread t. CloseSplash
        /// watches t to learn whether the splash is still up.
        /// </summary>
        public static SplashScreen scr;

        public static Thread t;

        /// <summary>
        /// Name of the version folder searched for an older database when no folder other than this
        /// version's own parses as a version.
        /// </summary>
        public static string c_sOldProductionVersion = "2.1.40.24";

        private delegate void ShowDialogSplash();

        private static ShowDialogSplash ShowS = new ShowDialogSplash(ShowSplash1);
        
        /// <summary>
        /// Body of thread t. If the splash's handle already belongs to another thread, ShowS
        /// marshals ShowDialog onto that thread. Otherwise the dialog runs here, and t stays alive
        /// until the splash leaves ShowDialog.
        /// </summary>
        private static void ShowSplash()
        {
            if (scr != null)
            {
                if (scr.InvokeRequired)
                {
                    scr.Invoke(ShowS);
                }
                else
                {
                    scr.ShowDialog();
                }
            }
        }

        private static void ShowSplash1()
        {
            if (scr != null)
            {
                scr.ShowDialog();
            }
        }

        /// <summary>
        /// Hides the splash on its own thread, once its window exists, so that thread leaves
        /// ShowDialog and ends; Mono ignores Close while another modal dialog disables the splash.
        /// Aborting the thread instead could land in a paint, and Mono then exits the application,
        /// closing every other form too. Nothing happens with no splash.
        /// </summary>
        public static void CloseSplash()
        {
            // Polls every 10 ms until the splash window's handle exists, since BeginInvoke needs a
            // handle. Returns at once when t has ended or was never started.
            while (t != null && t.IsAlive)
            {
                if (scr.IsHandleCreated)
                {
                    scr.BeginInvoke(new MethodInvoker(scr.Hide));
                    return;
                }
                Thread.Sleep(10);
            }
        }

        private static Main main;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                AssemblyName assemblyName = AssemblyName.GetAssemblyName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The server named by the UpdateCheckServer app setting must answer with a bare
                // version string. Any failure, such as a missing setting, no connection or text
                // that is not a version, lands in the empty catch and startup goes on.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["UpdateCheckServer"].ToString());
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(res.GetResponseStream());
                string responseText = reader.ReadToEnd();
                reader.Close();
                Version appVersion = new Version(assemblyName.Version.ToString());
                Version latestVersion = new Version(responseText);
                if (appVersion < latestVersion)
                {
                    MessageBox.Show("A new version is available. To update, go to Help then About.", "M1 Fleet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                //Connection problem.
            }

            // Removes this version's per-user data folder, which reading UserAppDataPath creates.
            // The folders of other versions stay.
            Directory.Delete(Application.UserAppDataPath, true);

            ConfigurationFileMap cm = new ConfigurationFileMap();
            cm.MachineConfigFilename = "PathOftheConfigFile";
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Looks up the Enterprise Library logging section and its listener named "FlatFile
            // TraceListener". Saving the exe configuration makes Logger.Write in the exception
            // handler append to m1fleetevent.log under common app data. If that listener entry is
            // missing, logListenerData is null and the next line throws.
            LoggingSettings loggingSettings = (LoggingSettings)config.GetSection(LoggingSettings.SectionName);
            FlatFileTraceListenerData logListenerData = loggingSettings.TraceListeners.Get("FlatFile TraceListener") as FlatFileTraceListenerData;
            logListenerData.FileName = Path.Combine(Application.CommonAppDataPath, "m1fleetevent.log");
            config.Save();

            // A new CultureInfo built from the current tag is writable, which the next line needs.
            // Forcing "." makes numbers format and parse as 1.5 even where the culture uses a
            // comma.
            Application.CurrentCulture = new CultureInfo(Application.CurrentCulture.IetfLanguageTag);
            Application.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
       
            //Create an instance of SplashScreen
            scr = new SplashScreen();
            //Create and Start worker Thread invoking display of splash screen
            t = new Thread(ShowSplash);
            // The splash starts before the single-instance check, so a second instance also shows
            // it briefly before CloseSplash.
            t.Start();

            bool bIsNewInstance = false;
            // The mutex is created already owned. bIsNewInstance comes back false when another
            // process holds the name "M1Fleet".
            Mutex mut = new Mutex(true, "M1Fleet", out bIsNewInstance);

            if (!bIsNewInstance)
            {
                // Closes the splash so it does not stay up behind the message.
                CloseSplash();
                MessageBox.Show("An instance of this application is already running!", "M1 Fleet");
            }
            else
            {
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                string sSourceFilePath = Path.Combine(Path.GetDirectoryName(assembly.Location), "M1Fleet.mdb");
                FileInfo fileSource = new FileInfo(sSourceFilePath);

                //Calculation Directory for DB.

                if (File.Exists(sSourceFilePath))
                {
                    try
                    {
                        // A database left beside the executable is moved into this version's
                        // common app data folder. File.Copy does not overwrite, so if a copy
                        // already exists there, the catch leaves the file in place and
                        // sSourceFilePath still points at the program folder.
                        File.Copy(sSourceFilePath, Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb"));
                        File.Delete(sSourceFilePath);
                        sSourceFilePath = Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");
                    }
                    catch { }
                }
                else
                {
                  

                    // CommonAppDataPath ends in a folder named after the version, so its parent
                    // holds one folder per installed version.
                    DirectoryInfo accessFileLocation = new DirectoryInfo(Path.GetDirectoryName(Application.CommonAppDataPath));
                    DirectoryInfo[] folders = accessFileLocation.GetDirectories();
                    Version latestVersion = null;
                    for (int i = 0; i < folders.Length; i++)
                    {
                        try
                        {
                            Version currentFolderVersion = new Version(folders[i].Name);

                            if (currentFolderVersion.ToString() == System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString())
                                continue;

                            if (latestVersion == null)
                            {
                                latestVersion = currentFolderVersion;
                            }
                            else
                            {
                                if (latestVersion < currentFolderVersion)
                                {
                                    latestVersion = currentFolderVersion;
                                }
                            }
                        }
                        catch { }
                    }
                    string CommonAppDatalocation = Path.GetDirectoryName(Application.CommonAppDataPath);
                    
                    if (latestVersion != null)
                        CommonAppDatalocation = Path.Combine(CommonAppDatalocation, latestVersion.ToString());
                    else
                        CommonAppDatalocation = Path.Combine(CommonAppDatalocation, c_sOldProductionVersion);

                    sSourceFilePath = Path.Combine(CommonAppDatalocation, "M1Fleet.mdb");


                    // A database found there is moved as above. When none exists, the path is set
                    // to this version's own folder, where a database from an earlier start of this
                    // version may already be.
                    if (File.Exists(sSourceFilePath))
                    {
                        try
                        {
                            File.Copy(sSourceFilePath, Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb"));
                            File.Delete(sSourceFilePath);
                            sSourceFilePath = Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");
                        }
                        catch { }
                    }
                    else
                    {                        
                        sSourceFilePath = Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");                        
                    }
                }               

                bool bIsNewVersion = false;

                // When no database exists anywhere, the embedded resource is copied out in
                // 2048-byte chunks. It is stamped with the assembly version as DBVersion, so the
                // next start does not treat it as an upgrade.
                if (!File.Exists(sSourceFilePath))
                {
                    //Write the file                  
                    Stream file = assembly.GetManifestResourceStream("M1Fleet.Resources.M1Fleet.mdb");
                    string sPath = Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");
                    FileStream writter = new FileStream(sPath, FileMode.Create);
                    byte[] b = new byte[2048];
                    int bytesRead;
                    while ((bytesRead = file.Read(b, 0, b.Length)) != 0)
                    {
                        writter.Write(b, 0, bytesRead);
                    }

                    writter.Close();

                    DataManager.SetConnectionString(Path.GetDirectoryName(assembly.Location));
                    DataManager.SetApplicationConfig("DBVersion", assembly.GetName().Version.ToString());
                    bIsNewVersion = false;
                }
                else
                {
                    DataManager.SetConnectionString(Application.StartupPath);
                    //Check if ApplicationConfig table do not contain DBVersion
                    //Else if DBVersion < New Version
                    string sOldVersion = string.Empty;
                    string sBackupFolder = string.Empty;
                    // If reading DBVersion throws, sOldVersion stays empty and the database is
                    // treated as needing an upgrade. A value that does not parse as a Version
                    // leaves bIsNewVersion false.
                    try
                    {
                        sOldVersion = DataManager.GetApplicationConfig("DBVersion");
                        sBackupFolder = Path.Combine(Application.CommonAppDataPath, c_sBackupFolder);
                    }
                    catch { }

                    if (sOldVersion.Length > 0)
                    {
                        try
                        {
                            Version oldVersion = new Version(sOldVersion);
                            Version newVersion = assembly.GetName().Version;
                            if (oldVersion < newVersion)
                            {
                                bIsNewVersion = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        bIsNewVersion = true;
                    }

                    DataManager.SetConnectionString(Application.StartupPath);

                    if (bIsNewVersion)
                    {
                        // Both language tables are read before the database file is replaced. The
                        // one read from the old file is what the upgrade dialog receives.
                        Hashtable hshtable = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
                        Hashtable hshtableOldDB = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguageFromOldDB(sSourceFilePath));

                        string sBackupDBName = string.Empty;
                        //Take Backup of the DB
                        try
                        {                            
                            sSourceFilePath = Path.Combine(Application.CommonAppDataPath,"M1Fleet.mdb");
                            // The backup name carries the time of the backup, from year through
                            // seconds, and any existing file of that name is overwritten. A
                            // failure here is rethrown, so startup stops before the fresh copy is
                            // written.
                            sBackupDBName=Path.Combine(Application.CommonAppDataPath,"M1FleetBackup-"+DateTime.Now.ToString("yyyMMdd-HHmmss")+".m1b");
                            File.Copy(sSourceFilePath, sBackupDBName, true);
                            File.Delete(sSourceFilePath);                         
                        }
                        catch(Exception exp)
                        {
                            throw exp;
                        }
                        //Write the file                  
                        Stream file = assembly.GetManifestResourceStream("M1Fleet.Resources.M1Fleet.mdb");
                        // The fresh database goes to the same path the old one was moved away
                        // from.
                        string sPath = sSourceFilePath;
                        FileStream writter = new FileStream(sPath, FileMode.Create);
                        byte[] b = new byte[2048];
                        int bytesRead;
                        while ((bytesRead = file.Read(b, 0, b.Length)) != 0)
                        {
                            writter.Write(b, 0, bytesRead);
                        }

                        writter.Close();

                        // The dialog gets the backup as the old database and the fresh file as the
                        // new one, together with both versions and the old language table.
                        FrmDBUpgrade frmDBUpgrade = new FrmDBUpgrade();
                        frmDBUpgrade.HashTableLanguage = hshtableOldDB;
                        frmDBUpgrade.OldDBPath = sBackupDBName;
                        frmDBUpgrade.OldVersion = sOldVersion;
                        frmDBUpgrade.NewDBPath = sPath;
                        frmDBUpgrade.NewVersion = assembly.GetName().Version.ToString();

                        // The program ends, before the main form is made, when the upgrade dialog
                        // is cancelled or reports that the old data was not retained.
                        if (frmDBUpgrade.ShowDialog() == DialogResult.OK)
                        {
				  if (!frmDBUpgrade.RetainSuccessful)
                        	{
                            		Application.Exit();
                            		return;
                        	}
                        }
                        else
                        {
                            Application.Exit();
                            return;
                        }
                    }
                }
                try
                {
                    main = new Main(mut);
                    // Blocks until the main form closes; Main receives the mutex. An exception
                    // thrown while building or running the form is written to debug output, and
                    // the mutex is released.
                    Application.Run(main);

                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                    mut.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// When the exception has a message, logs it with the stack trace through the flat-file
        /// listener set up in Main, then tells the user.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e != null)
            {
                Exception objException = (Exception)e.ExceptionObject;
                if (objException.Message != null)
                {
                    Logger.Write("The application encountered an error. " + objException.Message + " \n Stack Trace: \n" + objException.StackTrace);
                }
            }
            System.Windows.Forms.MessageBox.Show("An error was encountered. The application will terminate.");
        }
    }

        /// <summary>
        /// Assembly-level attribute that carries a build date-time string exactly as given, without
        /// parsing it.
        /// </summary>
        [AttributeUsage(System.AttributeTargets.Assembly)]
    public class AssemblyBuildDateAttribute : System.Attribute
    {
        private string sDatetimeBuild = string.Empty;

        public AssemblyBuildDateAttribute(string sDateTime)
            : base()
        {
            this.sDatetimeBuild = sDateTime;
        }
        public string DateTimeBuild
        {
            get
            {
                return this.sDatetimeBuild;
            }
        }
    }
}

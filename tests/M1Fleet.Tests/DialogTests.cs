using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using M1Fleet.Data;
using Xunit;

namespace M1Fleet.Tests
{
    /// <summary>
    /// The settings dialogs and the device dialogs, driven like a user: the dialog is shown with Main
    /// as its owner, its controls are filled and its button is clicked.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance (a Guid in "N" form has no hyphens); it is typed into the port
        /// box as the modem's port, and TestModem.Outbox reads the sent lines from it.
        /// </summary>
        private readonly string m_sModemFolder;
        private readonly Main m_main;

        public DialogTests()
        {
            // xunit builds a new instance of the class for each test, so each test starts on a
            // reset database before Main is built on it.
            TestDatabase.Fresh();
            m_sModemFolder = Path.Combine(Path.GetTempPath(), "m1fleet-modem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sModemFolder);
            m_main = new Main(null);
            // Reading Handle creates Main's window without showing it; Invoke and BeginInvoke on a
            // control need that handle.
            IntPtr handle = m_main.Handle;
        }

        public void Dispose()
        {
            // xunit calls Dispose after each test, so each test's Main is gone before the next
            // test builds its own.
            m_main.Dispose();
        }

        /// <summary>
        /// Returns the same dialog with its own type, so a test can write `dlg = Open(new
        /// X("en"))`. Show is modeless, so the test keeps running with the dialog open.
        /// </summary>
        private T Open<T>(T dialog) where T : Form
        {
            dialog.Owner = m_main;
            // DoEvents then handles the messages that showing posted, before the test touches the
            // controls.
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        /// <summary>
        /// Clicks the button; any form that opens meanwhile (a message box) is closed by a timer.
        /// Returns how many such forms were closed.
        /// </summary>
        private static int Click(Form dialog, string button)
        {
            // Snapshot of the forms open before the click, so the timer closes only forms that
            // appear during it.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            int closed = 0;
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs.
            // PerformClick blocks, so the ticks come from the modal loop of a message box the
            // handler opens. If nothing opens, no tick runs and 0 is returned.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The ToList copy is needed because closing a form removes it from OpenForms
                // during the loop. For example, one warning box gives closed = 1, which the
                // refusal tests assert.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                {
                    f.Close();
                    closed++;
                }
            };
            timer.Start();
            Reflect.Field<Button>(dialog, button).PerformClick();
            // Stopped before DoEvents, so no late tick closes a form the test opens afterwards.
            timer.Stop();
            Application.DoEvents();
            return closed;
        }

        /// <summary>
        /// Points the modem settings at the stand-in folder through ManageModem and waits until the
        /// connect thread has connected.
        /// </summary>
        private void ConnectModem()
        {
            ManageModem dlg = Open(new ManageModem("en"));
            // The port box takes the temporary folder as the modem's port.
            Reflect.Field<ComboBox>(dlg, "cboPort").Text = m_sModemFolder;
            Click(dlg, "btnSave");
            mCore.SMS modem = TestModem.Of(m_main);
            // Polls for up to 100 × 20 ms = 2 s; the assert fails the test if the connect has not
            // happened by then.
            for (int i = 0; i < 100 && !modem.IsConnected; i++)
            {
                Thread.Sleep(20);
            }
            Assert.True(modem.IsConnected);
        }

        /// <summary>
        /// Polls for up to 150 × 20 ms = 3 s until at least nLines lines exist. It returns whatever
        /// is there, so a failed Assert.Equal shows the actual lines. It sleeps without pumping
        /// messages.
        /// </summary>
        private string[] Outbox(int nLines)
        {
            for (int i = 0; i < 150 && TestModem.Outbox(m_sModemFolder).Length < nLines; i++)
            {
                Thread.Sleep(20);
            }
            return TestModem.Outbox(m_sModemFolder);
        }

        [Fact]
        public void ManageModem_SavesSettingsAndConnects()
        {
            ManageModem dlg = Open(new ManageModem("en"));
            Reflect.Field<ComboBox>(dlg, "cboPort").Text = m_sModemFolder;
            // SelectedItem is set to enum values, so the combo boxes hold mCore enum items rather
            // than strings.
            Reflect.Field<ComboBox>(dlg, "cboBaudRate").SelectedItem = mCore.BaudRate.BaudRate_9600;
            Reflect.Field<ComboBox>(dlg, "cboMsgMemory").SelectedItem = mCore.MessageMemory.Phone;
            Click(dlg, "btnSave");

            ModemData data = DataManager.GetModemData();
            Assert.Equal(m_sModemFolder, data.Port);
            Assert.Equal(mCore.BaudRate.BaudRate_9600, data.BaudRate);
            Assert.Equal(mCore.MessageMemory.Phone, data.MsgMemory);
            // A successful save hides the dialog.
            Assert.False(dlg.Visible);
            // Shows that the saved folder is enough for the modem to connect.
            ConnectModem();
        }

        [Fact]
        public void RegisterDialog_StoresDeviceRefreshesMainAndSendsRegisterCommands()
        {
            // The modem must be connected first, or the REGISTER and VERSION lines never reach the
            // outbox.
            ConnectModem();
            RegisterDialog dlg = Open(new RegisterDialog("en"));
            Reflect.Field<TextBox>(dlg, "tbName").Text = "Van 1";
            Reflect.Field<TextBox>(dlg, "tbNumber").Text = "5551234";
            Reflect.Field<TextBox>(dlg, "tbPin").Text = "4321";
            Reflect.Field<ComboBox>(dlg, "cboIcon").SelectedValue = "Truck";
            // 0 means no message box popped up, so registering succeeded without a warning.
            Assert.Equal(0, Click(dlg, "btnOk"));

            Device dev = DataManager.GetRegisteredDevice("5551234");
            Assert.Equal("Van 1", dev.Name);
            Assert.Equal("4321", dev.PINCode);
            Assert.Equal("Truck", dev.Icon);
            // -1 is the group a device registered from this dialog gets.
            Assert.Equal(-1, dev.GroupID);
            // Tree node tags have the form "Device:<number>".
            Assert.Contains(Reflect.Field<TreeView>(m_main, "tvDeviceList").Nodes.Cast<TreeNode>(), n => n.Tag.ToString() == "Device:5551234");
            // Each outbox line is number, tab, command: the register command with the PIN first,
            // then VERSION.
            Assert.Equal(new[] { "5551234\tREGISTER,4321", "5551234\tVERSION" }, Outbox(2));

            // A number already registered is refused with a message and the dialog stays open.
            RegisterDialog again = Open(new RegisterDialog("en"));
            Reflect.Field<TextBox>(again, "tbName").Text = "Other";
            Reflect.Field<TextBox>(again, "tbNumber").Text = "5551234";
            Reflect.Field<TextBox>(again, "tbPin").Text = "1";
            // Exactly one message box was closed: the warning about the duplicate number.
            Assert.Equal(1, Click(again, "btnOk"));
            Assert.True(again.Visible);
            // The refused attempt did not overwrite the stored name.
            Assert.Equal("Van 1", DataManager.GetRegisteredDevice("5551234").Name);
        }

        [Fact]
        public void SendMessageDialog_SendsTextToNumberOrToEachOfMultipleNumber()
        {
            ConnectModem();
            // Number is set before Open, so the dialog already holds it when it loads.
            SendMessageDialog single = new SendMessageDialog("en");
            single.Number = "5550001";
            Open(single);
            Reflect.Field<TextBox>(single, "tbMessage").Text = "FIND";
            Click(single, "btnSend");
            Assert.Equal(new[] { "5550001\tFIND" }, Outbox(1));

            SendMessageDialog multiple = new SendMessageDialog("en");
            // With several numbers, the To box shows them joined by ", ", as asserted below.
            multiple.MultipleNumber.Add("5550002");
            multiple.MultipleNumber.Add("5550003");
            Open(multiple);
            Assert.Equal("5550002, 5550003", Reflect.Field<TextBox>(multiple, "tbTo").Text);
            Reflect.Field<TextBox>(multiple, "tbMessage").Text = "TRIP,NOW";
            Click(multiple, "btnSend");
            // The outbox keeps earlier lines, so the first send is still first and three lines are
            // awaited; each number gets the same text on its own line.
            Assert.Equal(new[] { "5550001\tFIND", "5550002\tTRIP,NOW", "5550003\tTRIP,NOW" }, Outbox(3));
        }

        [Fact]
        public void AlertReports_SavesCheckedReportsAsIsAlert()
        {
            AlertReports dlg = Open(new AlertReports("en"));
            CheckedListBox list = Reflect.Field<CheckedListBox>(dlg, "clbReports");
            // Alarm is checked when the dialog opens; unchecking it and checking Trip changes
            // both, while SOS, left alone, must stay an alert.
            Assert.True(list.GetItemChecked(list.Items.IndexOf("Alarm")));
            list.SetItemChecked(list.Items.IndexOf("Alarm"), false);
            list.SetItemChecked(list.Items.IndexOf("Trip"), true);
            Click(dlg, "btnSave");

            DataTable reports = DataManager.GetReports();
            // Builds a DataTable.Select filter for the report name and reads its IsAlert column as
            // bool.
            Func<string, bool> isAlert = name => (bool)reports.Select("Report = '" + name + "'")[0]["IsAlert"];
            Assert.False(isAlert("Alarm"));
            Assert.True(isAlert("Trip"));
            Assert.True(isAlert("SOS"));
        }

        [Theory]
        [InlineData("25", "25", 0)]
        [InlineData("0", "10", 1)]      // refused: Main divides by the limit
        [InlineData("ten", "10", 1)]
        public void ReportLimitConfig_SavesOnlyAWholeNumberAboveZero(string typed, string stored, int messages)
        {
            ReportLimitConfig dlg = Open(new ReportLimitConfig("en"));
            Assert.Equal("10", Reflect.Field<TextBox>(dlg, "tbLimit").Text);
            Reflect.Field<TextBox>(dlg, "tbLimit").Text = typed;
            Assert.Equal(messages, Click(dlg, "btnSave"));
            Assert.Equal(stored, DataManager.GetApplicationConfig("ReportDisplayLimit"));
            // The dialog stays open only when the value was refused.
            Assert.Equal(messages == 1, dlg.Visible);
        }

        [Fact]
        public void MapTool_SavesToolAndExecutable()
        {
            MapTool dlg = Open(new MapTool("en"));
            // "Google Map" is the tool selected when the dialog opens.
            Assert.Equal("Google Map", Reflect.Field<ComboBox>(dlg, "cboMapTool").SelectedValue);
            Reflect.Field<ComboBox>(dlg, "cboMapTool").SelectedValue = "Google Earth";
            Reflect.Field<TextBox>(dlg, "tbExecFilename").Text = "googleearth.exe";
            Click(dlg, "btnSave");

            Assert.Equal("Google Earth", DataManager.GetApplicationConfig("MapTool"));
            Assert.Equal("googleearth.exe", DataManager.GetApplicationConfig("MapTool_ExecFilename"));
        }

        [Fact]
        public void TrackLoveLogo_SavesLogoAndMainShowsIt()
        {
            string logo = Path.Combine(Path.GetTempPath(), "m1fleet-logo-" + Guid.NewGuid().ToString("N") + ".png");
            // A 7 by 5 image, so the size check on Main's logo box shows that this very file was
            // loaded.
            using (Bitmap bmp = new Bitmap(7, 5))
            {
                bmp.Save(logo);
            }
            TrackLoveLogo dlg = Open(new TrackLoveLogo("en"));
            Reflect.Field<TextBox>(dlg, "tbLogo").Text = logo;
            Click(dlg, "btnSave");

            Assert.Equal(logo, DataManager.GetApplicationConfig("ApplicationLogo"));
            Assert.Equal(new Size(7, 5), Reflect.Field<PictureBox>(m_main, "pbMainLogo").Image.Size);
        }

        [Fact]
        public void FrmAppSettings_SavesAlarmAndFlagsOnlyWhatChanged()
        {
            FrmAppSettings same = Open(new FrmAppSettings());
            // The English language file is selected when the dialog opens.
            Assert.Equal("M1 English Language.LF", Reflect.Field<ComboBox>(same, "cmbLanguageFile").SelectedItem);
            Reflect.Field<TextBox>(same, "tbAlarmInterval").Text = "45";
            Click(same, "btnSave");
            Assert.Equal("45", DataManager.GetApplicationConfig("AlarmInterval"));
            // Changing only the interval sets neither flag.
            Assert.False(same.LanguageFileChanged);
            Assert.False(same.BaloonSettingsChanged);

            FrmAppSettings changed = Open(new FrmAppSettings());
            Reflect.Field<CheckBox>(changed, "ckbOpenBallonInMap").Checked = false;
            Click(changed, "btnSave");
            // The setting is stored as lowercase "false", and the flag reports the change.
            Assert.Equal("false", DataManager.GetApplicationConfig("OpenBallonInMap"));
            Assert.True(changed.BaloonSettingsChanged);

            // An interval that is not a number above zero is refused with a message.
            FrmAppSettings bad = Open(new FrmAppSettings());
            Reflect.Field<TextBox>(bad, "tbAlarmInterval").Text = "0";
            // "0" is refused with one message, and the earlier 45 stays stored.
            Assert.Equal(1, Click(bad, "btnSave"));
            Assert.Equal("45", DataManager.GetApplicationConfig("AlarmInterval"));
        }

        [Fact]
        public void LanguageConfig_ListsStoredLanguagesAndSavesTheChosenOne()
        {
            // A complete language: every English text, with one translated.
            foreach (System.Collections.DictionaryEntry entry in DataManager.GetApplicationResources("en"))
            {
                // Copies every English resource under "de", so the new language is complete before
                // one text differs.
                DataManager.SetApplicationResources("de", entry.Key.ToString(), entry.Value.ToString());
            }
            DataManager.SetApplicationResources("de", "Tools", "Werkzeuge");
            LanguageConfig dlg = Open(new LanguageConfig("en"));
            ComboBox languages = Reflect.Field<ComboBox>(dlg, "cmbLanguage");
            // The language box lists the stored languages in table order, English first.
            Assert.Equal(new[] { "en", "de" }, ((DataTable)languages.DataSource).Rows.Cast<DataRow>().Select(r => r["Language"].ToString()));
            languages.SelectedValue = "de";
            Click(dlg, "btnSave");

            Assert.Equal("de", DataManager.GetApplicationConfig("ApplicationLanguage"));
            // After saving, Main's Tools menu shows the German text.
            Assert.Equal("Werkzeuge", Reflect.Field<ToolStripMenuItem>(m_main, "toolsToolStripMenuItem").Text);
        }

        [Fact]
        public void LanguageFileConfig_SavesTheChosenFile()
        {
            // A different file is stored first, so the save has something to change.
            DataManager.SetApplicationConfig("LanguageFile", "none.LF");
            LanguageFileConfig dlg = Open(new LanguageFileConfig("en"));
            Reflect.Field<ComboBox>(dlg, "cmbLanguageFile").SelectedItem = "M1 English Language.LF";
            Click(dlg, "btnSave");

            Assert.Equal("M1 English Language.LF", DataManager.GetApplicationConfig("LanguageFile"));
        }
            [Fact]
        public void SmartTrackConfig_OpensWithItsIconsAndSavesCommandsWithNoDeviceSelected()
        {
            string img = Path.Combine(Application.StartupPath, "Img");
            SmartTrackConfig dlg = Open(new SmartTrackConfig("en"));
            // The first command's name box shows "Stolen" when the dialog opens.
            Assert.Equal("Stolen", Reflect.Field<TextBox>(dlg, "txtName_Cmd1").Text);
            foreach (string n in new[] { "1", "2", "3" })
            {
                Reflect.Field<TextBox>(dlg, "txtSend_Cmd" + n).Text = "ONCMD" + n;
                Reflect.Field<TextBox>(dlg, "txtSendOff_Cmd" + n).Text = "OFFCMD" + n;
            }
            // Browse refuses, with a warning, a file that does not open as an image; the icon stays.
            string text = Path.Combine(Path.GetTempPath(), "m1fleet-text-" + Guid.NewGuid().ToString("N") + ".png");
            // A .png name with text content, which Browse must refuse.
            File.WriteAllText(text, "not an image");
            // Mono's file dialog opens in the folder it saved last and stalls when that is gone.
            typeof(FileDialog).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Application.StartupPath });
            // WhileModal calls the browse handler and passes each modal form to the callback. The
            // warning box is closed. The file dialog's private name box is filled and its open
            // button pressed.
            List<string> seen = Ui.WhileModal(() => Reflect.Call(dlg, "btnBrowse_Cmd1_Click", null, EventArgs.Empty), f =>
            {
                if (f.GetType().Name != "DialogForm") { f.Close(); return; }
                FileDialog browse = Reflect.Field<FileDialog>(f, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(browse)).Text = text;
                ((Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(browse)).PerformClick();
            });
            // Two forms were seen: the file dialog and the warning about the file that is not an
            // image.
            Assert.Equal(2, seen.Count);
            Assert.Equal("smart_track1.png", Reflect.Field<TextBox>(dlg, "txtFileName_Cmd1").Text);
            // An icon browsed from another folder (Browse keeps its full path and shows its name)
            // is copied into the Img/sys-icons that Main reads.
            string icon = Path.Combine(Path.GetTempPath(), "m1fleet-icon-" + Guid.NewGuid().ToString("N") + ".png");
            // The private path is set to a file that does not exist yet, as if Browse had picked
            // it from another folder.
            typeof(SmartTrackConfig).GetField("_filePic1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dlg, icon);
            Reflect.Field<TextBox>(dlg, "txtFileName_Cmd1").Text = Path.GetFileName(icon);
            // While it can't be copied (here: gone since Browse), Save stops with a message and stores nothing.
            Assert.Equal(1, Click(dlg, "btnSave"));
            Assert.True(dlg.Visible);
            Assert.Equal("smart_track1.png", DataManager.GetApplicationConfig("SmartTrack_IconCmd1"));
            // Once the file exists as a real PNG, the same Save succeeds with no message.
            new Bitmap(4, 4).Save(icon, System.Drawing.Imaging.ImageFormat.Png);
            Assert.Equal(0, Click(dlg, "btnSave"));

            Assert.Equal("ONCMD2", DataManager.GetApplicationConfig("SmartTrack_SendCmd2"));
            Assert.Equal("OFFCMD3", DataManager.GetApplicationConfig("SmartTrack_SendOffCmd3"));
            Assert.False(dlg.Visible);
            Assert.Equal(Path.GetFileName(icon), DataManager.GetApplicationConfig("SmartTrack_IconCmd1"));
            Assert.True(File.Exists(Path.Combine(img, "sys-icons", Path.GetFileName(icon))));
            // The copied icon is removed from the program's own Img/sys-icons folder, so later
            // runs start without it.
            File.Delete(Path.Combine(img, "sys-icons", Path.GetFileName(icon)));
        }

        [Theory]
        [InlineData(typeof(AlarmConfiguration), "Configure Alarms")]
        [InlineData(typeof(SmartTrackConfig), "Smart Track Commands Setup")]
        public void SettingsDialog_OpensWithItsOwnTitleInALanguageWithoutIt(Type type, string title)
        {
            // The language has a text for Cancel but none for the title.
            TestSql.Run("DELETE FROM ApplicationResources WHERE ResourceKey = '" + title + "'");
            // After the title's row is deleted, only Cancel has a text, so the title must fall
            // back to the dialog's own text.
            TestSql.Run("INSERT INTO ApplicationResources (Language, ResourceKey, ResourceValue) VALUES ('en', 'Cancel', 'Avbryt')");

            // Activator passes "en" to the constructor that takes the language.
            Form dlg = Open((Form)Activator.CreateInstance(type, "en"));

            Assert.Equal(title, dlg.Text);
            Assert.Equal("Avbryt", Reflect.Field<Button>(dlg, "btnCancel").Text);
            dlg.Close();
        }

        [Fact]
        public void RunAtStartUp_WritesAndRemovesTheCurrentUserRunValue()
        {
            // A fresh (Mono, file-backed) user registry has no Run key yet.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            RunAtStartUp dlg = Open(new RunAtStartUp("en"));
            Reflect.Field<CheckBox>(dlg, "chkRun").Checked = true;
            Click(dlg, "btnOK");
            Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            // The Run value points at M1FleetEventLogChecker.exe beside the executable.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "M1FleetEventLogChecker.exe"), (string)run.GetValue("M1Fleet"));
            Assert.Equal("True", DataManager.GetApplicationConfig("RunAtStartup"));

            RunAtStartUp off = Open(new RunAtStartUp("en"));
            Reflect.Field<CheckBox>(off, "chkRun").Checked = false;
            Click(off, "btnOK");
            // Unchecking removes the value, while the Run key itself remains.
            Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").GetValue("M1Fleet"));
        }

        [Fact]
        public void LogFileConfig_LoadsAndSavesDeleteLogFileDaily()
        {
            LogFileConfig dlg = Open(new LogFileConfig("en"));
            Assert.False(Reflect.Field<CheckBox>(dlg, "chkDeleteLogFile").Checked);
            Reflect.Field<CheckBox>(dlg, "chkDeleteLogFile").Checked = true;
            Click(dlg, "btnOK");
            Assert.Equal("True", DataManager.GetApplicationConfig("DeleteLogFileDaily"));
            // A newly opened dialog reads the stored "True" back into its check box.
            Assert.True(Reflect.Field<CheckBox>(Open(new LogFileConfig("en")), "chkDeleteLogFile").Checked);
        }

        /// <summary>
        /// Send Logs: the log and the database copy are zipped beside the program; the FTP
        /// server (localhost) is not there, so the upload reports its error.
        /// </summary>
        [Fact]
        public void SendLogs_ZipsLogAndDatabaseAndReportsTheFailedUpload()
        {
            string dir = Path.Combine(Path.GetTempPath(), "m1fleet-logs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "event.log"), "log line");
            File.WriteAllText(Path.Combine(dir, "copy.mdb"), "db");
            DBEventLogUploader uploader = new DBEventLogUploader();
            uploader.EventFilePath = Path.Combine(dir, "event.log");
            uploader.DBFilePath = Path.Combine(dir, "copy.mdb");

            // Zips first, then uploads; the upload fails because no FTP server answers.
            uploader.UploadFiles();

            Assert.True(uploader.FTPHasError);
            string zip = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "M1FleetEventDB.zip");
            using (ICSharpCode.SharpZipLib.Zip.ZipFile file = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
            {
                // The entries are compared by file name and in order: the log first, then the
                // database copy.
                Assert.Equal(new[] { "event.log", "copy.mdb" }, file.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => Path.GetFileName(e.Name)).ToArray());
            }
            // The zip is written beside the program, so it is deleted to keep later runs apart.
            File.Delete(zip);
        }

        [Fact]
        public void TripSummary_FromTheDeviceMenuOpensWithTheReportTabDates()
        {
            Device dev = new Device();
            dev.DeviceNumber = "5557777";
            dev.Name = "Van 7";
            dev.PINCode = "1";
            // Storing the device under its own number registers it without a dialog.
            DataManager.UpdateRegisteredDevice(dev, "5557777");
            // The tree is filled again, so the new device's node exists before it is selected.
            m_main.FillDeviceList();
            TreeView tree = Reflect.Field<TreeView>(m_main, "tvDeviceList");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Tag.ToString() == "Device:5557777");

            // Stays null if the summary form never appears, so Assert.True(null) fails.
            bool? summaryShown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            // The summary opens modally; this tick runs in its loop, reads the panel's visibility,
            // and closes the form so the click handler returns.
            timer.Tick += delegate
            {
                FrmTripSummary frm = Application.OpenForms.OfType<FrmTripSummary>().FirstOrDefault();
                if (frm != null)
                {
                    // Stopped first, so no further tick fires while the form is closing.
                    timer.Stop();
                    summaryShown = Reflect.Field<Panel>(frm, "pnlSummaryPanel").Visible;
                    frm.Close();
                }
            };
            timer.Start();
            Reflect.Call(m_main, "tripSummaryToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(summaryShown);
        }
    }
}

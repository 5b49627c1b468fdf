/*
 * Edits the three Smart Track command buttons, each with an icon image, a display name, an ON
 * command and an OFF command. On Load the form first translates its captions from the current
 * language's resource table, then fills the fields from application config (icons and commands)
 * and from the language resources (names). The Browse handlers swap a button's icon and record the
 * picked file's full path next to the file name stored at load time. Save validates the fields and
 * copies any newly picked icon into Img\sys-icons. It then writes all twelve values back and asks
 * the owning Main form to refresh its Smart Track buttons and icons before closing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using M1Fleet.Data;

namespace M1Fleet
{
    public partial class SmartTrackConfig : Form
    {
        private static string _appPath = Application.StartupPath;

        private string _appLanguage;
        /// <summary>
        /// Icon source for each button: it starts as the stored file name and becomes the full path
        /// of a file picked with Browse. Save copies the file only when this differs from the
        /// matching _ofilePic value.
        /// </summary>
        private string _filePic1;
        private string _filePic2;
        private string _filePic3;
        /// <summary>
        /// Stored icon file names as read on Load; they are never changed afterwards and serve only
        /// as the baseline for deciding whether Save has to copy a file.
        /// </summary>
        private string _ofilePic1;
        private string _ofilePic2;
        private string _ofilePic3;

        /// <summary>
        /// Only builds the controls here; translating captions and loading stored values wait for
        /// the Load event.
        /// </summary>
        public SmartTrackConfig(string appLanguage)
        {
            _appLanguage = appLanguage;
            InitializeComponent();
        }

        /// <summary>
        /// Translates the form caption, the browse buttons and the tab captions by using each
        /// control's Tag (the English text) as the key into the resource table for the current
        /// language. A caption whose key is missing keeps its English text.
        /// </summary>
        private void setLanguage()
        {
            try
            {
                // Key/value table for the configured language. When it is empty, the whole block
                // is skipped and every caption keeps its English designer text.
                Hashtable lang = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
                Control cntrl = null;
                if (lang.Count > 0)
                {
                    string key = "";
                    // The form caption is looked up by its current text rather than by a Tag.
                    if (lang.ContainsKey(this.Text))
                        this.Text = lang[this.Text].ToString();
                    if (lang.ContainsKey(btnBrowse_Cmd1.Tag.ToString()))
                        btnBrowse_Cmd1.Text = lang[btnBrowse_Cmd1.Tag.ToString()].ToString();
                    if (lang.ContainsKey(btnBrowse_Cmd2.Tag.ToString()))
                        btnBrowse_Cmd2.Text = lang[btnBrowse_Cmd2.Tag.ToString()].ToString();
                    if (lang.ContainsKey(btnBrowse_Cmd3.Tag.ToString()))
                        btnBrowse_Cmd3.Text = lang[btnBrowse_Cmd3.Tag.ToString()].ToString();
                    if (lang.ContainsKey(tabCommand1.Tag.ToString()))
                        tabCommand1.Text = lang[tabCommand1.Tag.ToString()].ToString();
                    if (lang.ContainsKey(tabCommand2.Tag.ToString()))
                        tabCommand2.Text = lang[tabCommand2.Tag.ToString()].ToString();
                    if (lang.ContainsKey(tabCommand3.Tag.ToString()))
                        tabCommand3.Text = lang[tabCommand3.Tag.ToString()].ToString();

                    // Only controls with non-blank text are looked up, and the key is read from
                    // their Tag. The textboxes carry no Tag, and they are skipped only because
                    // Load calls this before they are filled, while they are empty or hold a
                    // single space.
                    for (int x = 0; x < this.Controls.Count; x++)
                    {
                        cntrl = this.Controls[x];
                        if (cntrl.Text.Trim() != "")
                        {
                            key = cntrl.Tag.ToString();
                            if (lang.ContainsKey(key))
                                cntrl.Text = lang[key].ToString();
                        }
                    }

                    // The browse buttons and tab labels were partly handled above; looking them up
                    // again does no harm, because the key still comes from the unchanged English
                    // Tag.
                    for (int x = 0; x < tabCommand1.Controls.Count; x++)
                    {
                        cntrl = tabCommand1.Controls[x];
                        if (cntrl.Text.Trim() != "")
                        {
                            key = cntrl.Tag.ToString();
                            if (lang.ContainsKey(key))
                                cntrl.Text = lang[key].ToString();
                        }
                    }

                    for (int x = 0; x < tabCommand2.Controls.Count; x++)
                    {
                        cntrl = tabCommand2.Controls[x];
                        if (cntrl.Text.Trim() != "")
                        {
                            key = cntrl.Tag.ToString();
                            if (lang.ContainsKey(key))
                                cntrl.Text = lang[key].ToString();
                        }
                    }

                    for (int x = 0; x < tabCommand3.Controls.Count; x++)
                    {
                        cntrl = tabCommand3.Controls[x];
                        if (cntrl.Text.Trim() != "")
                        {
                            key = cntrl.Tag.ToString();
                            if (lang.ContainsKey(key))
                                cntrl.Text = lang[key].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Order matters: translation must run while the textboxes are still blank (see
        /// setLanguage), so the stored values are filled in afterwards.
        /// </summary>
        private void SmartTrackConfig_Load(object sender, EventArgs e)
        {
            setLanguage();
            setSmartTrackData();
        }

        private void setSmartTrackData()
        {
            // Image.FromFile throws when the file is missing, so smart_track1.png must exist under
            // Img\sys-icons or Load fails.
            Image img = Image.FromFile(System.IO.Path.Combine(_appPath, "Img", "sys-icons", "smart_track1.png"));
            Bitmap pic = new Bitmap(img);
            // The dialog always opens on button 1's tab.
            tabCtrlModem.SelectedTab = tabCommand1;
            // Icon 1 is decoded right away and copied into new Bitmaps. Icons 2 and 3 are only
            // given as ImageLocation, so their PictureBoxes load the files themselves.
            pic = new Bitmap(Image.FromFile(System.IO.Path.Combine(_appPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd1"))));
            picIcon_Cmd1.Image = new Bitmap(pic);

            picIcon_Cmd2.ImageLocation = System.IO.Path.Combine(_appPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd2"));
            picIcon_Cmd3.ImageLocation = System.IO.Path.Combine(_appPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd3"));

            // The textboxes show the bare stored file names, e.g. "truck.png", not full paths.
            txtFileName_Cmd1.Text = DataManager.GetApplicationConfig("SmartTrack_IconCmd1");
            txtFileName_Cmd2.Text = DataManager.GetApplicationConfig("SmartTrack_IconCmd2");
            txtFileName_Cmd3.Text = DataManager.GetApplicationConfig("SmartTrack_IconCmd3");
            // Both sets start equal, so Save copies nothing unless Browse has changed a _filePic
            // value.
            _filePic1 = txtFileName_Cmd1.Text;
            _filePic2 = txtFileName_Cmd2.Text;
            _filePic3 = txtFileName_Cmd3.Text;
            _ofilePic1 = txtFileName_Cmd1.Text;
            _ofilePic2 = txtFileName_Cmd2.Text;
            _ofilePic3 = txtFileName_Cmd3.Text;

            // Names come from the language resources, so each language keeps its own button names.
            // The ON and OFF commands and the icons below are shared config values.
            txtName_Cmd1.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1");
            txtName_Cmd2.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2");
            txtName_Cmd3.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3");

            txtSend_Cmd1.Text = DataManager.GetApplicationConfig("SmartTrack_SendCmd1");
            txtSend_Cmd2.Text = DataManager.GetApplicationConfig("SmartTrack_SendCmd2");
            txtSend_Cmd3.Text = DataManager.GetApplicationConfig("SmartTrack_SendCmd3");

            txtSendOff_Cmd1.Text = DataManager.GetApplicationConfig("SmartTrack_SendOffCmd1");
            txtSendOff_Cmd2.Text = DataManager.GetApplicationConfig("SmartTrack_SendOffCmd2");
            txtSendOff_Cmd3.Text = DataManager.GetApplicationConfig("SmartTrack_SendOffCmd3");
        }

        /// <summary>
        /// Closes without writing anything. An icon picked with Browse is never copied, since
        /// copying happens only in Save.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick an icon image for button 1. Cancelling the dialog, or a file that
        /// does not open as an image (a warning is shown), leaves the current icon and file name
        /// untouched. The full path is kept for loading and for the copy on Save; only the file
        /// name, e.g. "truck.png", is shown in the textbox and saved as the config value.
        /// </summary>
        private void btnBrowse_Cmd1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image Files (*.bmp, *.jpg, *.gif, *.tiff, *.png)|*.bmp;*.jpg;*.gif;*.tiff;*.png|"
                + "Bitmap (*.bmp)|*.bmp|" + "JPG Files (*.jpg)|*.jpg|" + "GIF Files (*.gif)|*.gif|" + "TIFF Files (*.tiff)|*.tiff|" + "PNG Files (*.png)|*.png";
            dlg.InitialDirectory = Application.StartupPath + "\\img";
            dlg.Title = "Browse Image";
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            try
            {
                Bitmap ImageF = new Bitmap(dlg.FileName);
                txtFileName_Cmd1.Text = System.IO.Path.GetFileName(dlg.FileName);
                _filePic1 = dlg.FileName;
                picIcon_Cmd1.Image = new Bitmap(ImageF);
            }
            catch (Exception)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error opening the file"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same flow as button 1, applied to button 2. Its filter list has no combined entry, so
        /// the dialog opens filtering on the first entry, *.bmp, and other types need a change of
        /// filter.
        /// </summary>
        private void btnBrowse_Cmd2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Bitmap (*.bmp)|*.bmp|" + "JPG Files (*.jpg)|*.jpg|" + "GIF Files (*.gif)|*.gif|" + "TIFF Files (*.tiff)|*.tiff|" + "PNG Files (*.png)|*.png";
            
            dlg.InitialDirectory = Application.StartupPath + "\\img";
            dlg.Title = "Browse Image";
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            try
            {
                // The Bitmap constructor acts as the image check: a file that cannot be decoded
                // throws here, before the textbox, _filePic2 or the picture change.
                Bitmap ImageF = new Bitmap(dlg.FileName);
                txtFileName_Cmd2.Text = System.IO.Path.GetFileName(dlg.FileName);
                _filePic2 = dlg.FileName;
                picIcon_Cmd2.Image = new Bitmap(ImageF);
            }
            catch (Exception)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error opening the file"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same flow as button 2, applied to button 3, with the same list that starts with *.bmp.
        /// </summary>
        private void btnBrowse_Cmd3_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Bitmap (*.bmp)|*.bmp|" + "JPG Files (*.jpg)|*.jpg|" + "GIF Files (*.gif)|*.gif|" + "TIFF Files (*.tiff)|*.tiff|" + "PNG Files (*.png)|*.png";
            
            dlg.InitialDirectory = Application.StartupPath + "\\img";
            dlg.Title = "Browse Image";
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            try
            {
                // As with button 2, a file that is not an image throws here and leaves the current
                // state as it was.
                Bitmap ImageF = new Bitmap(dlg.FileName);
                txtFileName_Cmd3.Text = System.IO.Path.GetFileName(dlg.FileName);
                _filePic3 = dlg.FileName;
                picIcon_Cmd3.Image = new Bitmap(ImageF);
            }
            catch (Exception)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error opening the file"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order: the names of buttons 1 to 3, then their ON commands,
        /// then their OFF commands. It stops at the first blank field, shows a localized warning
        /// and focuses that field. Because of Trim, whitespace-only text counts as blank, including
        /// the single space the designer puts into the button 2 and 3 fields. Returns true only
        /// when all nine fields are non-blank.
        /// </summary>
        private bool isValid()
        {
            if (txtName_Cmd1.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Name is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand1.Select();
                txtName_Cmd1.Select(1, txtName_Cmd1.Text.Length);
                txtName_Cmd1.Focus();
                return false;
            }
            else if (txtName_Cmd2.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Name is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand2.Select();
                txtName_Cmd2.Select(1, txtName_Cmd2.Text.Length);
                txtName_Cmd2.Focus();
                return false;
            }
            else if (txtName_Cmd3.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Name is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand3.Select();
                txtName_Cmd3.Select(1, txtName_Cmd3.Text.Length);
                txtName_Cmd3.Focus();
                return false;
            }
            else if (txtSend_Cmd1.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand1.Select();
                txtSend_Cmd1.Select(1, txtSend_Cmd1.Text.Length);
                txtSend_Cmd1.Focus();
                return false;
            }
            else if (txtSend_Cmd2.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand2.Select();
                txtSend_Cmd2.Select(1, txtSend_Cmd2.Text.Length);
                txtSend_Cmd2.Focus();
                return false;
            }
            else if (txtSend_Cmd3.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand3.Select();
                txtSend_Cmd3.Select(1, txtSend_Cmd3.Text.Length);
                txtSend_Cmd3.Focus();
                return false;
            }
            else if (txtSendOff_Cmd1.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Off Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand1.Select();
                txtSendOff_Cmd1.Select(1, txtSendOff_Cmd1.Text.Length);
                txtSendOff_Cmd1.Focus();
                return false;
            }
            else if (txtSendOff_Cmd2.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Off Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand2.Select();
                txtSendOff_Cmd2.Select(1, txtSendOff_Cmd2.Text.Length);
                txtSendOff_Cmd2.Focus();
                return false;
            }
            else if (txtSendOff_Cmd3.Text.Trim() == string.Empty)
            {
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Send Off Command is required"), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Error Saving"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabCommand3.Select();
                txtSendOff_Cmd3.Select(1, txtSendOff_Cmd3.Text.Length);
                txtSendOff_Cmd3.Focus();
                return false;
            }
            // Reached only when every one of the nine checks above passed.
            return true;
        }

        /// <summary>
        /// Runs in stages, and any failure ends the handler with the form still open: isValid, then
        /// the icon copies for buttons 1, 2 and 3, then the length checks, then the writes. The
        /// copies come before the length checks, so an icon can already be in sys-icons when a
        /// later check stops the save; the config then still holds the old file name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (isValid())
                {
                    // Copy image source to the app path
                    try
                    {
                        // Copies only a newly browsed icon and overwrites any file of the same
                        // name. For example, C:\pics\car.png becomes
                        // <startup>\Img\sys-icons\car.png, matching the "car.png" saved as the
                        // config value below.
                        if (_filePic1 != _ofilePic1)
                            System.IO.File.Copy(_filePic1, System.IO.Path.Combine(_appPath, "Img", "sys-icons", txtFileName_Cmd1.Text), true);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is matched against the localized form of the "in
                        // use" text, which gets its own message. Any copy failure stops the save
                        // and sends the user back to Browse, so no icon that was not copied is
                        // stored.
                        if (ex.Message.Contains(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "The process cannot access the file")))
                        {
                            // The two localized lines are joined with a newline into one warning,
                            // and the user is sent back to button 1's Browse button.
                            MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File is already being used by the current application.")
                                + "\n" + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Please change filename."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabCommand1.Select();
                            btnBrowse_Cmd1.Focus();
                            return;
                        }
                        // Any other copy failure shows the system's own exception text under the
                        // localized title.
                        MessageBox.Show(ex.Message, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand1.Select();
                        btnBrowse_Cmd1.Focus();
                        return;
                    }

                    try
                    {
                        // Same copy and error handling as button 1. On failure the user returns to
                        // button 2's tab and Browse button.
                        if (_filePic2 != _ofilePic2)
                            System.IO.File.Copy(_filePic2, System.IO.Path.Combine(_appPath, "Img", "sys-icons", txtFileName_Cmd2.Text), true);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "The process cannot access the file")))
                        {
                            MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File is already being used by the current application.")
                                + "\n" + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Please change filename."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabCommand2.Select();
                            btnBrowse_Cmd2.Focus();
                            return;
                        }
                        MessageBox.Show(ex.Message, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand2.Select();
                        btnBrowse_Cmd2.Focus();
                        return;
                    }

                    try
                    {
                        // Same copy and error handling for button 3. Buttons 1 and 2 have already
                        // been copied when this runs.
                        if (_filePic3 != _ofilePic3)
                            System.IO.File.Copy(_filePic3, System.IO.Path.Combine(_appPath, "Img", "sys-icons", txtFileName_Cmd3.Text), true);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "The process cannot access the file")))
                        {
                            MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File is already being used by the current application.")
                                + "\n" + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Please change filename."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabCommand3.Select();
                            btnBrowse_Cmd3.Focus();
                            return;
                        }
                        MessageBox.Show(ex.Message, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "File Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand3.Select();
                        btnBrowse_Cmd3.Focus();
                        return;
                    }

                    // Lengths are measured untrimmed and must be at least 5: "AB12" (4 characters)
                    // is rejected, while "AB123" (5) and "  ab  " (6) pass. The upper limit of 80
                    // comes from the textboxes' MaxLength.
                    if (txtSend_Cmd1.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand1.Select();
                        txtSend_Cmd1.Focus();
                        return;
                    }
                    if (txtSend_Cmd1.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "ON command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand1.Select();
                        txtSend_Cmd1.Focus();
                        return;
                    }
                    // Button 1's OFF command gets the same minimum of 5 characters.
                    if (txtSendOff_Cmd1.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "OFF command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand1.Select();
                        txtSendOff_Cmd1.Focus();
                        return;
                    }

                    // Button 2's ON and OFF commands, then button 3's, get the same minimum in
                    // that order, each focusing the field that failed.
                    if (txtSend_Cmd2.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "ON command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand2.Select();
                        txtSend_Cmd2.Focus();
                        return;
                    }
                    if (txtSendOff_Cmd2.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "OFF command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand2.Select();
                        txtSendOff_Cmd2.Focus();
                        return;
                    }

                    if (txtSend_Cmd3.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "ON command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand3.Select();
                        txtSend_Cmd3.Focus();
                        return;
                    }
                    if (txtSendOff_Cmd3.Text.Length < 5)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "OFF command's length should be > 5 and <= 80 characters."), DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Command Size Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabCommand3.Select();
                        txtSendOff_Cmd3.Focus();
                        return;
                    }


                    
                    // Only the file name is stored. Load rebuilds the full path under
                    // Img\sys-icons, which is why the copy above must have succeeded first.
                    DataManager.SetApplicationConfig("SmartTrack_IconCmd1", txtFileName_Cmd1.Text);
                    DataManager.SetApplicationConfig("SmartTrack_IconCmd2", txtFileName_Cmd2.Text);
                    DataManager.SetApplicationConfig("SmartTrack_IconCmd3", txtFileName_Cmd3.Text);

                    // Names are written under the current language only; the other languages keep
                    // their own values for these keys.
                    DataManager.SetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1", txtName_Cmd1.Text);
                    DataManager.SetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2", txtName_Cmd2.Text);
                    DataManager.SetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3", txtName_Cmd3.Text);

                    // ON and OFF commands are written as typed, untrimmed, so leading or trailing
                    // spaces are kept.
                    DataManager.SetApplicationConfig("SmartTrack_SendCmd1", txtSend_Cmd1.Text);
                    DataManager.SetApplicationConfig("SmartTrack_SendCmd2", txtSend_Cmd2.Text);
                    DataManager.SetApplicationConfig("SmartTrack_SendCmd3", txtSend_Cmd3.Text);

                    DataManager.SetApplicationConfig("SmartTrack_SendOffCmd1", txtSendOff_Cmd1.Text);
                    DataManager.SetApplicationConfig("SmartTrack_SendOffCmd2", txtSendOff_Cmd2.Text);
                    DataManager.SetApplicationConfig("SmartTrack_SendOffCmd3", txtSendOff_Cmd3.Text);


                    // Requires the form to have been shown with a Main instance as its Owner. The
                    // refresh runs only after all twelve values are written, so it follows the
                    // stored changes.
                    Main main = (Main)this.Owner;
                    main.setSmartTrackButtons(null);
                    main.setIcons();
                    Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Manages the settings of the device picked in the device tree, whose node Tag has the form
 * "DEVICE:<number>". The apply handler compares the tracking and safety controls with the stored
 * Device and sends only the settings that changed as admin messages. It also saves the whole form
 * state. The Stolen, Immobilize and Monitor toggles each flip an ON/OFF picture and rewrite one
 * slot of the three-part "A|B|C" status string through GetDeviceDataToSave. They save it through
 * UpdateSmartTrack, rebuild the device table's icon and sort columns, relabel the tree node, and
 * then send the configured on or off command. Registration edits go through btnApply_Click and
 * UpdateRegistration, while the other handlers clear alerts, send FIND, enable inputs and set
 * tooltips.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.SessionState;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using System.Xml.XPath;
using System.Net.Mime;
using System.Runtime.Remoting.Messaging;

using System.Data.SqlClient;
using System.Xml.Serialization;

using System.Runtime;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Security;
using M1Fleet.Data;

namespace M1Fleet
{
    public partial class Main : Form
    {
        #region Control Events

        /// <summary>
        /// Builds two batches of commands for the selected device. Tracking settings from
        /// pnlTracking are sent at once, and safety settings from pnlSafety are sent only after the
        /// stored record is updated. Each batch is a dictionary keyed by command name that
        /// util.GenerateMessage turns into one message, and a batch that yields an empty message is
        /// not sent.
        /// </summary>
        private void btnApplyDevSettings_Click(object sender, EventArgs e)
        {
            // Only device nodes are handled, and group or other nodes fall out here.
            if (tvDeviceList.SelectedNode == null) { return; }
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) { return; }
            // The tag is upper-cased before the prefix is removed, so "device:abc1" gives the
            // number "ABC1".
            String _deviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

            // The stored settings are the baseline: each control is compared with them, and only
            // differences are queued.
            Device _dev = DataManager.GetRegisteredDevice(_deviceNumber);
            Dictionary<string, string> _cmdtoSend = new Dictionary<string, string>();

            foreach (Control ctl in pnlTracking.Controls)
            {
                if (ctl is CheckBox)
                {
                    // PeriodicFind counts as changed when any of three things differs: the
                    // checkbox state, the distance text, or the time converted to minutes.
                    if (ctl.Name == "PeriodicFind")
                    {
                        // The time comes from SelectedValue when the combo box is bound to a
                        // value, and from the typed text otherwise.
                        string _periodicTime = cmbTime.SelectedValue ==  null ? cmbTime.Text :
                            cmbTime.SelectedValue.ToString();

                        // When all three match, nothing is queued for PeriodicFind.
                        if (
                            _dev.PeriodicFind == ((CheckBox)ctl).Checked &&
                            _dev.PeriodicDistance.ToString() == txtPeriodicFindDistance.Text &&
                            _dev.PeriodicTime.ToString() == GetMinutes(_periodicTime)
                            )
                        {

                        }
                        else
                        {
                            // If checked, this sends "distance|minutes", so distance "500" with
                            // GetMinutes giving "10" queues "500|10". If unchecked, it sends
                            // "OFF".
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? txtPeriodicFindDistance.Text + "|" + GetMinutes(
                                cmbTime.SelectedValue == null ? cmbTime.Text :
                            cmbTime.SelectedValue.ToString()) : "OFF";
                        }
                    }
                    else if (ctl.Name.ToLower() == "trip")
                    {
                        // Trip and TripStart are queued as ON or OFF only when the checkbox
                        // differs from the stored flag.
                        if (Trip.Checked != _dev.Trip)
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                    }
                    else if (ctl.Name.ToLower() == "tripstart")
                    {
                        if (TripStart.Checked != _dev.TripStart)
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                    }


                }
            }

            // The tracking batch goes out first. The dictionary is then cleared so the same
            // instance can collect the safety commands.
            string _cmd = util.GenerateMessage(_cmdtoSend);
            if (_cmd.Length > 0)
            {
                sendAdminMessage(_cmd);
            }
            _cmdtoSend.Clear();



            foreach (Control ctl in pnlSafety.Controls)
            {
                if (ctl is CheckBox)
                {
                    if (ctl.Name == "Zone")
                    {
                        int _value;
                        // Zone is considered only when the distance parses as an integer. With a
                        // non-numeric distance, nothing is queued for Zone.
                        if (Int32.TryParse(txtZoneDistance.Text, out _value))
                        {
                            // If the checkbox, distance or name differs from storage, this queues
                            // "distance|name" or "OFF". If nothing differs, it still queues a
                            // plain "ON" or "OFF", so a Zone command goes out on every apply that
                            // has a numeric distance.
                            if (Zone.Checked != _dev.Zone ||
                                txtZoneDistance.Text != _dev.ZoneDistance ||
                                txtZoneName.Text != _dev.ZoneName)
                                _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? txtZoneDistance.Text + "|" + txtZoneName.Text : "OFF";
                            else
                                _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                        }
                    }
                    else if (ctl.Name == "Speed")
                    {
                        int _value;
                        // Speed has three outcomes. A numeric speed that changed queues the speed
                        // or "OFF", and a numeric speed with no change queues nothing. A
                        // non-numeric speed always queues ON or OFF, so "abc" with the box checked
                        // queues "ON".
                        if (Int32.TryParse(txtMaxSpeed.Text, out _value))
                        {
                            if (Speed.Checked != _dev.SpeedReporting ||
                                _dev.MaxSpeed.ToString() != txtMaxSpeed.Text)
                            {
                                _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? txtMaxSpeed.Text : "OFF";
                            }
                        }
                        else
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                    }
                    else if (ctl.Name.ToLower() == "power")
                    {
                        // Power and Ignition are queued as ON or OFF only when the checkbox
                        // differs from the stored flag.
                        if (_dev.PowerReporting != (((CheckBox)ctl).Checked))
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                    }
                    else if (ctl.Name.ToLower() == "ignition")
                    {
                        if (_dev.Ignition != (((CheckBox)ctl).Checked))
                            _cmdtoSend[ctl.Name] = ((CheckBox)ctl).Checked ? "ON" : "OFF";
                    }
                    else if (ctl.Name.ToLower() == "sensoron" && SensorOn.Checked || ctl.Name.ToLower() == "sensoron" && SensorOff.Checked)
                    {
                        // With either sub-flag set, the sensor master switch is sent ON. Each
                        // sub-flag that differs from storage is added as "1" or "0".
                        _cmdtoSend["sensor"] = "ON";

                        if (_dev.SensorOn != SensorOn.Checked)
                        {
                            _cmdtoSend["sensoron"] = SensorOn.Checked ? "1" : "0";
                        }

                        if (_dev.SensorOff != SensorOff.Checked)
                        {
                            _cmdtoSend["sensoroff"] = SensorOff.Checked ? "1" : "0";
                        }
                    }
                    else if (ctl.Name.ToLower() == "sensoron" && !SensorOn.Checked && ctl.Name.ToLower() == "sensoron" && !SensorOff.Checked)
                    {
                        if (_dev.Sensor)
                        {
                            _cmdtoSend["sensor"] = "OFF";
                            _cmdtoSend["sensoron"] = "0";
                            _cmdtoSend["sensoroff"] = "0";
                        }

                    }


                }
            }

            // The stored record is rewritten from the current form state whatever commands were
            // queued.
            System.Collections.Hashtable _data = new System.Collections.Hashtable();

            // The number is empty only when the tag is exactly "DEVICE:". In that case a localized
            // error is shown, and neither the save nor the safety batch happens.
            if (_deviceNumber == string.Empty)
                MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Select a T22 from the Devices list"),
                               DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Control Panel Error"),
                               MessageBoxButtons.OK);
            else
            {
                // The one-argument UpdateRegisteredDevice receives the device number inside the
                // table under "Number".
                _data["Number"] = _deviceNumber;
                _data["Trip"] = Trip.Checked;
                _data["TripStart"] = TripStart.Checked;
                _data["PeriodicFind"] = PeriodicFind.Checked;
                _data["Distance"] = txtPeriodicFindDistance.Text;
                _data["time"] = GetMinutes(
                    cmbTime.SelectedValue == null ? cmbTime.Text :
                cmbTime.SelectedValue.ToString());
                _data["Zone"] = Zone.Checked;
                _data["Ignition"] = Ignition.Checked;
                _data["Speed"] = Speed.Checked;
                _data["Power"] = Power.Checked;
                _data["MaxSpeed"] = txtMaxSpeed.Text;
                _data["ZoneDistance"] = txtZoneDistance.Text;

                // The master sensor flag is saved as true when either sub-flag is checked, which
                // matches the "sensor" ON rule above.
                _data["Sensor"] = (SensorOff.Checked || SensorOn.Checked) ? true : false;
                _data["SensorOn"] = SensorOn.Checked;
                _data["SensorOff"] = SensorOff.Checked;

                _data["ZoneName"] = txtZoneName.Text;


                DataManager.UpdateRegisteredDevice(_data);

                // The safety batch is sent only after the save, and only when it produced a
                // non-empty message.
                string _safetyCmd = util.GenerateMessage(_cmdtoSend);
                if (_safetyCmd.Length > 0)
                {
                    sendAdminMessage(_safetyCmd);
                }
            }
        }

        /// <summary>
        /// Toggles the Stolen state, which is slot 0 of the status string. picStolen.Tag holds the
        /// current state as "ON" or "OFF". The image, tag and tooltip are flipped first, so the tag
        /// check at the end already sees the new state.
        /// </summary>
        private void btnStolen_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode == null) { return; }
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) { return; }
            String _deviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

            bool turnON = false;
            if (picStolen.Tag.ToString() == "ON")
            {
                picStolen.Image = ConfigurationData.GetSysImageIcon("off.gif");
                picStolen.Tag = "OFF";
                btnToolTip.SetToolTip(btnStolen, DataManager.GetApplicationConfig("SmartTrack_NameCmd1") + " " + sOFF);
            }
            else
            {
                picStolen.Image = ConfigurationData.GetSysImageIcon("on.gif");
                picStolen.Tag = "ON";
                // turnON is true only when the click switches from OFF to ON.
                turnON = true;
                btnToolTip.SetToolTip(btnStolen, DataManager.GetApplicationConfig("SmartTrack_NameCmd1") + " " + sON);
            }

            string _ON = "ON";
            if (!turnON)
                _ON = "OFF";

            Device _dev = DataManager.GetRegisteredDevice(_deviceNumber);
            // GetDeviceDataToSave also rewrites _dev.Status in place. The icon and label computed
            // further down therefore use the new status.
            UpdateSmartTrack(GetDeviceDataToSave(_dev, "Stolen", turnON), _dev);

            //device image
            m_dtDevices = DataManager.GetDevices();
            // Reloads the device list into m_dtDevices and adds two computed columns: ImageIndex
            // for the tree icon and SortValue for ordering.
            m_dtDevices.Columns.Add(new DataColumn("ImageIndex", typeof(Int32)));
            m_dtDevices.Columns.Add(new DataColumn("SortValue"));

            int msgCount = 0;
            int appStatus = 0;
            foreach (DataRow r in m_dtDevices.Rows)
            {
                // Any row with an alert makes pbAlerts visible, but this loop never hides it.
                // bool.Parse accepts only "True" or "False" text in any case.
                if (bool.Parse(r["Alert"].ToString()))
                {
                    pbAlerts.Visible = true;
                }

                // The message count passed in is 0, and appStatus is shared by reference across
                // all rows.
                int i = util.GetIconIndex(r["Number"].ToString(), r["Status"].ToString(), r["Icon"].ToString().ToUpper(), msgCount, ref appStatus);
                r["ImageIndex"] = i;

                // SortValue comes from the image key at that index. A key containing "2." gives 2,
                // one containing "3." gives 1, and any other gives 0, so "X2.GIF" sorts as 2.
                if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("2."))
                {
                    r["SortValue"] = 2;
                }
                else if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("3."))
                {
                    r["SortValue"] = 1;
                }
                else
                {
                    r["SortValue"] = 0;
                }

            }
            // Commits the computed column values so the table holds no pending row changes.
            m_dtDevices.AcceptChanges();

            setIncomingMessageIcon(_deviceNumber, "");

            int _status = 1;

            if (_dev.Status == "Normal|Normal|Normal")
                _status = 2;
            else
                _status = 1;

            int _contexticonselected = 0;

            string _nameLabel = _dev.Name;
            // The icon index is computed with _contexticonselected still 0, before getLabelString
            // fills it by reference.
            int _imgIndex = util.GetIconIndex(_dev.DeviceNumber, _dev.Status.ToString(), _dev.Icon.ToString().ToUpper(), _contexticonselected, ref appStatus);

            _nameLabel = getLabelString(_dev.DeviceNumber, _dev.Name, ref _contexticonselected);
            // Updates the tree node for this device number with the new label and icon.
            SUpdateTreeNode(_nameLabel, _imgIndex, _dev.DeviceNumber);


            string _cmds = ConfigurationData.StolenCommands;

            // The command is chosen from the already-flipped tag. ON sends the configured
            // SmartTrack_SendCmd1 text, and OFF sends SmartTrack_SendOffCmd1.
            if (picStolen.Tag.ToString() == "ON")
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendCmd1"));        //ON
            }
            else
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendOffCmd1"));      //OFF
            }
        }

        /// <summary>
        /// Builds the table of fields that UpdateSmartTrack saves, and sets dev.Status to the new
        /// status as a side effect. The status has three '|' slots: 0 for Stolen, 1 for Immobilize
        /// and 2 for Monitor. Each slot holds its own name when on and "Normal" when off.
        /// </summary>
        private System.Collections.Hashtable GetDeviceDataToSave(Device dev, string status, bool turnON)
        {
            System.Collections.Hashtable _data = new System.Collections.Hashtable();
            _data["Name"] = dev.Name;
            _data["Number"] = dev.DeviceNumber;
            _data["Password"] = dev.PINCode;
            _data["Icon"] = dev.Icon;

            string _status = dev.Status;
            string[] _values = _status.Split('|');

            // A status without exactly three parts is reset to "Normal|Normal|Normal" before the
            // edit. For example, "Stolen|Normal" loses its value and becomes all Normal plus the
            // one change.
            if (_values.Length != 3)
            {
                dev.Status = "Normal|Normal|Normal";
                _values = dev.Status.Split('|');
            }

            if (turnON)
            {
                // The name is matched case-insensitively. An unknown name leaves every slot
                // unchanged, and the status is still rebuilt and returned.
                switch (status.ToUpper())
                {
                    case "STOLEN":
                        _values.SetValue("Stolen", 0);
                        break;
                    case "IMMOBILIZE":
                        _values.SetValue("Immobilize", 1);
                        break;
                    case "MONITOR":
                        _values.SetValue("Monitor", 2);
                        break;
                }
            }
            else
            {
                switch (status.ToUpper())
                {
                    case "STOLEN":
                        _values.SetValue("Normal", 0);
                        break;
                    case "IMMOBILIZE":
                        _values.SetValue("Normal", 1);
                        break;
                    case "MONITOR":
                        _values.SetValue("Normal", 2);
                        break;
                }
            }


            // Rejoins the slots with '|', so "Normal|Normal|Normal" with Immobilize turned on
            // becomes "Normal|Immobilize|Normal".
            dev.Status = _values[0].ToString();
            for (int x = 1; x < _values.Length; x++)
            {
                dev.Status = dev.Status + "|" + _values.GetValue(x).ToString();
            }

            _data["Status"] = dev.Status;


            return _data;
        }

        /// <summary>
        /// Same flow as the Stolen toggle, but for slot 1 of the status. It uses picImmobilize and
        /// the SmartTrack_*Cmd2 configuration keys.
        /// </summary>
        private void btnImmobilize_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode == null) { return; }
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) { return; }
            String _deviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

            bool turnON = false;
            if (picImmobilize.Tag.ToString() == "ON")
            {
                picImmobilize.Image = ConfigurationData.GetSysImageIcon("off.gif");
                picImmobilize.Tag = "OFF";
                btnToolTip.SetToolTip(btnImmobilize, DataManager.GetApplicationConfig("SmartTrack_NameCmd2") + " " + sOFF);
            }
            else
            {
                picImmobilize.Image = ConfigurationData.GetSysImageIcon("on.gif");
                picImmobilize.Tag = "ON";
                turnON = true;
                btnToolTip.SetToolTip(btnImmobilize, DataManager.GetApplicationConfig("SmartTrack_NameCmd2") + " " + sON);
            }

            string _ON = "ON";
            if (!turnON)
                _ON = "OFF";

            Device _dev = DataManager.GetRegisteredDevice(_deviceNumber);
            UpdateSmartTrack(GetDeviceDataToSave(_dev, "Immobilize", turnON), _dev);

            //device image
            m_dtDevices = DataManager.GetDevices();
            m_dtDevices.Columns.Add(new DataColumn("ImageIndex", typeof(Int32)));
            m_dtDevices.Columns.Add(new DataColumn("SortValue"));

            int msgCount = 0;
            int appStatus = 0;
            foreach (DataRow r in m_dtDevices.Rows)
            {
                if (bool.Parse(r["Alert"].ToString()))
                {
                    pbAlerts.Visible = true;
                }

                int i = util.GetIconIndex(r["Number"].ToString(), r["Status"].ToString(), r["Icon"].ToString().ToUpper(), msgCount, ref appStatus);
                r["ImageIndex"] = i;

                if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("2."))
                {
                    r["SortValue"] = 2;
                }
                else if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("3."))
                {
                    r["SortValue"] = 1;
                }
                else
                {
                    r["SortValue"] = 0;
                }

            }
            m_dtDevices.AcceptChanges();

            setIncomingMessageIcon(_deviceNumber, "");

            int _status = 1;

            if (_dev.Status == "Normal|Normal|Normal")
                _status = 2;
            else
                _status = 1;

            int _contexticonselected = 0;

            string _nameLabel = _dev.Name;
            int _imgIndex = util.GetIconIndex(_dev.DeviceNumber, _dev.Status.ToString(), _dev.Icon.ToString().ToUpper(), _contexticonselected, ref appStatus);
            _nameLabel = getLabelString(_dev.DeviceNumber, _dev.Name, ref _contexticonselected);

            SUpdateTreeNode(_nameLabel, _imgIndex, _dev.DeviceNumber);

            string _cmds = ConfigurationData.ImmobilizeCommands;

            if (picImmobilize.Tag.ToString() == "ON")
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendCmd2"));
            }
            else
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendOffCmd2"));
            }
        }

        /// <summary>
        /// Same flow as the Stolen toggle, but for slot 2 of the status. It uses picMonitor and the
        /// SmartTrack_*Cmd3 configuration keys.
        /// </summary>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode == null) { return; }
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) { return; }

            string _cmds = ConfigurationData.MonitorCommands;

            String _deviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

            bool turnON = false;
            if (picMonitor.Tag.ToString() == "ON")
            {
                picMonitor.Image = ConfigurationData.GetSysImageIcon("off.gif");
                picMonitor.Tag = "OFF";
                btnToolTip.SetToolTip(btnMonitor, DataManager.GetApplicationConfig("SmartTrack_NameCmd3") + " " + sOFF);
            }
            else
            {
                picMonitor.Image = ConfigurationData.GetSysImageIcon("on.gif");
                picMonitor.Tag = "ON";
                turnON = true;
                btnToolTip.SetToolTip(btnMonitor, DataManager.GetApplicationConfig("SmartTrack_NameCmd3") + " " + sON);
            }

            Device _dev = DataManager.GetRegisteredDevice(_deviceNumber);
            UpdateSmartTrack(GetDeviceDataToSave(_dev, "Monitor", turnON), _dev);

            //device image
            m_dtDevices = DataManager.GetDevices();
            m_dtDevices.Columns.Add(new DataColumn("ImageIndex", typeof(Int32)));
            m_dtDevices.Columns.Add(new DataColumn("SortValue"));

            int msgCount = 0;
            int appStatus = 0;
            foreach (DataRow r in m_dtDevices.Rows)
            {
                if (bool.Parse(r["Alert"].ToString()))
                {
                    pbAlerts.Visible = true;
                }

                int i = util.GetIconIndex(r["Number"].ToString(), r["Status"].ToString(), r["Icon"].ToString().ToUpper(), msgCount, ref appStatus);
                r["ImageIndex"] = i;

                if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("2."))
                {
                    r["SortValue"] = 2;
                }
                else if (imageList2.Images.Keys[i].ToString().ToUpper().Contains("3."))
                {
                    r["SortValue"] = 1;
                }
                else
                {
                    r["SortValue"] = 0;
                }
            }
            m_dtDevices.AcceptChanges();

            string _ON = "ON";
            if (!turnON)
                _ON = "OFF";

            setIncomingMessageIcon(_deviceNumber, "");

            int _status = 1;

            if (_dev.Status == "Normal|Normal|Normal")
                _status = 2;
            else
                _status = 1;

            int _contexticonselected = 0;

            string _nameLabel = _dev.Name;
            int _imgIndex = util.GetIconIndex(_dev.DeviceNumber, _dev.Status.ToString(), _dev.Icon.ToString().ToUpper(), _contexticonselected, ref appStatus);
            _nameLabel = getLabelString(_dev.DeviceNumber, _dev.Name, ref _contexticonselected);

            SUpdateTreeNode(_nameLabel, _imgIndex, _dev.DeviceNumber);

            SUpdateTreeNode(_nameLabel, _imgIndex, _dev.DeviceNumber);
            if (picMonitor.Tag.ToString() == "ON")
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendCmd3"));
            }
            else
            {
                sendAdminMessage(_deviceNumber, DataManager.GetApplicationConfig("SmartTrack_SendOffCmd3"));

            }
        }

        /// <summary>
        /// Saves edits to the device's registration, meaning its number, name, PIN, icon and group,
        /// for the device loaded under srcDeviceNumber. Afterwards the device tree is refilled.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            System.Collections.Hashtable _data = new System.Collections.Hashtable();

            Device _dev = DataManager.GetRegisteredDevice(srcDeviceNumber);

            //get device's password, if device's password is changed then send command to device in this format
            // password,oldpassword,newpassword

            if (_dev.Name.ToUpper() == txtVehicleName.Text.ToUpper() &&
                txtPhoneNumber.Text.ToUpper() == _dev.DeviceNumber.ToUpper()
                && _dev.PINCode.ToUpper() != txtPassword.Text.ToUpper())
            {
                // The device is told about a PIN change only when the name and number match
                // storage case-insensitively and the PIN differs. Changing "1234" to "5678" sends
                // "password,1234,5678" to the entered number.
                SendMessage(txtPhoneNumber.Text, string.Format("password,{0},{1}", _dev.PINCode, txtPassword.Text));
            }


            // Number, Name and Password go into the table only when non-empty. Icon and Group are
            // always set.
            if (txtPhoneNumber.Text.Length > 0) _data["Number"] = txtPhoneNumber.Text;
            if (txtVehicleName.Text.Length > 0) _data["Name"] = txtVehicleName.Text;
            if (txtPassword.Text.Length > 0) _data["Password"] = txtPassword.Text;
            _data["Icon"] = cmbIcon.SelectedValue.ToString();
            _data["Group"] = cboGroups.SelectedValue;

            UpdateRegistration(_data);
            // Refills the tree so a renamed or renumbered device shows its new label.
            FillDeviceList();
        }
        #endregion

        /// <summary>
        /// Saves the table with srcDeviceNumber as the second argument to UpdateRegisteredDevice.
        /// It then relabels the selected node and stores an app status of 2 when the status is
        /// "Normal|Normal|Normal" and 1 otherwise. With no device node selected, it returns before
        /// saving anything.
        /// </summary>
        private void UpdateSmartTrack(System.Collections.Hashtable data, Device dev)
        {
            if (tvDeviceList.SelectedNode == null) { return; }
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) { return; }

            DataManager.UpdateRegisteredDevice(data, srcDeviceNumber);


            string _setToRead = null;
            // When dev is null, the save still happens, but the label and app status are left as
            // they were.
            if (dev != null)
            {
                int _status = 2;

                if (dev.Status == "Normal|Normal|Normal")
                    _status = 2;
                else
                    _status = 1;

                tvDeviceList.SelectedNode.Text = getLabelString(dev.DeviceNumber, dev.Name, ref _setToRead);
                DataManager.UpdateAppStatus(dev.DeviceNumber, _status);
            }
        }

        /// <summary>
        /// Reads the form fields directly into the stored Device and saves it under the number it
        /// was loaded with. If the number changed, it reports the change and may send the
        /// registration commands to the new number. It then reloads the device by its new number
        /// and calls LoadData.
        /// </summary>
        private void UpdateRegistration(System.Collections.Hashtable data)
        {
            Device _dev = DataManager.GetRegisteredDevice(srcDeviceNumber);
            _dev.Name = txtVehicleName.Text;
            _dev.DeviceNumber = txtPhoneNumber.Text;
            _dev.PINCode = txtPassword.Text;
            _dev.Icon = cmbIcon.SelectedValue.ToString();
            // int.Parse throws a FormatException if the group's value is not numeric.
            _dev.GroupID = int.Parse(cboGroups.SelectedValue.ToString());

            string _cmd = ConfigurationData.RegisterCommand;
            // Fills the registration template, so a template "X,_pincode_" with PIN "1234" becomes
            // "X,1234".
            string _cmdtoSend = _cmd.Replace("_pincode_", _dev.PINCode);


            DataManager.UpdateRegisteredDevice(_dev, srcDeviceNumber);

            const string _mode = "send";

            bool _isPhoneChanged = false;
            // Registration commands go only to a device whose number was changed, and only when
            // the modem reports it can send.
            if (srcDeviceNumber != _dev.DeviceNumber)
            {
                setApplicationStatus(String.Format(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Phone Number") + " '{0}' " + DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "has been successfully changed to") + " '{1}'", srcDeviceNumber, _dev.DeviceNumber));
                if (util.isModemAvailable(_mode))
                {
                    SendMessage(_dev.DeviceNumber, _cmdtoSend);
                    // The filled template is sent before RegisterCommand2.
                    SendMessage(_dev.DeviceNumber, ConfigurationData.RegisterCommand2);
                }
            }

            int _status = 1;
            // Reloaded by the new number, because the in-memory object may differ from what was
            // stored.
            _dev = DataManager.GetRegisteredDevice(_dev.DeviceNumber);

            if (_dev.Status == "Normal|Normal|Normal")
                _status = 2;
            else
                _status = 1;

            LoadData(_dev.DeviceNumber, true);
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears alerts for every checked device node except the selected one, then for the
        /// selected node. A selected node that is also checked is therefore cleared once. Clearing
        /// requires a selected node.
        /// </summary>
        private void clearAlertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode t in m_tnNodesChecked)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString() == t.Tag.ToString()) continue;

                if (t.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string number = t.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    if (number.Length > 0)
                    {
                        DataManager.ClearAlerts(number);

                        // Single quotes are doubled for the DataTable filter syntax, so the number
                        // 12'3 is searched as '12''3'.
                        DataRow[] _rows = m_dtDevices.Select("Number = '" + number.Replace("'", "''") + "'");
                        // The in-memory row and the alerts indicator change only when exactly one
                        // row matches. The stored alerts are cleared either way. The indicator and
                        // the alarm stay on while another device still has an alert.
                        if (_rows.Length == 1)
                        {
                            _rows[0]["Alert"] = false;
                            pbAlerts.Visible = m_dtDevices.Select("Alert = 'true'").Length > 0;
                        }

                        // The alarm flag is recomputed from the whole table after each clear, so
                        // it stays true while any row still has an alert.
                        isAlarmActivated = m_dtDevices.Select("Alert = 'true'").Length > 0;
                        // Repaints the tree and its child controls so the alert icons reflect the
                        // cleared state.
                        tvDeviceList.Invalidate(true);
                    }
                }
            }

            if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                string number = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                DataManager.ClearAlerts(number);

                // Same filter and row update as in the loop, applied to the selected node.
                DataRow[] _rows = m_dtDevices.Select("Number = '" + number.Replace("'", "''") + "'");
                if (_rows.Length == 1)
                {
                    _rows[0]["Alert"] = false;
                    pbAlerts.Visible = m_dtDevices.Select("Alert = 'true'").Length > 0;
                }

                isAlarmActivated = m_dtDevices.Select("Alert = 'true'").Length > 0;
                tvDeviceList.Invalidate(true);
            }
        }

        /// <summary>
        /// Records the tab index before the selection check, so the index is kept even when no node
        /// is selected. On the report tab with a device node, it marks the device's messages read
        /// and relabels the node. Then it passes the page script its new height.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {

            m_nTabSelectedIndex = e.TabPageIndex;

            if (tvDeviceList.SelectedNode == null) { return; }

            if (e.TabPage.Name == "tabReport")
            {
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string _deviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    Device _dev = DataManager.GetRegisteredDevice(_deviceNumber);
                    if (_dev != null)
                    {
                        DataManager.MarkMessagesAsRead(_dev.DeviceNumber);
                        int _contexticonselected = 0;
                        tvDeviceList.SelectedNode.Text = getLabelString(_dev.DeviceNumber, _dev.Name, ref _contexticonselected);
                    }
                }
            }

            // The height is the browser's display height minus 20 pixels, passed as a string. A
            // 600-pixel area sends "580".
            int _height = webBrowser1.DisplayRectangle.Size.Height - 20;

            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("setHeight", new object[] { _height.ToString() });
        }

        private void Zone_CheckedChanged(object sender, EventArgs e)
        {
            // The distance and name boxes are editable only while Zone is checked.
            txtZoneDistance.Enabled = Zone.Checked;
            txtZoneName.Enabled = Zone.Checked;

        }

        private void Speed_CheckedChanged(object sender, EventArgs e)
        {

            // The max-speed box is editable only while Speed is checked.
            txtMaxSpeed.Enabled = Speed.Checked;
        }

        private void PFDistance_CheckedChanged(object sender, EventArgs e)
        {
            // The distance and time inputs are editable only while PeriodicFind is checked.
            txtPeriodicFindDistance.Enabled = PeriodicFind.Checked;
            cmbTime.Enabled = PeriodicFind.Checked;
        }

        /// <summary>
        /// These buttons use the one-argument sendAdminMessage overload, which takes no device
        /// number here, with fixed command texts.
        /// </summary>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            sendAdminMessage("VERSION");
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            sendAdminMessage("FIND");
        }

        private void btnAlarmOn_Click(object sender, EventArgs e)
        {
            sendAdminMessage("ALARM,ON");
        }

        private void btnTripNow_Click(object sender, EventArgs e)
        {
            sendAdminMessage("TRIP,NOW");
        }

        private void clearMapMarkersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the page's "reset" script. Nothing happens before a document is loaded.
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("reset");
        }

        /// <summary>
        /// Tooltips stay up for 5000 ms, appear after 1000 ms, and take 500 ms between controls.
        /// ShowAlways shows them even when the form is inactive.
        /// </summary>
        private void setupToolTips()
        {
            btnToolTip.AutoPopDelay = 5000;
            btnToolTip.InitialDelay = 1000;
            btnToolTip.ReshowDelay = 500;
            btnToolTip.ShowAlways = true;

            btnToolTip.SetToolTip(btnFind, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Find"));
            btnToolTip.SetToolTip(btnTripNow, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Trip Now"));
            btnToolTip.SetToolTip(btnAlarmOn, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Alarm On"));

            // The map text uses the DistinctValue resource lookup and is kept in mapToolTipText.
            mapToolTipText = DataManager.GetApplicationResources_DistinctValue(ConfigurationData.ApplicationLanguage, "display on map");
            btnToolTip.SetToolTip(btnMap, mapToolTipText);

            btnToolTip.SetToolTip(btnUnSelect, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "select all"));
            btnToolTip.SetToolTip(btnSearch, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Search"));

        }

        private void alertReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report dialog opens only after authentication, as a modal window owned by this
            // form.
            if (!IsAuthenticated) return;

            AlertReports _ar = new AlertReports(AppLanguage);
            _ar.ShowDialog(this);
        }

        private void alarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The alarm settings dialog also requires authentication. It opens modally without an
            // owner.
            if (!IsAuthenticated) return;

            AlarmConfiguration _ac = new AlarmConfiguration(AppLanguage);
            _ac.ShowDialog();
        }

        /// <summary>
        /// Draws a rounded rectangle filled light gray and outlined with p. The path runs clockwise
        /// from the top-left, with straight edges and quarter-circle corners of diameter 2*radius.
        /// It also sets double buffering on the form at each call.
        /// </summary>
        public void DrawRoundRect(Graphics g, Pen p, float X, float Y, float width, float height, float radius)
        {
            this.DoubleBuffered = true;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            // With X=0, Y=0, width=100 and radius=10, the top edge runs from 10 to 80. The first
            // corner arc then fills the 20-wide box from 80 to 100.
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            // The final arc sweeps from 180 to 270 degrees at the top-left, and CloseFigure joins
            // it back to the start of the top edge.
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();

            SolidBrush sb = new SolidBrush(System.Drawing.Color.LightGray);

            g.FillPath(sb, gp);
            g.DrawPath(p, gp);
            gp.Dispose();
        }

        private void tabControlPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the about box modally.
            AboutBox1 _about = new AboutBox1();
            _about.ShowDialog();
        }

        private void tabControlCenter_Paint(object sender, PaintEventArgs e)
        {

        }
        private void tabVehicleSettings_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Sends FIND to every checked device node other than the selected one, then to the
        /// selected node. A selected node that is also checked gets exactly one FIND, and empty
        /// numbers are skipped.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode t in m_tnNodesChecked)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString() == t.Tag.ToString()) continue;

                if (t.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string number = t.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    if (number.Length > 0)
                        SendMessage(number, "FIND");
                }
            }

            if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                string number = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                if (number.Length > 0)
                    SendMessage(number, "FIND");
            }
        }
    }
}

/*
 * Fills the main form's device icon list and two localized drop-downs, opens the schedule, backup
 * and modem-tool windows, and runs the fuel tab: device fuel settings, a grid of fuel records and
 * a chart of trip distance against fuel. Most handlers read the device from the selected tree
 * node, whose tag must start with "DEVICE:" in any letter case; the rest of the tag, upper-cased,
 * is the device number. Add and Edit set bIsAddFuelRecord, which Save then reads to choose between
 * inserting and updating, and a grid cell click copies the row's date and volume into the editors.
 * Every save or delete calls FillFuelRecords, which rebuilds the grid and then redraws the chart
 * through FillFuelChart and CreateChart.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using M1Fleet.Data;
using ZedGraph;

namespace M1Fleet
{
	public partial class Main : Form
	{
        #region private void LoadDeviceIcons()
        /// <summary>
        /// Replaces slots 0 to 19 of imageList2 with icons loaded through ConfigurationData.
        /// Assigning by index needs the list to hold at least 20 images already, because the
        /// collection's indexer does not append. Each file keeps a fixed index: 0 folder, 1–3 car,
        /// 4–6 boat, 7–9 briefcase, 10–12 family, 13–15 motorcycle, 16–18 truck and 19 open folder.
        /// Reordering these lines changes which picture an index shows.
        /// </summary>
        private void LoadDeviceIcons()
        {
            imageList2.Images[0] = ConfigurationData.GetDevImageIcon("folder.png");
            imageList2.Images[1] = ConfigurationData.GetDevImageIcon("car.png");
            imageList2.Images[2] = ConfigurationData.GetDevImageIcon("car2.png");
            imageList2.Images[3] = ConfigurationData.GetDevImageIcon("car3.png");
            imageList2.Images[4] = ConfigurationData.GetDevImageIcon("boat.png");
            imageList2.Images[5] = ConfigurationData.GetDevImageIcon("boat2.png");
            imageList2.Images[6] = ConfigurationData.GetDevImageIcon("boat3.png");
            imageList2.Images[7] = ConfigurationData.GetDevImageIcon("briefcase.png");
            imageList2.Images[8] = ConfigurationData.GetDevImageIcon("briefcase2.png");
            imageList2.Images[9] = ConfigurationData.GetDevImageIcon("briefcase3.png");
            imageList2.Images[10] = ConfigurationData.GetDevImageIcon("family.png");
            imageList2.Images[11] = ConfigurationData.GetDevImageIcon("family2.png");
            imageList2.Images[12] = ConfigurationData.GetDevImageIcon("family3.png");
            imageList2.Images[13] = ConfigurationData.GetDevImageIcon("motorcycle.png");
            imageList2.Images[14] = ConfigurationData.GetDevImageIcon("motorcycle2.png");
            imageList2.Images[15] = ConfigurationData.GetDevImageIcon("motorcycle3.png");
            imageList2.Images[16] = ConfigurationData.GetDevImageIcon("truck.png");
            imageList2.Images[17] = ConfigurationData.GetDevImageIcon("truck2.png");
            imageList2.Images[18] = ConfigurationData.GetDevImageIcon("truck3.png");
            imageList2.Images[19] = ConfigurationData.GetDevImageIcon("folderopen.png");
            imageList2.ImageSize = new Size(30, 26);
        }
        #endregion

        #region private void SetIconTable(Hashtable ht)
        private void SetIconTable(Hashtable ht)
        {
            // Display language icon string instead of English
            DataTable dt = new DataTable();
            // dcValue holds the fixed English key that becomes the combo's SelectedValue, while
            // dcName holds the text shown, so the value stays the same whatever language is
            // displayed.
            dt.Columns.Add(new DataColumn("dcValue"));
            dt.Columns.Add(new DataColumn("dcName"));

            // Each row follows one pattern: the English word is the value, and the label is the
            // language table's entry under that same word, or the English word when the table has
            // no such key. For example, with ht["Truck"] = "Camion" the Truck row shows Camion but
            // still yields Truck. Rows appear in the order Car, Truck, Motorcycle, Boat, Family,
            // Briefcase.
            DataRow dr = dt.NewRow();
            dr[0] = "Car";
            if (ht.Contains("Car"))
            {
                dr[1] = ht["Car"].ToString();
            }
            else
            {
                dr[1] = "Car";
            }
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Truck";
            if (ht.Contains("Truck"))
            {
                dr[1] = ht["Truck"].ToString();
            }
            else
            {
                dr[1] = "Truck";
            }
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Motorcycle";
            if (ht.Contains("Motorcycle"))
            {
                dr[1] = ht["Motorcycle"].ToString();
            }
            else
            {
                dr[1] = "Motorcycle";
            }
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Boat";
            if (ht.Contains("Boat"))
            {
                dr[1] = ht["Boat"].ToString();
            }
            else
            {
                dr[1] = "Boat";
            }
            dt.Rows.Add(dr);


            dr = dt.NewRow();
            dr[0] = "Family";
            if (ht.Contains("Family"))
            {
                dr[1] = ht["Family"].ToString();
            }
            else
            {
                dr[1] = "Family";
            }
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Briefcase";
            if (ht.Contains("Briefcase"))
            {
                dr[1] = ht["Briefcase"].ToString();
            }
            else
            {
                dr[1] = "Briefcase";
            }
            dt.Rows.Add(dr);
            dt.AcceptChanges();

            // DataSource is cleared first because a ComboBox refuses Items.Clear while a data
            // source is set, which would throw when this method runs a second time.
            cmbIcon.DataSource = null;
            // DropDownList lets the user pick only one of the six rows and never type free text
            // that has no dcValue behind it.
            cmbIcon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIcon.Items.Clear();
            // ValueMember and DisplayMember name the two columns added above; renaming a column
            // without changing these strings breaks the binding.
            cmbIcon.DataSource = dt;
            cmbIcon.ValueMember = "dcValue";
            cmbIcon.DisplayMember = "dcName";
		}
		#endregion

		#region private void SetTimeTable(Hashtable ht)
		/// <summary>
		/// Builds the time-period choices the same way as SetIconTable: dcValue keeps an English
		/// label such as "15 Minutes", and dcName shows the number followed by the language table's
		/// unit word. Number rows share one unit key: "minute" for 1 minute, "minutes" for 5 to 45,
		/// "hour" for 1 hour and "hours" for 2 to 12. With ht["minutes"] = "Minuten", the row "45
		/// Minutes" shows "45 Minuten".
		/// </summary>
		private void SetTimeTable(Hashtable ht)
		{
			// Display language time string instead of English
			DataTable dt = new DataTable();

			dt.Columns.Add(new DataColumn("dcValue"));
			dt.Columns.Add(new DataColumn("dcName"));

			DataRow dr = dt.NewRow();
			// The Off row is looked up under "OFF", not under its own value "Off", unlike the Day
			// and Week rows below.
			dr[0] = "Off";
			
			if (ht.Contains("OFF"))
			{
				dr[1] = ht["OFF"].ToString();
			}
			else
			{
				// Without a translation the label copies the English value, so the row still shows
				// text.
				dr[1] = dr[0].ToString();
			}

			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "1 Minute";
			if (ht.Contains("minute"))
			{
				dr[1] = "1 " + ht["minute"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}

			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "5 Minutes";
			if (ht.Contains("minutes"))
			{
				dr[1] = "5 " + ht["minutes"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "15 Minutes";
			if (ht.Contains("minutes"))
			{
				dr[1] = "15 " + ht["minutes"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "30 Minutes";
			if (ht.Contains("minutes"))
			{
				dr[1] = "30 " + ht["minutes"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "45 Minutes";
			if (ht.Contains("minutes"))
			{
				dr[1] = "45 " + ht["minutes"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "1 Hour";
			if (ht.Contains("hour"))
			{
				dr[1] = "1 " + ht["hour"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "2 Hours";
			if (ht.Contains("hours"))
			{
				dr[1] = "2 " + ht["hours"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "4 Hours";
			if (ht.Contains("hours"))
			{
				dr[1] = "4 " + ht["hours"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "8 Hours";
			if (ht.Contains("hours"))
			{
				dr[1] = "8 " + ht["hours"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "12 Hours";
			if (ht.Contains("hours"))
			{
				dr[1] = "12 " + ht["hours"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "Day";
			if (ht.Contains("Day"))
			{
				dr[1] = ht["Day"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = "Week";
			if (ht.Contains("Week"))
			{
				dr[1] = ht["Week"].ToString();
			}
			else
			{
				dr[1] = dr[0].ToString();
			}
			
			dt.Rows.Add(dr);

			// Unlike cmbIcon, only the data source is reset here; Items is not cleared and the
			// drop-down style is left unchanged.
			cmbTime.DataSource = null;
			cmbTime.DataSource = dt;
			cmbTime.ValueMember = "dcValue";
			cmbTime.DisplayMember = "dcName";
		}
		#endregion

        #region private void mnuScheduledCommands_Click(object sender, EventArgs e)
        private void mnuScheduledCommands_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the schedule list as a modal dialog owned by this form and hands it the
                // shared table Main.ht. ShowDialog blocks until the dialog closes.
                FrmSchedule frmSchedule = new FrmSchedule();
                frmSchedule.pHashTableLanguage = Main.ht;
                frmSchedule.ShowDialog(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }
        #endregion

        #region private void mnuCreateScheduledCommand_Click(object sender, EventArgs e)
        private void mnuCreateScheduledCommand_Click(object sender, EventArgs e)
        {
            // Collects the display texts of the devices the new command is for, not their tags or
            // device numbers. The schedule dialog receives them as pDevicesToCreateCommand.
            ArrayList arDevices = new ArrayList();

            // Checked tree nodes take priority; the selected node is used only when nothing is
            // checked.
            if (m_tnNodesChecked.Count > 0)
            {
                foreach (TreeNode tn in m_tnNodesChecked)
                {
                    if (tvDeviceList.SelectedNode.Tag.ToString() != tn.Tag.ToString())
                    {
                        arDevices.Add(tn.Text);
                    }
                    arDevices.Add(tn.Text);
                }
            }
            else
            {
                if (tvDeviceList.SelectedNode != null)
                {
                    // Here the tag only has to contain "DEVICE:" in any letter case, for example
                    // "device:A1", whereas other handlers require it at the start. A node without
                    // it adds nothing.
                    if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Contains("DEVICE:"))
                    {
                        arDevices.Add(tvDeviceList.SelectedNode.Text);
                    }
                }
            }
            // The dialog opens in new-entry mode even when the list is empty, such as when a
            // non-device node is selected and nothing is checked.
            FrmSchedule frmSchedule = new FrmSchedule();
            frmSchedule.pHashTableLanguage = Main.ht;
            frmSchedule.pIsInitialStateNewEntry = true;
            frmSchedule.pDevicesToCreateCommand = arDevices;
            frmSchedule.ShowDialog(this);        
        }
        #endregion

        #region private void databaseBackupToolStripMenuItem_Click(object sender, EventArgs e)
        private void databaseBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the backup schedule dialog modally with the same language table.
            FrmBackupSchedule frmBackup = new FrmBackupSchedule();
            frmBackup.pHashTableLanguage = Main.ht;
            frmBackup.ShowDialog(this);
        }
        #endregion

        #region private void btnGetStatus_Click(object sender, EventArgs e)
        /// <summary>
        /// Calls sendAdminMessage with "ST", records the selected node's tag, and loads a device's
        /// data only when a leaf node with a device tag is selected. The tab control is enabled
        /// only for device nodes.
        /// </summary>
        private void btnGetStatus_Click(object sender, EventArgs e)
		{
            //Sending Admin message for contacting
            sendAdminMessage("ST");

            //Save Node Tag
            if (tvDeviceList.SelectedNode.Tag != null)
            {
                // m_sSelectedNodeTag keeps the tag upper-cased, so a tag "Device:ab12" is stored
                // as "DEVICE:AB12".
                m_sSelectedNodeTag = tvDeviceList.SelectedNode.Tag.ToString().ToUpper();
            }

            //Disable the Events/SavedEvents/GPRS tab if selected node is NOT a device
            if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                tabControl1.Enabled = false;
            }
            else
            {
                tabControl1.Enabled = true;
            }

            // Only a node with no children goes on to load data; any other node only gets the tab
            // control enabled or disabled above.
            if (tvDeviceList.SelectedNode.Nodes.Count == 0)
			{
				//Disable the Events/SavedEvents/GPRS tab if selected node is NOT a device
                if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
				{
					tabControl1.Enabled = false;
				}
				else
				{
					// Stripping the prefix from the upper-cased tag gives the device number, so
					// "device:ab12" becomes "AB12" and the number passed on is always upper case.
					String sDeviceID = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
					Device d = DataManager.GetRegisteredDevice(sDeviceID);

					// m_sSelectedDeviceID is updated even when no registered device is found. The
					// fuel record delete handler reloads the grid from this field.
					m_sSelectedDeviceID = sDeviceID;
					if (d != null)
					{
						this.Cursor = Cursors.WaitCursor;

                        // Paging is reset to the first page before LoadData and setPageNumber run
                        // for the newly selected device.
                        currentPage = 0;
                        currentTotalPage = 0;

                        LoadData(sDeviceID, 33, d);
                        setPageNumber();
						m_sSelectedNode = tvDeviceList.SelectedNode.Text.ToString();

                        // The device's messages are marked read and its node label is rebuilt by
                        // getLabelString only while the report tab is showing. The count that
                        // getLabelString fills by reference is not used further here.
                        if (tabControl1.SelectedTab == tabReport)
                        {
                            DataManager.MarkMessagesAsRead(d.DeviceNumber);

                            int count = 0;
                            DataRow[] selectedRow = m_dtDevices.Select("Number = '" + d.DeviceNumber + "'");

                            // The label is replaced only when exactly one device row has this
                            // number; zero or duplicate matches leave it as it was.
                            if (selectedRow.Length == 1)
                            {
                                tvDeviceList.SelectedNode.Text = getLabelString(sDeviceID, selectedRow[0]["Name"].ToString(), ref count);
                            }                            
                        }
						this.Cursor = Cursors.Default;
					}
				}
			}
		}
		#endregion

        #region private void modemDiagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
        private void modemDiagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The modem tool is expected next to the running assembly, so its path is built from
            // the directory of Assembly.Location.
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);

            Process pModemCom = new Process();
            pModemCom.StartInfo = new ProcessStartInfo(Path.Combine(fi.DirectoryName, "Pelvotra.M1.ModemTools.exe"));

            pModemCom.Start();

            // Exit the fleet preventing global hook to stuck
            this.Close();
        }
        #endregion

        #region private void btnSaveFuelInfoSettings_Click(object sender, EventArgs e)
        /// <summary>
        /// Stores the max fuel capacity and fuel consumption rate for the selected device. With no
        /// selected node, or a node whose tag does not start with "DEVICE:", nothing is saved.
        /// Casting the up-down values to int drops any fraction, so 45.7 is saved as 45.
        /// </summary>
        private void btnSaveFuelInfoSettings_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode == null)
            {
            }
            else
            {
                if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    return;
                }

                string sDeviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                
                DataManager.UpdateDeviceFuelInfo((int)nupMaxFuelCapacity.Value, (int)nupFCRate.Value, sDeviceNumber);
            }
        }
        #endregion

        #region private void btnAddDeviceFuelRec_Click(object sender, EventArgs e)
        private void btnAddDeviceFuelRec_Click(object sender, EventArgs e)
        {
            // Locks the grid so the selection cannot change while editing, opens the date and
            // volume editors, and swaps the Add/Edit/Delete panel for Save/Cancel. Setting
            // bIsAddFuelRecord to true tells Save to insert a new record rather than update the
            // selected one.
            dgvDeviceFuelRecords.Enabled = false;
            dtpDateFuelRecord.Enabled = true;
            nupFuelVolumeRecord.Enabled = true;
            pnlAddEditDeleteFuelRec.Visible = false;
            pnlSaveCancelFuelRec.Visible = true;
            bIsAddFuelRecord = true;
        }
        #endregion

        #region private void btnSaveFuelRecord_Click(object sender, EventArgs e)
        /// <summary>
        /// Saves the editors' date and volume for the selected device. bIsAddFuelRecord, set by Add
        /// or Edit, picks between inserting for the device number and updating the grid's selected
        /// record. Either way the grid and chart are reloaded, and the panels and editors return to
        /// browse mode.
        /// </summary>
        private void btnSaveFuelRecord_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode == null)
            {
            }
            else
            {
                if (!tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    return;
                }

                string sDeviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

                if (bIsAddFuelRecord)
                {
                    // The decimal volume goes through its string form to a float, so a fraction
                    // such as 12.5 litres is kept on insert.
                    DataManager.AddDeviceFuelRecord(dtpDateFuelRecord.Value,
                        float.Parse(nupFuelVolumeRecord.Value.ToString()),
                        sDeviceNumber);

                    FillFuelRecords(sDeviceNumber);

                    pnlSaveCancelFuelRec.Visible = false;
                    dtpDateFuelRecord.Enabled = false;
                    nupFuelVolumeRecord.Enabled = false;
                    dgvDeviceFuelRecords.Enabled = true;
                    pnlAddEditDeleteFuelRec.Visible = true;
                }
                else
                {
                    // Edit mode depends on a selected grid row; cell 0 is the hidden
                    // fuel_transact_id column added in FillFuelRecords.
                    string sRecordID = dgvDeviceFuelRecords.SelectedRows[0].Cells[0].Value.ToString();
                    
                    // The update is keyed by the record id rather than the device number, and
                    // passes the volume parsed as an int.
                    DataManager.UpdateDeviceFuelRecord(dtpDateFuelRecord.Value,
                        int.Parse(nupFuelVolumeRecord.Value.ToString()),
                        sRecordID);

                    FillFuelRecords(sDeviceNumber);

                    pnlSaveCancelFuelRec.Visible = false;
                    dtpDateFuelRecord.Enabled = false;
                    nupFuelVolumeRecord.Enabled = false;
                    dgvDeviceFuelRecords.Enabled = true;
                    pnlAddEditDeleteFuelRec.Visible = true;
                }
            }
        }
        #endregion

        private void tabPage7_Resize(object sender, EventArgs e)
        {
            // Centres the summary panel horizontally: with a tab 800 pixels wide and a panel 300
            // wide, Left becomes 400 - 150 = 250. Integer division drops half pixels.
            pnlSummaryFuelTrip.Left = tabPage7.Width / 2 - (pnlSummaryFuelTrip.Width / 2);
        }

        /// <summary>
        /// Draws trip distance on the left axis and fuel consumed on the right axis of the
        /// control's existing pane, from a table with dcDateTime, dcDistance and dcFuelConsumed
        /// columns. AddCurve appends to the pane, so a caller that redraws must clear CurveList
        /// first, as FillFuelChart does, and then invalidate the control. dtMinDate and dtMaxDate
        /// matter only when the table has a single row.
        /// </summary>
        public void CreateChart(ZedGraphControl zgc, DateTime dtMinDate, DateTime dtMaxDate, System.Data.DataTable dtValues)
        {
            // Don't do anything if nothing to draw
            if (dtValues.Rows.Count == 0)
            {
                return;
            }

            // The pane is reused rather than replaced, so titles, scales and curves from an
            // earlier call remain until they are overwritten here.
            GraphPane myPane = zgc.GraphPane; 

            // Set the titles and axis labels
            myPane.Title.Text = "Trip Distance & Fuel History";
            myPane.XAxis.Title.Text = "Day";
            myPane.YAxis.Title.Text = "Distance, km";
            myPane.Y2Axis.Title.Text = "Fuel Consumed, l";

            // Build the distance and fuel data lists
            PointPairList distanceList = new PointPairList();
            PointPairList fuelList = new PointPairList();

            // Each row becomes one point on both curves at the same x, so distance and fuel stay
            // paired by time.
            for (int i = 0; i < dtValues.Rows.Count; i++)
            {
                // Times are stored in XDate format for accurate rendering of the date to the nearest second
                double x = (double)new XDate(DateTime.Parse(dtValues.Rows[i]["dcDateTime"].ToString()));

                distanceList.Add(x, double.Parse(dtValues.Rows[i]["dcDistance"].ToString()));
                fuelList.Add(x, double.Parse(dtValues.Rows[i]["dcFuelConsumed"].ToString()));
            }

            // Generate a red curve with triangle symbols for the distance
            LineItem myCurve = myPane.AddCurve("Distance",
               distanceList, Color.Red, SymbolType.Triangle);
            // Fill the symbols with red
            myCurve.Symbol.Fill = new Fill(Color.Red);
            // Generate a blue curve with circle symbols for the fuel consumed
            myCurve = myPane.AddCurve("Fuel Consumed",
               fuelList, Color.Blue, SymbolType.Circle);
            // Fill the symbols with blue
            myCurve.Symbol.Fill = new Fill(Color.Blue);
            // IsY2Axis moves the fuel curve onto the right-hand axis, so litres are not scaled
            // against kilometres.
            myCurve.IsY2Axis = true;

            // Show the x axis grid
            myPane.XAxis.MajorGrid.IsVisible = true;

            // Make the X axis display dates
            myPane.XAxis.Type = AxisType.Date;

            // Set the X axis range from the data, or from the requested period for a single value
            if (dtValues.Rows.Count > 1)
            {
                // With several rows the x range runs from the first row's time to the last row's,
                // in table order rather than by a computed minimum and maximum, so rows are
                // expected in time order.
                myPane.XAxis.Scale.Min = (double)new XDate(DateTime.Parse(dtValues.Rows[0]["dcDateTime"].ToString()));
                myPane.XAxis.Scale.Max = (double)new XDate(DateTime.Parse(dtValues.Rows[dtValues.Rows.Count - 1]["dcDateTime"].ToString()));
            }
            else
            {
                // A single point would give a zero-width axis, so the requested period is used
                // instead and the point falls inside it.
                myPane.XAxis.Scale.Min = (double)new XDate(dtMinDate);
                myPane.XAxis.Scale.Max = (double)new XDate(dtMaxDate);
            }
            DateTime dtFirst = DateTime.Parse(dtValues.Rows[0]["dcDateTime"].ToString());
            DateTime dtLast = DateTime.Parse(dtValues.Rows[dtValues.Rows.Count - 1]["dcDateTime"].ToString());

            if (dtValues.Rows.Count == 1)
            { 
                dtFirst = dtMinDate;
                dtLast = dtMaxDate;
            }

            // ts uses the same bounds as the axis to choose the minor tick unit.
            TimeSpan ts = dtLast.Subtract(dtFirst);

            // The span in whole days picks the unit: 90 days gives monthly ticks, 400 days yearly
            // ticks, and a span under two days, such as one day from 00:00 to 23:59, hourly ticks.
            // Spans of 2 to 31 days keep ZedGraph's own minor step.
            if (ts.Days > 31 && ts.Days < 364)
            {
                myPane.XAxis.Scale.MinorStep = 1.0;
                myPane.XAxis.Scale.MinorUnit = DateUnit.Month;
            }
            else
            {
                if (ts.Days > 31 && ts.Days >= 364)
                {
                    myPane.XAxis.Scale.MinorStep = 1.0;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Year;
                }
                else
                {
                    if (ts.Days <= 1)
                    {
                        myPane.XAxis.Scale.MinorStep = 1.0;
                        myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    }
                }
            }

            // Y1 settings
            DataRow[] arrDist = dtValues.Select("dcDistance <> 0", "dcDistance desc");
            // The left scale and title are red to match the distance curve; the right axis uses
            // blue for fuel.
            myPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
            // Setting IsOpposite to false stops tics from also being drawn on the other side of
            // the chart, where the second axis sits.
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorGrid.IsZeroLine = false;
            myPane.YAxis.Scale.Align = AlignP.Inside;
            myPane.YAxis.Scale.Min = 0.0;
            // The distance axis tops out exactly at the largest distance, for example 0 to 250
            // when the longest trip is 250 km. Without any distance it tops out at 100, as the fuel
            // axis does without fuel.
            myPane.YAxis.Scale.Max = arrDist.Length > 0 ? double.Parse(arrDist[0]["dcDistance"].ToString()) : 100.0;

            // Y2 settings
            myPane.Y2Axis.IsVisible = true;
            myPane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
            myPane.Y2Axis.Title.FontSpec.FontColor = Color.Blue;
            myPane.Y2Axis.MajorTic.IsOpposite = false;
            myPane.Y2Axis.MinorTic.IsOpposite = false;
            myPane.Y2Axis.MajorGrid.IsVisible = true;
            myPane.Y2Axis.Scale.Align = AlignP.Inside;
            myPane.Y2Axis.Scale.Min = 0.0;
            // The fuel axis tops out at the largest fuel value.
            myPane.Y2Axis.Scale.Max = Convert.ToDouble(dtValues.Compute("Max(dcFuelConsumed)", string.Empty));
            if (myPane.Y2Axis.Scale.Max == 0)
            {
                myPane.Y2Axis.Scale.Max = 100.0;
            }

            // Fill the axis background with a gradient
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);  

            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
        }

        #region private void FillFuelChart(string sDeviceNumber)
        /// <summary>
        /// Draws the chart of the device's trip reports between the report filter's dates: each
        /// trip's distance in km, and the fuel it took at the device's Fuel Consumption Rate (km
        /// per litre), or 0 while the rate is 0.
        /// </summary>
        private void FillFuelChart(string sDeviceNumber)
        {
            Device dev = DataManager.GetRegisteredDevice(sDeviceNumber);
            DateTime dtStart = dtStartDate.Value.Date;
            // The end bound is the end date at 23:59, so with both pickers on 5 March the query
            // spans 00:00 to 23:59 that day.
            DateTime dtEnd = dtEndDate.Value.Date.AddHours(23).AddMinutes(59);

            DataTable dtValues = new DataTable();
            dtValues.Columns.Add("dcDateTime", typeof(DateTime));
            dtValues.Columns.Add("dcDistance", typeof(double));
            dtValues.Columns.Add("dcFuelConsumed", typeof(double));
            // Only trip-type messages in that window are read; each row's Message text is
            // lower-cased and split on commas.
            foreach (DataRow row in DataManager.GetMessagesByMsgType(sDeviceNumber, M1Fleet.Comms.MessageType.Trip.ToString(), dtStart, dtEnd).Rows)
            {
                // The trip distance is the part such as "distance 12.5 km", as the trip summary reads it.
                foreach (string sPart in row["Message"].ToString().ToLower().Split(','))
                {
                    double dDistance;
                    // A part counts only if it contains both strDistance and strKM and what is
                    // left after removing them parses as a number in invariant culture. For a part
                    // " distance 12.5 km", with those fields holding "distance" and "km", Float
                    // style accepts the leftover spaces and reads 12.5. A part that fails is
                    // skipped, and each part that passes adds its own chart row.
                    if (sPart.Contains(strDistance) && sPart.Contains(strKM)
                        && double.TryParse(sPart.Replace(strDistance, string.Empty).Replace(strKM, string.Empty), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dDistance))
                    {
                        // Fuel is distance divided by the rate, so 12.5 km at 10 km per litre
                        // gives 1.25 l.
                        dtValues.Rows.Add(row["DateCreated"], dDistance, dev.FuelConsumptionRate == 0 ? 0 : dDistance / dev.FuelConsumptionRate);
                    }
                }
            }

            // Clearing the curves first keeps old ones from piling up, and leaves an empty chart
            // when CreateChart returns early for a period without trips; Invalidate then repaints.
            zedGraphControl1.GraphPane.CurveList.Clear();
            CreateChart(zedGraphControl1, dtStart, dtEnd, dtValues);
            zedGraphControl1.Invalidate();
        }
        #endregion

        #region private void FillFuelRecords(string sDeviceNumber)
        /// <summary>
        /// Rebuilds the fuel record grid for one device, and its trip chart, and disables Edit and
        /// Delete until a row is clicked again. The column order matters: cell 0 holds the record
        /// id used when saving an edit, cell 1 the date and cell 2 the volume read in the cell
        /// click handler.
        /// </summary>
        private void FillFuelRecords(string sDeviceNumber)
        {
            btnEditFuelRecord.Enabled = false;
            btnDeleteFuelRecord.Enabled = false;

            // Columns are cleared and the source is detached before the three columns are added
            // back, so repeated calls do not stack duplicate columns.
            dgvDeviceFuelRecords.Columns.Clear();
            dgvDeviceFuelRecords.DataSource = null;

            DataGridViewTextBoxColumn dgvtxtcolIndex = new DataGridViewTextBoxColumn();
            dgvtxtcolIndex.ValueType = typeof(string);
            dgvtxtcolIndex.HeaderText = "";
            // A hidden column keeps the record id in the grid for later lookup without showing it.
            dgvtxtcolIndex.Visible = false;
            dgvtxtcolIndex.DataPropertyName = "fuel_transact_id";

            DataGridViewTextBoxColumn dgvtxtcolDate = new DataGridViewTextBoxColumn();
            dgvtxtcolDate.ValueType = typeof(DateTime);
            dgvtxtcolDate.HeaderText = "Date";
            dgvtxtcolDate.DataPropertyName = "datetime_fueled";

            DataGridViewTextBoxColumn dgvtxtcolVolume = new DataGridViewTextBoxColumn();
            // The volume column is typed int; the cell click handler reads it back through its
            // text with decimal.Parse.
            dgvtxtcolVolume.ValueType = typeof(int);
            dgvtxtcolVolume.HeaderText = "Volume in Liters";
            dgvtxtcolVolume.DataPropertyName = "fuel_amount";

            dgvDeviceFuelRecords.Columns.Add(dgvtxtcolIndex);
            dgvDeviceFuelRecords.Columns.Add(dgvtxtcolDate);
            dgvDeviceFuelRecords.Columns.Add(dgvtxtcolVolume);

            DataTable dt = DataManager.GetDeviceFuelRecords(sDeviceNumber);
            // Binding after the columns exist lets each column fill from the DataTable field named
            // in its DataPropertyName.
            dgvDeviceFuelRecords.DataSource = dt;

            FillFuelChart(sDeviceNumber);
        }
        #endregion

        #region private void btnEditFuelRecord_Click(object sender, EventArgs e)
        private void btnEditFuelRecord_Click(object sender, EventArgs e)
        {
            // Sets up the editors as Add does, but bIsAddFuelRecord = false makes Save update the
            // grid's selected record. The editors already hold that row's values if one of its
            // cells was clicked.
            dgvDeviceFuelRecords.Enabled = false;
            dtpDateFuelRecord.Enabled = true;
            nupFuelVolumeRecord.Enabled = true;
            pnlAddEditDeleteFuelRec.Visible = false;
            pnlSaveCancelFuelRec.Visible = true;
            bIsAddFuelRecord = false;
        }
        #endregion

        #region private void btnDeleteFuelRecord_Click(object sender, EventArgs e)
        private void btnDeleteFuelRecord_Click(object sender, EventArgs e)
        {
            // Cell 0 holds the record id, as for Edit.
            DataManager.DeleteDeviceFuelRecord(dgvDeviceFuelRecords.SelectedRows[0].Cells[0].Value.ToString());
            // The record is deleted at once, with no confirmation prompt. The reload uses
            // m_sSelectedDeviceID, set when device data was loaded in btnGetStatus_Click, not the
            // tree's current selection.
            FillFuelRecords(m_sSelectedDeviceID);
        }
        #endregion

        #region private void dgvDeviceFuelRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        private void dgvDeviceFuelRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the clicked row's date and volume into the editors so Edit starts from them.
            // The header row (index -1) and the grid's blank new-row entry are ignored.
            if (e.RowIndex >= 0 && !dgvDeviceFuelRecords.Rows[e.RowIndex].IsNewRow)
            {
                DateTime dtRecord = (DateTime)dgvDeviceFuelRecords.Rows[e.RowIndex].Cells[1].Value;
                decimal dFuelVolume = decimal.Parse(dgvDeviceFuelRecords.Rows[e.RowIndex].Cells[2].Value.ToString());
                // Setting the up-down's Value throws if the volume lies outside its Minimum and
                // Maximum.
                nupFuelVolumeRecord.Value = dFuelVolume;
                dtpDateFuelRecord.Value = dtRecord;

                // Edit and Delete both act on SelectedRows[0], so they are enabled only while the
                // grid reports a selected row.
                if (dgvDeviceFuelRecords.SelectedRows.Count < 1)
                {
                    btnEditFuelRecord.Enabled = false;
                    btnDeleteFuelRecord.Enabled = false;
                }
                else
                {
                    btnEditFuelRecord.Enabled = true;
                    btnDeleteFuelRecord.Enabled = true;
                }
            }
        }
        #endregion

    }
}

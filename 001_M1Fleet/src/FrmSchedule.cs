/*
 * Lets the user list, create, edit, delete and immediately run scheduled commands, each of which
 * sends a text message to a set of chosen devices. On load it translates the captions, builds a
 * two-level device tree (groups holding their devices, plus ungrouped devices at the top level),
 * fills the day list and binds the task grid. FillScheduledTasks rebuilds the grid from the data
 * layer, and ShowSelected or dgTaskView_CellClick copy one task back into the detail controls. The
 * form switches between a browse state and a new/edit state, and changes to the name, message,
 * interval and device controls rerun EnableDisableSaveButton. SaveSchedule turns the controls into
 * stored parameter strings plus a next run time, and the Run button hands the command to the owner
 * form one device at a time.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Globalization;
using Pelvotra.M1.Scheduler;


namespace M1Fleet
{
    public partial class FrmSchedule : Form
    {
        #region Members
        /// <summary>
        /// Group and device tables filled by FillDeviceList. Each group row becomes a top-level
        /// tree node, and the device table gains two extra columns there.
        /// </summary>
        private DataTable m_dtGroups = null;
        private DataTable m_dtDevices = null;
        /// <summary>
        /// Device name to preselect in the tree. It is compared with the Name column ignoring case,
        /// and an empty value preselects nothing.
        /// </summary>
        private string m_sSelectedNode = string.Empty;
        /// <summary>
        /// Translation map from an English key or control Tag to display text. When it is null,
        /// every caption keeps its designer text or the built-in English text.
        /// </summary>
        private Hashtable htLanguage = null;
        /// <summary>
        /// When true, Load opens straight into the new-task state and ticks the devices listed in
        /// sDevices.
        /// </summary>
        private bool m_bIsInitialStateNew = false;
        /// <summary>
        /// Chooses between InsertNewSchedule and UpdateSchedule in SaveSchedule. New and the
        /// new-entry start set it to true; Edit sets it to false.
        /// </summary>
        private bool m_bIsInsertMode = false;
        /// <summary>
        /// Raw task rows from the data layer. The grid shows a derived table built from them, while
        /// the lookups by task_id in ShowSelected and dgTaskView_CellClick read the raw parameter
        /// columns from here.
        /// </summary>
        private DataTable dtTasks = new DataTable();
        /// <summary>
        /// Index of the row selected first after each refill. Nothing here assigns it after its
        /// initializer, so the first row is picked before the row with the saved id is looked for.
        /// </summary>
        private int m_nSelectedRow = 0;
        /// <summary>
        /// Device names supplied by the caller through pDevicesToCreateCommand. They are compared
        /// as strings, ignoring case, with the text of the tree nodes.
        /// </summary>
        private ArrayList sDevices = new ArrayList();
        private bool m_bIsBackup = false;
        /// <summary>
        /// Id of the task last shown or clicked. FillScheduledTasks marks the row with this id
        /// after a refill, so the current task can be found again after Save or Run.
        /// </summary>
        private string m_sSelectedID = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// Set this before the form is shown. SetLanguage reads the map once on Load, and
        /// FillScheduledTasks and CreateDisplayScheduledTable read it on every refill.
        /// </summary>
        public Hashtable pHashTableLanguage
        {
            get { return htLanguage; }
            set { htLanguage = value; }
        }

        /// <summary>
        /// Read in FrmSchedule_Load and InitializeCreateScheduleCommand, which Load calls. Changing
        /// it after the form has loaded does not change the current state.
        /// </summary>
        public bool pIsInitialStateNewEntry
        {
            get { return m_bIsInitialStateNew; }
            set { m_bIsInitialStateNew = value; }
        }

        /// <summary>
        /// Read only by InitializeCreateScheduleCommand, so it has an effect only together with
        /// pIsInitialStateNewEntry. Every item must be a string, because the foreach there casts
        /// each one.
        /// </summary>
        public ArrayList pDevicesToCreateCommand
        {
            get { return sDevices; }
            set { sDevices = value; }
        }

        public bool pIsBackupSchedule
        {
            get { return m_bIsBackup; }
            set { m_bIsBackup = value; }
        }
        #endregion

        #region Constructor
        public FrmSchedule()
        {
            // Creates the controls and wires their events. No data is loaded until
            // FrmSchedule_Load.
            InitializeComponent();
        }
#endregion

        #region Event Handlers
        private void rdbType_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the parameter box for the chosen interval first, then revalidates Save,
            // because the required fields depend on the interval type.
            ShowIntervalTypePanel(sender);
            EnableDisableSaveButton();
        }

        private void ShowIntervalTypePanel(object sender)
        {
            // The four parameter boxes share one position and size, so exactly one is left
            // visible. A radio button also raises this event when it is unchecked; the Checked
            // test ignores that event, so the boxes follow only the newly checked button.
            if (sender == rdbHourly && rdbHourly.Checked == true)
            {
                gbHourly.Visible = true;
                gbDaily.Visible = false;
                gbWeekly.Visible = false;
                gbMonthly.Visible = false;

            }
            else if (sender == rdbDaily && rdbDaily.Checked == true)
            {
                gbHourly.Visible = false;
                gbDaily.Visible = true;
                gbWeekly.Visible = false;
                gbMonthly.Visible = false;
            }
            else if (sender == rdbWeekly && rdbWeekly.Checked == true)
            {
                gbHourly.Visible = false;
                gbDaily.Visible = false;
                gbWeekly.Visible = true;
                gbMonthly.Visible = false;
            }
            else if (sender == rdbMonthly && rdbMonthly.Checked == true)
            {
                gbHourly.Visible = false;
                gbDaily.Visible = false;
                gbWeekly.Visible = false;
                gbMonthly.Visible = true;
            }


        }

        private void FillMonthDay()
        {
            // Items are the strings "1" to "31". ShowSelected selects a monthly day by this same
            // string, so the item text must keep this form. Running this a second time would add
            // the days again, so it runs once, from Load.
            for (int i = 1; i <= 31; i++)
            {
                cboDay.Items.Add(i.ToString());
            }
        }

        public void FillDeviceList()
        {
            // Rebuilds the tree from scratch on each call. Every other method walks the tree only
            // two levels deep (a top-level node, then its children), so devices must not be nested
            // any further.
            tvDeviceList.Nodes.Clear();
            Int32 nImageIndex = 2;
            Int32 nDeviceImgIndex = 0;
            Utility util = new Utility();
            m_dtGroups = M1Fleet.Data.DataManager.GetGroups();
            m_dtDevices = M1Fleet.Data.DataManager.GetDevices();

            // Adding a column whose name already exists throws, so this expects the returned
            // device table not to have these columns yet.
            m_dtDevices.Columns.Add(new DataColumn("ImageIndex", typeof(int)));
            // SortValue is added with no values, so in the Select calls below the sort falls
            // through to Name.
            m_dtDevices.Columns.Add(new DataColumn("SortValue"));

            Int32 nOnlineImgIdx = 0;
            TreeNode preSelected = null;
            foreach (DataRow drow in m_dtGroups.Rows)
            {
                TreeNode newGroup = new TreeNode(drow["Grp_Description"].ToString());
                // Group nodes are tagged "Group:<id>" and device nodes "Device:<number>". Later
                // loops tell the two apart by looking for "DEVICE" in the upper-cased tag.
                newGroup.Tag = "Group:" + drow["Grp_ID"].ToString();

                // Picks this group's devices, ordered by name. For Grp_ID 5 the filter string is
                // "Grp_ID = 5".
                DataRow[] assetRow = m_dtDevices.Select("Grp_ID = " + drow["Grp_ID"].ToString(), "SortValue, Name");
                foreach (DataRow row in assetRow)
                {
                    DataRow drDevice = row;

                    nDeviceImgIndex = 0;
                    TreeNode newDeviceNode = new TreeNode(drDevice["Name"].ToString());
                    newDeviceNode.Tag = "Device:" + drDevice["Number"].ToString();
                    // The tooltip shows the name and the number, e.g. "Van 3 (12)", because the
                    // node text holds only the name.
                    newDeviceNode.ToolTipText = drDevice["Name"].ToString() + " (" + drDevice["Number"].ToString() + ")";
                    newGroup.Nodes.Add(newDeviceNode);
                    // Saved tasks store device names, not numbers, so the name is the key for
                    // preselection and for ticking nodes elsewhere. If two devices share a name,
                    // the later one overwrites preSelected.
                    if (m_sSelectedNode.Length > 0 && drDevice["Name"].ToString().ToUpper() == m_sSelectedNode.ToUpper())
                    {
                        preSelected = newDeviceNode;
                    }
                }

                tvDeviceList.Nodes.Add(newGroup);
            }

            // Devices with Grp_ID -1 or no group become top-level leaf nodes, added after all the
            // groups.
            DataRow[] ungroupedAssetRow = m_dtDevices.Select("Grp_ID = -1 or Grp_ID is null", "SortValue, Name");
            // ungrouped devices
            foreach (DataRow row in ungroupedAssetRow)
            {
                DataRow drDevice = row;

                nDeviceImgIndex = 0;
                TreeNode newDeviceNode = new TreeNode(drDevice["Name"].ToString());
                newDeviceNode.Tag = "Device:" + drDevice["Number"].ToString();
                newDeviceNode.ToolTipText = drDevice["Name"].ToString() + " (" + drDevice["Number"].ToString() + ")";
                tvDeviceList.Nodes.Add(newDeviceNode);
                if (m_sSelectedNode.Length > 0 && drDevice["Name"].ToString().ToUpper() == m_sSelectedNode.ToUpper())
                {
                    preSelected = newDeviceNode;
                }
            }

            // Selecting the node only highlights it; it does not tick its checkbox.
            if (preSelected != null)
            {
                tvDeviceList.SelectedNode = preSelected;
            }

        }
    
        private void FrmSchedule_Load(object sender, EventArgs e)
        {
            // The order matters. Captions are translated before the grid is built, because
            // CreateDisplayScheduledTable copies radio and checkbox captions into the details
            // text. The tree and the day list must exist before FillScheduledTasks, because
            // ShowSelected ticks tree nodes and selects a day item.
            SetLanguage();
            FillDeviceList();
            FillMonthDay();
            FillScheduledTasks();

            // InitializeNewEditState clears every tick, so the caller's devices are ticked only
            // afterwards, by InitializeCreateScheduleCommand. m_bIsInsertMode makes the later Save
            // an insert.
            if (m_bIsInitialStateNew == true)
            {
                InitializeNewEditState(true);
                m_bIsInsertMode = true;
                InitializeCreateScheduleCommand();
            }
            else
            {
                InitializeNavSate();
            }
        }

        private void ShowNewState()
        {
            // Disables the grid itself, hides New/Edit/Delete, shows Save/Cancel, enables the
            // details and defaults the interval to Daily. It clears no fields.
            dgTaskView.Enabled = false;
            pnlNewEditDel.Visible = false;
            gbDetails.Enabled = true;
            txtTaskName.Focus();
         

            pnlSaveCancel.Visible = true;
            rdbDaily.Checked = true;

        }

        private void FillScheduledTasks()
        {
            // The columns are rebuilt on every refill. That keeps them in the order added here,
            // with the Run button column last. The current cell is let go first: under Mono,
            // clearing the columns while a Run cell is current (a refill inside its own click)
            // throws half-way and leaves the grid without columns.
            dgTaskView.CurrentCell = null;
            dgTaskView.Columns.Clear();
            dgTaskView.DataSource = null;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the grid is refilled. Without the removal, each refill would add one more
            // painting pass for the details cell.
            dgTaskView.CellPainting -= new DataGridViewCellPaintingEventHandler(dgTaskView_CellPainting);
            dgTaskView.CellPainting += new DataGridViewCellPaintingEventHandler(dgTaskView_CellPainting);

          

            // dtTasks is replaced on every refill, so later task_id lookups see the newly loaded
            // rows.
            dtTasks = M1Fleet.Data.DataManager.GetScheduledTasks();

            // With no tasks only New stays enabled. The non-empty case leaves the buttons to the
            // caller.
            if (dtTasks.Rows.Count == 0)
            {
                EnableDisableButtons(true, false, false, false, false);
            }

            // Hidden key column. Its Name "task_id" is what dgTaskView_CellClick, ShowSelected,
            // SaveSchedule and DeleteSched read through Cells["task_id"].
            DataGridViewTextBoxColumn colId = new DataGridViewTextBoxColumn();
            colId.Visible = false;
            colId.DataPropertyName = "task_id";
            colId.Name = "task_id";
            dgTaskView.Columns.Add(colId);

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            // Each header uses the translation when the map holds the English key, and otherwise
            // the English text itself.
            if (htLanguage != null && htLanguage.Contains("Task Name") == true)
            {
                colName.HeaderText = htLanguage["Task Name"].ToString();
            }
            else colName.HeaderText = "Task Name";
            colName.Name = "task_name";
            colName.DataPropertyName = "task_name";
            dgTaskView.Columns.Add(colName);

            DataGridViewTextBoxColumn colDetails = new DataGridViewTextBoxColumn();
            if (htLanguage != null && htLanguage.Contains("Details") == true)
            {
                colDetails.HeaderText = htLanguage["Details"].ToString();
            }
            else colDetails.HeaderText = "Details";
           colDetails.Name = "details";
            colDetails.DataPropertyName = "details";
            // Details fills the width left over by the other columns. Its text is drawn as two
            // lines by dgTaskView_CellPainting.
            colDetails.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgTaskView.Columns.Add(colDetails);


            DataGridViewTextBoxColumn colLastRanStat = new DataGridViewTextBoxColumn();
            if (htLanguage != null && htLanguage.Contains("Last Run Status") == true)
            {
                colLastRanStat.HeaderText = htLanguage["Last Run Status"].ToString();
            }
            else colLastRanStat.HeaderText = "Last Run Status";
            colLastRanStat.Name = "lastrunstatus";
            colLastRanStat.DataPropertyName = "lastrunstatus";
            dgTaskView.Columns.Add(colLastRanStat);

            DataGridViewTextBoxColumn collastrundatetime = new DataGridViewTextBoxColumn();
            if (htLanguage != null && htLanguage.Contains("Last Run Date") == true)
            {
                collastrundatetime.HeaderText = htLanguage["Last Run Date"].ToString();
            }
            else collastrundatetime.HeaderText = "Last Run Date";
            collastrundatetime.Name = "lastrundatetime";
            collastrundatetime.DataPropertyName = "lastrundatetime";
            dgTaskView.Columns.Add(collastrundatetime);


            DataGridViewTextBoxColumn colNextRunDateTime = new DataGridViewTextBoxColumn();
            if (htLanguage != null && htLanguage.Contains("Next Run Date") == true)
            {
                colNextRunDateTime.HeaderText = htLanguage["Next Run Date"].ToString();
            }
            else colNextRunDateTime.HeaderText = "Next Run Date";
            colNextRunDateTime.Name = "nextrundatetime";
            colNextRunDateTime.DataPropertyName = "nextrundatetime";
            dgTaskView.Columns.Add(colNextRunDateTime);
           
            // Hidden type column, read by dgTaskView_CellPainting to choose the row height.
            DataGridViewTextBoxColumn coltype = new DataGridViewTextBoxColumn();
            coltype.Visible = false;
            coltype.Name = "type";
            coltype.DataPropertyName = "Type";
            dgTaskView.Columns.Add(coltype);           

            // Button column with one caption for every row. dgTaskView_CellClick treats a click in
            // any button column as Run.
            DataGridViewButtonColumn colrunNow=new DataGridViewButtonColumn();
            
            colrunNow.UseColumnTextForButtonValue = true;
            colrunNow.Width = 100;
            if(htLanguage != null && htLanguage.Contains("Run") == true)
            {
                colrunNow.Text = htLanguage["Run"].ToString();
            }
            else colrunNow.Text = "Run";
            dgTaskView.Columns.Add(colrunNow);

            // The grid is bound to the display table, not to dtTasks, so it holds only the id, the
            // type, the name, the combined details, and the status and run-time texts.
            dgTaskView.DataSource = CreateDisplayScheduledTable(dtTasks);
            // Row 0 is selected first. The loop below then also marks the row whose id equals
            // m_sSelectedID, which lets the task shown before a Save or Run be found again.
            if (dtTasks.Rows.Count > 0)
            {
                dgTaskView.Rows[m_nSelectedRow].Selected = true;
            }
            foreach (DataGridViewRow dgrv in dgTaskView.Rows)
            {
                if (dgrv.Cells["task_id"].Value.ToString() == m_sSelectedID)
                {
                    dgrv.Selected = true;
                }
            }

            // The details follow the selected row. An empty grid leaves the controls as they were.
            if (dgTaskView.SelectedRows.Count > 0)
            {
                DataGridViewRow dgrv = dgTaskView.SelectedRows[0];
                ShowSelected(dgrv);
            }
        }

        private void dgTaskView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the details cell of data rows is drawn here. The header cell has RowIndex -1
            // and is painted by the grid as usual.
            if (e.ColumnIndex == dgTaskView.Columns["details"].Index)
            {
                if (e.RowIndex != -1)
                {
                    // Rows whose hidden type value is "2" are made 53 pixels tall, and all others
                    // 30.
                    if (dgTaskView.Rows[e.RowIndex].Cells["type"].Value.ToString() == "2")
                    {

                        dgTaskView.Rows[e.RowIndex].Height = 53;
                    }
                    else
                    {
                        dgTaskView.Rows[e.RowIndex].Height = 30;
                    }
                    System.Drawing.Font boldFont = dgTaskView.Rows[e.RowIndex].DefaultCellStyle.Font;
                    boldFont = new Font(boldFont, FontStyle.Bold);

                    dgTaskView.Columns["details"].ReadOnly = true;


                    // Marking the event handled stops the grid from drawing the text itself. The
                    // Paint call draws every part except the content foreground, so the
                    // background, border and selection colours stay.
                    e.Handled = true;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

                   
                    Rectangle rect1 = new Rectangle();
                    rect1.X = e.CellBounds.X;
                    rect1.Y = e.CellBounds.Y;
                    rect1.Width = e.CellBounds.Width;

                    string[] sDetails = dgTaskView.Rows[e.RowIndex].Cells["details"].Value.ToString().Split('|');
                    e.Graphics.DrawString(sDetails[0], boldFont, new SolidBrush(SystemColors.ControlText), rect1);
                 
                    // The regular font is derived from the bold one with a new style, so it keeps
                    // the same family and size.
                    boldFont = new Font(boldFont, FontStyle.Regular);

                    Rectangle rect2 = new Rectangle();
                    rect2.X = e.CellBounds.X;
                    rect2.Y = e.CellBounds.Y +15;
                    rect2.Width = e.CellBounds.Width;

                    e.Graphics.DrawString(sDetails[1], boldFont, new SolidBrush(SystemColors.ControlText), rect2);


                }
            }
        }

        private DataTable CreateDisplayScheduledTable(DataTable dtSourceSchedules)
        {
            DataTable dtDisplay = new DataTable();
            DataColumn dcID = new DataColumn("task_id", typeof(int));
            DataColumn dcType = new DataColumn("type", typeof(int));
            DataColumn dcName = new DataColumn("task_name", typeof(string));
            DataColumn dcDetails = new DataColumn("details", typeof(string));
            DataColumn dcLastRunStatus = new DataColumn("lastrunstatus", typeof(string));
            DataColumn dcLastRunDateTime = new DataColumn("lastrundatetime", typeof(string));
            DataColumn dcNextRunDateTime = new DataColumn("nextrundatetime", typeof(string));

            dtDisplay.Columns.Add(dcID);
            dtDisplay.Columns.Add(dcType);
            dtDisplay.Columns.Add(dcName);
            dtDisplay.Columns.Add(dcDetails);
            dtDisplay.Columns.Add(dcLastRunStatus);
            dtDisplay.Columns.Add(dcLastRunDateTime);
            dtDisplay.Columns.Add(dcNextRunDateTime);

            foreach (DataRow drow in dtSourceSchedules.Rows)
            {
                DataRow newdrow = dtDisplay.NewRow();
                newdrow["task_id"] = drow["task_id"];
                newdrow["task_name"] = drow["task_name"];
                newdrow["type"] = drow["type"];

                string sIntervalMode = "";
                // type must parse as an integer. The switch maps it to an interval name and picks
                // the parameter column for that type; an unmatched value leaves both strings
                // empty.
                int nType = int.Parse(drow["type"].ToString());
                string sIntervalParam = "";
                switch (nType)
                {
                    case (int)ScheduleType.Hourly:
                        if (htLanguage != null && htLanguage.Contains("Hourly") == true)
                        {
                            sIntervalMode = htLanguage["Hourly"].ToString();
                        }
                        else
                        {
                            // Without a translation, the caption of the matching radio button is
                            // used.
                            sIntervalMode = rdbHourly.Text;
                        }
                        sIntervalParam = drow["hourlyparam"].ToString();
                        break;
                    case (int)ScheduleType.Daily:
                        if (htLanguage != null && htLanguage.Contains("Daily") == true)
                        {
                            sIntervalMode = htLanguage["Daily"].ToString();
                        }
                        else
                        {
                            sIntervalMode = rdbDaily.Text;
                        }
                        sIntervalParam = drow["dailyparam"].ToString();
                        break;

                    case (int)ScheduleType.Weekly:
                        if (htLanguage != null && htLanguage.Contains("Weekly") == true)
                        {
                            sIntervalMode = htLanguage["Weekly"].ToString();
                        }
                        else
                        {
                            sIntervalMode = rdbWeekly.Text;
                        }
                        // Weekly parameters hold day numbers followed by a time, e.g. "1,3,08:30
                        // AM". ConvertWeeklyParamDisplay replaces the numbers with the weekday
                        // checkbox captions, giving "Mon,Wed,08:30 AM" when those numbers stand
                        // for Monday and Wednesday.
                        sIntervalParam = this.ConvertWeeklyParamDisplay(drow["weeklyparam"].ToString());
                        break;


                    case (int)ScheduleType.Monthly:
                        if (htLanguage != null && htLanguage.Contains("Monthly") == true)
                        {
                            sIntervalMode = htLanguage["Monthly"].ToString();
                        }
                        else
                        {
                            sIntervalMode = rdbMonthly.Text;
                        }
                        sIntervalParam = drow["monthlyparam"].ToString();
                        break;
                }

                string sCommand = drow["command"].ToString();

                // The '|' here is what dgTaskView_CellPainting splits on to draw two lines.
                // Command "STATUS", Hourly, param "3" gives "STATUS|Hourly : 3".
                newdrow["details"] = sCommand + "|" + sIntervalMode + " : " + sIntervalParam;

                string sLastRunStatus = string.Empty;
                int nLastRunStatus = 0;
                 
                // A null result leaves the status empty. The values 1, 2 and 0 map to Success,
                // Failed and Unknown (or their translations), and any other number also leaves the
                // status empty.
                if(drow["lastrun_result"] != DBNull.Value)
                {
                    nLastRunStatus = int.Parse(drow["lastrun_result"].ToString());                    
                    switch (nLastRunStatus)
                    {
                        case 1:

                            if (htLanguage != null && htLanguage.Contains("Success") == true)
                            {
                                sLastRunStatus = htLanguage["Success"].ToString();
                            }
                            else
                            {
                                sLastRunStatus = "Success";
                            }
                            break;
                        case 2:
                            if (htLanguage != null && htLanguage.Contains("Failed") == true)
                            {
                                sLastRunStatus = htLanguage["Failed"].ToString();
                            }
                            else
                            {
                                sLastRunStatus = "Failed";
                            }
                            break;
                        case 0:
                            if (htLanguage != null && htLanguage.Contains("Unknown") == true)
                            {
                                sLastRunStatus = htLanguage["Unknown"].ToString();
                            }
                            else
                            {
                                sLastRunStatus = "Unknown";
                            }
                            break;
                    }                                      
                }

                newdrow["lastrunstatus"] = sLastRunStatus;
                // A missing run time shows as Unknown or its translation. A present value is shown
                // as its ToString text.
                if (drow["lastrundatetime"] != DBNull.Value)
                {
                    newdrow["lastrundatetime"] = drow["lastrundatetime"].ToString();
                }
                else
                {
                    if (htLanguage != null && htLanguage.Contains("Unknown") == true)
                    {
                        newdrow["lastrundatetime"] = htLanguage["Unknown"].ToString();
                    }
                    else
                    {
                        newdrow["lastrundatetime"] = "Unknown";
                    }
                }

                if (drow["nextrundatetime"] != DBNull.Value)
                {
                    newdrow["nextrundatetime"] = drow["nextrundatetime"].ToString();
                }
                else
                {
                    if (htLanguage != null && htLanguage.Contains("Unknown") == true)
                    {
                        newdrow["nextrundatetime"] = htLanguage["Unknown"].ToString();
                    }
                    else
                    {
                        newdrow["nextrundatetime"] = "Unknown";
                    }
                }
                dtDisplay.Rows.Add(newdrow);
            }

            return dtDisplay;
        }

        /// <summary>
        /// The arguments come in the order New, Edit, Delete, Save, Cancel, which is not the order
        /// in which the buttons are assigned below.
        /// </summary>
        private void EnableDisableButtons(bool bIsNew,bool bIsEdit, bool bIsDelete, bool bIsSave,bool bIsCancel)
        {
            btnNew.Enabled = bIsNew;
            btnEdit.Enabled = bIsEdit;
            btnSave.Enabled = bIsSave;
            btnDelete.Enabled = bIsDelete;
            btnCancel.Enabled = bIsCancel;           
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            InitializeNewEditState(true);
            // Set after InitializeNewEditState so that SaveSchedule inserts a new task instead of
            // updating the selected row.
            m_bIsInsertMode = true;
            txtTaskName.Focus();
        }

        private void InitializeNavSate()
        {
            // Browse state: the task list is usable, the details are read-only, and
            // New/Edit/Delete take the place of Save/Cancel at the bottom. Which buttons are
            // enabled is left to the caller.
            gbTaskList.Enabled = true;
            gbDetails.Enabled = false;
            pnlNewEditDel.Visible = true;
            pnlSaveCancel.Visible = false;
        }

        private void InitializeNewEditState(bool bIsNew)
        {
            // Disabling the task list keeps the selected row fixed, which SaveSchedule relies on
            // when it updates that row's task.
            gbTaskList.Enabled = false;
            gbDetails.Enabled = true;
            if (bIsNew == true)
            {
                // For a new task every field returns to its default: Daily interval, enabled,
                // empty name and message, no weekdays, no ticked devices, and a start of now.
                rdbDaily.Checked = true;
                chkEnabled.Checked = true;
                txtTaskName.Text = String.Empty;
                txtMessage.Text = string.Empty;
                chkMon.Checked = chkTues.Checked = chkWed.Checked = chkThurs.Checked = chkFri.Checked = chkSat.Checked = chkSun.Checked = false;
                // Each Checked change raises AfterCheck, which reruns EnableDisableSaveButton and,
                // for a group node, sets all its children as well; every node ends up unticked
                // either way.
                foreach (TreeNode node in tvDeviceList.Nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        foreach (TreeNode child in node.Nodes)
                        {
                            child.Checked = false;
                        }
                    }
                    node.Checked = false;
                }
                rdbDaily.Checked = true;
                dtStartDate.Value = DateTime.Now;
                dtStartTime.Value = DateTime.Now;

            }
          
            pnlSaveCancel.Visible = true;
            pnlNewEditDel.Visible = false;   
            // Save is enabled here whatever the fields hold. The next change to a watched control
            // recomputes it through EnableDisableSaveButton.
            EnableDisableButtons(false, false, false, true, true);
        }

        private void InitializeCreateScheduleCommand()
        {
            if (m_bIsInitialStateNew == true)
            {
                if (sDevices.Count > 0)
                {
                    // Each caller-supplied name is looked for among the top-level device nodes and
                    // inside every group, ignoring case. Names with no matching node are skipped
                    // without notice.
                    foreach (string sDevice in sDevices)
                    {                        
                        foreach (TreeNode node in tvDeviceList.Nodes)
                        {
                            if (node.Tag.ToString().ToUpper().Contains("DEVICE"))
                            {
                                if (node.Text.ToUpper() == sDevice.ToUpper())
                                {
                                    node.Checked = true;
                                    // This break ends the scan of the top-level nodes for the
                                    // current name.
                                    break;
                                    
                                }
                            }
                            else
                            {

                                if (node.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in node.Nodes)
                                    {
                                        if (child.Tag.ToString().ToUpper().Contains("DEVICE"))
                                        {
                                            if (child.Text.ToUpper() == sDevice.ToUpper())
                                            {
                                                child.Checked = true;
                                                // This break leaves only the current group's
                                                // children, so the same name is still looked for in
                                                // later groups.
                                                break;
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }

                }
            }

        }

        private void SaveSchedule(bool bIsInsertMode)
        {
            string sScheduleName = txtTaskName.Text;
            int nType = 0;
            if (rdbHourly.Checked == true)
            {
                nType = (int)ScheduleType.Hourly;
            }
            else if (rdbDaily.Checked == true)
            {
                nType = (int)ScheduleType.Daily;
            }
            else if (rdbWeekly.Checked == true)
            {
                nType = (int)ScheduleType.Weekly;
            }
            else if (rdbMonthly.Checked == true)
            {
                nType = (int)ScheduleType.Monthly;
            }

            DateTime dtbeginDate = dtStartDate.Value;
            DateTime dtBeginTime = dtStartTime.Value;
            // The start is the date from dtStartDate plus the hour and minute from dtStartTime,
            // with seconds dropped. A time of 2:35:48 PM gives 14:35:00 on the chosen day.
            DateTime dtBegin = new DateTime(dtbeginDate.Year, dtbeginDate.Month, dtbeginDate.Day, dtBeginTime.Hour, dtBeginTime.Minute, 0);
            string sDevices = string.Empty;
            // The device list is a string of node names, each followed by "||", e.g. "Van 3||Van
            // 7||"; readers split it on '|' and drop the empty pieces. Only nodes tagged "Device:"
            // count, so ticking a group saves its devices and not the group itself.
            foreach (TreeNode node in tvDeviceList.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        if (child.Tag.ToString().ToUpper().Contains("DEVICE:") == true)
                        {
                            if (child.Checked == true)
                            {
                                sDevices = sDevices + child.Text + "||";
                            }
                        }
                    }
                }
                else
                {
                    if (node.Tag.ToString().ToUpper().Contains("DEVICE:") == true)
                    {
                        if (node.Checked == true)
                        {
                            sDevices = sDevices + node.Text + "||";
                        }
                    }
                }
            }
            string param_hourly = string.Empty;
            string param_daily = string.Empty;
            string param_weekly = string.Empty;
            string param_monthly = string.Empty;
            // Next run value used when no interval case below matches.
            DateTime dtNextRunTime = new DateTime(1, 1, 1, 12, 0, 0);

            switch (nType)
            {
                case (int)ScheduleType.Hourly:
                    // Hourly stores just the count, e.g. "3".
                    param_hourly = nudHourly.Value.ToString();
                    ScheduledTime schedhourly = new ScheduledTime("Hourly", param_hourly);
                    dtNextRunTime = schedhourly.NextRunTime(dtBegin, true);
                    break;
                case (int)ScheduleType.Daily:
                    // Times are formatted with the en-US culture, so the text always looks like
                    // "08:30 PM", whatever the user's culture. This is the form that ParseTime
                    // reads back.
                    param_daily = dtDailyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"));
                    ScheduledTime scheddily = new ScheduledTime("Daily", param_daily);
                    dtNextRunTime = scheddily.NextRunTime(dtBegin, true);
                    break;
                case (int)ScheduleType.Weekly:

                    // Day numbers come from the checkbox Tags ("1" for Mon through "7" for Sun),
                    // in Monday-to-Sunday order, each followed by a comma.
                    string sweekly = string.Empty;
                    if (chkMon.Checked)
                    {
                        sweekly = sweekly + chkMon.Tag.ToString() + ",";
                    }
                    if (chkTues.Checked)
                    {
                        sweekly = sweekly + chkTues.Tag.ToString() + ",";
                    }
                    if (chkWed.Checked)
                    {
                        sweekly = sweekly + chkWed.Tag.ToString() + ",";
                    }
                    if (chkThurs.Checked)
                    {
                        sweekly = sweekly + chkThurs.Tag.ToString() + ",";
                    }
                    if (chkFri.Checked)
                    {
                        sweekly = sweekly + chkFri.Tag.ToString() + ",";
                    }
                    if (chkSat.Checked)
                    {
                        sweekly = sweekly + chkSat.Tag.ToString() + ",";
                    }
                    if (chkSun.Checked)
                    {
                        sweekly = sweekly + chkSun.Tag.ToString() + ",";
                    }
                    // With Mon and Wed ticked at 8:30 AM this gives "1,3,08:30 AM". The else
                    // branch runs only when no day is ticked, a state in which
                    // EnableDisableSaveButton keeps Save disabled.
                    if (sweekly.EndsWith(","))
                    {
                        param_weekly = sweekly + dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"));
                    }
                    else
                    {
                        param_weekly = sweekly + "," + dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"));
                    }

                    // Each ticked day gets its own next run from ScheduledTime, and the first
                    // element of the sorted list becomes the task's next run.
                    string [] scheduleDate=sweekly.Split(new char []{','},  StringSplitOptions.RemoveEmptyEntries);
                    ArrayList dateList = new ArrayList();
                    foreach (string sDate in scheduleDate)
                    {
                        ScheduledTime schedweek = new ScheduledTime("Weekly", sDate + "," + dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US")));
                        DateTime dtweekly = schedweek.NextRunTime(dtBegin, true);
                        dateList.Add(dtweekly);

                    }
                    ArrayList sortedDateTime = GetSortedDatesASC(dateList);
                    // Indexing [0] needs at least one ticked day.
                    dtNextRunTime = (DateTime)sortedDateTime[0];
                    break;
                case (int)ScheduleType.Monthly:
                    // The stored monthly text has no seconds, e.g. "15,08:30 AM", while
                    // ScheduledTime receives "15,08:30:00 AM". ShowSelected reads back the stored
                    // form.
                    param_monthly = cboDay.Text.ToString() + "," + dtMonthlyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"));
                    ScheduledTime schedmonth = new ScheduledTime("Monthly", cboDay.Text.ToString() + "," + dtMonthlyTime.Value.ToString("hh:mm:ss tt",CultureInfo.CreateSpecificCulture("en-US")));
                    dtNextRunTime = schedmonth.NextRunTime(dtBegin, true);
                    break;
            }

            string type = "0";
            string command = txtMessage.Text;

            // The update takes the task id from the selected grid row. The disabled task list
            // keeps that row from changing while the task is being edited.
            if (bIsInsertMode == true)
            {
                M1Fleet.Data.DataManager.InsertNewSchedule(sScheduleName, nType, dtBegin, sDevices, param_hourly, param_daily, param_weekly, param_monthly,
                                                                DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), dtNextRunTime, type, command,
                                                                chkEnabled.Checked);
            }
            else
            {
                M1Fleet.Data.DataManager.UpdateSchedule(dgTaskView.SelectedRows[0].Cells["task_id"].Value.ToString(), sScheduleName, nType, dtBegin, sDevices, param_hourly, param_daily, param_weekly, param_monthly,
                                                                 DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), dtNextRunTime, type, command,
                                                                 chkEnabled.Checked);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSchedule(m_bIsInsertMode);
            // The refill reloads dtTasks and marks the row with m_sSelectedID again. A newly
            // inserted task is not found by id this way, because its id is not known here.
            FillScheduledTasks();
            InitializeNavSate();
            if (dgTaskView.SelectedRows.Count > 0)
            {
                EnableDisableButtons(true, true, true, false, false);
            }
            else
            {
                EnableDisableButtons(true, false, false, false, false);
            }
            // The owner is cast to the main form so that it can restart its timer after the
            // schedules change. A form opened without an owner skips this step.
            if (Owner != null)
            {
                ((Main)Owner).ReInitializeTimer();
            }
           
        }

        private void EnableDisableSaveButton()
        {
            // The checks run in order, and the first one that fails disables Save: name, message,
            // hourly count, at least one day for Weekly, a chosen day for Monthly, and at least
            // one ticked device. The start date and time are not checked.
            if (txtTaskName.Text.Length <= 0)
            {
                btnSave.Enabled = false;
                return;
            }
            if (txtMessage.Text.Length <= 0)
            {
                btnSave.Enabled = false;
                return;
            }
            if (rdbHourly.Checked == true)
            {
                if (nudHourly.Value <= 0)
                {
                    btnSave.Enabled = false;
                    return;
                }
            }
            if(rdbWeekly.Checked == true)
            {
                if (chkMon.Checked == false && chkTues.Checked == false && chkWed.Checked == false && chkThurs.Checked == false &&
                    chkFri.Checked == false && chkSat.Checked == false && chkSun.Checked == false)
                {
                    btnSave.Enabled = false;
                    return;
                }
            }

            if (rdbMonthly.Checked == true)
            {
                if (cboDay.SelectedIndex < 0)
                {
                    btnSave.Enabled = false;
                    return;
                }
            }
            // The inner break leaves only one group's children. The flag stays true, so the result
            // is the same.
            bool bDevChecked = false;
            foreach (TreeNode node in tvDeviceList.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        if (child.Checked == true)
                        {
                            bDevChecked = true;
                            break;
                        }


                    }
                }
                else
                {
                    if (node.Checked == true)
                    {
                        bDevChecked = true;
                        break;
                    }
                }
            }

            if (bDevChecked == false)
            {
                btnSave.Enabled = false;
                return;
            }

            btnSave.Enabled = true;
        }

        private void tvDeviceList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // This runs before the children are updated, but each child's own AfterCheck runs it
            // again, so the final state counts the ticks just set.
            EnableDisableSaveButton();
            // checking a group node applies the same state to all of its devices
            if (e.Node.Tag.ToString().ToUpper().Contains("DEVICE:") == false)
            {
                // Setting a child's Checked raises AfterCheck for that child. Its tag contains
                // "DEVICE:", so the cascade stops one level down.
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
            
        }

        private void txtBoxes_TextChanged(object sender, EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void chkWeekly_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void cboDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void ExecuteJob(string sTaskID)
        {
            // Messages go out through the owner form, cast to Main.
            Main frmMain = (Main)this.Owner;
            DataTable dtTask = M1Fleet.Data.DataManager.GetScheduledTasks(sTaskID);
            // The stored device string "Van 3||Van 7||" becomes the names "Van 3" and "Van 7".
            string[] devices = dtTask.Rows[0]["devices"].ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string sDevice in devices)
            {
                // Each device name is turned back into its number before sending. A return code of
                // 0 is recorded with false and any other code with true, together with the current
                // time and the task's unchanged next run time, once per device.
                int rc = frmMain.SendMessageResult(M1Fleet.Data.DataManager.GetDeviceNumber(sDevice), dtTask.Rows[0]["command"].ToString()); 
                if (rc == 0)
                {
                    M1Fleet.Data.DataManager.UpdateNewSchedule(sTaskID, DateTime.Now, DateTime.Parse(dtTask.Rows[0]["nextrundatetime"].ToString()), false);
                }
                else
                {
                    M1Fleet.Data.DataManager.UpdateNewSchedule(sTaskID, DateTime.Now, DateTime.Parse(dtTask.Rows[0]["nextrundatetime"].ToString()), true);
                }

            }
            // This refill runs inside the grid's own CellClick.
            this.FillScheduledTasks();
        }

        private void dgTaskView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row carry RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            
            string sTaskID = dgTaskView.Rows[e.RowIndex].Cells["task_id"].Value.ToString();
            // Stored before ExecuteJob so that its refill marks this task's row again.
            m_sSelectedID = sTaskID;
            if (dgTaskView.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                ExecuteJob(sTaskID);
            }

            // Looked up after a possible Run, so the row reflects the tasks just reloaded. From
            // here on, the task is loaded into the detail controls in the same way as in
            // ShowSelected.
            DataRow[] drCurTask = dtTasks.Select("task_id = " + sTaskID);
            foreach (TreeNode node in tvDeviceList.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                         child.Checked = false;
                    }
                }
                node.Checked = false;
            }
            // Exactly one match is required. Otherwise the fields keep their previous values and
            // only the ticks are cleared.
            if (drCurTask.Length == 1)
            {
                string[] sDevices = drCurTask[0]["devices"].ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sDevice in sDevices)
                {
                    foreach (TreeNode node in tvDeviceList.Nodes)
                    {
                        if (node.Nodes.Count > 0)
                        {
                            int nChecked = 0;
                            foreach (TreeNode child in node.Nodes)
                            {
                                if (sDevice.ToUpper() == child.Text.ToUpper())
                                {
                                    child.Checked = true;
                                    nChecked++;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (sDevice.ToUpper() == node.Text.ToUpper())
                            {
                                node.Checked = true;
                                break;
                            }
                        }
                    }
                }
                txtTaskName.Text = drCurTask[0]["task_name"].ToString();
                txtMessage.Text = drCurTask[0]["command"].ToString();
                int nType = int.Parse(drCurTask[0]["type"].ToString());
                // date_created fills the start date and time pickers and must parse in the current
                // culture.
                DateTime dtStart = DateTime.Parse(drCurTask[0]["date_created"].ToString());
                dtStartDate.Value = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day);
                dtStartTime.Value = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second);
               
                if (drCurTask[0]["enabled"].ToString() == "1")
                {
                    chkEnabled.Checked = true;
                }
                else
                {
                    chkEnabled.Checked = false;
                }
                // Only this task's days stay ticked, not those of the task shown before.
                chkMon.Checked = chkTues.Checked = chkWed.Checked = chkThurs.Checked = chkFri.Checked = chkSat.Checked = chkSun.Checked = false;
                switch (nType)
                {
                    case (int)ScheduleType.Hourly:
                        rdbHourly.Checked = true;
                        // Assigning a value outside nudHourly's range (designer minimum 1, default
                        // maximum 100) throws.
                        int nHourly = int.Parse(drCurTask[0]["hourlyparam"].ToString());
                        nudHourly.Value = nHourly;
                        break;
                    case (int)ScheduleType.Daily:
                        string sDaily = drCurTask[0]["dailyparam"].ToString();
                        rdbDaily.Checked = true;
                        dtDailyTime.Value = ParseTime(sDaily);
                        break;
                    case (int)ScheduleType.Weekly:
                        string sWeekly = drCurTask[0]["weeklyparam"].ToString();
                        rdbWeekly.Checked = true;
                        rdbWeekly.Checked = true;
                        // For "1,3,08:30 AM" the pieces are "1", "3" and "08:30 AM". All but the
                        // last are day numbers, and the last is the time.
                        string [] dayTime =  drCurTask[0]["weeklyparam"].ToString().Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                        for(int nidx = 0; nidx < dayTime.Length - 1; nidx++)
                        {
                            int ndayidx = int.Parse(dayTime[nidx]);
                            switch (ndayidx)
                            {
                                case (int)Weekdays.Mon:
                                    chkMon.Checked = true;
                                    break;
                                case (int)Weekdays.Tue:
                                    chkTues.Checked = true;
                                    break;
                                case (int)Weekdays.Wed:
                                    chkWed.Checked = true;
                                    break;
                                case (int)Weekdays.Thu:
                                    chkThurs.Checked = true;
                                    break;
                                 case (int)Weekdays.Fri:
                                    chkFri.Checked = true;
                                    break;
                                 case (int)Weekdays.Sat:
                                    chkSat.Checked = true;
                                    break;
                                 case (int)Weekdays.Sun:
                                    chkSun.Checked = true;
                                    break;

                            }
                        }
                        dtWeeklyTime.Value = ParseTime(dayTime[dayTime.Length - 1]);
                        break;
                    case (int)ScheduleType.Monthly:
                        string sMonthly = drCurTask[0]["monthlyparam"].ToString();
                        rdbMonthly.Checked = true;
                        // Monthly text is "<day>,<time>", e.g. "15,08:30 AM". The day is selected
                        // by its item string from FillMonthDay.
                        string [] monthlyDayTime =  drCurTask[0]["monthlyparam"].ToString().Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                        int nday =int.Parse(monthlyDayTime[0]);
                        cboDay.SelectedItem = nday.ToString();
                        dtMonthlyTime.Value = ParseTime(monthlyDayTime[1]);
                        break;
                }
                // Enabled is applied again after the interval controls are set: "0" unticks it and
                // any other text ticks it, while the earlier check ticked it only for "1".
                if (drCurTask[0]["enabled"].ToString() == "0")
                {
                    chkEnabled.Checked = false;
                }
                else
                {
                    chkEnabled.Checked = true;
                }
               
            }
        }

        private DateTime ParseTime(string sTime)
        {
            // Expects the "hh:mm tt" text written with en-US: a two-digit hour first, the minutes
            // after the first colon, and AM or PM after the first space. "08:30 PM" gives 20:30,
            // "12:15 AM" gives 00:15, and "12:45 PM" stays 12:45.
            string sHour = sTime.Substring(0, 2);
            string sMin = sTime.Substring(sTime.IndexOf(":")+1,2);
            string sAMPM = sTime.Substring(sTime.IndexOf(" "));

            int nHour = 0;
            if (sAMPM.Trim() == "PM" && sHour != "12")
            {
                nHour = int.Parse(sHour) + 12;
            }
            else if (sAMPM.Trim() == "AM" && sHour == "12")
            {
                nHour = int.Parse("0");
            }
            else
            {
                nHour = int.Parse(sHour);
            }
            // Only the time of day matters; the date part is today.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, nHour, int.Parse(sMin), 0);
        
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            InitializeNewEditState(false);
            // Edit keeps the loaded fields and makes SaveSchedule update the selected task.
            m_bIsInsertMode = false;
            txtTaskName.Focus();
        }

        /// <summary>
        /// Leaves edit mode without saving. The fields keep whatever was typed until another row is
        /// selected. As after Save, Edit and Delete are enabled only while a row is selected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            InitializeNavSate();
            EnableDisableButtons(true, dgTaskView.SelectedRows.Count > 0, dgTaskView.SelectedRows.Count > 0, false, false);
        }
        /// <summary>
        /// Sorts the list in place with DateTimeComparer(false) and returns that same list, not a
        /// copy.
        /// </summary>
        public static ArrayList GetSortedDatesASC(ArrayList DateTimes)
        {
            DateTimes.Sort(new M1Fleet.DateTimeComparer(false));
            return DateTimes;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private string ConvertWeeklyParamDisplay(string sWeeklyParamDisplay)
        {
            string sResult = string.Empty;
            string [] sWeeklyParams = sWeeklyParamDisplay.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
            // Every piece but the last is a day number, replaced by its checkbox caption plus a
            // comma. The last piece, the time, is appended unchanged. A number that matches no
            // case is dropped.
            for (int i = 0; i < sWeeklyParams.Length - 1; i++)
            {
                switch (int.Parse(sWeeklyParams[i]))
                {
                    case (int)Weekdays.Mon:
                        sResult=sResult + chkMon.Text + ",";
                        break;
                    case (int)Weekdays.Tue:
                        sResult = sResult + chkTues.Text + ",";
                        break;
                    case (int)Weekdays.Wed:
                        sResult = sResult + chkWed.Text + ",";
                        break;
                    case (int)Weekdays.Thu:
                        sResult = sResult + chkThurs.Text + ",";
                        break;
                    case (int)Weekdays.Fri:
                        sResult = sResult + chkFri.Text + ",";
                        break;
                    case (int)Weekdays.Sat:
                        sResult = sResult + chkSat.Text + ",";
                        break;
                    case (int)Weekdays.Sun:
                        sResult = sResult + chkSun.Text + ",";
                        break;
                }
            }
            // An input with no pieces would make this index -1, so the parameter must hold at
            // least the time.
            sResult = sResult + sWeeklyParams[sWeeklyParams.Length - 1];
            return sResult;
        }

        private void ParamTime_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void DeleteSched()
        {
            // Deletes the task of the selected row by its id. With no selection nothing happens.
            if (dgTaskView.SelectedRows.Count > 0)
            {
                string sTaskId = dgTaskView.SelectedRows[0].Cells["task_id"].Value.ToString();
                M1Fleet.Data.DataManager.DeleteSched(sTaskId);
               
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSched();
            // After the refill, the deleted id no longer matches any row, so if tasks remain the
            // first row is selected and shown.
            this.FillScheduledTasks();
            InitializeNavSate();
        }

        private void dgTaskView_SelectionChanged(object sender, EventArgs e)
        {
            // Only an empty selection resets the fields; a new selection is loaded by
            // dgTaskView_CellClick or FillScheduledTasks, not here. Weekday ticks and interval
            // parameters are left as they were.
            if(dgTaskView.SelectedRows.Count <= 0)
            {
                rdbDaily.Checked = true;
                chkEnabled.Checked = true;
                txtTaskName.Text = String.Empty;
                txtMessage.Text = string.Empty;
                foreach (TreeNode node in tvDeviceList.Nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        foreach (TreeNode child in node.Nodes)
                        {
                            child.Checked = false;
                        }
                    }
                    node.Checked = false;
                }
                rdbDaily.Checked = true;
                dtStartDate.Value = DateTime.Now;
                dtStartTime.Value = DateTime.Now;
            }
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void SetLanguage()
        {
            // With no map, the designer captions stay.
            if (htLanguage == null)
                return;

            // set all control text
            if (htLanguage.Contains(btnClose.Tag.ToString()))
                btnClose.Text = htLanguage[btnClose.Tag.ToString()].ToString();
            // Each control's Tag holds its English caption and serves as the lookup key.
            if (htLanguage.Contains(this.Tag.ToString()))
               this.Text = htLanguage[this.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnNew.Tag.ToString()))
                btnNew.Text = htLanguage[btnNew.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnEdit.Tag.ToString()))
                btnEdit.Text = htLanguage[btnEdit.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnDelete.Tag.ToString()))
                btnDelete.Text = htLanguage[btnDelete.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnSave.Tag.ToString()))
                btnSave.Text = htLanguage[btnSave.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnCancel.Tag.ToString()))
                btnCancel.Text = htLanguage[btnCancel.Tag.ToString()].ToString();
            if (htLanguage.Contains(gbTaskList.Tag.ToString()))
                gbTaskList.Text = htLanguage[gbTaskList.Tag.ToString()].ToString();
            if (htLanguage.Contains(btnClose.Tag.ToString()))
                btnClose.Text = htLanguage[btnClose.Tag.ToString()].ToString();

            // Both loops go only two levels deep. The gbDetails pass reaches the fields in
            // pnlOrigTask and the radio buttons inside gbSchedule; the gbSchedule pass reaches the
            // labels inside the four interval boxes.
            foreach (Control c in gbDetails.Controls)
            {
                if (c.Tag != null)
                {
                    if (htLanguage.Contains(c.Tag.ToString()))
                        c.Text = htLanguage[c.Tag.ToString()].ToString();
                }
                if (c.Controls != null)
                {
                    if (c.Controls.Count > 0)
                    {
                        foreach (Control child in c.Controls)
                        {
                            if (child.Tag != null)
                            {
                                if (htLanguage.Contains(child.Tag.ToString()))
                                    child.Text = htLanguage[child.Tag.ToString()].ToString();
                            }
                        }
                    }
                }
            }

            foreach (Control c in gbSchedule.Controls)
            {
                if (c.Tag != null)
                {
                    if (htLanguage.Contains(c.Tag.ToString()))
                        c.Text = htLanguage[c.Tag.ToString()].ToString();
                }
                if (c.Controls != null)
                {
                    if (c.Controls.Count > 0)
                    {
                        foreach (Control child in c.Controls)
                        {
                            if (child.Tag != null)
                            {
                                if (htLanguage.Contains(child.Tag.ToString()))
                                    child.Text = htLanguage[child.Tag.ToString()].ToString();
                            }
                        }
                    }
                }
            }

            // The weekday checkboxes use day numbers as their Tags, so their captions are looked
            // up by fixed English keys instead.
            if (htLanguage.Contains("Mon"))
                chkMon.Text = htLanguage["Mon"].ToString();
            if (htLanguage.Contains("Tue"))
                chkTues.Text = htLanguage["Tue"].ToString();
            if (htLanguage.Contains("Wed"))
                chkWed.Text = htLanguage["Wed"].ToString();
            if (htLanguage.Contains("Thur"))
                chkThurs.Text = htLanguage["Thur"].ToString();
            if (htLanguage.Contains("Fri"))
                chkFri.Text = htLanguage["Fri"].ToString();
            if (htLanguage.Contains("Sat"))
                chkSat.Text = htLanguage["Sat"].ToString();
            if (htLanguage.Contains("Sun"))
                chkSun.Text = htLanguage["Sun"].ToString();

           

        }
        #region for Command
        //we want to have free hand for the message, therefore, we are adding this piece of code

        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Splitting on '>' gives five pieces when the text holds exactly four '>' characters.
            string [] sLines = txtMessage.Text.Split(new char [] {'>'});
            if(sLines.Length == 5) // allow for 4 security passwords
            {
                int nSecurityCommand = 0;
                string sMessage = txtMessage.Text;
                for(int i=0; i< sMessage.Length; i++)
                {
                    char c = sMessage[i];
                    if(c == '>')
                    {
                        nSecurityCommand++;
                    }
                }
                // On a US keyboard layout, '>' is Shift plus the OemPeriod key, so once four are
                // present a fifth '>' is suppressed, and a plain '.' is suppressed too.
                if(nSecurityCommand >= 4 && e.KeyCode == Keys.OemPeriod)
                {
                    e.SuppressKeyPress = true;
                }
                
            }

            // Six or more pieces can come from pasting. Then only Backspace, Delete and the arrow
            // keys get through.
            if(sLines.Length > 5)
            {
                if(e.KeyCode != Keys.Back && e.KeyCode != Keys.Up && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Down)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
           
        }

       #endregion
        private void ShowSelected(DataGridViewRow dgrv)
        {
            string sTaskID = dgrv.Cells["task_id"].Value.ToString();
            // Remembers the id so that the next refill marks this row again.
            m_sSelectedID = sTaskID;
            DataRow[] drCurTask = dtTasks.Select("task_id = " + sTaskID);
            // All ticks are cleared first. Each change raises AfterCheck, and clearing a group
            // also clears its devices.
            foreach (TreeNode node in tvDeviceList.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        child.Checked = false;
                    }
                }
                node.Checked = false;
            }
            if (drCurTask.Length == 1)
            {
                // Each stored name ticks the first matching device inside each group or a matching
                // top-level node, ignoring case. Names without a node are skipped.
                string[] sDevices = drCurTask[0]["devices"].ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sDevice in sDevices)
                {
                    foreach (TreeNode node in tvDeviceList.Nodes)
                    {
                        if (node.Nodes.Count > 0)
                        {
                            foreach (TreeNode child in node.Nodes)
                            {
                                if (sDevice.ToUpper() == child.Text.ToUpper())
                                {
                                    child.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (sDevice.ToUpper() == node.Text.ToUpper())
                            {
                                node.Checked = true;
                                break;
                            }
                        }
                    }
                }
                txtTaskName.Text = drCurTask[0]["task_name"].ToString();
                txtMessage.Text = drCurTask[0]["command"].ToString();
                int nType = int.Parse(drCurTask[0]["type"].ToString());
                // date_created must parse in the current culture; it supplies the start date and
                // time pickers.
                DateTime dtStart = DateTime.Parse(drCurTask[0]["date_created"].ToString());
                dtStartDate.Value = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day);
                dtStartTime.Value = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second);

                if (drCurTask[0]["enabled"].ToString() == "1")
                {
                    chkEnabled.Checked = true;
                }
                else
                {
                    chkEnabled.Checked = false;
                }
                // Only this task's days stay ticked, not those of the task shown before.
                chkMon.Checked = chkTues.Checked = chkWed.Checked = chkThurs.Checked = chkFri.Checked = chkSat.Checked = chkSun.Checked = false;
                switch (nType)
                {
                    case (int)ScheduleType.Hourly:
                        rdbHourly.Checked = true;
                        int nHourly = int.Parse(drCurTask[0]["hourlyparam"].ToString());
                        // Assigning a value outside nudHourly's range (designer minimum 1, default
                        // maximum 100) throws.
                        nudHourly.Value = nHourly;
                        break;
                    case (int)ScheduleType.Daily:
                        string sDaily = drCurTask[0]["dailyparam"].ToString();
                        rdbDaily.Checked = true;
                        dtDailyTime.Value = ParseTime(sDaily);
                        break;
                    case (int)ScheduleType.Weekly:
                        string sWeekly = drCurTask[0]["weeklyparam"].ToString();
                        rdbWeekly.Checked = true;
                        rdbWeekly.Checked = true;
                        // "1,3,08:30 AM" splits into the day numbers "1" and "3" and the final
                        // time "08:30 AM", which ParseTime reads.
                        string[] dayTime = drCurTask[0]["weeklyparam"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int nidx = 0; nidx < dayTime.Length - 1; nidx++)
                        {
                            int ndayidx = int.Parse(dayTime[nidx]);
                            switch (ndayidx)
                            {
                                case (int)Weekdays.Mon:
                                    chkMon.Checked = true;
                                    break;
                                case (int)Weekdays.Tue:
                                    chkTues.Checked = true;
                                    break;
                                case (int)Weekdays.Wed:
                                    chkWed.Checked = true;
                                    break;
                                case (int)Weekdays.Thu:
                                    chkThurs.Checked = true;
                                    break;
                                case (int)Weekdays.Fri:
                                    chkFri.Checked = true;
                                    break;
                                case (int)Weekdays.Sat:
                                    chkSat.Checked = true;
                                    break;
                                case (int)Weekdays.Sun:
                                    chkSun.Checked = true;
                                    break;

                            }
                        }
                        dtWeeklyTime.Value = ParseTime(dayTime[dayTime.Length - 1]);
                        break;
                    case (int)ScheduleType.Monthly:
                        string sMonthly = drCurTask[0]["monthlyparam"].ToString();
                        rdbMonthly.Checked = true;
                        // "15,08:30 AM" selects the item "15" and sets the time picker to 08:30
                        // today.
                        string[] monthlyDayTime = drCurTask[0]["monthlyparam"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        int nday = int.Parse(monthlyDayTime[0]);
                        cboDay.SelectedItem = nday.ToString();
                        dtMonthlyTime.Value = ParseTime(monthlyDayTime[1]);
                        break;
                }
                // Enabled is applied again after the interval controls are set: "0" unticks it and
                // any other text ticks it, while the check above ticked it only for "1".
                if (drCurTask[0]["enabled"].ToString() == "0")
                {
                    chkEnabled.Checked = false;
                }
                else
                {
                    chkEnabled.Checked = true;
                }

            }
        }
    }
}

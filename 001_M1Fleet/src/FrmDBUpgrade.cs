/*
 * Copies data from an older SQLite database into a new one after an upgrade, letting the user
 * choose to keep application settings, devices and reports, or both. The Process button runs the
 * copy in a fixed order: settings, then the Reports table, then scheduled tasks, then device
 * groups, devices and messages. Each copy reads a whole table from the old file into a DataTable
 * and writes every row to the new file as a text INSERT built from the column names. Old and new
 * paths and the new version number must be set through the properties before Process is clicked.
 * The language table must be set before the form loads. When any message row is copied, every
 * Messages row in the new file is passed through a message manager and written back with an
 * UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections;
using Mono.Data.Sqlite;
using System.ServiceProcess;

namespace M1Fleet
{
    public partial class FrmDBUpgrade : Form
    {
        string m_sProcess = "Migrating data from old database. Please wait...";
        string m_sOldPath = string.Empty;
        string m_sOldVersion = string.Empty;
        string m_sNewPath = string.Empty;
        string m_sNewVersion = string.Empty;
        /// <summary>
        /// Maps each control's Tag text to the text shown for it. Must be set through
        /// HashTableLanguage before the form loads, because SetLanguage reads it without a null
        /// check.
        /// </summary>
        Hashtable m_htLanguage = null;
        /// <summary>
        /// Becomes true only when btnUpgrade_Click gets to its end without an exception. Callers
        /// read it through RetainSuccessful.
        /// </summary>
        bool m_bReturn = false;
        /// <summary>
        /// Set when MigrateGroups throws. MigrateDevices reads it, so groups must be tried before
        /// devices, and then it writes -1 for every non-empty Grp_ID.
        /// </summary>
        bool m_bGroupsNotMigrated = false;
        /// <summary>
        /// Becomes true once MigrateReports has inserted at least one row, and that turns on the
        /// CheckUpgradeRecords pass.
        /// </summary>
        bool m_bIsMigrateReportCopy = false;

        /// <summary>
        /// The Load handler is attached here in code rather than in the designer file, so
        /// SetLanguage runs when the form is first shown.
        /// </summary>
        public FrmDBUpgrade()
        {
            InitializeComponent();
            this.Load += new EventHandler(FrmDBUpgrade_Load);
        }

        #region --[ EVENT HANDLERS ]--
        /// <summary>
        /// Applies the translated texts before the splash screen is closed, so the form shows its
        /// final text from the start.
        /// </summary>
        private void FrmDBUpgrade_Load(object sender, EventArgs e)
        {
            SetLanguage();
            Program.CloseSplash();
        }
        #endregion

        #region --[ PROPERTIES ]--
        /// <summary>
        /// Path of the old SQLite file. It goes into the Data Source of every read connection, and
        /// each migration builds its own connection from it.
        /// </summary>
        public string OldDBPath
        {
            get
            {
                return m_sOldPath;
            }
            set
            {
                m_sOldPath = value;
            }
        }

        /// <summary>
        /// Path of the new SQLite file. Every write, the DBVersion update and CheckUpgradeRecords
        /// open connections to this file.
        /// </summary>
        public string NewDBPath
        {
            get
            {
                return m_sNewPath;
            }
            set
            {
                m_sNewPath = value;
            }
        }

        public string OldVersion
        {
            get
            {
                return m_sOldVersion;
            }
            set
            {
                m_sOldVersion = value;
            }
        }

        /// <summary>
        /// Stored as the DBVersion config value in the new database after the chosen migrations
        /// have run.
        /// </summary>
        public string NewVersion
        {
            get
            {
                return m_sNewVersion;
            }
            set
            {
                m_sNewVersion = value;
            }
        }

        /// <summary>
        /// Must not be null when the form loads, because every control in the designer except
        /// groupBox1 has a Tag, and SetLanguage looks each Tag up in this table.
        /// </summary>
        public Hashtable HashTableLanguage
        {
            get
            {
                return m_htLanguage;
            }
            set
            {
                m_htLanguage = value;
            }
        }

        /// <summary>
        /// Read-only. False until the Process click finishes without an exception, and set back to
        /// false on failure.
        /// </summary>
        public bool RetainSuccessful
        {
            get
            {
                return m_bReturn;
            }
        }
        #endregion

        #region --[ MIGRATION METHODS ]--
        /// <summary>
        /// Replaces every row of the new Devices table with the old rows, except those whose Number
        /// is one of the listed values. Ints and bools are written bare, with special rules for
        /// Grp_ID and Number. Everything else is quoted, with quotes doubled. Any failure is
        /// rethrown to btnUpgrade_Click, which ends the application.
        /// </summary>
        void MigrateDevices()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtDevices = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                // Rows whose Number equals any of these literal values are left out of the copy.
                // Rows the DELETE below removes from the new table, including any with these
                // numbers, are not put back.
                oledbCmdOld.CommandText = "SELECT * FROM Devices where [Number] <> '100' and [Number] <> '101' "
                    + "and [Number] <> '102' and [Number] <> '103' "
                    + "and [Number] <> '104' and [Number] <> '105' "
                    + "and [Number] <> '106' and [Number] <> '107' "
                    + "and [Number] <> '110'";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();

                // Fill runs SELECT * on the old file, so the DataTable's columns come from the old
                // schema. The INSERT below names these same columns, so every one of them must
                // also exist in the new Devices table.
                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtDevices);

                // build insert command
                string strCols = string.Empty;
                // Builds a bracketed column list. For columns Number and Name the loop gives
                // "[Number],[Name],", and the Remove below turns that into "INSERT INTO
                // Devices([Number],[Name])".
                foreach (DataColumn dc in dtDevices.Columns)
                {
                    strCols += "[" + dc.ColumnName + "],";
                }
                // If the table has no columns, LastIndexOf returns -1 and Remove throws. The catch
                // below then rethrows that exception.
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO Devices({0})", strCols);

                // migrate data
                string strVals = string.Empty;
                // Empties the new Devices table before the copy, so the new file ends up with just
                // the old rows. Any error from this DELETE is swallowed, and the inserts still
                // run.
                SqliteCommand cmd = new SqliteCommand("DELETE FROM Devices", newdbConn);
                try
                {
                    if (newdbConn.State == ConnectionState.Closed)
                    {
                        newdbConn.Open();
                    }
                    cmd.ExecuteNonQuery();
                }
                catch { }
                // Each row gets its own INSERT, run through oledbCmdNew on the open connection. If
                // the old table has no rows, no INSERT runs and the new table stays empty after
                // the DELETE.
                foreach (DataRow dr in dtDevices.Rows)
                {
                    strVals = string.Empty;
                    foreach (DataColumn dc in dtDevices.Columns)
                    {
                        // Int and bool values are written without quotes. Every other type is
                        // quoted, dates as yyyy-MM-dd HH:mm:ss text that SQLite reads back as dates.
                        if (dc.DataType == typeof(int) || dc.DataType == typeof(bool))
                        {
                            // An empty Grp_ID, which includes a null because DBNull's ToString is
                            // empty, becomes -1. For example, a blank group id gives "-1," and a
                            // group id of 5 gives "5,".
                            if (dc.ColumnName == "Grp_ID")
                            {
                                if (dr[dc.ColumnName].ToString().Length == 0)
                                    strVals += "-1,";
                                else
                                {
                                    // When MigrateGroups failed, the group ids from the old file
                                    // might not exist in the new DeviceGroups table, so every
                                    // device is given -1 instead.
                                    if (!m_bGroupsNotMigrated)
                                        strVals += dr[dc.ColumnName].ToString().Replace("'", "''") + ",";
                                    else
                                        strVals += "-1,";
                                }
                            }
                            else if (dc.ColumnName == "Number")
                            {
                                // Upper-casing first lets the DEVICE: prefix be removed whatever
                                // its case. For example, "device:12" becomes "12".
                                strVals += dr[dc.ColumnName].ToString().ToUpper().Replace("DEVICE:", string.Empty).Replace("'", "''");
                            }
                            else
                            {
                                // A null int is written as 0. Otherwise the value's ToString is
                                // used, for example 42 gives "42,".
                                if (dc.DataType == typeof(int))
                                {
                                    if (dr[dc.ColumnName] == DBNull.Value)
                                    {
                                        strVals += "0,";
                                    }
                                    else
                                    {
                                        strVals += dr[dc.ColumnName].ToString() + ",";
                                    }
                                }
                                else
                                {
                                    // A bool's ToString gives "True" or "False", and SQLite reads
                                    // these as boolean literals. A null bool is written as 0.
                                    strVals += (dr[dc.ColumnName] == DBNull.Value ? "0" : dr[dc.ColumnName].ToString().Replace("'", "''")) + ",";
                                }
                            }
                        }
                        else
                        {
                            // For a Name value of it's, this gives "'it''s',". A null gives "''",
                            // because DBNull's ToString is empty.
                            strVals += "'" + (dr[dc.ColumnName] is DateTime ? ((DateTime)dr[dc.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss") : dr[dc.ColumnName].ToString()).Replace("'", "''") + "',";
                        }
                    }

                    // Drops the trailing comma and joins the values to the column list, giving for
                    // example "INSERT INTO Devices([Number],[Name]) values(12,'x')".
                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after success and after a rethrow alike, so both connections and the read
                // command are released before control returns to the caller.
                newdbConn.Close();
                newdbConn.Dispose();
                oldbConn.Dispose();
                oledbCmdOld.Dispose();
            }
        }

        /// <summary>
        /// Appends every DeviceGroups row from the old file to the new table. No rows are deleted
        /// first. An exception is rethrown, and btnUpgrade_Click catches it and sets
        /// m_bGroupsNotMigrated instead of stopping.
        /// </summary>
        void MigrateGroups()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtDeviceGrp = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                oledbCmdOld.CommandText = "SELECT * FROM DeviceGroups";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();

                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtDeviceGrp);

                // build insert command
                string strCols = string.Empty;
                foreach (DataColumn dc in dtDeviceGrp.Columns)
                {
                    strCols += "[" + dc.ColumnName + "],";
                }
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO DeviceGroups({0})", strCols);

                // migrate data
                string strVals = string.Empty;
                // One INSERT per old row, so a row whose key is already in the new table makes
                // that INSERT throw. That failure reaches btnUpgrade_Click.
                foreach (DataRow dr in dtDeviceGrp.Rows)
                {
                    strVals = string.Empty;
                    foreach (DataColumn dc in dtDeviceGrp.Columns)
                    {
                        if (dc.DataType == typeof(int) || dc.DataType == typeof(bool))
                        {
                            if (dc.ColumnName == "Grp_ID")
                            {
                                // A blank or null Grp_ID is stored as -1, the same value
                                // MigrateDevices uses for a blank group.
                                if (dr[dc.ColumnName].ToString().Length == 0)
                                    strVals += "-1,";
                                else
                                    strVals += dr[dc.ColumnName].ToString().Replace("'", "''") + ",";
                            }
                            else
                            {
                                // Other int and bool columns are written without quotes, as their
                                // ToString text.
                                strVals += dr[dc.ColumnName].ToString().Replace("'", "''") + ",";
                            }
                        }
                        else
                        {
                            strVals += "'" + dr[dc.ColumnName].ToString().Replace("'", "''") + "',";
                        }
                    }

                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                newdbConn.Close();
                newdbConn.Dispose();
                oldbConn.Dispose();
                oledbCmdOld.Dispose();
            }
        }

        /// <summary>
        /// Copies the old Messages rows into the new table, leaving out the MOVEMENT and MESSAGEID
        /// columns and rows whose Number is '100'. Rows are added to whatever the new table already
        /// holds. Null ints and bools become 0, and dates are written as yyyy-MM-dd HH:mm:ss text.
        /// </summary>
        void MigrateReports()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtMessages = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                // Only rows whose Number is exactly '100' are left out.
                oledbCmdOld.CommandText = "SELECT * FROM Messages where [Number] <> '100'";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();

                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtMessages);
                // The old file is no longer needed once the DataTable is filled. The Dispose in
                // the finally block still runs on this closed connection.
                oldbConn.Close();
                // build insert command
                string strCols = string.Empty;
                // MOVEMENT and MESSAGEID are skipped by a case-insensitive name test, so the
                // inserted rows carry no MessageID from the old database. The values loop below
                // must skip exactly the same columns, or values would line up with the wrong
                // columns.
                foreach (DataColumn dc in dtMessages.Columns)
                {
                    if (dc.ColumnName.ToUpper() == "MOVEMENT")
                    {
                        continue;
                    }
                    else
                    {
                        if (dc.ColumnName.ToUpper() == "MESSAGEID")
                        {
                            continue;
                        }
                        strCols += "[" + dc.ColumnName + "],";
                    }
                }
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO Messages({0})", strCols);

                // migrate data
                string strVals = string.Empty;
                foreach (DataRow dr in dtMessages.Rows)
                {
                    strVals = string.Empty;
                    // Skips the same two columns as the column-list loop, in the same order, so
                    // the nth value matches the nth listed column.
                    foreach (DataColumn dc in dtMessages.Columns)
                    {
                        if (dc.ColumnName.ToUpper() == "MOVEMENT")
                        {
                            continue;
                        }
                        else
                        {
                            if (dc.ColumnName.ToUpper() == "MESSAGEID")
                            {
                                continue;
                            }
                            if (dc.DataType == typeof(int) || dc.DataType == typeof(bool))
                            {
                                // A null int or bool becomes 0. Any other value is written bare as
                                // its ToString text, with single quotes doubled.
                                strVals += (dr[dc.ColumnName] == DBNull.Value ? "0" : dr[dc.ColumnName].ToString().Replace("'", "''")) + ",";
                            }
                            else
                            {
                                strVals += "'" + (dr[dc.ColumnName] is DateTime ? ((DateTime)dr[dc.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss") : dr[dc.ColumnName].ToString()).Replace("'", "''") + "',";
                            }
                        }
                    }

                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                    // Set after each successful insert, so it ends true only when at least one row
                    // was copied. With no rows, it stays false and CheckUpgradeRecords is skipped.
                    m_bIsMigrateReportCopy = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                newdbConn.Close();
                newdbConn.Dispose();
                oldbConn.Dispose();
                oledbCmdOld.Dispose();
            }
        }

        /// <summary>
        /// Copies every ApplicationConfig row from the old file, replacing rows in the new table
        /// that have the same ConfigKey. Keys that exist only in the new table are kept. Every row
        /// must have a ConfigKey column, because the delete below reads dr["ConfigKey"] directly.
        /// </summary>
        void MigrateSettings()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtSettings = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                oledbCmdOld.CommandText = "SELECT * FROM ApplicationConfig";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();
                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtSettings);

                // build insert command
                string strCols = string.Empty;
                foreach (DataColumn dc in dtSettings.Columns)
                {
                    strCols += "[" + dc.ColumnName + "],";
                }
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO ApplicationConfig({0})", strCols);

                // migrate data
                string strVals = string.Empty;
                foreach (DataRow dr in dtSettings.Rows)
                {
                    strVals = string.Empty;
                    foreach (DataColumn dc in dtSettings.Columns)
                    {
                        if (dc.DataType == typeof(int) || dc.DataType == typeof(bool))
                        {
                            strVals += dr[dc.ColumnName].ToString().Replace("'", "''") + ",";
                        }
                        else
                        {
                            strVals += "'" + dr[dc.ColumnName].ToString().Replace("'", "''") + "',";
                        }
                    }
                    // Deleting by key just before each insert lets an old value replace the new
                    // one for that key. For example, an old row with ConfigKey Lang removes the
                    // new Lang row and inserts the old one, while new-only keys stay.
                    string strDelCmd = "DELETE FROM ApplicationConfig where ConfigKey = '" + dr["ConfigKey"].ToString().Replace("'", "''") + "'";
                    oledbCmdNew.CommandText = strDelCmd;
                    oledbCmdNew.ExecuteNonQuery();
                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                oldbConn.Dispose();
                oledbCmdOld.Dispose();
            }
        }

        /// <summary>
        /// Replaces the whole Reports table of the new file with the old rows. The copy is run as
        /// part of the settings choice, not the devices-and-reports choice.
        /// </summary>
        void MigrateAlerts()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtAlerts = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                // Reads the old Reports table. The DataTable here is named dtAlerts, but the rows
                // come from Reports and go back into Reports.
                oledbCmdOld.CommandText = "SELECT * FROM Reports";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();
                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtAlerts);

                // build insert command
                string strCols = string.Empty;
                foreach (DataColumn dc in dtAlerts.Columns)
                {
                    strCols += "[" + dc.ColumnName + "],";
                }
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO Reports({0})", strCols);

                // The new Reports table is emptied before any insert, so its final contents are
                // just the old rows. If the old table has no rows, the new one ends up empty.
                string strDelCmd = "DELETE FROM Reports";
                oledbCmdNew.CommandText = strDelCmd;
                oledbCmdNew.ExecuteNonQuery();

                // migrate data
                string strVals = string.Empty;
                foreach (DataRow dr in dtAlerts.Rows)
                {
                    strVals = string.Empty;
                    foreach (DataColumn dc in dtAlerts.Columns)
                    {
                        if (dc.DataType == typeof(int) || dc.DataType == typeof(bool))
                        {
                            // Values are not quote-escaped here, unlike the other migrations. A
                            // null value is written as 0.
                            strVals += (dr[dc.ColumnName] == DBNull.Value ? "0" : dr[dc.ColumnName].ToString()) + ",";
                        }
                        else
                        {
                            strVals += "'" + dr[dc.ColumnName].ToString().Replace("'", "''") + "',";
                        }
                    }

                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                oldbConn.Dispose();
                oledbCmdOld.Dispose();
            }
        }

        /// <summary>
        /// Replaces the new ScheduledTasks table with the old rows, leaving TASK_ID out of both the
        /// column list and the values. Null or empty dates get the current time, and null or empty
        /// ints and bools get 1. The caller swallows any exception from this method.
        /// </summary>
        void MigrateScheduledTasks()
        {
            string strOldDBPath = @"Data Source=" + m_sOldPath +
                ";Version=3";
            string strNewDBPath = @"Data Source=" + m_sNewPath +
                ";Version=3";

            SqliteConnection oldbConn = new SqliteConnection(strOldDBPath);
            SqliteCommand oledbCmdOld = new SqliteCommand();

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();

            try
            {
                System.Data.DataTable dtScheduledTasks = new DataTable();

                oledbCmdOld.CommandType = CommandType.Text;
                oledbCmdOld.Connection = oldbConn;
                oledbCmdOld.CommandText = "SELECT * FROM ScheduledTasks";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oldbConn.Open();
                newdbConn.Open();

                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdOld);
                odta.Fill(dtScheduledTasks);

                // build insert command
                string strCols = string.Empty;
                foreach (DataColumn dc in dtScheduledTasks.Columns)
                {
                    // TASK_ID is matched without regard to case and dropped from the column list,
                    // so the inserted rows carry no TASK_ID from the old database. The values loop
                    // skips it in the same way so columns and values stay aligned.
                    if (dc.ColumnName.ToUpper() == "TASK_ID")
                        continue;
                    else
                        strCols += "[" + dc.ColumnName + "],";
                }
                strCols = strCols.Remove(strCols.LastIndexOf(','));
                string strInsCmd = string.Format("INSERT INTO ScheduledTasks({0})", strCols);

                // Runs before the inserts, so even an old table with no rows leaves the new
                // ScheduledTasks table empty.
                string strDelCmd = "DELETE FROM ScheduledTasks";
                oledbCmdNew.CommandText = strDelCmd;
                oledbCmdNew.ExecuteNonQuery();

                // migrate data
                string strVals = string.Empty;
                foreach (DataRow dr in dtScheduledTasks.Rows)
                {
                    strVals = string.Empty;
                    foreach (DataColumn dc in dtScheduledTasks.Columns)
                    {
                        if (dc.ColumnName.ToUpper() == "TASK_ID")
                            continue;
                        else if (dc.DataType != typeof(int) && dc.DataType != typeof(bool) && dc.DataType != typeof(DateTime))
                        {
                            strVals += "'" + dr[dc.ColumnName].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            // A missing or empty date becomes the current local time, written in
                            // the yyyy-MM-dd HH:mm:ss form that SQLite reads back as a date.
                            if (dc.DataType == typeof(DateTime))
                            {
                                if (dr[dc.ColumnName] == DBNull.Value)
                                    strVals += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                                else if (dr[dc.ColumnName].ToString().Length > 0)
                                    strVals += "'" + ((DateTime)dr[dc.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss") + "',";
                                else
                                    strVals += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                            }
                            else
                            {
                                // Unlike the other migrations, a null or empty int or bool is
                                // written as 1, not 0. For example, a null flag gives "1," and a
                                // stored 0 gives "0,".
                                if (dr[dc.ColumnName] != DBNull.Value)
                                {
                                    if (dr[dc.ColumnName].ToString().Length > 0)
                                        strVals += dr[dc.ColumnName].ToString() + ",";
                                    else
                                        strVals += "1,";
                                }
                                else
                                    strVals += "1,";
                            }
                        }
                    }

                    string strFullCommand = strInsCmd + " values(" + strVals.Remove(strVals.LastIndexOf(',')) + ")";
                    oledbCmdNew.CommandText = strFullCommand;
                    oledbCmdNew.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Runs the chosen migrations in a fixed order and then records the new DBVersion. An
        /// exception from settings, Reports, devices, messages or the message check is logged and
        /// shown to the user, and then Application.Exit is called. Exceptions from scheduled tasks
        /// and groups are caught where those methods are called, so they do not stop the rest.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                // The controls are disabled before the work starts, and no shown path enables them
                // again. After success the form returns OK, and after failure the application
                // exits.
                btnUpgrade.Enabled = false;
                ckbApplicationSettings.Enabled = false;
                ckbDevicesReports.Enabled = false;
                btnUpgrade.Enabled = false;

                // Settings, the Reports table and scheduled tasks are copied together under the
                // Application Settings box.
                if (ckbApplicationSettings.Checked)
                {
                    MigrateSettings();
                    MigrateAlerts();
                    // Any exception from MigrateScheduledTasks is dropped here, so a failure there
                    // does not stop the device and report copy.
                    try
                    {
                        MigrateScheduledTasks();
                    }
                    catch { }
                }

                // Runs before the devices branch, because CheckUpgradeRecords builds its message
                // manager from MessageParser._lfData.
                M1Fleet.Comms.MessageParser.LoadLanguageFile();

                if (ckbDevicesReports.Checked)
                {
                    // A failure here only sets m_bGroupsNotMigrated, which MigrateDevices reads
                    // next, so groups must come before devices in this order.
                    try
                    {
                        MigrateGroups();
                    }
                    catch
                    {
                        m_bGroupsNotMigrated = true;
                    }
                    // Unlike groups, any exception from devices or reports reaches the outer catch
                    // and ends the application.
                    MigrateDevices();
                    MigrateReports();
                    // Runs only when MigrateReports inserted at least one row in this click.
                    if (m_bIsMigrateReportCopy)
                    {
                        CheckUpgradeRecords();
                    }
                }

                // Written whether or not either box is checked, so the new file always records
                // NewVersion once the click gets this far. SetApplicationConfig logs its own
                // errors instead of throwing.
                SetApplicationConfig("DBVersion", m_sNewVersion);

                // The restart message appears only when something was chosen for migration. With
                // both boxes cleared, the form still returns OK without it.
                if ((ckbDevicesReports.Checked) || (ckbApplicationSettings.Checked))
                {
                    MessageBox.Show("Data migration complete. M1 Fleet needs to restart.", "M1 Fleet", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }

                // Setting DialogResult closes the form when it was shown modally, and the caller
                // can then read RetainSuccessful as true.
                m_bReturn = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The log entry gets the exception message and stack trace, while the user sees
                // only the general failure text.
                Logger.Write("Database migration failed. Old data cannot be retained." + ex.Message + "\n Stack Trace:\n" + ex.StackTrace);
                MessageBox.Show("Database migration failed. Old data cannot be retained.", "M1 Fleet", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        
                m_bReturn = false;
                // close application
                Application.Exit();
            }
        }

        /// <summary>
        /// Stores one key and value in the new file's ApplicationConfig, updating the row if the
        /// key exists and inserting one if not. Errors are written to the log and not passed on to
        /// the caller.
        /// </summary>
        void SetApplicationConfig(string key, string value)
        {
            string strConn = @"Data Source=" + m_sNewPath +
                    ";Version=3";
            SqliteConnection conn = new SqliteConnection(strConn);
            SqliteCommand oledbCmdNew = new SqliteCommand();
            // A null key or value becomes an empty string, and single quotes are doubled so the
            // text can sit inside the quoted SQL literals below.
            string safeKey = (key ?? string.Empty).Replace("'", "''");
            string safeValue = (value ?? string.Empty).Replace("'", "''");
            try
            {                
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = conn;
                oledbCmdNew.CommandText = string.Format("SELECT [ConfigValue] FROM [ApplicationConfig] WHERE [ConfigKey] = '{0}'", safeKey);
                conn.Open();
                // ExecuteScalar returns null only when no row matches, which leads to the INSERT.
                // A row whose ConfigValue is NULL gives DBNull.Value, which is not null, so it
                // gets the UPDATE.
                object obj = oledbCmdNew.ExecuteScalar();
                if (obj != null)
                    oledbCmdNew.CommandText = string.Format("UPDATE [ApplicationConfig] SET [ConfigValue] = '{0}' WHERE [ConfigKey] = '{1}'", safeValue, safeKey);
                else
                    oledbCmdNew.CommandText = string.Format("INSERT INTO [ApplicationConfig]([ConfigKey], [ConfigValue]) VALUES('{0}','{1}')", safeKey, safeValue);
                oledbCmdNew.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown, so a failed DBVersion write does not stop
                // btnUpgrade_Click from reporting success.
                Logger.Write("Error in DataManager.SetApplicationConfig. " + ex.Message + "\n Stack Trace:\n" + ex.StackTrace);
            }
            finally
            {
                conn.Dispose();
                oledbCmdNew.Dispose();
            }
        }

        /// <summary>
        /// Replaces each control's text with the entry keyed by its Tag. A Tag missing from the
        /// table leaves the text from the designer, and a control with no Tag is skipped.
        /// </summary>
        void SetLanguage()
        {
            // Only direct children of the form are visited. Here every control is a direct child,
            // so all of them are covered.
            foreach (Control c in this.Controls)
            {
                if (c.Tag != null)
                {
                    // The designer gives each Tag the same English text as the control's Text, so
                    // these keys are the English strings.
                    if (m_htLanguage.Contains(c.Tag.ToString()))
                    {
                        c.Text = m_htLanguage[c.Tag.ToString()].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Reads every Messages row in the new file, gives each row's Message text and the row
        /// itself to ProcessMsgIntoDataRow, and writes the row back with UpdateRecord. A failure
        /// while reading is rethrown to btnUpgrade_Click. A failed UPDATE for one row is only
        /// logged.
        /// </summary>
        void CheckUpgradeRecords()
        {
            // Uses the data MessageParser.LoadLanguageFile loaded earlier in btnUpgrade_Click,
            // which is why that call comes before this method.
            WelvadorCMessageManager mgrProcess = new WelvadorCMessageManager(M1Fleet.Comms.MessageParser._lfData);
            string strNewDBPath = @"Data Source=" + m_sNewPath +
               ";Version=3";

            SqliteConnection newdbConn = new SqliteConnection(strNewDBPath);
            SqliteCommand oledbCmdNew = new SqliteCommand();
            try
            {
                System.Data.DataTable dtData = new DataTable();

                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                oledbCmdNew.CommandText = "SELECT * FROM Messages";
                oledbCmdNew.CommandType = CommandType.Text;
                oledbCmdNew.Connection = newdbConn;
                newdbConn.Open();

                SqliteDataAdapter odta = new SqliteDataAdapter(oledbCmdNew);
                odta.Fill(dtData);
                // The connection is closed after the read. The first UpdateRecord call sees it
                // closed and opens it again, and it then stays open for the later rows.
                newdbConn.Close();
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    DataRow dr = dtData.Rows[i];
                    // The row is passed by ref along with its own Message text. The same row, with
                    // whatever changes the manager made, is then used to build that record's
                    // UPDATE.
                    mgrProcess.ProcessMsgIntoDataRow(dtData.Rows[i]["Message"].ToString(), ref dr);
                    UpdateRecord(newdbConn, dr);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one UPDATE that sets every column except MessageID, Message and Number, and runs
        /// it against the row with this MessageID. Strings and dates are quoted, with dates in
        /// yyyy-MM-dd HH:mm:ss form. A failed UPDATE is logged with the MessageID and does not stop
        /// the caller's loop.
        /// </summary>
        void UpdateRecord(SqliteConnection oldbConn, DataRow drData)
        {
            // Opens the shared connection if CheckUpgradeRecords left it closed, which happens
            // before the first row.
            if(oldbConn.State == ConnectionState.Closed)
            {
                oldbConn.Open();
            }
            string strUpdType = "UPDATE Messages SET ";
            string strField = string.Empty;
            foreach(DataColumn dc in drData.Table.Columns)
            {
                // The three key and source columns are never rewritten. For columns MessageID,
                // Number, Message, Text and Count, only Text and Count appear in the SET list.
                if(dc.ColumnName.ToUpper() != "MESSAGEID" && dc.ColumnName.ToUpper() != "MESSAGE"
                    && dc.ColumnName.ToUpper() != "NUMBER")
                {
                    // Only string and DateTime values are quoted, dates as yyyy-MM-dd HH:mm:ss.
                    // Other types, such as numbers and bools, are written bare, and a null one
                    // gives an empty value that makes the statement fail.
                    if (dc.DataType == typeof(string) || dc.DataType == typeof(DateTime))
                    {
                        strField += "[" + dc.ColumnName + "]" + "='" + (drData[dc.ColumnName] is DateTime ? ((DateTime)drData[dc.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss") : drData[dc.ColumnName].ToString()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strField += "[" + dc.ColumnName + "]" + "=" + drData[dc.ColumnName].ToString().Replace("'", "''") + ",";
                    }
                }
                else
                {
                    continue;
                }
            }
            // Drops the trailing comma. If every column was excluded, the SET list is empty, that
            // UPDATE fails, and the failure is only logged.
            strUpdType += strField;
            if (strUpdType.EndsWith(","))
            {
                strUpdType = strUpdType.Remove(strUpdType.Length - 1);
            }
            // MessageID is appended unquoted. For example, MessageID 7 with Text x and Count 3
            // gives "UPDATE Messages SET [Text]='x',[Count]=3 WHERE MessageID = 7".
            strUpdType += " WHERE MessageID = " +drData["MessageID"].ToString();
            SqliteCommand oledbCmd = new SqliteCommand(strUpdType, oldbConn);
            try
            {
                oledbCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                Logger.Write("Un error occurred while migrating record. MessageID = " + drData["MessageID"].ToString());
            }
        }
        
    }
}

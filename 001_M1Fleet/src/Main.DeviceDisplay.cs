/*
 * Builds what the main form shows for tracked devices: the live-tracking icon and tooltip,
 * owner-drawn device tree nodes with alert icons, the two embedded browser pages, HTML snippets
 * made from split report text, and the detail controls for one registered device. Report entries
 * and device settings come from M1Fleet.Data.DataManager and are written into controls, and
 * setDeviceDataDisplay marshals its writes to the UI thread when called from another thread.
 * Device tree nodes are identified by a Tag of the form DEVICE:<id>, and each handler that acts on
 * a device strips that prefix after upper-casing the tag. Three of the message builders share one
 * scheme: from items[1] on, leading lines are copied as plain text, a line containing a known
 * marker is split so its tail appears in blue bold, and unmarked lines after that are dropped.
 * Context-menu handlers re-register, delete or message devices by SMS through SendMessage.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.IO.Ports;


using System.Windows.Forms;
using System.Globalization;

namespace M1Fleet
{
    public partial class Main : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shows the live-tracking state from m_bLiveTracking by swapping the satellite image and
        /// building the tooltip from three localized strings. The label's resource key is the
        /// picture box's Tag, so that Tag must be set before this runs or ToString throws.
        /// </summary>
        private void DisplayLiveTracking()
        {
            string text = "";
            string onText = "";
            string offText = "";

            text = M1Fleet.Data.DataManager.GetApplicationResources(M1Fleet.Data.ConfigurationData.ApplicationLanguage, pbLiveTracking.Tag.ToString());
            onText = M1Fleet.Data.DataManager.GetApplicationResources(M1Fleet.Data.ConfigurationData.ApplicationLanguage, "ON");
            offText = M1Fleet.Data.DataManager.GetApplicationResources(M1Fleet.Data.ConfigurationData.ApplicationLanguage, "OFF");

            // Any lookup that comes back empty falls back to an English default, so with no
            // translations the tooltip reads "Live Tracking On" or "Live Tracking Off".
            if (text.Length == 0)
            {
                text = "Live Tracking";
            }

            if (onText.Length == 0)
            {
                onText = "On";
            }

            if (offText.Length == 0)
            {
                offText = "Off";
            }

            if (this.m_bLiveTracking)
            {
                pbLiveTracking.Image = this.m_imgSatelliteOn;
                btnToolTip.SetToolTip(pbLiveTracking, text + " " + onText);
            }
            else
            {
                pbLiveTracking.Image = m_imgSatelliteOff;
                btnToolTip.SetToolTip(pbLiveTracking, text + " " + offText);
            }
        }


        #region Tree Node Modification

        /// <summary>
        /// Owner-draw handler for the device tree: it paints the node background, then an alert
        /// icon for devices whose data row is flagged, then the text. Every node's Tag must be
        /// non-null, since it is converted to a string for each node drawn.
        /// </summary>
        private void tvDeviceList_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // A node without its own font uses the tree's font, and the text is measured with the
            // same font it is drawn with, so the background matches the drawn text width.
            Font nodeFont = (e.Node.NodeFont != null) ? e.Node.NodeFont : e.Node.TreeView.Font;
            Size Textsize = TextRenderer.MeasureText(e.Node.Text, nodeFont);
            // The back rectangle is one pixel to the left and two pixels wider than the measured
            // text, while the text itself is drawn 10 pixels lower in textRect.
            Rectangle backRect = new Rectangle(e.Bounds.X - 1, e.Bounds.Y, Textsize.Width + 2, e.Bounds.Height);

            // The selected node gets the highlight colours from configuration for both text and
            // background; other nodes use the configured item colour.
            Color foreColor = M1Fleet.Data.ConfigurationData.GetSystemColor("DeviceListItemForeColor");
            if (foreColor == Color.Empty)
                foreColor = M1Fleet.Data.ConfigurationData.GetSystemColor("DeviceListItemForeColor");
            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                foreColor = M1Fleet.Data.ConfigurationData.GetSystemColor("DeviceListItemHighlightForeColor");
                if ((e.State & TreeNodeStates.Focused) != 0)
                    foreColor = M1Fleet.Data.ConfigurationData.GetSystemColor("DeviceListItemHighlightForeColor");
            }
            // An empty node colour means none was set, so the tree's back colour is used instead.
            Color backColor = e.Node.BackColor;
            if (backColor == Color.Empty)
                backColor = e.Node.TreeView.BackColor;

            if (e.Node == e.Node.TreeView.SelectedNode)
                backColor = M1Fleet.Data.ConfigurationData.GetSystemColor("ReportAndDeviceHighlight");
            SolidBrush backBrush = new SolidBrush(backColor);
            e.Graphics.FillRectangle(backBrush, backRect);

            Rectangle textRect = new Rectangle(e.Bounds.X - 1, e.Bounds.Y + 10, Textsize.Width + 2, e.Bounds.Height);

            // The prefix test upper-cases the Tag, so "device:ab1" also counts; the ID taken from
            // it stays upper-cased, so that node looks up Number 'AB1'.
            if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                string deviceID = e.Node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                // Single quotes are doubled because the value sits inside a quoted DataTable
                // filter expression; an ID of O'K gives the filter Number = 'O''K'.
                DataRow[] dr = this.m_dtDevices.Select("Number = '" + deviceID.Replace("'", "''") + "'");

                // The alert is drawn only when exactly one row matches; no match or several
                // matches leave the node without an icon.
                if (dr.Length == 1)
                {
                    // The Alert column is read through its string form, so bool.Parse accepts only
                    // True or False in any case and throws on anything else, including the empty
                    // string a DBNull value turns into.
                    if (bool.Parse(dr[0]["Alert"].ToString()))
                    {
                        // The 20 by 20 icon sits 17 pixels left of the node bounds, in the space
                        // before the text, and 12 pixels down.
                        Rectangle alertRect = new Rectangle(e.Bounds.X - 17, e.Bounds.Y + 12, 20, 20);
                        if (this.m_imgAlert != null)
                        {
                            // Painting an alerted node also shows pbAlerts, sets isAlarmActivated
                            // and starts alarmTimer, so the alarm state is switched on from
                            // drawing whenever such a node is redrawn and the alert image is
                            // loaded.
                            this.pbAlerts.Visible = true;
                            this.isAlarmActivated = true;
                            this.alarmTimer.Start();
                            e.Graphics.DrawImage(this.m_imgAlert, alertRect);
                        }
                    }
                }
            }

            // Text is drawn last so it lies over the filled background and the alert icon.
            TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, textRect, foreColor, TextFormatFlags.Default);

            // nodeFont is the node's or the tree's own font, so it is not disposed here.
            backBrush.Dispose();

        }

        /// <summary>
        /// Set by LoadData to the number shown in txtPhoneNumber after a registered device has been
        /// loaded.
        /// </summary>
        private string srcDeviceNumber;
        /// <summary>
        /// Stays null until the tooltip is created elsewhere in the form; HideToolTip checks for
        /// that.
        /// </summary>
        private ToolTip tpFull = null;

        /// <summary>
        /// Hides tpFull over dgReports if it exists; with no tooltip created this does nothing.
        /// </summary>
        private void HideToolTip()
        {
            if (this.tpFull != null)
            {
                tpFull.Hide(dgReports);
            }
        }
        #endregion 

        /// <summary>
        /// Loads the local map page into webBrowser1 and, when configured, the What's New page into
        /// webBrowser2.
        /// </summary>
        private void loadControlURLs()
        {
            try
            {

                // The map page is expected beside the executing assembly; Uri turns the absolute
                // local path into a file URI.
                var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                var localpath = Path.Combine(path, "pelvotra_map.html");

                this.webBrowser1.Url = new System.Uri(localpath);

            }
            catch (Exception ex)
            {
                // The exception is thrown again to the caller, so a failure here ends the method
                // before webBrowser2 is touched.
                throw ex;
            }

            try
            {
                string strWhatsNewURL = M1Fleet.Data.ConfigurationData.WhatsNewURL;
                // Only a non-empty setting starting with http: in any case is loaded; anything
                // else leaves webBrowser2 as it is.
                if (strWhatsNewURL.Length > 0)
                {
                    if (strWhatsNewURL.ToUpper().StartsWith("HTTP:"))
                    {
                        webBrowser2.Url = new System.Uri(M1Fleet.Data.ConfigurationData.WhatsNewURL);
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while setting the second page also reach the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Checks that URL answers a request: it returns true once GetResponse succeeds, and any
        /// failure, from an unsupported scheme in Create to a network error, reaches the caller as
        /// an exception, so false is never returned.
        /// </summary>
        private bool ActiveURL(string URL)
        {
            WebRequest wReq = WebRequest.Create(URL);

            try
            {
                WebResponse wResp = wReq.GetResponse();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        #region Message

        /// <summary>
        /// Turns lines items[1] onward into HTML, each kept line ending in &lt;br&gt;; items[0] is
        /// skipped. Each line containing one of the listed markers is split so the text up to the
        /// marker stays plain and the rest is wrapped in blue bold. Unmarked lines before the first
        /// marked line are kept plain, and unmarked lines after it are dropped.
        /// </summary>
        private string createMessage_Line(string name, string[] items, int itemNumber, M1Fleet.Comms.MessageType msgType, ref string startDesc, ref string endDesc)
        {
            StringBuilder sb = new StringBuilder();
            string strData = "";
            int iLength;
            int iItemLength;
            bool bMarkedLineSeen = false;

            for (int i = 1; i < items.Length; i++)
            {
                iLength = -1;
                iItemLength = items[i].ToString().Length;

                // Markers are tried in this order and the first one the line contains wins.
                // Substring(0, n).Length is simply n, so iLength is the match index plus 3, 5 or
                // 6: a marker found at index 8 with offset 5 gives 13, leaving characters 0 to 12
                // plain.
                if (items[i].ToString().Contains(M1Fleet.Comms.MessageParser._lfData["27"].ToString() + " "))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(M1Fleet.Comms.MessageParser._lfData["27"].ToString() + " ") + 3).Length;
                else if (items[i].ToString().Contains(" " + M1Fleet.Comms.MessageParser._lfData["13"].ToString() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + M1Fleet.Comms.MessageParser._lfData["13"].ToString() + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strS + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" S ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strE + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strW + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strNE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strNE + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strNW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strNW + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strSE + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strSW + " ") + 6).Length;

                // iLength stays -1 only when no marker matched, since any match gives at least the
                // offset.
                if (iLength < 1)
                {
                    if (!bMarkedLineSeen)
                        strData = items[i].ToString() + "<br> ";
                    else
                        strData = "";
                }
                else
                {
                    // The bold part runs from iLength to the end of the line; for a 20-character
                    // line with iLength 13 that is the last 7 characters.
                    strData = items[i].ToString().Substring(0, iLength) + "<font color='blue'><b>" + items[i].ToString().Substring(iLength, iItemLength - iLength) + "</b></font><br> ";
                    bMarkedLineSeen = true;
                    // A marked line containing _lfData["96"] is also returned through startDesc,
                    // or one containing _lfData["97"] through endDesc; if several lines match, the
                    // last one wins, and with none the caller's values are left unchanged.
                    if (items[i].ToString().Contains(M1Fleet.Comms.MessageParser._lfData["96"].ToString()))
                        startDesc = strData;
                    else if (items[i].ToString().Contains(M1Fleet.Comms.MessageParser._lfData["97"].ToString()))
                        endDesc = strData;

                }
                sb.AppendFormat("{0}", strData);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same plain-then-bold line scheme as createMessage_Line, without the startDesc and
        /// endDesc outputs, using strAT and the upper-cased forms of the other marker strings.
        /// </summary>
        private string createMessage2(string name, string[] items, int itemNumber, M1Fleet.Comms.MessageType msgType)
        {
            StringBuilder sb = new StringBuilder();
            string strData = "";
            int iLength;
            int iItemLength;
            bool bMarkedLineSeen = false;

            for (int i = 1; i < items.Length; i++)
            {
                iLength = -1;
                iItemLength = items[i].ToString().Length;

                // Contains tests the line as it is, while the index for the later markers is taken
                // from the upper-cased line; String.ToUpper maps character for character, so that
                // index points at the same place in the original line.
                if (items[i].ToString().Contains(strAT + " "))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(strAT + " ") + 3).Length;
                else if (items[i].ToString().Contains(" " + strN.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strN.ToUpper() + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strS.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strS.ToUpper() + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strE.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strE.ToUpper() + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strW.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strW.ToUpper() + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strNE.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strNE.ToUpper() + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strNW.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strNW.ToUpper() + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSE.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strSE.ToUpper() + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSW.ToUpper() + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().ToUpper().IndexOf(" " + strSW.ToUpper() + " ") + 6).Length;

                if (iLength < 1)
                {
                    if (!bMarkedLineSeen)
                        strData = items[i].ToString() + "<br> ";
                    else
                        strData = "";
                }
                else
                {
                    strData = items[i].ToString().Substring(0, iLength) + "<font color='blue'><b>" + items[i].ToString().Substring(iLength, iItemLength - iLength) + "</b></font><br> ";
                    bMarkedLineSeen = true;
                }

                sb.AppendFormat("{0}", strData);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds one block wrapped in a tahoma size 1 font. Unmarked lines before the first marked
        /// line end in &lt;br&gt;, marked lines get no trailing break, and a marked line whose
        /// plain part contains strEnd is preceded by &lt;br&gt; so it starts a new line.
        /// </summary>
        private string createMessage3(string name, string[] items, int itemNumber, M1Fleet.Comms.MessageType msgType)
        {

            StringBuilder sb = new StringBuilder();
            string strData = "";
            int iLength;
            int iItemLength;
            bool bMarkedLineSeen = false;

            sb.Append("<font face='tahoma' size='1'>");

            string strDegree_at = "<font color='blue'><b></b></font>";


            for (int i = 1; i < items.Length; i++)
            {
                iLength = -1;
                iItemLength = items[i].ToString().Length;

                // A line with strAT is split there only when it does not also contain strWithSpeed
                // followed by a space; such a line goes on to the other markers.
                if (items[i].ToString().Contains(strAT + " ") && !items[i].ToString().Contains(strWithSpeed + " "))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(strAT + " ") + 3).Length;
                else if (items[i].ToString().Contains(" " + strN + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strN + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strS + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strS + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strE + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strW + " ") + 5).Length;
                else if (items[i].ToString().Contains(" " + strNE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strNE + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strNW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strNW + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSE + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strSE + " ") + 6).Length;
                else if (items[i].ToString().Contains(" " + strSW + " " + strOF))
                    iLength = items[i].ToString().Substring(0, items[i].ToString().IndexOf(" " + strSW + " ") + 6).Length;

                if (iLength < 1)
                {
                    if (!bMarkedLineSeen)
                        strData = items[i].ToString() + "<br>";
                    else
                        strData = "";
                }
                else
                {
                    strData = items[i].ToString().Substring(0, iLength) + "<font color='blue'><b>" + items[i].ToString().Substring(iLength, iItemLength - iLength) + "</b></font>";

                    if (items[i].ToString().Substring(0, iLength).Contains(strEnd))
                        strData = "<br>" + strData;

                    bMarkedLineSeen = true;
                }
                sb.AppendFormat("{0}", strData);
            }
            // Closes the font opened before the loop, so the result is one balanced element even
            // when items has one entry or none.
            sb.Append("</font>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a short HTML block for one report entry, choosing fields by msgType and
        /// itemNumber. The name argument is replaced with an empty blue bold element, so {0} in the
        /// formats below renders as that empty element.
        /// </summary>
        private string createMessage(string name, string[] items, int itemNumber, M1Fleet.Comms.MessageType msgType)
        {
            name = "<font color='blue'><strong></strong></font>";
            StringBuilder sb = new StringBuilder();
            string time = string.Empty;
            // The last item is shown as the time only if it parses as a date in the current
            // culture; otherwise no time line is written.
            if (DateTime.TryParse(items[items.Length - 1].ToString(), out System.DateTime timestamp))
                time = items[items.Length - 1].ToString();

            // For trips only itemNumber 0 and 2 produce output: 0 shows items[1] and items[5], and
            // 2 shows items[1] and items[2], with the second field in blue bold when a time is
            // present; any other itemNumber returns an empty string. These formats start at {1},
            // so the name slot does not appear.
            if (msgType == M1Fleet.Comms.MessageType.Trip)
            {
                if (itemNumber == 0)
                {
                    if (time != string.Empty)
                        sb.AppendFormat("<font size='1' face='tahoma' >{1}</br><font color='blue'><strong>{2}</strong></font></br>{3}</font>", name, items[1], items[5], time);
                    else
                        sb.AppendFormat("<font size='1' face='tahoma' >{1}</br>{2}</font>", name, items[1], items[5]);
                }
                if (itemNumber == 2)
                {
                    if (time != string.Empty)
                        sb.AppendFormat("<font size='1' face='tahoma'  >{1}</br><font color='blue'><strong>{2}</strong></font></br>{3}</font>", name, items[1], items[2], time);
                    else
                        sb.AppendFormat("<font size='1' face='tahoma'  >{1}</br>{2}</font>", name, items[1], items[2]);
                }
            }
            else
            {
                if (time != string.Empty)
                {
                    // Here items needs at least four entries. When items[3] parses as an invariant
                    // number it is left out; otherwise it is added as its own blue bold line
                    // before the time. For example, 45.5 or 1,200 is omitted, while text such as
                    // abc is shown.
                    if (double.TryParse(items[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double speedNumber))
                        sb.AppendFormat("<font size='1' face='tahoma'  >{0}</br>{1}</br>{2}</br>{3}</font>", name, items[1], items[2], time);
                    else
                    {
                        sb.AppendFormat("<font size='1' face='tahoma'  >{0}</br>{1}</br>{2}</br>", name, items[1], items[2]);

                        sb.Append("<font color='blue'><strong>" + items[3] + "</strong></font><br/>");

                        sb.AppendFormat("{0}</font>", time);
                    }
                }
                else
                    sb.AppendFormat("<font size='1' face='tahoma' >{0}</br>{1}</br>{2}</font>", name, items[1], items[2]);
            }
            return sb.ToString();
        }


        #endregion 

        /// <summary>
        /// Turns four tokens separated by single spaces, apostrophes or double quotes into a
        /// decimal via util.Convert. The first three are parsed as invariant decimals and the
        /// fourth is passed as it is, so 57 51 32.38 N yields 57, 51, 32.38 and N. Empty entries
        /// are kept, so two separators in a row, as in 51' 32, leave an empty token and
        /// decimal.Parse throws.
        /// </summary>
        private decimal ConvertCoordinate(string val)
        {
            string[] parts = val.Split(new string[] { " ", "'", "\"" }, StringSplitOptions.None);
            return util.Convert(decimal.Parse(parts[0], CultureInfo.InvariantCulture), decimal.Parse(parts[1], CultureInfo.InvariantCulture), decimal.Parse(parts[2], CultureInfo.InvariantCulture), parts[3]);
        }

        /// <summary>
        /// Picks the tokens that carry a decimal point from space-split coordinate text, in reverse
        /// order. Walking from the end, a token is kept when it contains a double quote or parses
        /// as an invariant decimal, does not parse as an int, and contains a dot. For the example
        /// below, 36.26" and 32.38" are kept, giving { 36.26", 32.38" }, while 57° and 51' are
        /// skipped.
        /// </summary>
        private string[] getCoordinates(string[] vals)
        {
            //N 57° 51' 32.38" E 13° 59' 36.26"
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            int position = 0;
            decimal value;
            int iVal;

            for (int i = vals.Length - 1; i >= 0; i--)
            {
                if (vals[i].Contains("\"") || decimal.TryParse(vals[i].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    if (!int.TryParse(vals[i].ToString(), out iVal))
                    {
                        if (vals[i].ToString().Contains("."))
                        {
                            arr.Add(vals[i].ToString());
                            position += 1;
                        }
                    }
                }

            }

            // The ArrayList holds only strings, so it converts to string[] with the String element
            // type.
            return (String[])arr.ToArray(System.Type.GetType("System.String"));
        }

        #region Load Trajectories

        /// <summary>
        /// Fills the report list for itemID, then loads that device's settings into the edit
        /// controls.
        /// </summary>
        private void LoadData(string itemID)
        {
            object[] reportItems = M1Fleet.Data.DataManager.GetReportEntries(itemID);
            int count = 0;

            foreach (object item in reportItems)
            {
                count += 1;
                string[] vals = (string[])item;

                // Each entry is a string array, and elements 0, 1 and 4 go to CreateReportItem, so
                // every entry needs at least five elements.
                var r = CreateReportItem(vals[0], vals[1], string.Empty, true, vals[4]);

                // count is 1 for the first entry, so entries 1, 3 and 5 get WhiteSmoke and entries
                // 2 and 4 get White, giving alternating bands.
                if (count % 2 == 1)
                {
                    r.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    r.BackColor = System.Drawing.Color.White;
                }
            }

            M1Fleet.Data.Device dev = M1Fleet.Data.DataManager.GetRegisteredDevice(itemID);
            // An itemID with no registered device leaves all the settings controls as they were.
            if (dev != null)
            {
                setSmartTrackButtons(dev);
                setDeviceDataDisplay(dev);
                // This is read after setDeviceDataDisplay, so it holds this device's number; if
                // that method used Invoke, it waited for the UI thread, so the text box is already
                // updated.
                this.srcDeviceNumber = txtPhoneNumber.Text;
                
                Trip.Checked = dev.Trip;
                TripStart.Checked = dev.TripStart;
                txtPeriodicFindDistance.Text = (dev.PeriodicDistance).ToString();
                Zone.Checked = dev.Zone;
                PeriodicFind.Checked = dev.PeriodicFind;
                txtMaxSpeed.Text = dev.MaxSpeed.ToString();
                Speed.Checked = dev.SpeedReporting;
                Ignition.Checked = dev.Ignition;
                txtZoneDistance.Text = (dev.ZoneDistance).ToString();
                cmbTime.Text = dev.PeriodicTime.ToString();
                Power.Checked = dev.PowerReporting;
            }
        } 

        #endregion

        /// <summary>
        /// Looks up the registered device for itemID and shows it; the other overload needs a
        /// non-null device, since it reads dev.Name straight away.
        /// </summary>
        private void setDeviceDataDisplay(string itemID)
        {
            setDeviceDataDisplay(M1Fleet.Data.DataManager.GetRegisteredDevice(itemID));
        }
        /// <summary>
        /// Copies a device's identity fields into the detail controls. Each control is checked for
        /// InvokeRequired, and from another thread the value goes through dSetTextBoxText with the
        /// control and the value as its two arguments; Control.Invoke blocks until the UI thread
        /// has run it.
        /// </summary>
        private void setDeviceDataDisplay(M1Fleet.Data.Device dev)
        {
            if (this.txtVehicleName.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtVehicleName;
                ctrls[1] = dev.Name;
                this.txtVehicleName.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtVehicleName.Text = dev.Name;
            }

            if (this.txtPhoneNumber.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtPhoneNumber;
                ctrls[1] = dev.DeviceNumber;
                this.txtPhoneNumber.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtPhoneNumber.Text = dev.DeviceNumber;
            }

            if (this.txtPassword.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtPassword;
                ctrls[1] = dev.PINCode;
                this.txtPassword.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtPassword.Text = dev.PINCode;
            }

            // Off the UI thread the icon goes through the same delegate as the text boxes, while
            // on the UI thread it is set through SelectedValue.
            if (this.cmbIcon.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = cmbIcon;
                ctrls[1] = dev.Icon;
                this.cmbIcon.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.cmbIcon.SelectedValue = dev.Icon;

            }

            if (this.txtIMEI.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtIMEI;
                ctrls[1] = dev.IMEI;
                this.txtIMEI.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtIMEI.Text = dev.IMEI;
            }

            if (this.txtFirmwareVersion.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtFirmwareVersion;
                ctrls[1] = dev.FirmwareVersion;
                this.txtFirmwareVersion.Invoke(this.dSetTextBoxText, ctrls);

            }
            else
            {
                this.txtFirmwareVersion.Text = dev.FirmwareVersion;

            }

            if (this.txtLDVersion.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtLDVersion;
                ctrls[1] = dev.LocationDirectoryFileVersion;
                this.txtLDVersion.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtLDVersion.Text = dev.LocationDirectoryFileVersion;
            }

            if (this.txtLFVersion.InvokeRequired)
            {
                Object[] ctrls = new Object[2];
                ctrls[0] = txtLFVersion;
                ctrls[1] = dev.LanguageFileVersion;
                this.txtLFVersion.Invoke(this.dSetTextBoxText, ctrls);
            }
            else
            {
                this.txtLFVersion.Text = dev.LanguageFileVersion;
            }

            // The box's Grp_ID values are read from the database as long; an int would match none.
            if (this.cboGroups.InvokeRequired)
                this.cboGroups.Invoke(new MethodInvoker(delegate { this.cboGroups.SelectedValue = (long)dev.GroupID; }));
            else
                this.cboGroups.SelectedValue = (long)dev.GroupID;


        }
        #region Context Menu Events

        /// <summary>
        /// Opens the modem dialog modally for the current language, owned by this form.
        /// </summary>
        private void connectModemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ManageModem frmManageModem = new ManageModem(AppLanguage);
            frmManageModem.ShowDialog(this);
        }
        private void applicationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            util.Connect();
        }

        /// <summary>
        /// Sends the register command to each checked device node, then to the selected node. The
        /// loop skips a checked node whose Tag equals the selected one, so a device that is both
        /// checked and selected gets the command once. A selected node is required, since its Tag
        /// is read on every pass.
        /// </summary>
        private void reregisterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.TreeNode tn in m_tnNodesChecked)
            {
                if (this.tvDeviceList.SelectedNode.Tag.ToString() != tn.Tag.ToString())
                {
                    if (tn.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        string deviceID = tn.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

                        // A Tag of just DEVICE: gives an empty ID and is skipped; dev is then used
                        // without a null check, so the ID must belong to a registered device.
                        if (deviceID.Length > 0)
                        {
                            M1Fleet.Data.Device dev = M1Fleet.Data.DataManager.GetRegisteredDevice(deviceID);
                            string registerCommand = M1Fleet.Data.ConfigurationData.RegisterCommand;
                            // Each _pincode_ placeholder in the configured command is replaced
                            // with the device's PIN, so REG _pincode_ becomes REG 1234 for PIN
                            // 1234.
                            string cmd = registerCommand.Replace("_pincode_", dev.PINCode);
                            string strAction = "send";

                            RegisterDevice_BySMS(strAction, dev, cmd);
                        }
                    }
                }
            }

            if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                string deviceID = this.tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

                M1Fleet.Data.Device dev = M1Fleet.Data.DataManager.GetRegisteredDevice(deviceID);
                string registerCommand = M1Fleet.Data.ConfigurationData.RegisterCommand;
                string cmd = registerCommand.Replace("_pincode_", dev.PINCode);
                string strAction = "send";

                RegisterDevice_BySMS(strAction, dev, cmd);
            }
        }

        /// <summary>
        /// Sends two SMS messages to the device number only when util.isModemAvailable accepts
        /// strAction: first cmd, then the configured RegisterCommand2; otherwise nothing is sent.
        /// </summary>
        public void RegisterDevice_BySMS(string strAction, M1Fleet.Data.Device dev, string cmd)
        {
            if (util.isModemAvailable(strAction))
            {
                SendMessage(dev.DeviceNumber, cmd);
                SendMessage(dev.DeviceNumber, M1Fleet.Data.ConfigurationData.RegisterCommand2);
            }
        }

        /// <summary>
        /// Unregisters the selected device, removes its upper-cased ID from devices, and only then
        /// rebuilds the tree with FillDeviceList.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                string deviceID = this.tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                M1Fleet.Data.DataManager.UnRegisterDevice(deviceID);
                devices.Remove(deviceID);


                FillDeviceList();
            }
        }

        public void SetDefaultPelvotra(string DeviceID, M1Fleet.Data.Device dev)
        {
        }

        /// <summary>
        /// Sends msg to the device of the selected tree node; a null or empty message, no selection
        /// or a non-device node sends nothing. The ID taken from the Tag is used as the destination
        /// number.
        /// </summary>
        private void sendAdminMessage(string msg)
        {
            if (msg != null && msg.Length > 0)
            {
                if (tvDeviceList.SelectedNode != null && tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string deviceID = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    sendAdminMessage(deviceID, msg);
                }
            }
        }

        /// <summary>
        /// Passes msg straight to SendMessage with no checks of its own.
        /// </summary>
        private void sendAdminMessage(string number, string msg)
        {
            SendMessage(number, msg);
        }
        #endregion

        /// <summary>
        /// Maps a period label to its length in minutes as a string: 2 Hours gives 120 (2 × 60),
        /// Day gives 1440, and Week gives 10080 (7 × 1440). Matching is exact and case-sensitive,
        /// and any other value, such as an already numeric 10, is returned unchanged.
        /// </summary>
        private string GetMinutes(string val)
        {
            switch (val)
            {
                case "1 Minute":
                    return "1";
                case "5 Minutes":
                    return "5";
                case "15 Minutes":
                    return "15";
                case "30 Minutes":
                    return "30";
                case "45 Minutes":
                    return "45";
                case "1 Hour":
                    return "60";
                case "2 Hours":
                    return "120";
                case "4 Hours":
                    return "240";
                case "8 Hours":
                    return "480";
                case "12 Hours":
                    return "720";
                case "Day":
                    return "1440";
                case "Week":
                    return "10080";
                default:
                    return val;
            }
        }
    }
}

/*
 * Runs the M1 report parser on an SMS given on the command line and prints what it extracted, then
 * round-trips one device through a DataTable. Before ProcessFromSms runs, Main loads the report's
 * phrase table with LoadLanguageFile from "M1 English Language.LF". Print writes only fields that
 * hold text. The one arrFields array both builds the columns and values and feeds SetFields, so
 * fields and columns keep the same order.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using Pelvotra.M1Web.System;

namespace Pelvotra.M1Web.System.Example
{
    /// <summary>
    /// Parses the SMS text given on the command line with TMReport and prints the report's fields,
    /// then maps a TMDevice to a DataRow and back with GetFields and SetFields.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: Pelvotra.M1Web.System.Example.exe \"<SMS text>\"");
                return;
            }

            TMReport oReport = new TMReport();
            // The language file is looked up beside the executing assembly rather than in the
            // working directory, so it is found from any current folder.
            oReport.pHTLanguages = LoadLanguageFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "M1 English Language.LF"));
            oReport.pTimeStamp = DateTime.Now;
            // The shell splits unquoted text into several arguments, and joining them with single
            // spaces rebuilds it: A, B, C becomes "A B C", though runs of spaces shrink to one.
            oReport.ProcessFromSms(string.Join(" ", args));

            Console.WriteLine("Type:        " + oReport.pReportType);
            Console.WriteLine("Date:        " + oReport.pSmsDateTime.ToString("yyyy-MM-dd HH:mm"));
            Console.WriteLine("Header:      " + oReport.pHeaderString);
            Console.WriteLine("Coordinates: " + oReport.GetCoordinatesString());
            Console.WriteLine("Landmarks:   " + oReport.GetLandmarksString());
            Print("Speed", oReport.pSpeed);
            Print("Direction", oReport.pDirection);
            Print("Start", oReport.pStartTime);
            Print("End", oReport.pEndTime);
            Print("Trip time", oReport.pTripTime);
            Print("Distance", oReport.pDistance);
            Print("Max speed", oReport.pMaxSpeed);
            Print("Avg speed", oReport.pAvgSpeed);
            Print("Idle time", oReport.pIdleTime);
            Print("Other info", oReport.pOtherInfo);

            // A column for each field that GetFields returns, filled from one device.
            TMDevice oDevice = new TMDevice();
            oDevice.pName = "Truck One";
            oDevice.pMobileNo = "+4790000001";
            oDevice.pGroupID = 2;
            object[,] arrFields = oDevice.GetFields(typeof(TMDevice));
            DataTable dtDevices = new DataTable("Devices");
            // There is one value for each row of arrFields, taken in the order its column is
            // added, because Rows.Add matches values to columns by position.
            object[] arrValues = new object[arrFields.GetLength(0)];
            for (int i = 0; i < arrValues.Length; i++)
            {
                FieldInfo fi = (FieldInfo)arrFields[i, 0];
                dtDevices.Columns.Add(fi.Name, fi.FieldType);
                arrValues[i] = fi.GetValue(oDevice);
            }
            DataRow drDevice = dtDevices.Rows.Add(arrValues);

            Console.WriteLine();
            Console.WriteLine("TMDevice row:");
            foreach (DataColumn dc in dtDevices.Columns)
            {
                Console.WriteLine("  " + dc.ColumnName + " = " + drDevice[dc]);
            }

            // SetFields fills only the fields that carry a TMAttDBColumn attribute.
            TMDevice oCopy = new TMDevice();
            oCopy.SetFields(arrFields, drDevice);
            Console.WriteLine("Read back:   " + oCopy.pName + " " + oCopy.pMobileNo + " group " + oCopy.pGroupID);
        }

        static void Print(string sName, string sValue)
        {
            if (sValue != null && sValue.Length > 0)
            {
                // Padding "Speed:" to 13 characters lines its value up with the "Coordinates: "
                // label above.
                Console.WriteLine((sName + ":").PadRight(13) + sValue);
            }
        }

        /// <summary>
        /// The phrase lines ("key|phrase") of a language file, read as M1 Fleet reads them.
        /// </summary>
        static Hashtable LoadLanguageFile(string sPath)
        {
            Hashtable ht = new Hashtable();
            StreamReader objStreamReader = new StreamReader(sPath, true);
            // A reader that did not detect UTF-16 little-endian is replaced by one that reads the
            // file as ISO-8859-1.
            if (objStreamReader.CurrentEncoding != Encoding.Unicode)
            {
                objStreamReader = new StreamReader(sPath, Encoding.GetEncoding("ISO-8859-1"));
            }
            while (!objStreamReader.EndOfStream)
            {
                string[] arrSplit = objStreamReader.ReadLine().Split('|');
                // Lines without a '|' are skipped, and any text after a second '|' is ignored.
                if (arrSplit.Length > 1)
                {
                    // A later line with the same key overwrites the earlier one, and an empty
                    // phrase is stored as one space, so "Idle|" maps "Idle" to " ".
                    ht[arrSplit[0].Trim()] = arrSplit[1].Trim().Length > 0 ? arrSplit[1].Trim() : " ";
                }
            }
            objStreamReader.Close();
            return ht;
        }
    }
}

/*
 * Builds KML files that draw a device's trip as a coloured path with two pushpin placemarks, using
 * an XmlTextWriter. SavePointLine writes a whole one-trip file into the common application data
 * folder in one call. To put several trips in one file, call BeginCreateMapsLine to open the file
 * and its root elements, then AddTripLines once per trip after setting Coords, then
 * EndCreateMapsLine to close both open elements and the file. Both routes use
 * createActualLandmarks for the markers and createActualLine for the path. Both of these read the
 * shared _Coords list, which must hold at least one point.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using M1Fleet.Data;
using System.Drawing;
using System.Globalization;

namespace M1Fleet.Comms
{
    class KMLLine
    {
        /// <summary>
        /// Ordered track points. The path follows list order, and the first and last entries are
        /// used for the marker positions and the camera target.
        /// </summary>
        List<KMLCoordinates> _Coords = new List<KMLCoordinates>();
        /// <summary>
        /// Stored and exposed, but no output written by this class reads it.
        /// </summary>
        KMLAltitudeMode _AltitudeMode = KMLAltitudeMode.ClampToGround;

        /// <summary>
        /// Folder used only by BeginCreateMapsLine. The setter keeps a trailing backslash on it so
        /// a file name can be appended directly.
        /// </summary>
        string _KMLFilePath = string.Empty;
        /// <summary>
        /// Base name without extension; ".kml" is appended when the file is created.
        /// </summary>
        string _KMLFileName = string.Empty;
        string _Name = "";
        string _Description = "";

        public KMLLine()
        {
        }

        public KMLLine(List<KMLCoordinates> Coords)
        {
            // The list is stored as given, so changes the caller makes to it later show in the
            // output.
            _Coords = Coords;
        }

        public KMLLine(List<KMLCoordinates> Coords, string Name)
        {
            _Name = Name;
            _Coords = Coords;
        }

        public KMLLine(List<KMLCoordinates> Coords, string Name, string Description)
        {
            _Description = Description;
            _Name = Name;
            _Coords = Coords;
        }

        public List<KMLCoordinates> Coords
        {
            get { return _Coords; }
            set { _Coords = value; }
        }

        public KMLAltitudeMode AltitudeMode
        {
            get { return _AltitudeMode; }
            set { _AltitudeMode = value; }
        }

        public string KMLFilePath
        {
            get { return _KMLFilePath; }
            // The value must be non-empty, because Substring(Length - 1, 1) on an empty string
            // throws ArgumentOutOfRangeException. For example, "C:\\out" becomes "C:\\out\\", and
            // a value that already ends in a backslash is left unchanged.
            set
            {
                _KMLFilePath = value;
                if (_KMLFilePath.Substring(_KMLFilePath.Length - 1, 1) != "\\") _KMLFilePath += "\\";
            }
        }

        public string KMLFileName
        {
            get { return _KMLFileName; }
            set { _KMLFileName = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Writes one Placemark that the caller's writer must already be inside, normally Document.
        /// The longitude, latitude and altitude strings are used twice: for the LookAt camera
        /// target and for the Point coordinates. They must already be invariant-culture text,
        /// because KML expects '.' as the decimal separator. _styleUrl must match the id of a Style
        /// written earlier in the same document, prefixed with '#'.
        /// </summary>
        void createActualLandmarks(XmlTextWriter xtr, string _DeviceName, string _typeOfTrip, string _DeviceDesc, string _Longitude, string _Latitude, string _Altitude, string _styleUrl)
        {
            xtr.WriteStartElement("Placemark");
            xtr.WriteStartElement("name");
            xtr.WriteString(_DeviceName);
            xtr.WriteEndElement();
            xtr.WriteStartElement("description");
            xtr.WriteString(_DeviceDesc);
            xtr.WriteEndElement();


            xtr.WriteStartElement("LookAt");

            xtr.WriteStartElement("longitude");
            xtr.WriteString(_Longitude);
            xtr.WriteEndElement();
            xtr.WriteStartElement("latitude");
            xtr.WriteString(_Latitude);
            xtr.WriteEndElement();
            xtr.WriteStartElement("altitude");
            xtr.WriteString(_Altitude);
            xtr.WriteEndElement();
            xtr.WriteStartElement("heading");
            xtr.WriteString("0");
            xtr.WriteEndElement();

            xtr.WriteStartElement("altitudemode");
            xtr.WriteString("relativeToGround");
            xtr.WriteEndElement();
            // Closes LookAt; the four preceding WriteEndElement calls each close one child
            // element.
            xtr.WriteEndElement();

            xtr.WriteStartElement("styleUrl");
            xtr.WriteString(_styleUrl);
            xtr.WriteEndElement();

            xtr.WriteStartElement("Point");
            xtr.WriteStartElement("coordinates");
            // KML point coordinates are longitude first, then latitude, then altitude.
            xtr.WriteString(_Longitude + ", " + _Latitude + ", " + _Altitude);
            xtr.WriteEndElement();
            xtr.WriteEndElement();
           
            xtr.WriteEndElement();

        }

        /// <summary>
        /// Joins every point as "lon, lat, alt " in list order, using the invariant culture so
        /// decimals always use '.'. For two points (1.5, 2.5, 0) and (3, 4, 0) the result is "1.5,
        /// 2.5, 0 3, 4, 0 ", with a trailing space. An empty list gives an empty string.
        /// </summary>
        string GetCoordinateString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < _Coords.Count; i++)
            {
                stringBuilder.Append(_Coords[i].Longitude.ToString(CultureInfo.InvariantCulture) + ", " + _Coords[i].Latitude.ToString(CultureInfo.InvariantCulture) + ", " + _Coords[i].Altitude.ToString(CultureInfo.InvariantCulture) + " ");
            }

            return stringBuilder.ToString();

        }

        /// <summary>
        /// Writes a complete file in one call and returns its full path through filename. It
        /// ignores KMLFilePath and writes to Application.CommonAppDataPath instead. Coords must not
        /// be empty, because both marker calls index into the list.
        /// </summary>
        public void SavePointLine(ref string filename, string _DeviceName, string _DeviceDesc, string _StartDesc, string _EndDesc)
        {
            string tmpFileName = System.IO.Path.Combine(Application.CommonAppDataPath, _KMLFileName + ".kml");
            // Removes any previous file of the same name before the writer is created.
            if (File.Exists(tmpFileName)) File.Delete(tmpFileName);
            filename = tmpFileName;
            // With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding attribute
            // out of the XML declaration.
            XmlTextWriter xtr = new XmlTextWriter(tmpFileName, null);
            xtr.WriteStartDocument();
            xtr.WriteStartElement("kml");
            xtr.WriteAttributeString("xmlns", "http://earth.google.com/kml/2.2");
            xtr.WriteStartElement("Document");

            xtr.WriteStartElement("name");
            xtr.WriteString(_DeviceName);
            xtr.WriteEndElement();

            xtr.WriteStartElement("open");
            xtr.WriteString("1");
            xtr.WriteEndElement();


            xtr.WriteStartElement("description");
            xtr.WriteString(_DeviceDesc);
            xtr.WriteEndElement();


            // Style id "globeIcon" is what the first marker's "#globeIcon" styleUrl refers to.
            xtr.WriteStartElement("Style");
            xtr.WriteAttributeString("id", "globeIcon");

            xtr.WriteStartElement("IconStyle");
            xtr.WriteStartElement("Icon");
            xtr.WriteStartElement("href");
            xtr.WriteString("http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png");
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            
            xtr.WriteStartElement("LineStyle");

            xtr.WriteStartElement("width");
            xtr.WriteString("2");
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteEndElement();

            // In this method the "Start" marker is placed at the last point in Coords, and the
            // "End" marker further down at the first point. AddTripLines uses the opposite order.
            createActualLandmarks(xtr, _DeviceName, "Start", 
                _StartDesc, _Coords[_Coords.Count - 1].Longitude.ToString(CultureInfo.InvariantCulture),
                _Coords[_Coords.Count - 1].Latitude.ToString(CultureInfo.InvariantCulture), "0", "#globeIcon");

            xtr.WriteStartElement("Style");
            xtr.WriteAttributeString("id", "globeIcon2");
  
            xtr.WriteStartElement("IconStyle");
            xtr.WriteStartElement("Icon");
            xtr.WriteStartElement("href");
            xtr.WriteString("http://maps.google.com/mapfiles/kml/pushpin/red-pushpin.png");
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteStartElement("LineStyle");

            xtr.WriteStartElement("width");
            xtr.WriteString("2");
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteEndElement();

            createActualLandmarks(xtr, _DeviceName, "End", _EndDesc, _Coords[0].Longitude.ToString(CultureInfo.InvariantCulture),
                _Coords[0].Latitude.ToString(CultureInfo.InvariantCulture), "0", "#globeIcon2");


            // The path placemark comes after both markers. It uses _DeviceDesc for its name and
            // the first point for its camera target.
            createActualLine(xtr, _DeviceName, _DeviceDesc, _StartDesc, _EndDesc);

            // Closes Document; WriteEndDocument then closes kml before the file is closed.
            xtr.WriteEndElement();

            xtr.WriteEndDocument();
            xtr.Close();

        }
     
        /// <summary>
        /// Writes the Placemark holding the trip's LineString. Its camera centres on the first
        /// point. The line colour comes from the "TripPathColor" application setting, given in HTML
        /// form.
        /// </summary>
        void createActualLine(XmlTextWriter xtr, string _DeviceName, string _DeviceDesc, string startLocation, string endLocation)
        {
            xtr.WriteStartElement("Placemark");

            xtr.WriteStartElement("name"); 
            xtr.WriteString(_DeviceDesc + "'s path");
            xtr.WriteEndElement();

            xtr.WriteStartElement("description"); 
            xtr.WriteString("");
            xtr.WriteEndElement();

           // The range and tilt values here are fixed camera settings written as they are. Only
           // the position changes between trips.
           xtr.WriteStartElement("LookAt");
            xtr.WriteStartElement("longitude");
            xtr.WriteString(_Coords[0].Longitude.ToString(CultureInfo.InvariantCulture));
            xtr.WriteEndElement();
            xtr.WriteStartElement("latitude");
            xtr.WriteString(_Coords[0].Latitude.ToString(CultureInfo.InvariantCulture));
            xtr.WriteEndElement();
            xtr.WriteStartElement("altitude");
            xtr.WriteString(_Coords[0].Altitude.ToString(CultureInfo.InvariantCulture));
            xtr.WriteEndElement();
            xtr.WriteStartElement("range");
            xtr.WriteString("365.2646606980322");
            xtr.WriteEndElement();
            xtr.WriteStartElement("tilt");
            xtr.WriteString("10.55750733918048");
            xtr.WriteEndElement();
            xtr.WriteStartElement("heading");
            xtr.WriteString("0");
            xtr.WriteEndElement();

            xtr.WriteEndElement();

            xtr.WriteStartElement("Style");  
            xtr.WriteStartElement("LineStyle");
            string pathColour = DataManager.GetApplicationConfig("TripPathColor");
            Color color = ColorTranslator.FromHtml(pathColour);
            // ToArgb packs the colour as AARRGGBB in an int. An opaque colour has a negative int,
            // and "{0:X}" formats it as eight hex digits.
            string hexColor = string.Format("{0:X}", color.ToArgb());
            // Reorders AARRGGBB into the aabbggrr order that KML colours use. For example,
            // "#FF0000" gives "FFFF0000", which becomes "FF" + "00" + "00" + "FF" = "FF0000FF".
            string result = string.Format("{0}{1}{2}{3}", hexColor.Substring(0, 2), hexColor.Substring(6,2), hexColor.Substring(4, 2),hexColor.Substring(2, 2));


            xtr.WriteStartElement("color");
            xtr.WriteString(result);
            xtr.WriteEndElement();
            xtr.WriteStartElement("width");
            xtr.WriteString("3");
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteStartElement("LineString");  
            xtr.WriteStartElement("coordinates"); 
            // Every point of Coords is written as one space-separated coordinate list, so the
            // line's vertices follow list order.
            xtr.WriteString(this.GetCoordinateString());
            xtr.WriteEndElement();
            
            xtr.WriteEndElement();

            xtr.WriteEndElement();
            
        }

        /// <summary>
        /// Opens KMLFilePath + KMLFileName + ".kml", writes the header and both marker styles, and
        /// returns the writer with kml and Document still open. The caller owns the writer and must
        /// pass it to EndCreateMapsLine, or the file is left incomplete and open. The document name
        /// and description are written as the fixed text "Sample".
        /// </summary>
        public XmlTextWriter BeginCreateMapsLine(ref string filename)
        {
            // Plain concatenation, so the folder must already end in a backslash. The KMLFilePath
            // setter ensures this; the field's default is empty, which puts the file in the
            // working directory.
            string tmpFileName = _KMLFilePath + _KMLFileName + ".kml";
            if (File.Exists(tmpFileName)) File.Delete(tmpFileName);

            filename = tmpFileName;

            XmlTextWriter xtr = new XmlTextWriter(tmpFileName, null);
            xtr.WriteStartDocument();
            xtr.WriteStartElement("kml");
            xtr.WriteAttributeString("xmlns", "http://earth.google.com/kml/2.2");
            xtr.WriteStartElement("Document");

            xtr.WriteStartElement("name");
            xtr.WriteString("Sample");
            xtr.WriteEndElement();

            xtr.WriteStartElement("open");
            xtr.WriteString("1");
            xtr.WriteEndElement();


            xtr.WriteStartElement("description");
            xtr.WriteString("Sample");
            xtr.WriteEndElement();


            xtr.WriteStartElement("Style");
            xtr.WriteAttributeString("id", "globeIcon");

            xtr.WriteStartElement("IconStyle");
            xtr.WriteStartElement("Icon");
            xtr.WriteStartElement("href");
            xtr.WriteString("http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png");
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteStartElement("LineStyle");

            xtr.WriteStartElement("width");
            xtr.WriteString("2");
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteEndElement();

            xtr.WriteStartElement("Style");
            xtr.WriteAttributeString("id", "globeIcon2");

            xtr.WriteStartElement("IconStyle");
            xtr.WriteStartElement("Icon");
            xtr.WriteStartElement("href");
            xtr.WriteString("http://maps.google.com/mapfiles/kml/pushpin/red-pushpin.png");
            xtr.WriteEndElement();
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteStartElement("LineStyle");

            xtr.WriteStartElement("width");
            xtr.WriteString("2");
            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteEndElement();
            return xtr;
        }

        /// <summary>
        /// Adds one trip to a writer returned by BeginCreateMapsLine. Coords must be set to that
        /// trip's non-empty point list before each call. "Start" is placed at the first point and
        /// "End" at the last, and both refer to the styles written by BeginCreateMapsLine.
        /// </summary>
        public void AddTripLines(XmlTextWriter xtr, string _DeviceName, string _DeviceDesc, string _StartDesc, string _EndDesc)
        {
            createActualLandmarks(xtr, _DeviceName, "Start", 
                _StartDesc, _Coords[0].Longitude.ToString(CultureInfo.InvariantCulture),
                _Coords[0].Latitude.ToString(CultureInfo.InvariantCulture), "0", "#globeIcon");

            createActualLandmarks(xtr, _DeviceName, "End", 
                _EndDesc, _Coords[_Coords.Count - 1].Longitude.ToString(CultureInfo.InvariantCulture),
                _Coords[_Coords.Count - 1].Latitude.ToString(CultureInfo.InvariantCulture), "0", "#globeIcon2");


            createActualLine(xtr, _DeviceName, _DeviceDesc, _StartDesc, _EndDesc);
        }

        /// <summary>
        /// The two WriteEndElement calls close Document and then kml, matching the two elements
        /// BeginCreateMapsLine left open. Close then flushes the writer and releases the file.
        /// </summary>
        public void EndCreateMapsLine(XmlTextWriter xtr)
        {

            xtr.WriteEndElement();
            xtr.WriteEndElement();

            xtr.WriteEndDocument();
            xtr.Close();
        }
    }
}

using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace M1Fleet.Comms
{
    /// <summary>
    /// Writes placemarks to a KML file in the shared application data folder, the way KMLLine
    /// writes its line. Save writes a file with one placemark; CreateHeader, AddPlaceMarker and
    /// CreateFooter write a file with many.
    /// </summary>
    class KMLPoint
    {
        KMLCoordinates _Coords = new KMLCoordinates();

        string _KMLFileName = "M1FleetMarkers";
        string _Name = "";
        string _Description = "";

        public KMLPoint()
        {
        }

        public KMLPoint(KMLCoordinates Coords, string Name, string Description)
        {
            _Coords = Coords;
            _Name = Name;
            _Description = Description;
        }

        /// <summary>
        /// Creates the file, replacing any earlier one, and writes everything up to the first
        /// placemark. kml and Document are left open for AddPlaceMarker and CreateFooter. The
        /// full path is returned through filename and the open writer through xtw.
        /// </summary>
        public void CreateHeader(ref string filename, ref XmlTextWriter xtw)
        {
            string tmpFileName = System.IO.Path.Combine(Application.CommonAppDataPath, _KMLFileName + ".kml");
            if (File.Exists(tmpFileName)) File.Delete(tmpFileName);
            filename = tmpFileName;

            xtw = new XmlTextWriter(tmpFileName, null);
            xtw.WriteStartDocument();
            xtw.WriteStartElement("kml");
            xtw.WriteAttributeString("xmlns", "http://earth.google.com/kml/2.2");
            xtw.WriteStartElement("Document");

            xtw.WriteStartElement("name");
            xtw.WriteString(_Name);
            xtw.WriteEndElement();

            xtw.WriteStartElement("open");
            xtw.WriteString("1");
            xtw.WriteEndElement();

            xtw.WriteStartElement("description");
            xtw.WriteString(_Description);
            xtw.WriteEndElement();

            // Every placemark refers to this style by id.
            xtw.WriteStartElement("Style");
            xtw.WriteAttributeString("id", "globeIcon");

            xtw.WriteStartElement("IconStyle");
            xtw.WriteStartElement("Icon");
            xtw.WriteStartElement("href");
            xtw.WriteString("http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png");
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            xtw.WriteEndElement();
        }

        /// <summary>
        /// Closes Document and kml, which CreateHeader left open, and then the file.
        /// </summary>
        public void CreateFooter(XmlTextWriter xtw)
        {
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            xtw.WriteEndDocument();
            xtw.Close();
        }

        /// <summary>
        /// Writes one pin Placemark with the given id. The coordinate strings are written exactly
        /// as given, in longitude, latitude, altitude order, both in LookAt and in Point.
        /// </summary>
        public void AddPlaceMarker(XmlTextWriter xtw, string _DeviceName, string _DeviceDesc, string _Longitude, string _Latitude, string _Altitude, string _ID)
        {
            xtw.WriteStartElement("Placemark");
            xtw.WriteAttributeString("id", _ID);

            xtw.WriteStartElement("name");
            xtw.WriteString(_DeviceName);
            xtw.WriteEndElement();
            xtw.WriteStartElement("description");
            xtw.WriteString(_DeviceDesc);
            xtw.WriteEndElement();

            xtw.WriteStartElement("LookAt");
            xtw.WriteStartElement("longitude");
            xtw.WriteString(_Longitude);
            xtw.WriteEndElement();
            xtw.WriteStartElement("latitude");
            xtw.WriteString(_Latitude);
            xtw.WriteEndElement();
            xtw.WriteStartElement("altitude");
            xtw.WriteString(_Altitude);
            xtw.WriteEndElement();
            xtw.WriteStartElement("heading");
            xtw.WriteString("0");
            xtw.WriteEndElement();
            xtw.WriteStartElement("altitudemode");
            xtw.WriteString("relativeToGround");
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            xtw.WriteStartElement("styleUrl");
            xtw.WriteString("#globeIcon");
            xtw.WriteEndElement();

            xtw.WriteStartElement("Point");
            xtw.WriteStartElement("coordinates");
            xtw.WriteString(_Longitude + ", " + _Latitude + ", " + _Altitude);
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            xtw.WriteEndElement();
        }

        /// <summary>
        /// Writes a complete file holding the one placemark given. The full path is returned
        /// through filename.
        /// </summary>
        public void Save(ref string filename, string _DeviceName, string _DeviceDesc, string _Longitude, string _Latitude, string _Altitude, string _ID)
        {
            XmlTextWriter xtw = null;
            CreateHeader(ref filename, ref xtw);
            AddPlaceMarker(xtw, _DeviceName, _DeviceDesc, _Longitude, _Latitude, _Altitude, _ID);
            CreateFooter(xtw);
        }
    }
}

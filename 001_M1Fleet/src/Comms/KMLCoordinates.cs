namespace M1Fleet.Comms
{
    /// <summary>
    /// Holds position coordinates as decimal numbers.
    /// </summary>
    class KMLCoordinates
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public KMLCoordinates()
        {
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public KMLCoordinates(double Longitude, double Latitude)
        {
            _Longitude = Longitude;
            _Latitude = Latitude;
        }
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public KMLCoordinates(double Longitude, double Latitude, double Altitude)
        {
            _Longitude = Longitude;
            _Latitude = Latitude;
            _Altitude = Altitude;
        }
        /// <summary>
        /// A coordinate that was never set stays 0.0, which cannot be told apart from a real zero.
        /// </summary>
        private double _Latitude = 0.0;

        private double _Longitude = 0.0;

        private double _Altitude = 0.0;

        /// <summary>
        /// Latitude in decimal digits (as opposed to
        /// degrees, minutes, seconds format)
        /// </summary>
        public double Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        /// <summary>
        /// Longitude in decimal digits (as opposed to
        /// degrees, minutes, seconds format)
        /// </summary>
        public double Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }

        /// <summary>
        /// Altitude in decimal digits
        /// </summary>
        public double Altitude
        {
            get { return _Altitude; }
            set { _Altitude = value; }
        }
    }
}

// Stand-in for System.Device.Location.GeoCoordinate (Mono has no System.Device):
// a latitude/longitude/altitude point whose GetDistanceTo gives the great-circle
// (haversine) distance in metres on a sphere of radius 6378137 m. Altitude is stored
// but not used in the distance. Only the members this project uses are provided.
using System;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        private const double EarthRadiusMetres = 6378137.0;

        private readonly double latitude;
        private readonly double longitude;
        private readonly double altitude;

        /// <param name="latitude">Degrees, -90 to 90.</param>
        /// <param name="longitude">Degrees, -180 to 180.</param>
        /// <param name="altitude">Metres.</param>
        public GeoCoordinate(double latitude, double longitude, double altitude)
        {
            if (latitude < -90.0 || latitude > 90.0)
                throw new ArgumentOutOfRangeException("latitude", "Latitude must be between -90 and 90 degrees.");
            if (longitude < -180.0 || longitude > 180.0)
                throw new ArgumentOutOfRangeException("longitude", "Longitude must be between -180 and 180 degrees.");
            this.latitude = latitude;
            this.longitude = longitude;
            this.altitude = altitude;
        }

        /// <summary>Great-circle distance in metres to <paramref name="other"/>.</summary>
        public double GetDistanceTo(GeoCoordinate other)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (double.IsNaN(latitude) || double.IsNaN(longitude) ||
                double.IsNaN(other.latitude) || double.IsNaN(other.longitude))
                throw new ArgumentException("Latitude or longitude is not a number.");

            const double toRad = Math.PI / 180.0;
            double phi1 = latitude * toRad;
            double phi2 = other.latitude * toRad;
            double dPhi = (other.latitude - latitude) * toRad;
            double dLambda = (other.longitude - longitude) * toRad;

            double sinHalfPhi = Math.Sin(dPhi / 2.0);
            double sinHalfLambda = Math.Sin(dLambda / 2.0);
            double a = sinHalfPhi * sinHalfPhi + Math.Cos(phi1) * Math.Cos(phi2) * sinHalfLambda * sinHalfLambda;
            a = Math.Min(1.0, Math.Max(0.0, a));
            double c = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1.0 - a));
            return EarthRadiusMetres * c;
        }
    }
}

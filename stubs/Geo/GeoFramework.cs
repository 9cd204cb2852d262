// Replacement for the GeoFramework coordinate types used by FormGeoViewer: angles in degrees, minutes, seconds.
using System;
using System.Globalization;

namespace GeoFramework
{
    public enum ZoneLetter { C, D, E, F, G, H, J, K, L, M, N, P, Q, R, S, T, U, V, W, X }

    public struct Latitude
    {
        private double dDegrees;
        public Latitude(double degrees) { dDegrees = degrees; }
        public int Hours { get { return Angle.Hours(dDegrees); } }
        public int Minutes { get { return Angle.Minutes(dDegrees); } }
        public double Seconds { get { return Angle.Seconds(dDegrees); } }
        public static explicit operator Latitude(double degrees) { return new Latitude(degrees); }
        public static explicit operator double(Latitude value) { return value.dDegrees; }
    }

    public struct Longitude
    {
        private double dDegrees;
        public Longitude(double degrees) { dDegrees = degrees; }
        public int Hours { get { return Angle.Hours(dDegrees); } }
        public int Minutes { get { return Angle.Minutes(dDegrees); } }
        public double Seconds { get { return Angle.Seconds(dDegrees); } }
        public static explicit operator Longitude(double degrees) { return new Longitude(degrees); }
        public static explicit operator double(Longitude value) { return value.dDegrees; }
    }

    public struct Position
    {
        private Longitude longitude;
        private Latitude latitude;

        public Position(Longitude longitude, Latitude latitude)
        {
            this.longitude = longitude;
            this.latitude = latitude;
        }

        // Texte wie "51 30 12.5 N" / "8 15 0 E": Grad, Minuten, Sekunden, Himmelsrichtung
        public Position(string strLatitude, string strLongitude, CultureInfo culture)
        {
            latitude = new Latitude(Angle.Parse(strLatitude, culture));
            longitude = new Longitude(Angle.Parse(strLongitude, culture));
        }

        public Longitude Longitude { get { return longitude; } }
        public Latitude Latitude { get { return latitude; } }
    }

    internal static class Angle
    {
        // Gesamtsekunden auf 1/1000000 gerundet, damit z.B. 13.1° nicht 13° 5' 59.9999" ergibt
        private static double TotalSeconds(double degrees) { return Math.Round(Math.Abs(degrees) * 3600, 6); }
        public static int Hours(double degrees) { return Math.Sign(degrees) * (int)(TotalSeconds(degrees) / 3600); }
        public static int Minutes(double degrees) { return (int)(TotalSeconds(degrees) % 3600 / 60); }
        public static double Seconds(double degrees) { return Math.Round(TotalSeconds(degrees) % 60, 6); }

        public static double Parse(string strValue, CultureInfo culture)
        {
            double dValue = 0, dFactor = 1;
            bool bNegative = false;
            foreach (string strPart in strValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string strUpper = strPart.ToUpperInvariant();
                if (strUpper == "N" || strUpper == "E") continue;
                if (strUpper == "S" || strUpper == "W") { bNegative = true; continue; }
                dValue += double.Parse(strPart, culture) / dFactor;
                dFactor *= 60;
            }
            return bNegative ? -dValue : dValue;
        }
    }
}

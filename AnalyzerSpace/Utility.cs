/*
 * Helpers for NMEA-style text: computing and comparing the XOR checksum, turning hhmmss times into
 * text or a DateTime on a given date, converting ddmm.mmmm coordinates to signed decimal degrees,
 * summing two heights, and generating a ten-character random key. Utility has no instance fields,
 * so one instance can serve any caller.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace AnalyzerSpace
{
    public class Utility
    {

        private static class Constants
        {
            public const double Pi = 3.14159;
            public const int SpeedOfLight = 300000;
        }

        private static double D2R()
        {
            const double kDegrees2Radians = Math.PI / 180.0;

            return kDegrees2Radians;
        }

        public string GetNEMAChecksum(byte[] byteNMEA)
        {
            int xored = System.Convert.ToByte(byteNMEA[1]);
            // Starts at index 1 and stops before the last three bytes, so for "$...*hh" the '$'
            // and the "*hh" tail are left out. For example, bytes 0x47 and 0x0D XOR to 0x4A,
            // returned as "4A".
            for (int i = 2; i < byteNMEA.Length - 3; i++)
            {
                xored ^= System.Convert.ToByte(byteNMEA[i]);   // Lengthy but more visible
            }

            return xored.ToString("X2");
        }


        public bool ValidChecksum(byte[] byteNMEA,string strChecksum)
        {
            int checkSumOK = byteNMEA.Length - 2;
            int checkSumNG = byteNMEA.Length - 1;

            char cA = System.Convert.ToChar(65); //A
            // The last two bytes are read as characters, so a sentence ending "*4A" yields "4A".
            // The string comparison is exact, so "4a" against "4A" fails.
            byte checkSumOKbyte = System.Convert.ToByte(byteNMEA[checkSumOK]);
            byte checkSumNGbyte = System.Convert.ToByte(byteNMEA[checkSumNG]);
            string strCalCheckSum = System.Convert.ToChar(checkSumOKbyte).ToString() + System.Convert.ToChar(checkSumNGbyte).ToString();
            if (strChecksum==strCalCheckSum)
            {
                return true;
            }
            return false;
        }

        public string TimeTransfer(string strOriginalTime)
        {
            // Expects at least six digits before any dot: "123519.50" gives "12:35:19.50", and
            // "123519" gives "12:35:19." with an empty fraction.
            string[] arr = strOriginalTime.Split('.');
            string hour = arr[0].Substring(0,2);
            string min = arr[0].Substring(2,2);
            string sec = arr[0].Substring(4,2);
            string ms = "";
            if (arr.Length>1)
            {
                ms = arr[1];
            }

            return hour + ":" + min + ":" + sec + "." + ms;
        }

        public DateTime DateTimeTransfer(DateTime dtDate,string strOriginalTime)
        {
            string hour = strOriginalTime.Substring(0, 2);
            string min = strOriginalTime.Substring(2, 2);
            string sec = strOriginalTime.Substring(4, 2);

            string strDateTime= hour + ":" + min + ":" + sec ;
            int iHour, iMin, iSec;
            // A non-numeric pair falls back to 0, but a numeric pair out of range, such as hour
            // "25", makes the DateTime constructor throw. Anything after the sixth character is
            // ignored.
            if (!int.TryParse(hour, out iHour)) { iHour = 0; }
            if (!int.TryParse(min, out iMin)) { iMin = 0; }
            if (!int.TryParse(sec, out iSec)) { iSec = 0; }
            return new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, iHour, iMin, iSec);
        }
        /// <summary>
        /// The fraction is a part of a second: "123456.5" and "123456.50" give 500 ms; digits past
        /// the third are dropped.
        /// </summary>
        public DateTime DateTimeTransfer_MS(DateTime dtDate, string strOriginalTime)
        {
            string[] arr = strOriginalTime.Split('.');
            string hour = arr[0].Substring(0, 2);
            string min = arr[0].Substring(2, 2);
            string sec = arr[0].Substring(4, 2);
            string strDateTime = hour + ":" + min + ":" + sec;

            string ms = "";
            if (arr.Length > 1)
            {
                ms = arr[1];
            }

            int iHour, iMin, iSec,iMs;
            if (!int.TryParse(hour, out iHour)) { iHour = 0; }
            if (!int.TryParse(min, out iMin)) { iMin = 0; }
            if (!int.TryParse(sec, out iSec)) { iSec = 0; }
            // With no fraction, "" pads to "000" and gives 0 ms.
            if (!int.TryParse(ms.PadRight(3, '0').Substring(0, 3), out iMs)) { iMs = 0; }
            return new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, iHour, iMin, iSec,iMs);
        }

        public double LatLonTransfer(string strNumber,string strSign)
        {
            double dDouble;
            if (!double.TryParse(strNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out dDouble))
            {
                return -999.999;
            }
            // The value is degrees times 100 plus minutes, so "4807.038" N gives 48 + 7.038/60 ≈
            // 48.1173 and "01131.000" E gives 11.5167. Any sign other than N or E negates the
            // result, and unparsable text returns -999.999.
            int iInt = (int)(dDouble / 100);
            double sec = (dDouble % 100) / 60;
            double dRtn = iInt + sec;
            if (strSign=="N" || strSign == "E")
            {
                return dRtn;
            }
            return -dRtn;

        }

        public double HeiTransfer(string strSeaLevel,string strGeoid)
        {
            double dSeaLevel;
            if (!double.TryParse(strSeaLevel, NumberStyles.Float, CultureInfo.InvariantCulture, out dSeaLevel))
            {
                dSeaLevel = 0;
            }
            double dGeoid;
            if (!double.TryParse(strGeoid, NumberStyles.Float, CultureInfo.InvariantCulture, out dGeoid))
            {
                dGeoid = 0;
            }
            // Unparsable inputs count as 0, so "545.4" and "" give 545.4.
            return dSeaLevel + dGeoid;

        }

        public string GetRandomKey()
        {
            // Blocks the caller for 50 ms before each key is built.
            Thread.Sleep(50);
            string strKey = "";
            byte[] buffer = new byte[1];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < 10; i++)
                {
                    // Bytes 186 and up are redrawn because 186 is twice 93. Each remaining byte
                    // then maps to one of the 93 characters '!' through '}' exactly twice, so all
                    // are equally likely.
                    do { rng.GetBytes(buffer); } while (buffer[0] >= 186);
                    strKey += ((char)(33 + buffer[0] % 93)).ToString();
                }
            }
            return strKey;
        }
    }
}

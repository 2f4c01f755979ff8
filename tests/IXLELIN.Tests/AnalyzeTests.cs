/*
 * Builds small receiver logs from NMEA sentences with computed checksums and binary NAV frames,
 * writes them to temp files, and loads them through the shared Analyzer.Instance: open the file,
 * gather the timeline, then gather the data into a new GPS_Data. The tests check fix-quality
 * counts and percentages, PLCS baseline limits, that NAV frames land on the epoch whose time they
 * carry, that malformed sentences are skipped, and how fractional seconds are read. The last test
 * uses reflection on Form_Analyze's private members to check the map centre and the tabs a marker
 * click fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AnalyzerSpace;
using GMap.NET.WindowsForms;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>Writes small hand-made logs into a temp folder, dated by their modify time.</summary>
    static class Logs
    {
        /// <summary>
        /// Write stamps every file with this day, so the HHMMSS times in the sentences resolve to
        /// it; T0 below is 08:00 on it.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2024, 3, 5, 0, 0, 0, DateTimeKind.Utc);

        public static string Nmea(string body)
        {
            // NMEA checksum: the XOR of every character between '$' and '*', written as two
            // uppercase hex digits.
            byte x = 0;
            foreach (char c in body) x ^= (byte)c;
            return "$" + body + "*" + x.ToString("X2") + "\r\n";
        }

        /// <summary>
        /// An empty latitude also empties the longitude, which gives a sentence without a position;
        /// satellites, HDOP and geoid separation are fixed at 12, 0.8 and 15 m.
        /// </summary>
        public static string Gga(string time, string lat, int q, string alt = "10.000") =>
            Nmea("GPGGA," + time + "," + lat + ",N," + (lat == "" ? "" : "12142.240000") + ",E," + q + ",12,0.8," + alt + ",M,15.000,M,,");

        public static string Plcs(string time, string yaw, string pitch, string baselen, int q) =>
            Nmea("PLCS,1," + time + "," + yaw + "," + pitch + "," + baselen + "," + q + ",12");

        /// <summary>A NAV frame (PVT 0x07, PVTHR 0x08, STATUS 0x03, SATB 0x36) whose payload starts with iTOW and, for PVT/PVTHR, the time.</summary>
        public static List<byte> Nav(byte id, int size, uint tow, DateTime t, Action<byte[]> fill = null)
        {
            byte[] p = new byte[size];
            BitConverter.GetBytes(tow).CopyTo(p, 0);
            // Only PVT and PVTHR get a date and time: the year as 16 bits in bytes 4-5, then one
            // byte each for month through second. The other IDs carry just the iTOW in bytes 0-3.
            if (id == 0x07 || id == 0x08)
            {
                BitConverter.GetBytes((ushort)t.Year).CopyTo(p, 4);
                p[6] = (byte)t.Month; p[7] = (byte)t.Day; p[8] = (byte)t.Hour; p[9] = (byte)t.Minute; p[10] = (byte)t.Second;
            }
            fill?.Invoke(p);
            return Frames.Ubx(0x01, id, p);
        }

        public static string Write(params object[] parts)
        {
            string path = Path.Combine(Path.GetTempPath(), "ixlelin-" + Guid.NewGuid().ToString("N") + ".log");
            List<byte> bytes = new List<byte>();
            foreach (object part in parts)
                bytes.AddRange(part is string s ? Encoding.ASCII.GetBytes(s) : (IEnumerable<byte>)part);
            File.WriteAllBytes(path, bytes.ToArray());
            // The epochs' date is the file's creation time, on Linux the earlier of change and modify time.
            File.SetLastWriteTimeUtc(path, Day.AddHours(12));
            return path;
        }
    }

    public class AnalyzeTests
    {
        static readonly DateTime T0 = Logs.Day.AddHours(8);

        static Analyzer.GPS_Data Load(string path)
        {
            Analyzer.Instance.OpenSingleFile(path);
            Analyzer.Instance.GatherTimeline();
            Analyzer.GPS_Data gps = new Analyzer.GPS_Data();
            Analyzer.Instance.GatherData(gps);
            return gps;
        }

        [Fact]
        public void MixedLogGivesCountsTimesBaselineAndNavMessagesOfItsEpochs()
        {
            // Qualities 4,4,4,5,5,1,2,0 give 3 fixed, 2 float, 1 single, 1 differential and 1
            // invalid out of 8, hence 37.50, 25.00 and 12.50 percent; the quality-0 epoch has no
            // position, which leaves 7 without invalid.
            int[] q = { 4, 4, 4, 5, 5, 1, 2, 0 };
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < 8; i++)
                text.Append(Logs.Gga("08000" + i + ".00", q[i] == 0 ? "" : "2503.8" + i + "0000", q[i]));
            // PLCS qualities 4,4,5,1,0 give 2 fixed out of 5, which is 40.00 percent; the asserted
            // baseline limits 1.234 and 1.256 come only from the two quality-4 sentences, since
            // 1.500 or 1.100 would widen them.
            text.Append(Logs.Plcs("080000.00", "90.0", "1.0", "1.234", 4) + Logs.Plcs("080001.00", "90.0", "1.0", "1.256", 4)
                      + Logs.Plcs("080002.00", "90.0", "1.0", "1.500", 5) + Logs.Plcs("080003.00", "90.0", "1.0", "1.100", 1)
                      + Logs.Plcs("080004.00", "0", "0", "0", 0));
            DateTime t1 = T0.AddSeconds(1);
            // The PVT carries 08:00:01 in its time fields and the STATUS and SATB share its iTOW,
            // so all three attach to that epoch. PVT bytes 28-31 hold 250640000, read back as
            // latitude 25.064; SATB byte 5 is 1 and byte 9 is 5, read back as one satellite with
            // svld 5.
            string path = Logs.Write(text.ToString(),
                Logs.Nav(0x07, 100, 201601000, t1, p => BitConverter.GetBytes(250640000).CopyTo(p, 28)),
                Logs.Nav(0x03, 16, 201601000, t1, p => p[4] = 3),
                Logs.Nav(0x36, 36, 201601000, t1, p => { p[5] = 1; p[9] = 5; }));

            Analyzer.GPS_Data gps = Load(path);

            GPGGA.Status gga = gps.gpgga.m_Status;
            Assert.Equal(8, gga.TotalNumber);
            Assert.Equal(new[] { 3, 2, 1, 1, 1, 0 }, new[] { gga.nFixed, gga.nFloat, gga.nSingle, gga.nDiff, gga.nInvalid, gga.nDr });
            Assert.Equal(new[] { "37.50", "25.00", "12.50", "12.50", "12.50" },
                new[] { gga.strFixed_Percent, gga.strFloat_Percent, gga.strSingle_Percent, gga.strDiff_Percent, gga.strInvalid_Percent });
            Assert.Equal(T0, gga.dtStartTime);
            Assert.Equal(T0.AddSeconds(7), gga.dtStopTime);
            Assert.Equal(7, gga.m_dicPosition_WithoutInvalid.Count);

            PLCS.Status plcs = gps.plcs.m_Status;
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { plcs.RTKFixed, plcs.RTKFloat, plcs.FixedSPS, plcs.PositionFixUnavailable });
            Assert.Equal("40.00", plcs.strRTKFixed_Percent);
            Assert.Equal(1.234, plcs.dMinBaselen);
            Assert.Equal(1.256, plcs.dMaxBaselen);

            Assert.Equal(8, gps.dicPosition_Data.Count);
            Analyzer.Position_Data epoch = gps.dicPosition_Data[t1];
            Assert.Equal(25.064, double.Parse(epoch.NAV_PVT.lat.Value), 6);
            Assert.Equal("3", epoch.NAV_STATUS.gpsFix.Value);
            Assert.Equal("5", epoch.NAV_SATB.list_SatelliteData.Single().svld.Value);
            Assert.Null(gps.dicPosition_Data[T0].NAV_PVT);
        }

        [Fact]
        public void ManyPvtAndPvthrFramesAreAllKeptUnderTheirOwnTime()
        {
            List<object> frames = new List<object>();
            // 200 epochs one second apart, each with a PVT and a PVTHR that share one iTOW,
            // stepping by 1000.
            for (int i = 0; i < 200; i++)
            {
                frames.Add(Logs.Nav(0x07, 100, (uint)(201600000 + i * 1000), T0.AddSeconds(i)));
                frames.Add(Logs.Nav(0x08, 108, (uint)(201600000 + i * 1000), T0.AddSeconds(i)));
            }

            Analyzer.GPS_Data gps = Load(Logs.Write(frames.ToArray()));

            // Both frames must survive in every epoch, and each status dictionary must file each
            // record under its own iTOW, so none is overwritten by another.
            Assert.Equal(200, gps.dicPosition_Data.Count(e => e.Value.NAV_PVT != null && e.Value.NAV_PVTHR != null));
            Assert.All(Analyzer.Instance.binary.nav_pvt.m_Status.m_cdicNAV_PVT, e => Assert.Equal(e.Key, e.Value.iTOW.Value));
            Assert.All(Analyzer.Instance.binary.nav_pvthr.m_Status.m_cdicNAV_PVTHR, e => Assert.Equal(e.Key, e.Value.iTOW.Value));
        }

        [Fact]
        public void ShortQualitylessAndCutSentencesAreSkippedAndTheRestLoads()
        {
            // After one full sentence come one ending at the altitude, one with an empty quality,
            // and a full one cut after its first checksum digit, which drops the second digit and
            // the CRLF; only the first epoch may load.
            string strCut = Logs.Gga("080003.00", "2503.830000", 4);
            string path = Logs.Write(Logs.Gga("080000.00", "2503.800000", 4),
                Logs.Nmea("GPGGA,080001.00,2503.810000,N,12142.240000,E,4,12,0.8,10.000"),
                Logs.Nmea("GPGGA,080002.00,2503.820000,N,12142.240000,E,,12,0.8,10.000,M,15.000,M,,"),
                strCut.Substring(0, strCut.IndexOf('*') + 2));

            Assert.Equal(new[] { T0 }, Load(path).gpgga.m_Status.m_dicPosition.Keys);
        }

        [Fact]
        public void FractionOfTheTimeIsReadAsPartOfASecond()
        {
            Utility utility = new Utility();
            // The digits after the point are a decimal fraction of a second: .5 and .50 both give
            // 500 ms, and .1 gives 100 ms, not 1 ms.
            Assert.Equal(T0.AddMilliseconds(500), utility.DateTimeTransfer_MS(Logs.Day, "080000.5"));
            Assert.Equal(T0.AddMilliseconds(500), utility.DateTimeTransfer_MS(Logs.Day, "080000.50"));
            Assert.Equal(T0.AddMilliseconds(200), utility.DateTimeTransfer_MS(Logs.Day, "080000.200"));
            Assert.Equal(T0.AddMilliseconds(100), utility.DateTimeTransfer_MS(Logs.Day, "080000.1"));
        }

        /// <summary>08:00:00 no fix, 08:00:01 fixed with a PVT, STATUS and SATB, 08:00:02 fixed with no NAV message.</summary>
        static Form_Analyze LoadForm()
        {
            DateTime t1 = T0.AddSeconds(1);
            string path = Logs.Write(Logs.Gga("080000.00", "", 0), Logs.Gga("080001.00", "2503.840000", 4), Logs.Gga("080002.00", "2503.841000", 4),
                Logs.Nav(0x07, 100, 201601000, t1), Logs.Nav(0x03, 16, 201601000, t1), Logs.Nav(0x36, 36, 201601000, t1, p => p[5] = 1));
            Form_Analyze form = new Form_Analyze();
            // As button_Load_Click does after the file dialog.
            Analyzer.Instance.OpenSingleFile(path);
            // These are private, so they are called by reflection: the data is gathered before the
            // map is cleared and redrawn, and SetMap comes last.
            Reflect.Call(form, "GetGPSData");
            Reflect.Call(form, "ClearMap");
            Reflect.Call(form, "DrawPolyline");
            Reflect.Call(form, "DrawPoints");
            Reflect.Call(form, "SetMap");
            return form;
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]   // a comma for the decimal point and '.' between the date's parts
        public void MapCentresOnTheFirstFixAndAClickOnAMarkerWithoutNavMessagesEmptiesTheTabs(string strCulture)
        {
            // The culture is restored in finally, so a failing assert does not leave de-DE in
            // place for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(strCulture);
            try
            {
                using (Form_Analyze form = LoadForm())
                {
                    // The centre is the first fix, 2503.840000 and 12142.240000 in degrees and
                    // minutes: 25 + 3.84/60 = 25.064 and 121 + 42.24/60 = 121.704, which must come
                    // out the same under either culture.
                    GMap.NET.PointLatLng centre = Reflect.Field<GMapControl>(form, "gMapControl1").Position;
                    Assert.Equal(25.064, centre.Lat, 6);
                    Assert.Equal(121.704, centre.Lng, 6);

                    var markers = Reflect.Field<GMapOverlay>(form, "markers").Markers;
                    Func<string, DataTable> tab = name => (DataTable)Reflect.Field<DataGridView>(form, "dataGridView_" + name).DataSource;

                    // markers[0] is the 08:00:01 fix, which has NAV messages, and markers[1] is
                    // the 08:00:02 fix, which has none; the click's mouse argument is passed as
                    // null.
                    Reflect.Call(form, "gMapControl1_OnMarkerClick", markers[0], null);
                    Assert.All(new[] { "NAV_PVT", "NAV_STATUS", "NAV_SATB" }, name => Assert.NotEmpty(tab(name).Rows));

                    Reflect.Call(form, "gMapControl1_OnMarkerClick", markers[1], null);
                    // A marker without NAV messages must empty all three tabs rather than keep the
                    // previous marker's rows.
                    Assert.All(new[] { "NAV_PVT", "NAV_STATUS", "NAV_SATB" }, name => Assert.Empty(tab(name).Rows));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

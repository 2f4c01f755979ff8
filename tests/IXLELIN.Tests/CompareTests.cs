/*
 * Feeds two generated logs to Analyzer.CompareTwoFile and checks the per-epoch differences, the
 * fixed-outage counts against their limits, and how Form_Compare fills its statistics grid.
 * CompareTwoLogs fills the shared Analyzer.Instance.m_DiffData, which the assertions and the form
 * then read. The form cases call its private SetDataGridView by reflection only after the
 * comparison has run.
 */
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AnalyzerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    public class CompareTests
    {
        /// <summary>
        /// Five fixed epochs from 15:00:00. Source 2 lies 0.00002' (3.71 cm) north for the first
        /// three and 0.00001' (1.86 cm) for the last two, 2 cm higher, and its heading differs by
        /// 0.5°, pitch by 0.2° and baseline by 3 mm.
        /// </summary>
        static void CompareTwoLogs()
        {
            StringBuilder src1 = new StringBuilder(), src2 = new StringBuilder();
            for (int i = 0; i < 5; i++)
            {
                // i runs from 0 to 4, so the times go from 150000.00 to 150004.00; i = 2 gives
                // 150002.00.
                string time = "15000" + i + ".00";
                src1.Append(Logs.Gga(time, "2503.840000", 4) + Logs.Plcs(time, "90.0", "1.0", "1.250", 4));
                src2.Append(Logs.Gga(time, i < 3 ? "2503.840020" : "2503.840010", 4, "10.020") + Logs.Plcs(time, "90.5", "1.2", "1.253", 4));
            }
            Analyzer.Instance.CompareTwoFile(Logs.Write(src1.ToString()), Logs.Write(src2.ToString()));
        }

        [Fact]
        public void DifferencesOfTwoLogsAndOutagesRecountedWithNewLimits()
        {
            CompareTwoLogs();
            Analyzer.DiffData diff = Analyzer.Instance.m_DiffData;

            // Horizontal distances in metres, rounded to 0.1 mm: three epochs 37.1 mm apart, then
            // two 18.6 mm apart, in time order.
            Assert.Equal(new[] { 0.0371, 0.0371, 0.0371, 0.0186, 0.0186 }, diff.dicHorizontal_Distance.Values.Select(v => System.Math.Round(v, 4)));
            Assert.All(diff.dicVertical_Distance.Values, v => Assert.Equal(0.02, v, 6));
            // The largest 3-D distance is sqrt(0.0371² + 0.02²) = sqrt(0.00177641) ≈ 0.0422 m,
            // shared by the first three epochs; the last two give sqrt(0.0186² + 0.02²) ≈ 0.0273
            // m.
            Assert.Equal(0.0422, diff.Statistics_Total.MaxValue.Value, 4);
            Assert.All(diff.dicYaw_Angle.Values, v => Assert.Equal(0.5, v, 6));
            Assert.All(diff.dicPitch_Angle.Values, v => Assert.Equal(0.2, v, 6));
            Assert.All(diff.dicBaseline_Distance.Values, v => Assert.Equal(0.003, v, 6));
            // 37.1 mm exceeds 25 on three epochs and 18.6 mm never does; for the total, neither
            // 42.2 nor 27.3 mm reaches 50.
            Assert.Equal(3, diff.Statistics_Hor.nFixdOutageCount);   // over 25 mm
            Assert.Equal(0, diff.Statistics_Total.nFixdOutageCount); // over 50 mm

            // As button_Apply_Click does with 40 and 30 typed in.
            diff.Statistics_Hor.nFixdOutageLimit = 40;
            // Only the limits change; Calculate_Count recounts from the stored per-epoch
            // differences without comparing the files again.
            diff.Statistics_Total.nFixdOutageLimit = 30;
            Analyzer.Instance.Calculate_Count(diff.dicDiffHorizontal_Distance, diff.Statistics_Hor);
            Analyzer.Instance.Calculate_Count(diff.dicDiffTotal_Distance, diff.Statistics_Total);
            // Horizontal: 37.1 mm is now below 40, so there is no outage. Total: 42.2 mm exceeds
            // 30 on three epochs and 27.3 mm does not, giving 3 of 5, a ratio of 0.6.
            Assert.Equal(0, diff.Statistics_Hor.nFixdOutageCount);
            Assert.Equal(3, diff.Statistics_Total.nFixdOutageCount);
            Assert.Equal(0.6, diff.Statistics_Total.dFixdOutageRatio, 6);
        }

        [Fact]
        public void LogsWithoutCommonFixedEpochsCompareToNoFixedPoints()
        {
            using (Form_Compare form = new Form_Compare())
            {
                // Source 1 holds a NAV-PVT frame only, source 2 a floating epoch.
                Analyzer.Instance.CompareTwoFile(Logs.Write(Logs.Nav(0x07, 100, 201601000, Logs.Day.AddHours(15))),
                    Logs.Write(Logs.Gga("150000.00", "2503.840000", 5)));
                // SetDataGridView must still build the horizontal table when no epoch was fixed in
                // both sources, so a zero nFixdCount still yields rows rather than an empty grid.
                Reflect.Call(form, "SetDataGridView");

                Assert.Equal(0, Analyzer.Instance.m_DiffData.Statistics_Hor.nFixdCount);
                Assert.NotEmpty(((DataTable)Reflect.Field<DataGridView>(form, "dataGridView_Horizontal").DataSource).Rows);
            }
        }

        [Fact]
        public void StatisticsTableShowsAfternoonTimesOnA24HourClock()
        {
            using (Form_Compare form = new Form_Compare())
            {
                CompareTwoLogs();
                Reflect.Call(form, "SetDataGridView");

                DataTable table = (DataTable)Reflect.Field<DataGridView>(form, "dataGridView_Horizontal").DataSource;
                DataRow max = table.Rows.Cast<DataRow>().Single(r => (string)r["Field"] == "Max Value");
                DataRow top1 = table.Rows.Cast<DataRow>().Single(r => (string)r["Field"] == "Error Dist. Top1");
                // The three 42.2 mm epochs tie, and both the maximum and the top-ranked error are
                // reported at 150002, the last of them; the hour stays 15 rather than 03.
                Assert.Equal("150002.000", max["Time"]);
                Assert.Equal("150002.000", top1["Time"]);
            }
        }
    }
}

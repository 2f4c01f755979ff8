/*
 * Opens the live windows on the Receiver fixture's stream and checks that what they draw or list
 * matches what the Runner events carried. Each case subscribes a handler that records every
 * message in the same text form that Sats and Shown reduce the window's view to. It then pumps
 * window messages until the view equals one recorded entry; matching any entry allows for the
 * stream moving on between drawing and reading. Every case closes its window and unsubscribes in
 * finally, and the cases that let the main window run pause it again there.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// The live windows opened as the main window opens them, on the stand-in's stream, compared with what the
    /// Runner events carried. A paused main window is made once: the windows tell it when they close, and its
    /// RunCmd_All runs the queued queries while a test lets it.
    /// </summary>
    [Collection("Receiver")]
    public class LiveWindowTests
    {
        /// <summary>
        /// Maps each gnssld value to the one-letter prefix the charts put before a satellite ID; a
        /// value not in the map throws KeyNotFoundException inside Sats.
        /// </summary>
        private static readonly Dictionary<string, string> Letter = new Dictionary<string, string>
            { { "0", "G" }, { "1", "S" }, { "2", "E" }, { "3", "B" }, { "5", "Q" }, { "6", "N" } };
        private readonly Receiver m_Receiver;
        private readonly Runner m_Runner;
        private readonly Form_Main_DockPanel m_Main;

        public LiveWindowTests(Receiver receiver)
        {
            m_Receiver = receiver;
            m_Runner = receiver.Runner;
            m_Main = Receiver.MainWindow();
        }

        /// <summary>
        /// Waits 8 s by default, unless a case asks for more.
        /// </summary>
        private static bool Pump(Func<bool> condition, int nMilliseconds = 8000) => Receiver.Pump(condition, nMilliseconds);


        /// <summary>Satellites as the charts label them: ID/C/N0/elevation/azimuth, of one band (null: all).</summary>
        private static string Sats(IEnumerable<DataHandlerSpace.DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData> list, string strFreq) =>
            string.Join(" ", list.Where(s => strFreq == null || s.freqnum.Value == strFreq).Select(s =>
                Letter[s.gnssld.Value] + s.svld.Value + "/" + s.cno.Value + "/" + s.elev.Value + "/" + s.azim.Value));

        /// <summary>
        /// Gives the same text as the other overload, for every satellite of a NAV-SATB list with
        /// no band filter; gnssld 0, svld 5, cno 40, elev 30 and azim 120 give G5/40/30/120.
        /// </summary>
        private static string Sats(IEnumerable<DataHandlerSpace.DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData> list) =>
            string.Join(" ", list.Select(s => Letter[s.gnssld.Value] + s.svld.Value + "/" + s.cno.Value + "/" + s.elev.Value + "/" + s.azim.Value));

        /// <summary>What a chart shows, in the same form: per bar its ID label, height and elevation and azimuth labels.</summary>
        private static string Shown(Chart chart, string strSeries)
        {
            // Returns null while the series does not exist yet.
            Series series = chart.Series.FindByName(strSeries);
            CustomLabel[] labels = chart.ChartAreas[0].AxisX.CustomLabels.ToArray();
            // Labels are matched by row (0 ID, 1 elevation, 2 azimuth) and by FromPosition 0.5 +
            // i, the slot of the i-th point; a missing label adds an empty part.
            Func<int, int, string> label = (i, row) => labels.FirstOrDefault(l => l.RowIndex == row && l.FromPosition == 0.5 + i)?.Text;
            return series == null ? null : string.Join(" ", series.Points.Select((p, i) =>
                label(i, 0) + "/" + p.YValues[0] + "/" + label(i, 1) + "/" + label(i, 2)));
        }

        [Fact]
        public void MonitorStatusShowsTheStreamsNamedByRoleWithTheCountsTheReceiverSends()
        {
            ConcurrentQueue<string> sent = new ConcurrentQueue<string>();
            // Records the received byte count of the first I/O entry of each MON-IO message.
            EventHandler<Runner.Runner_MON_IO_EventArgs> onMonIo = (s, e) => sent.Enqueue(e.m_data.payloadData.list_MonIoData[0].rxBytes.Value);
            m_Runner.runner_MON_IO_EventArgs += onMonIo;
            BCValue.Instance.m_strRole = null;
            Form_MonitorStatus form = new Form_MonitorStatus();
            form.Show();
            // Lets the main window run its queued queries so MON-IO replies arrive; it is paused
            // again in finally.
            m_Main.ContinueRunning();
            try
            {
                Label name = Reflect.Field<Label>(form, "label_Input1_PhysicalName");
                TextBox bytes = Reflect.Field<TextBox>(form, "textBox_Input1_RxBytes");
                // Waits until the input is named GNSS1 and the box shows a count that some MON-IO
                // message carried.
                Assert.True(Pump(() => name.Text == "GNSS1" && sent.Contains(bytes.Text)));
                long nFirst = long.Parse(bytes.Text);
                // A second, larger count shows that the box keeps following new messages and was
                // not set just once.
                Assert.True(Pump(() => long.Parse(bytes.Text) > nFirst && sent.Contains(bytes.Text)));
                Assert.Equal("UART-2", Reflect.Field<Label>(form, "label_Output1_PhysicalName").Text);
            }
            finally
            {
                m_Main.PauseRunning();
                form.Close();
                m_Runner.runner_MON_IO_EventArgs -= onMonIo;
            }
        }

        private Form_SatelliteResource OpenSatelliteInfo()
        {
            Form_SatelliteResource form = new Form_SatelliteResource();
            // Both loops run on background threads, so they do not keep the process alive after
            // the form closes.
            new Thread(form.AutoHookModule) { IsBackground = true }.Start();
            new Thread(form.CheckDataContinuoued) { IsBackground = true }.Start();
            form.Show();
            return form;
        }

        [Fact]
        public void SatelliteInfoDrawsEachSatelliteSentWithItsLabelsAndRedrawsForBandAndDisplay()
        {
            ConcurrentQueue<string> sentL1 = new ConcurrentQueue<string>(), sentL2 = new ConcurrentQueue<string>();
            EventHandler<Runner.Runner_NAV_SATR_EventArgs> onSatr = (s, e) =>
            {
                int nTow = int.Parse(e.m_data.payloadData.iTOW.Value);
                // Matches the form's time label followed by the L1 list: iTOW 123456789 gives "GPS
                // time (TOW):123456.789".
                sentL1.Enqueue("GPS time (TOW):" + nTow / 1000 + "." + (nTow % 1000).ToString("000") + " " + Sats(e.m_data.payloadData.list_SatelliteData, "0"));
                // Only the L2 C/N0 values, which the L2 series shows as bar heights.
                sentL2.Enqueue(string.Join(" ", e.m_data.payloadData.list_SatelliteData.Where(d => d.freqnum.Value == "1").Select(d => d.cno.Value)));
            };
            m_Runner.runner_NAV_SATR_EventArgs += onSatr;
            BCValue.Instance.m_strRole = null;
            Form_SatelliteResource form = OpenSatelliteInfo();
            try
            {
                Chart rover = Reflect.Field<Chart>(form, "chart_Rover_Satellite");
                Label time = Reflect.Field<Label>(form, "label_GPSTime");
                ComboBox display = Reflect.Field<ComboBox>(form, "comboBox_ChartDisplay");
                // Twice, a second apart: by then the role read on opening has rebuilt the charts for a rover.
                Assert.True(Pump(() => display.Items.Contains("Rover & Base") && sentL1.Contains(time.Text + " " + Shown(rover, "Rover_L1_CNO_Series"))));
                string strFirst = time.Text;
                Assert.True(Pump(() => time.Text != strFirst && sentL1.Contains(time.Text + " " + Shown(rover, "Rover_L1_CNO_Series"))));

                // A receiver quiet for over five seconds clears the chart, and the bars come back with its data.
                m_Receiver.Signal("STOP");
                // m_nRoverDataTimeoutIndex is read by reflection on each round; up to 10 s is
                // allowed for it to pass 5.
                bool bQuiet = Pump(() => Reflect.Field<int>(form, "m_nRoverDataTimeoutIndex") > 5, 10000);
                // CONT is sent before asserting, so the stream resumes for later cases even when
                // the wait failed.
                m_Receiver.Signal("CONT");
                Assert.True(bQuiet);
                strFirst = time.Text;
                // A new time label with matching bars shows the chart is drawn again once data
                // returns.
                Assert.True(Pump(() => time.Text != strFirst && sentL1.Contains(time.Text + " " + Shown(rover, "Rover_L1_CNO_Series"))));

                // Index 1 of both boxes switches the band and the display, after which the series
                // carry L2 names.
                Reflect.Field<ComboBox>(form, "comboBox_Frequency").SelectedIndex = 1;
                display.SelectedIndex = 1;
                Func<string> l2 = () => string.Join(" ", rover.Series.FindByName("Rover_L2_CNO_Series")?.Points.Select(p => p.YValues[0]) ?? new double[0]);
                // The L2 series must show its values as labels, and its heights must equal some L2
                // list that was sent.
                Assert.True(Pump(() => rover.Series.FindByName("Rover_L2_CNO_Series")?.IsValueShownAsLabel == true && sentL2.Contains(l2())));
                Chart chartBase = Reflect.Field<Chart>(form, "chart_Base_Satellite");
                Assert.True(Pump(() => chartBase.Series.FindByName("Base_L2_CNO_Series")?.Points.Count > 0));
                // Row 2 of the layout gets a height of 50 in this display.
                Assert.Equal(50, Reflect.Field<TableLayoutPanel>(form, "tableLayoutPanel_Satellite").RowStyles[2].Height);
            }
            finally
            {
                form.Close();
                m_Runner.runner_NAV_SATR_EventArgs -= onSatr;
            }
        }

        [Fact]
        public void SatelliteInfoPromptsWhileSatrAndSatbAreOffAndYesBringsTheBars()
        {
            // Turn SATR and SATB off on the receiver, the rest as it is, and forget what the program had read.
            string strMessage;
            DataHandlerSpace.DataStructure.Command_Payload.CFG_RTKADV_Payload adv = null;
            EventHandler<Runner.Runner_CFG_RTKADV_EventArgs> onAdv = (s, e) => adv = e.m_data.payloadData;
            m_Runner.runner_CFG_RTKADV_EventArgs += onAdv;
            // RUN_Get_PeriodicMessage raises CFG_RTKADV with the current settings, which onAdv
            // captures before it is removed.
            Assert.True(m_Runner.RUN_Get_PeriodicMessage(out strMessage));
            m_Runner.runner_CFG_RTKADV_EventArgs -= onAdv;
            // Every setting is written back unchanged except the two positions after NAV_PVTHR,
            // which are set to "0".
            Assert.True(m_Runner.RUN_Set_PeriodicMessage(adv.NMEA_GGA.Value, adv.NMEA_RMC.Value, adv.NMEA_GSA.Value, adv.NMEA_GSV.Value,
                adv.NMEA_PMB.Value, adv.NAV_SOL.Value, adv.NAV_STATUS.Value, adv.NAV_VELNED.Value, adv.NAV_PVT.Value, adv.NAV_PVTHR.Value,
                "0", "0", adv.autocycle.Value, out strMessage));
            // Null rather than "0", so the wait below passes only once the form has read SATR from
            // the receiver again.
            BCValue.Instance.m_strPM_NAV_SATR = BCValue.Instance.m_strPM_NAV_SATB = null;

            Form_SatelliteResource form = OpenSatelliteInfo();
            try
            {
                Panel prompt = Reflect.Field<Panel>(form, "panel_EnableCommand");
                Point middle = new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2);
                // The prompt panel must be the control under the form's centre, that is, laid over
                // the charts.
                Assert.True(Pump(() => BCValue.Instance.m_strPM_NAV_SATR == "0" && form.GetChildAtPoint(middle) == prompt));

                Reflect.Field<Button>(form, "button_EnableCommand").PerformClick();

                Chart rover = Reflect.Field<Chart>(form, "chart_Rover_Satellite");
                // Bars with C/N0 above 20 show that live satellites are drawn again after the
                // click.
                Assert.True(Pump(() => !prompt.Visible && rover.Series.FindByName("Rover_L1_CNO_Series")?.Points.Any(p => p.YValues[0] > 20) == true));
            }
            finally
            {
                // Paused again so the next case finds the main window paused, however the button
                // left it.
                m_Main.PauseRunning();
                form.Close();
            }
        }

        [Fact]
        public void BaseSatelliteResourceDrawsTheBaseSatellitesOfTheQueuedNavSat2()
        {
            ConcurrentQueue<string> sent = new ConcurrentQueue<string>();
            EventHandler<Runner.Runner_NAV_SATB_EventArgs> onSatb = (s, e) => sent.Enqueue(Sats(e.m_data.payloadData.list_SatelliteData));
            m_Runner.runner_NAV_SATB_EventArgs += onSatb;
            Form_BaseSatelliteResource form = new Form_BaseSatelliteResource();
            form.Show();
            try
            {
                // Runs the queued commands once on this thread, which sends the query the open
                // form queued.
                m_Runner.RunCmd_All();
                // Bytes 2 and 3 of the communicator's send buffer are the class and ID in the
                // Frames.Ubx layout.
                byte[] query = KernalSpace.CommunicatorSingleton.Instance.serialPort_Communicator.m_SendData.BData;
                Assert.Equal(new byte[] { 0x01, 0x36 }, query.Skip(2).Take(2));
                Chart chart = Reflect.Field<Chart>(form, "chart_Satellite");
                // The chart's series is named cno; its text must equal one whole NAV-SATB list
                // that was sent.
                Assert.True(Pump(() => sent.Contains(Shown(chart, "cno"))));
            }
            finally
            {
                form.Close();
                m_Runner.runner_NAV_SATB_EventArgs -= onSatb;
            }
        }

        [Fact]
        public void StatisticViewShowsTheCurrentNavigationValuesAndTheFilterNarrowsTheRows()
        {
            ConcurrentQueue<string> sent = new ConcurrentQueue<string>();
            EventHandler<Runner.Runner_NAV_PVT_EventArgs> onPvt = (s, e) =>
                sent.Enqueue(e.m_data.payloadData.lat.Value + " " + e.m_data.payloadData.lon.Value + " " + e.m_data.payloadData.pDOP.Value);
            m_Runner.runner_NAV_PVT_EventArgs += onPvt;
            Form_StatisticView form = new Form_StatisticView();
            // The rows are read by the filter on this (the UI) thread, so they may change on no other.
            Thread threadUI = Thread.CurrentThread;
            List<Thread> writers = new List<Thread>();
            // Records the thread of every change to the bound rows, including changes made by the
            // view's own loop.
            Reflect.Field<System.ComponentModel.BindingList<Form_StatisticView.Data_SolutionResult>>(form, "_data_SR").ListChanged += (s, e) =>
            {
                lock (writers) writers.Add(Thread.CurrentThread);
            };
            form.Show();
            try
            {
                DataGridView grid = Reflect.Field<DataGridView>(form, "dataGridView_SolutionResult");
                Func<string, string, string> current = (strCommand, strTitle) => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.DataBoundItem as Form_StatisticView.Data_SolutionResult)
                    .FirstOrDefault(d => d != null && d.CommandName == strCommand && d.Title == strTitle)?.Current;
                // Waits for values from several messages at once: lat, lon and pDOP from one
                // NAV-PVT, plus numSV 7 and elev0 62.
                Assert.True(Pump(() => sent.Contains(current("NAV_PVT", "lat") + " " + current("NAV_PVT", "lon") + " " + current("NAV_PVT", "pDOP"))
                    && current("NAV_SOL", "numSV") == "7" && current("NAV_STATUS", "iTOW") != null
                    && current("NAV_VELNED", "speed") != null && current("NAV_SAT", "elev0") == "62"));

                // Sorted, then typing over more than one 5 s pass of the view's loop, which keeps writing the rows.
                ToolStripButton sort = Reflect.Field<ToolStripButton>(form, "toolStripButton_Sort");
                ToolStripTextBox filter = Reflect.Field<ToolStripTextBox>(form, "toolStripTextBox_Filter");
                sort.PerformClick();
                // Flipping between p and pD on every DoEvents keeps the filter busy for the whole
                // 6 s.
                for (DateTime end = DateTime.Now.AddSeconds(6); DateTime.Now < end; Application.DoEvents())
                    filter.Text = filter.Text == "p" ? "pD" : "p";
                // The second click undoes the sort, so the two pDOP rows come back in their bound
                // order, NAV_SOL before NAV_PVT.
                sort.PerformClick();
                filter.Text = "pDOP";

                // Any change raised on another thread, such as the view's loop writing rows
                // itself, fails here.
                lock (writers) Assert.DoesNotContain(writers, writer => writer != threadUI);

                Assert.Equal(new[] { "NAV_SOL pDOP", "NAV_PVT pDOP" }, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => (Form_StatisticView.Data_SolutionResult)r.DataBoundItem).Where(d => d != null).Select(d => d.CommandName + " " + d.Title));
            }
            finally
            {
                form.Close();
                m_Runner.runner_NAV_PVT_EventArgs -= onPvt;
            }
        }
    }
}

/*
 * Shows a live bar chart of per-satellite signal strength for the first connected module,
 * refreshed about once a second. The constructor registers a satellite query on that module's
 * runner and, once the form is shown, starts a background loop that marshals each refresh onto the
 * UI thread. Each refresh copies the latest satellite payload into list_SatelliteHistogram,
 * rebuilds one bar per satellite from it, then rebuilds three rows of custom x-axis labels (ID,
 * elevation, azimuth) aligned under the bars. Activation toggles a pause flag, and closing removes
 * the query and ends the loop.
 */
using static DataHandlerSpace.DataStructure.Command_Payload;
using RunnerSpace;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using WeifenLuo.WinFormsUI.Docking;
using static GPSmodule;

namespace IXLELIN
{
    public partial class Form_BaseSatelliteResource : DockContent
    {
        /// <summary>
        /// Taken from the first module; it stays null when there is none, and FormClosing then
        /// skips removing the query.
        /// </summary>
        private RunnerSpace.Runner runner = null;

        /// <summary>
        /// Both flags are static, so all instances of this form share them; the constructor resets
        /// them and FormClosing clears bRunTask to end the loop.
        /// </summary>
        private static bool bPauseTask = true;
        private static bool bRunTask = true;
        private List<SatelliteHistogram> list_SatelliteHistogram = new List<SatelliteHistogram>();
        /// <summary>
        /// Maps the payload's gnssld text to the one-letter prefix of each satellite's ID label; an
        /// id with no entry gets an empty label.
        /// </summary>
        Dictionary<string, string> dic_GNSSID = new Dictionary<string, string>();
        public Form_BaseSatelliteResource()
        {
            InitializeComponent();
            if (Instance.module.Count > 0)
            {
                runner = Instance.module[0].runner;
                runner.AddCmd_Query_NAV_SAT2();
            }
            else
            {
                // With no module the form keeps its empty chart: the lookup table stays empty and
                // no refresh loop is started.
                return;
            }
            dic_GNSSID.Add("0", "G");
            dic_GNSSID.Add("1", "S");
            dic_GNSSID.Add("2", "E");
            dic_GNSSID.Add("3", "B");
            dic_GNSSID.Add("5", "Q");
            dic_GNSSID.Add("6", "N");
            bRunTask = true;
            bPauseTask = false;
            // This loop runs off the UI thread from the moment the form is shown, when its window
            // handle exists. The satellite list and the chart are changed only inside the Invoke
            // in DarwHistogram.
            Shown += (sender, e) => System.Threading.Tasks.Task.Run(() => DarwSatelliteResource());
        }
        private void DarwHistogram()
        {
            // When paused, this cycle only sleeps and then clears the pause, so a Deactivate pause
            // holds refreshing for about two seconds (this sleep plus the loop's) before it
            // resumes even if the form is still inactive.
            if (bRunTask && !bPauseTask)
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        // The list must be refreshed first, because the bars and the three label
                        // rows all read it by index.
                        Refresh_NAV_SAT2();
                        RefreshXY_Value();
                        chart_Satellite.ChartAreas[0].AxisY.Title = "dBHz";

                        Refresh_XAxis_Label_All();
                    }
                    ));
                }
                catch (InvalidOperationException)
                {
                    // Invoke throws this when the window handle is gone, as when the form closes
                    // while the loop sleeps; that cycle is then skipped.
                    Console.WriteLine("System.InvalidOperationException");
                }
            }
            else
            {
                System.Threading.Thread.Sleep(1000);
                bPauseTask = false;
            }
        }
        private void DarwSatelliteResource()
        {
            // The loop exits at the first check after FormClosing clears bRunTask.
            while (bRunTask)
            {
                DarwHistogram();
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void RefreshXY_Value()
        {
            chart_Satellite.Series["cno"].Points.Clear();
            int i, dataSize = list_SatelliteHistogram.Count;

            // With no satellites, seven zero-height bars with blank x values are drawn instead,
            // while the label rows hold only their headers.
            if (dataSize == 0)
            {
                for (i = 0; i < 7; i++)
                {
                    chart_Satellite.Series["cno"].Points.AddXY("", 0);
                }
            }
            for (i = 0; i < dataSize; i++)
            {
                int cno = 0;
                int.TryParse(list_SatelliteHistogram[i].cno, out cno);
                // The bar height is cno in dBHz; an unparsable cno plots as 0.
                string cno_str = cno.ToString();
                // String x values make the chart place points by index, so satellite i sits at x =
                // i + 1, which the label rows rely on.
                chart_Satellite.Series["cno"].Points.AddXY("", cno_str);

                string vsat = list_SatelliteHistogram[i].vsat;
                string health = list_SatelliteHistogram[i].health;
                // Points[i] is the point just added, since the series was cleared and one point is
                // added per satellite.
                chart_Satellite.Series["cno"].Points[i].Color = Color.SkyBlue;
            }
            chart_Satellite.ChartAreas[0].AxisX.Interval = 1;
        }
        private void Refresh_XAxis_Label_All()
        {
            // Clear
            chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Clear();
            // Labels were cleared first because every refresh adds a full new set; without that
            // they would pile up across cycles.
            Refresh_XAxis_Label_FirstRow();
            Refresh_XAxis_Label_SecondRow();
            Refresh_XAxis_Label_ThridRow();
        }

        private void Refresh_XAxis_Label_FirstRow()
        {
            CustomLabel label;
            double postion_1 = -0.5;
            double postion_2 = 0.5;
            // The header cell spans -0.5 to 0.5, left of the first bar, in label row 0.
            label = new CustomLabel(postion_1, postion_2, "ID", 0, LabelMarkStyle.None);

            chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            int count = list_SatelliteHistogram.Count;
            for (int i = 0; i < count; i++)
            {
                string gnssId = list_SatelliteHistogram[i].gnssld;
                string svid = list_SatelliteHistogram[i].svld;
                string label_Value = "";

                if (dic_GNSSID.ContainsKey(gnssId))
                {
                    // For example gnssld "2" with svld "11" gives "E11".
                    label_Value = dic_GNSSID[gnssId] + svid;
                }

                // Satellite i's label spans i+0.5 to i+1.5, centred on its bar at i+1; for i = 0
                // that is 0.5 to 1.5.
                double postion1 = 0.5 + i;
                double postion2 = 1.5 + i;
                label = new CustomLabel(postion1, postion2, label_Value, 0, LabelMarkStyle.None);
                // Colour follows the same gnssld values as the prefix table; any other id is
                // black.
                switch (gnssId)
                {
                    case "0":
                        label.ForeColor = Color.Red;
                        break;
                    case "1":
                        label.ForeColor = Color.Yellow;
                        break;
                    case "2":
                        label.ForeColor = Color.Green;
                        break;
                    case "3":
                        label.ForeColor = Color.Blue;
                        break;
                    case "5":
                        label.ForeColor = Color.Purple;
                        break;
                    case "6":
                        label.ForeColor = Color.YellowGreen;
                        break;
                    default:
                        label.ForeColor = Color.Black;
                        break;
                }

                chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            }
        }
        private void Refresh_XAxis_Label_SecondRow()
        {
            CustomLabel label;
            double postion_1 = -0.5;
            double postion_2 = 0.5;
            // Row 1 sits below the ID row and shows elevation text as received, unparsed.
            label = new CustomLabel(postion_1, postion_2, "Elev (deg)", 1, LabelMarkStyle.None);
            chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            int count = list_SatelliteHistogram.Count;
            for (int i = 0; i < count; i++)
            {
                double postion1 = 0.5 + i;
                double postion2 = 1.5 + i;
                string labelValue = list_SatelliteHistogram[i].elev;
                label = new CustomLabel(postion1, postion2, labelValue, 1, LabelMarkStyle.None);
                chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            }
        }
        private void Refresh_XAxis_Label_ThridRow()
        {
            CustomLabel label;
            double postion_1 = -0.5;
            double postion_2 = 0.5;
            // Row 2 is the bottom row, for azimuth text.
            label = new CustomLabel(postion_1, postion_2, "Azim (deg)", 2, LabelMarkStyle.None);

            chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            int count = list_SatelliteHistogram.Count;
            for (int i = 0; i < count; i++)
            {
                double postion1 = 0.5 + i;
                double postion2 = 1.5 + i;

                string labelValue = list_SatelliteHistogram[i].azim;

                label = new CustomLabel(postion1, postion2, labelValue, 2, LabelMarkStyle.None);

                chart_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(label);
            }
        }

        public void Refresh_NAV_SAT2()
        {
            Runner.Data_NAV_SATB navData = new Runner.Data_NAV_SATB();
            // The runner fills navData in place with its latest satellite data.
            runner.GetData_NAV_SAT2(navData);
            // 防止未接收到数据导致空指针错误    
            if (navData.payloadData.iTOW == null)
            {
                // Returning before the Clear below keeps the previous cycle's satellites on
                // screen.
                return;
            }
            List<NAV_SATB_Payload.SatelliteData> list_Satellite = navData.payloadData.list_SatelliteData;
            int numSats = 0;
            try
            {
                // If reading numSvs throws, or its text does not parse, numSats is 0 and the list
                // is left empty after the Clear.
                int.TryParse(navData.payloadData.numSvs.Value, out numSats);
            }
            catch (Exception)
            {
                numSats = 0;
            }
            list_SatelliteHistogram.Clear();
            for (int i = 0; i < numSats; i++)
            {
                try
                {
                    // The count is capped by the entries actually received: numSats 12 with 10
                    // entries yields 10 rows.
                    if (list_Satellite.Count <= i)
                        break;
                    NAV_SATB_Payload.SatelliteData satData = list_Satellite[i];
                    SatelliteHistogram histogram = new SatelliteHistogram();
                    histogram.gnssld = satData.gnssld.Value;
                    histogram.svld = satData.svld.Value;
                    histogram.cno = satData.cno.Value;
                    histogram.elev = satData.elev.Value;
                    histogram.azim = satData.azim.Value;
                    histogram.prRes = satData.prRes.Value;
                    histogram.vsat = satData.vsat.Value;
                    histogram.health = satData.health.Value;
                    list_SatelliteHistogram.Add(histogram);
                }
                catch (Exception ex)
                {
                    // A satellite whose fields fail to read is logged and skipped; later
                    // satellites are still added, so the bars after it shift down one place.
                    Console.WriteLine(ex.ToString());
                }

            }
        }
        private void Form_BaseSatelliteResource_Activated(object sender, EventArgs e)
        {
            // Refreshing resumes on the next loop cycle.
            bPauseTask = false;

        }
        private void Form_BaseSatelliteResource_Deactivate(object sender, EventArgs e)
        {
            bPauseTask = true;
        }
        private void Form_BaseSatelliteResource_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Tells the main dock panel this window is closing, then stops the runner's query and
            // the loop.
            FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_BaseSatelliteResource();
            runner?.RemoveCmd_NAV_SAT2();
            bRunTask = false;
            bPauseTask = true;
        }

        /// <summary>
        /// One satellite's fields, kept as the payload's text; cno is parsed only when plotted.
        /// </summary>
        public class SatelliteHistogram
        {
            public string gnssld;
            public string svld;
            public string cno;
            public string elev;
            public string azim;
            public string prRes;
            public string vsat;
            public string health;
        }
    }
}

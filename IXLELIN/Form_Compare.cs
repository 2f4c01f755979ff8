/*
 * Compares two files chosen by the user and shows their differences as three stacked charts and
 * three statistics tables. Picking source 2 while a source 1 path is already set calls
 * Analyzer.Instance.CompareTwoFile, which fills the shared Analyzer.Instance.m_DiffData. The form
 * then plots from that object's dictionaries and fills the grids from its statistics objects. The
 * constructor must build the per-page DataTables before SetDataGridView runs, because
 * GetFieldToTable looks them up by key. The plot-type combo box redraws only after a comparison
 * has set m_bReadyPlot. Apply writes new outage limits back into the shared statistics, recounts,
 * and refreshes the tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AnalyzerSpace;
using RunnerSpace;
using System.Windows.Input;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Drawing2D;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using GMap.NET;
using System.Reflection;

namespace IXLELIN
{
    public partial class Form_Compare : DockContent
    {
        /// <summary>
        /// Picks which series index Initial_Chart changes: Source1 is series 0, Source2 is series 1
        /// and Difference is series 2 on each chart.
        /// </summary>
        enum DataSource//數據源觀看對象
        {
            Source1,
            Source2,
            Difference
        };

        /// <summary>
        /// Keys for dicDataTable and for the three statistics tabs: Horizontal, Vertical and
        /// ThreeDim (the 3D tab).
        /// </summary>
        enum CmdPage
        {
            Horizontal,
            Vertical,
            ThreeDim
        };

        public class TrackerData
        {
            public double dLatitude;
            public double dLongitude;
            public double dHeight;
            public int nQualityByRTK;
        };

        //資料區
        private Analyzer.GPS_Data m_gps_Data1;//數據源1
        private Analyzer.GPS_Data m_gps_Data2;//數據源2
        private Runner runner;
        public List<TrackerData> m_listTrackerData = new List<TrackerData>();
        TrackPoint m_TrackPoint = new TrackPoint();//狀態資訊
        MovingBaseStatus m_MovingBaseStatus = new MovingBaseStatus();//移動基站資訊
        /// <summary>
        /// Set once the first comparison has run, so combo box changes before that cannot plot
        /// against empty analyzer data.
        /// </summary>
        bool m_bReadyPlot = false;//繪圖是否已開啟
        /// <summary>
        /// Mirrors checkBox_ShowStatistics; the panel's visibility is set alongside it.
        /// </summary>
        bool bUI_ShowStatistics = false;
        /// <summary>
        /// Zoom depth for the mouse-wheel handler; each wheel-up adds one and each wheel-down
        /// removes one, and it is kept at zero or above.
        /// </summary>
        int numberOfZoom = 0;
        /// <summary>
        /// Holds one three-column table per CmdPage, created once in InitialDataGridView and then
        /// cleared and refilled on every refresh.
        /// </summary>
        private Dictionary<CmdPage, DataTable> dicDataTable = new Dictionary<CmdPage, DataTable>();
        //資料結構

        /// <summary>
        /// Struct class for viewing specific data
        /// 這個結構用于展示特定數據中關于跟蹤點的信息
        /// </summary>
        public class TrackPoint
        {
            public double dLat;
            public double dLon;
            public DateTime dtPosTime;
            public int nQuality;

        }

        /// <summary>
        /// 記錄移動基站相關資訊
        /// </summary>
        class MovingBaseStatus
        {
            /// <summary>
            /// Counters start at zero, so a new instance reads as no samples counted.
            /// </summary>
            public int TotalNumber = 0;
            public int PositionFixUnavailable = 0;
            public int FixedSPS = 0;
            public int FixedDiff = 0;
            public int RTKFixed = 0;
            public int RTKFloat = 0;
        }

        /// <summary>
        /// 初始化 Form_Compare 類的新實例
        /// </summary>
        public Form_Compare()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it configures the designer-created grids
            // and fills dicDataTable before any handler can call SetDataGridView.
            InitialDataGridView();
        }


        //事件區
        //UI事件
        /// <summary>
        /// fill the plot type combobox when the form is shown
        /// </summary>
        private void Form_Compare_Shown(object sender, EventArgs e)
        {
            //plot type comboobox
            comboBox_PlotType.Items.Clear();
            comboBox_PlotType.Items.Add("Position");
            comboBox_PlotType.Items.Add("Angle");
            // Setting the index raises SelectedIndexChanged, but that handler does nothing until
            // m_bReadyPlot is true. Index 0 is Position and index 1 is Angle, matching the
            // branches in ShowPlot.
            comboBox_PlotType.SelectedIndex = 0;
        }

        private void Form_Compare_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Informs the main dock panel through the shared singleton that this compare window is
            // closing.
            FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_Compare();
        }

        /// <summary>
        /// 設置消失初始值
        /// </summary>
        /// <param name="Src"></param>
        private void Initial_Chart(DataSource Src)
        {
            // Sets every chart's series at the chosen index to a line chart, so the chart must
            // hold at least that many series.
            switch (Src)
            {
                case DataSource.Source1:
                    {
                        chart1.Series[0].ChartType = SeriesChartType.Line;
                        chart2.Series[0].ChartType = SeriesChartType.Line;
                        chart3.Series[0].ChartType = SeriesChartType.Line;
                        break;
                    }
                case DataSource.Source2:
                    {
                        chart1.Series[1].ChartType = SeriesChartType.Line;
                        chart2.Series[1].ChartType = SeriesChartType.Line;
                        chart3.Series[1].ChartType = SeriesChartType.Line;
                        break;
                    }
                case DataSource.Difference:
                    {
                        chart1.Series[2].ChartType = SeriesChartType.Line;
                        chart2.Series[2].ChartType = SeriesChartType.Line;
                        chart3.Series[2].ChartType = SeriesChartType.Line;
                        break;
                    }


            }
        }

        /// <summary>
        /// 選擇 Source1
        /// </summary>
        private void button_Load_Src1_Click(object sender, EventArgs e)
        {
            // Choosing source 1 only records the path; the comparison itself is started from the
            // source 2 handler.
            openFileDialog_NMEA.Title = "Select file";
            openFileDialog_NMEA.InitialDirectory = ".\\";
            //讀入檔案
            if (openFileDialog_NMEA.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox_FileName1.Text = openFileDialog_NMEA.FileName;
            }
        }

        /// <summary>
        /// 選擇 Source2
        /// </summary>
        private void button_Load_Src2_Click(object sender, EventArgs e)
        {
            openFileDialog_NMEA.Title = "Select file";
            openFileDialog_NMEA.InitialDirectory = ".\\";
            //讀入檔案
            if (openFileDialog_NMEA.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox_FileName2.Text = openFileDialog_NMEA.FileName;

                //if both file loaded, analyze data
                if (textBox_FileName1.Text != "")
                {
                    Analyzer.Instance.CompareTwoFile(textBox_FileName1.Text, textBox_FileName2.Text);
                    // Setting this before ShowPlot also lets later plot-type changes redraw from
                    // the same analyzer data without reloading files.
                    m_bReadyPlot = true;
                    ShowPlot();

                    SetDataGridView();
                }

            }
        }

        /// <summary>
        /// show pic if anything is need to plot
        /// </summary>
        private void ShowPlot()
        {
            //清空
            ClearPlot();

            // Index 0 draws position differences and index 1 draws angle differences; any other
            // index leaves the charts cleared.
            if (comboBox_PlotType.SelectedIndex == 0)
            {
                PlotDiffLine();
            }
            else if (comboBox_PlotType.SelectedIndex == 1)
            {
                PlotAngleDiff();
            }
        }

        /// <summary>
        /// 清空舊圖
        /// </summary>
        private void ClearPlot()
        {
            //清空舊圖
            chart1.Series[0].Points.Clear();
            // Only points and titles are removed; chart type, legend text and axis titles stay
            // until the next plot method overwrites them.
            chart2.Series[0].Points.Clear();
            chart3.Series[0].Points.Clear();
            chart1.Titles.Clear();
            chart2.Titles.Clear();
            chart3.Titles.Clear();
        }

        private void PlotDiffLine()
        {
            // Separate 1-based counters give each chart its own X values, so the X axis is the
            // sample number, not the timestamp key.
            int nHDX = 0, nVDX = 0, nTDX = 0;

            foreach (var HDistance in Analyzer.Instance.m_DiffData.dicHorizontal_Distance)
            {
                nHDX++;
                DateTime dtTimeStamp = HDistance.Key;
                // Multiplies the stored distance by 100 to match the cm axis; 0.0123 becomes 1.23.
                double dValue = HDistance.Value*100;//(m)
                chart1.Series[0].Points.AddXY(nHDX, dValue);
            }

            chart1.Series[0].ChartType = SeriesChartType.Area;
            chart1.Series[0].LegendText = "Horizontal Difference Data";
            chart1.Legends[0].TextWrapThreshold = 8;
            chart1.ChartAreas[0].AxisX.Title = "Sec";//xsise
            chart1.ChartAreas[0].AxisY.Title = "cm";//yside
            // The average uses a factor of 1000 instead, so the title is in mm while the plotted
            // values are in cm. For example, 0.0123 is shown as 12.3000.
            string sHdiff = "Average of Error Horizontal Distance (mm) = " + ((Analyzer.Instance.m_DiffData.dAverage_Hor)*1000).ToString("F4");
            chart1.Titles.Add(sHdiff);


            // Same procedure as the horizontal chart, reading the vertical distances into chart2.
            foreach (var VDistance in Analyzer.Instance.m_DiffData.dicVertical_Distance)
            {
                nVDX++;
                DateTime dtTimeStamp = VDistance.Key;
                double dValue = VDistance.Value*100;//(m)
                chart2.Series[0].Points.AddXY(nVDX, dValue);
            }

            chart2.Series[0].ChartType = SeriesChartType.Area;
            chart2.Series[0].LegendText = "Vertical Difference Data";
            chart2.Legends[0].TextWrapThreshold = 8;
            chart2.ChartAreas[0].AxisX.Title = "Sec";//xsise
            chart2.ChartAreas[0].AxisY.Title = "cm";//yside
            string sVdiff = "Average of Error Vertical Distance (mm) = " + ((Analyzer.Instance.m_DiffData.dAverage_Vert)*1000).ToString("F4");
            chart2.Titles.Add(sVdiff);


            // Total distances go to chart3 with the same cm scaling and the same 1-based X
            // counter.
            foreach (var TDistance in Analyzer.Instance.m_DiffData.dicTotal_Distance)
            {
                nTDX++;
                DateTime dtTimeStamp = TDistance.Key;
                double dValue = TDistance.Value * 100;
                chart3.Series[0].Points.AddXY(nTDX, dValue);
            }

            chart3.Series[0].ChartType = SeriesChartType.Area;
            chart3.Series[0].LegendText = "Total   Difference Data";
            chart3.Legends[0].TextWrapThreshold = 8;
            chart3.ChartAreas[0].AxisX.Title = "Sec";//xsise
            chart3.ChartAreas[0].AxisY.Title = "cm";//yside
            string sTdiff = "Average of Error Total Distance (mm) = " + ((Analyzer.Instance.m_DiffData.dAverage_Total)*1000).ToString("F4");
            chart3.Titles.Add(sTdiff);

        }

        /// <summary>
        /// Yaw and pitch are plotted unscaled on degree axes, while baseline values are multiplied
        /// by 1000 for an mm axis.
        /// </summary>
        private void PlotAngleDiff()
        {
            int nYX = 0, nPX = 0, nBX = 0;


            foreach (var YAngle in Analyzer.Instance.m_DiffData.dicYaw_Angle)
            {
                nYX++;
                DateTime dtTimeStamp = YAngle.Key;
                double dValue = YAngle.Value;

                chart1.Series[0].Points.AddXY(nYX, dValue);

            }
            chart1.Series[0].ChartType = SeriesChartType.Area;
            chart1.Series[0].LegendText = "Yaw     Difference Data";
            chart1.Legends[0].TextWrapThreshold = 8;
            chart1.ChartAreas[0].AxisX.Title = "Sec";
            chart1.ChartAreas[0].AxisY.Title = "Deg";
            string sYdiff = "Average of Error Yaw Angle (deg) = " + ((Analyzer.Instance.m_DiffData.dAverage_Yaw)).ToString("F4");
            chart1.Titles.Add(sYdiff);


            foreach (var PAngle in Analyzer.Instance.m_DiffData.dicPitch_Angle)
            {

                nPX++;
                DateTime dtTimeStamp = PAngle.Key;
                double dValue = PAngle.Value;

                chart2.Series[0].Points.AddXY(nPX, dValue);

            }
            chart2.Series[0].ChartType = SeriesChartType.Area;
            chart2.Series[0].LegendText = "Pitch   Difference Data";
            chart2.Legends[0].TextWrapThreshold = 8;
            chart2.ChartAreas[0].AxisX.Title = "Sec";
            chart2.ChartAreas[0].AxisY.Title = "Deg";
            string sPdiff = "Average of Error Pitch Angle (deg) = " + ((Analyzer.Instance.m_DiffData.dAverage_Pitch)).ToString("F4");
            chart2.Titles.Add(sPdiff);


            foreach (var BDistance in Analyzer.Instance.m_DiffData.dicBaseline_Distance)
            {

                nBX++;
                DateTime dtTimeStamp = BDistance.Key;
                // Baseline values are scaled to mm here, unlike the cm scaling used for the
                // position charts.
                double dValue = BDistance.Value*1000;

                chart3.Series[0].Points.AddXY(nBX, dValue);

            }

            chart3.Series[0].ChartType = SeriesChartType.Area;
            chart3.Series[0].LegendText = "Baseline   Difference Data";
            chart3.Legends[0].TextWrapThreshold = 8;
            chart3.ChartAreas[0].AxisX.Title = "Sec";
            chart3.ChartAreas[0].AxisY.Title = "mm";
            string sBdiff = "Average of Error Baseline Distance (mm) = " + ((Analyzer.Instance.m_DiffData.dAverage_Baseline)*1000).ToString("F4");
            chart3.Titles.Add(sBdiff);

        }

        private void EanblePlotZoom()
        {
            // Only chart1 becomes zoomable and gets the wheel handler; chart2 and chart3 are left
            // unchanged.
            chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoomable = true;

            chart1.ChartAreas["ChartArea1"].AxisY.ScaleView.Zoomable = true;

            chart1.MouseWheel += new MouseEventHandler(chart_Hor_MouseWheel);

        }

        private void chart_Hor_MouseWheel(object sender, MouseEventArgs e)
        {

            Chart chart = (Chart)sender;
            Axis axisX = chart.ChartAreas[0].AxisX;
            Axis axisY = chart.ChartAreas[0].AxisY;
            // The old view limits are read but not used by any of the zoom branches below.
            double oldXMin = axisX.ScaleView.ViewMinimum;
            double oldXMax = axisX.ScaleView.ViewMaximum;
            double oldYMin = axisY.ScaleView.ViewMinimum;
            double oldYMax = axisY.ScaleView.ViewMaximum;

            // Half-width of the first zoom-in window in axis units; each further zoom level halves
            // it.
            int scaleX = 3, scaleY = 3;//設定放大縮小倍率

            try
            {

                // Zoom-out window is centred on the cursor with half-width 6/2^n. At depth 1 that
                // is ±3, the same window as the first zoom-in, and the depth then returns to 0.
                if (e.Delta < 0 && numberOfZoom > 0) // Scrolled down, zoom out
                {
                    double newXMin = axisX.PixelPositionToValue(e.Location.X) - scaleX * 2 / (Math.Pow(2, numberOfZoom));
                    double newXMax = axisX.PixelPositionToValue(e.Location.X) + scaleX * 2 / (Math.Pow(2, numberOfZoom));
                    double newYMin = axisY.PixelPositionToValue(e.Location.Y) - scaleY * 2 / (Math.Pow(2, numberOfZoom));
                    double newYMax = axisY.PixelPositionToValue(e.Location.Y) + scaleY * 2 / (Math.Pow(2, numberOfZoom));

                    // Clamps the widened window to zero at the low end and to the axis maximum at
                    // the high end, so zooming out never shows beyond the data range.
                    if (newXMin < 0) //limit zoom range, don't exceed
                        newXMin = 0;
                    if (newYMin < 0) //limit zoom range, don't exceed
                        newYMin = 0;
                    if (newYMax > axisY.Maximum) //limit zoom range, don't exceed
                        newYMax = axisY.Maximum;
                    if (newXMax > axisX.Maximum) //limit zoom range, don't exceed
                        newXMax = axisX.Maximum;

                    axisX.ScaleView.Zoom(newXMin, newXMax);
                    axisY.ScaleView.Zoom(newYMin, newYMax);

                    numberOfZoom--;
                }
                else if (e.Delta < 0 && numberOfZoom == 0)
                {
                    axisY.ScaleView.ZoomReset();
                    axisX.ScaleView.ZoomReset();
                }

                else if (e.Delta > 0) // Scrolled up, zoom in
                {
                    // Zoom-in window is centred on the cursor value with half-width 3/2^n. At x=10
                    // with depth 0 the view is [7,13], and a second wheel-up gives [8.5,11.5].
                    double newXMin = axisX.PixelPositionToValue(e.Location.X) - scaleX / (Math.Pow(2, numberOfZoom));
                    double newXMax = axisX.PixelPositionToValue(e.Location.X) + scaleX / (Math.Pow(2, numberOfZoom));
                    double newYMin = axisY.PixelPositionToValue(e.Location.Y) - scaleY / (Math.Pow(2, numberOfZoom));
                    double newYMax = axisY.PixelPositionToValue(e.Location.Y) + scaleY / (Math.Pow(2, numberOfZoom));

                    axisX.ScaleView.Zoom(newXMin, newXMax);
                    axisY.ScaleView.Zoom(newYMin, newYMax);
                    numberOfZoom++;


                }
                // Extra guard that keeps the depth counter from going negative.
                if (numberOfZoom < 0) //n is kind of scale
                    numberOfZoom = 0;

            }
            catch { }
        }



        //2019-06-28
        private void checkBox_ShowTrackPoint_CheckedChanged(object sender, EventArgs e)
        {
            // The statistics panel starts hidden in the designer, so it appears only while this
            // box is checked.
            if ((sender as CheckBox).Checked == true)
            {
                bUI_ShowStatistics = true;
                panel_Statistics.Visible = true;
            }
            else
            {
                bUI_ShowStatistics = false;
                panel_Statistics.Visible = false;
            }
        }




        private void Form_Compare_SizeChanged(object sender, EventArgs e)
        {
            // Splits the panel height into thirds and gives the rounding remainder to chart3. A
            // height of 524 gives 174, 174 and 176, so the three charts always fill the panel
            // exactly.
            int n = panel_Main.Height / 3;

            chart1.Height = n;
            chart2.Height = n;
            chart3.Height = panel_Main.Height - 2 * n;
        }

        private void comboBox_PlotType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws only after a comparison exists; before that the selection is just remembered
            // for ShowPlot.
            if (m_bReadyPlot)
            {
                ShowPlot();
            }
        }

        private void InitialDataGridView()
        {
            //設定datagridview
            ConfigurationDataGridView(dataGridView_Horizontal);
            ConfigurationDataGridView(dataGridView_Vertical);
            ConfigurationDataGridView(dataGridView_3D);

            // Builds one table per enum value, each with string columns Field, Value and Time.
            // Dictionary.Add throws on a repeated key, so this runs only once, from the
            // constructor.
            foreach (CmdPage cmdPage in Enum.GetValues(typeof(CmdPage)))
            {
                DataColumn dc = new DataColumn("Field", typeof(string));
                DataColumn dc2 = new DataColumn("Value", typeof(string));
                DataColumn dc3 = new DataColumn("Time", typeof(string));

                DataTable dt = new DataTable();
                dt.Columns.Add(dc);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc3);
                dicDataTable.Add(cmdPage, dt);
            }
        }

        /// <summary>
        /// The argument is cast with as, so only DataGridView instances are valid; any other type
        /// gives null and the property set throws.
        /// </summary>
        private void ConfigurationDataGridView<T>(T dataGridView)
        {
            (dataGridView as DataGridView).RowHeadersVisible = false;
        }

        private void SetDataGridView()
        {
            // Tables are refilled first, then rebound to their grids, so each grid shows the
            // latest statistics.
            SetDataTable();

            foreach (KeyValuePair<CmdPage, DataTable> page in dicDataTable)
            {
                switch (page.Key)
                {
                    case CmdPage.Horizontal:
                        {
                            dataGridView_Horizontal.DataSource = page.Value;
                            dataGridView_Horizontal.Update();
                            break;
                        }
                    case CmdPage.Vertical:
                        {
                            dataGridView_Vertical.DataSource = page.Value;
                            dataGridView_Vertical.Update();
                            break;
                        }
                    case CmdPage.ThreeDim:
                        {
                            dataGridView_3D.DataSource = page.Value;
                            dataGridView_3D.Update();
                            break;
                        }
                }
            }
        }

        private void SetDataTable()
        {
            // Horizontal, vertical and total statistics fill the Horizontal, Vertical and ThreeDim
            // tables respectively.
            GetFieldToTable(Analyzer.Instance.m_DiffData.Statistics_Hor, CmdPage.Horizontal);
            GetFieldToTable(Analyzer.Instance.m_DiffData.Statistics_Vert, CmdPage.Vertical);
            GetFieldToTable(Analyzer.Instance.m_DiffData.Statistics_Total, CmdPage.ThreeDim);
        }

        private void GetFieldToTable(Analyzer.DiffStatistics diffStatistics, CmdPage cmdPage)
        {
            // A null statistics object returns early without clearing, so that table keeps its
            // previous rows.
            if (diffStatistics == null)
            {
                return;
            }

            DataTable dt;
            // The key always exists because InitialDataGridView adds every CmdPage value; Clear
            // then removes old rows so repeated refreshes do not pile up.
            dicDataTable.TryGetValue(cmdPage, out dt);
            dt.Clear();
            // Reads every public field of the statistics object by reflection and adds rows by
            // value type. Fields of any type not matched below add no row.
            foreach (FieldInfo field in diffStatistics.GetType().GetFields())
            {
                object obj = field.GetValue(diffStatistics);
                if (obj is KeyValuePair<DateTime, double>)
                {
                    DataRow dr = dt.NewRow();
                    dr["Field"] = Name2Title(field.Name);
                    // Value is scaled by 1000 and padded to four integer digits; 0.0123 becomes
                    // "0012.3000(mm)", and the time key is formatted as HHmmss.fff.
                    dr["Value"] = (((KeyValuePair<DateTime, double>)obj).Value*1000).ToString("#0000.0000")+"(mm)";
                    dr["Time"] = ((KeyValuePair<DateTime, double>)obj).Key.ToString("HHmmss.fff");
                    dt.Rows.Add(dr);
                }
                else if (obj is KeyValuePair<DateTime, double>[])
                {
                    // Each array element becomes its own ranked row, labelled Top1, Top2 and so on
                    // in array order.
                    for (int i = 0; i < ((KeyValuePair<DateTime, double>[])obj).Length; i++)
                    {
                        KeyValuePair<DateTime, double> kp = ((KeyValuePair<DateTime, double>[])obj)[i];
                        DataRow dr = dt.NewRow();
                        dr["Field"] = "Error Dist. Top" + (i + 1).ToString();
                        dr["Value"] = (kp.Value*1000).ToString("#0000.0000") + "(mm)";
                        dr["Time"] = kp.Key.ToString("HHmmss.fff");
                        dt.Rows.Add(dr);
                    }
                }
                else if (obj is double)
                {
                    DataRow dr = dt.NewRow();
                    // This field is a ratio, so it is printed as it is with four decimals and no
                    // mm scaling; every other double is scaled by 1000 and tagged mm.
                    if (field.Name == "dFixdOutageRatio")
                    {
                        dr["Field"] = "Fixed Outage Ratio";
                        dr["Value"] = ((double)obj).ToString("#0.0000");
                    }
                    else
                    {
                        dr["Field"] = Name2Title(field.Name);
                        dr["Value"] = (((double)obj*1000).ToString("#0000.0000")+"(mm)");
                    }

                    dt.Rows.Add(dr);
                }
                else if (obj is int)
                {
                    // Integer fields are counts or limits and are shown unscaled with an empty
                    // Time cell.
                    DataRow dr = dt.NewRow();
                    dr["Field"] = Name2Title(field.Name);
                    dr["Value"] = ((int)obj).ToString();
                    dt.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Maps known statistics field names to display labels; any other name is returned
        /// unchanged as its own label.
        /// </summary>
        private string Name2Title(string strName)
        {
            string strTitle = "";
            switch (strName)
            {
                case "StdDev":
                    {
                        strTitle = "Standard Dev.";
                        break;
                    }
                case "MaxValue":
                    {
                        strTitle = "Max Value";
                        break;
                    }
                case "MinValue":
                    {
                        strTitle = "Min Value";
                        break;
                    }
                case "d50":
                    {
                        strTitle = "50%";
                        break;
                    }
                case "d90":
                    {
                        strTitle = "90%";
                        break;
                    }
                case "nFixdCount":
                    {
                        strTitle = "Fixd Count";
                        break;
                    }
                case "nFixdOutageCount":
                    {
                        strTitle = "Fixd Outage Count";
                        break;
                    }
                case "nFixdOutageLimit":
                    {
                        strTitle = "Fixd Outage Limit";
                        break;
                    }
                default:
                    {
                        strTitle = strName;
                        break;
                    }
            }
            return strTitle;
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            //設定 Fixed Outage Limit

            int nOutageLimitH;
            // The text boxes hold values in mm (defaults 25 and 50); if the text does not parse,
            // TryParse leaves 0, and that 0 is written as the limit.
            int.TryParse(textBox_Hori_Outage_Limit.Text, out nOutageLimitH);
            Analyzer.Instance.m_DiffData.Statistics_Hor.nFixdOutageLimit = nOutageLimitH;
            int nOutageLimit3D;
            int.TryParse(textBox_3D_Outage_Limit.Text, out nOutageLimit3D);
            // Only the horizontal and total statistics receive limits; the vertical statistics
            // keep their existing limit.
            Analyzer.Instance.m_DiffData.Statistics_Total.nFixdOutageLimit = nOutageLimit3D;

            // Recomputes each set of statistics against its new limit through the analyzer, then
            // rebuilds all three tables from the updated objects.
            Analyzer.Instance.Calculate_Count(Analyzer.Instance.m_DiffData.dicDiffHorizontal_Distance, Analyzer.Instance.m_DiffData.Statistics_Hor);
            Analyzer.Instance.Calculate_Count(Analyzer.Instance.m_DiffData.dicDiffTotal_Distance, Analyzer.Instance.m_DiffData.Statistics_Total);
            SetDataGridView();
        }
    }
}

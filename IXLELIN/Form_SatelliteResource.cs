/*
 * Shows per-satellite signal strength as bar charts for the rover (NAV-SATR) and base (NAV-SATB)
 * messages of GPS module 0, one column per satellite, with ID, elevation and azimuth label rows
 * under the rover chart. Runner event handlers copy each message into SatelliteHistogram lists,
 * split those lists by freqnum and raise an update flag. A 500 ms timer then redraws the charts on
 * the UI thread through Invoke. Configuration replies store the role, fix mode and
 * periodic-message flags in BCValue and make the timer rebuild the series and display options. The
 * static flags bRunTask and bPauseTask gate drawing and both polling loops, and closing the form
 * stops them.
 */
using System.Reflection;
using RunnerSpace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;

namespace IXLELIN
{
    public partial class Form_SatelliteResource
        : DockContent
    {
        /// <summary>
        /// Runner of module 0, taken in InitialForm or AutoHookModule. Every device command sent
        /// from this form goes through it: the role query, the periodic-message get and set, and
        /// active RTK. It stays null when no module exists at construction, so those commands then
        /// throw inside their own try blocks and are only logged.
        /// </summary>
        private Runner runner;
        /// <summary>
        /// Frequency drawn as filled, coloured bars; the other frequencies are drawn as gray
        /// outlines. It starts at L1, the enum's zero value, and is set by position from
        /// comboBox_Frequency.
        /// </summary>
        SatelliteFrequency m_SatelliteFrequency;

        /// <summary>
        /// Cleared in InitialForm when the rover chart is swapped out. DarwRoverHistogram sets it
        /// on the UI thread once the chart is back, so the swap back happens once per form.
        /// </summary>
        bool m_bEnableRoverOnce; //用此旗標檢查是否為Enb Command後，第一次更新資料，若是則隱藏提示資訊放上曲線圖
        bool m_bEnableBaseOnce; //用此旗標檢查是否為Enb Command後，第一次更新資料，若是則隱藏提示資訊放上曲線圖

        /// <summary>
        /// Guards AutoHookModule so the four runner handlers are added once per connection and
        /// removed once when the module count drops to zero.
        /// </summary>
        bool m_bAreadyConnect;      //是否已連線
        /// <summary>
        /// Seconds since the last NAV-SATR message, counted by CheckDataContinuoued. At 5 the rover
        /// chart's points are cleared.
        /// </summary>
        int m_nRoverDataTimeoutIndex;
        /// <summary>
        /// Base counterpart of m_nRoverDataTimeoutIndex. Each NAV-SATB message resets it to 0,
        /// CheckDataContinuoued adds one each second, and reaching exactly 5 clears the base
        /// chart's points.
        /// </summary>
        int m_nBaseDataTimeoutIndex;
        //------------------------------------------
        private static bool bPauseTask = true;
        /// <summary>
        /// Both flags are static, so every instance of this form shares them. bRunTask false ends
        /// the AutoHookModule and CheckDataContinuoued loops and stops drawing; InitialForm sets it
        /// true and FormClosing sets it false. bPauseTask true skips drawing for one tick:
        /// Activated clears it, Deactivate sets it, and the paused branch of each draw method
        /// clears it again after one second.
        /// </summary>
        private static bool bRunTask = true;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. That is
        /// why OnTimedEvent and the draw methods wrap every control access in Invoke.
        /// </summary>
        System.Timers.Timer aTimer;
        //-----------------------
        bool m_bNAV_SATR_DataUpdate;
        /// <summary>
        /// Same handshake for NAV-SATB messages and DarwBaseHistogram.
        /// </summary>
        bool m_bNAV_SATB_DataUpdate;

        /// Satellite Index Start--
        private string m_strPreiTOW = "";
        /// <summary>
        /// iTOW string of the latest rover message that had one. It is empty until then, and
        /// Refresh_Rover_GPSTime_Label turns it into the TOW text.
        /// </summary>
        private string m_striTOW = "";

        /// <summary>
        /// All satellites of the latest NAV-SATR message, rebuilt on every message. When it is
        /// empty, each rover refresh method draws seven zero-height placeholder bars.
        /// </summary>
        List<SatelliteHistogram> list_Rover_SatelliteHistogram = new List<SatelliteHistogram>();
        /// <summary>
        /// Subsets of list_Rover_SatelliteHistogram selected by freqnum "0", "1" and "2". They hold
        /// references to the same SatelliteHistogram objects, and the L1 list also supplies all
        /// three x-axis label rows.
        /// </summary>
        List<SatelliteHistogram> list_Rover_L1_SatelliteHistogram = new List<SatelliteHistogram>();
        List<SatelliteHistogram> list_Rover_L2_SatelliteHistogram = new List<SatelliteHistogram>();
        List<SatelliteHistogram> list_Rover_L5_SatelliteHistogram = new List<SatelliteHistogram>();

        /// <summary>
        /// Same scheme for NAV-SATB. The base chart draws bars from the three frequency lists and
        /// takes its ID labels from the L1 list only.
        /// </summary>
        List<SatelliteHistogram> list_Base_SatelliteHistogram = new List<SatelliteHistogram>();
        List<SatelliteHistogram> list_Base_L1_SatelliteHistogram = new List<SatelliteHistogram>();
        List<SatelliteHistogram> list_Base_L2_SatelliteHistogram = new List<SatelliteHistogram>();
        List<SatelliteHistogram> list_Base_L5_SatelliteHistogram = new List<SatelliteHistogram>();


        /// <summary>
        /// Maps a gnssld string to the one-letter prefix of the ID label. Ids without an entry,
        /// such as "4", get an empty label. Initial_dic_GNSSID fills it once.
        /// </summary>
        Dictionary<string, string> dic_GNSSID = new Dictionary<string, string>();

        /// <summary>
        /// These names are the keys for Series[...] lookups, and looking up a name that
        /// InitailSeries did not add throws inside the caller's try block. Points are only ever
        /// added to the CNO series, so Fixed, Float and NotUsed act purely as legend entries
        /// matching the per-point colours.
        /// </summary>
        string m_strRover_Fixed_Series = "Series_Fixed";
        string m_strRover_Float_Series = "Series_Float";
        string m_strRover_NotUsed_Series = "Series_NotUsed";
        /// <summary>
        /// Bar-carrying rover series, one per frequency. All are RangeColumn with DrawSideBySide
        /// off, so the three frequencies share one column slot per satellite index.
        /// </summary>
        string m_strRover_L1_CNO_Series = "Rover_L1_CNO_Series";
        string m_strRover_L2_CNO_Series = "Rover_L2_CNO_Series";
        string m_strRover_L5_CNO_Series = "Rover_L5_CNO_Series";

        /// <summary>
        /// Base chart: Series_Base is a legend entry only, and the three CNO series carry the bars
        /// as on the rover chart.
        /// </summary>
        string m_strBase_Series = "Series_Base";
        string m_strBase_L1_CNO_Series = "Base_L1_CNO_Series";
        string m_strBase_L2_CNO_Series = "Base_L2_CNO_Series";
        string m_strBase_L5_CNO_Series = "Base_L5_CNO_Series";

        /// <summary>
        /// Both flags are true and nothing in this class changes them. Together they decide whether
        /// the L2 and L5 series, combo items and refresh calls exist, and those three must stay in
        /// step or Series[...] lookups fail.
        /// </summary>
        bool m_bEnableL2 = true;
        bool m_bEnableL5 = true;

        /// <summary>
        /// The order matters. The designer controls must exist before InitialForm swaps the charts
        /// and fills the combo boxes, and the timer starts last so that setup is done before the
        /// first tick. The timer starts even when InitialForm returned early because no module was
        /// found.
        /// </summary>
        public Form_SatelliteResource()
        {
            this.InitializeComponent();

            this.InitialForm();
            this.SetTimer();
        }

        /// <summary>
        /// AutoReset true repeats Elapsed every 500 ms until EndTimer runs; Enabled true starts the
        /// timer at once.
        /// </summary>
        private void SetTimer()
        {
            // Create a timer with a half second interval.
            aTimer = new System.Timers.Timer(500);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Called from FormClosing. It removes the handler and stops further ticks; the timer
        /// object is not disposed here.
        /// </summary>
        private void EndTimer()
        {
            // Unhook the Elapsed event for the timer. 
            aTimer.Elapsed -= OnTimedEvent;
            aTimer.AutoReset = false;
            aTimer.Enabled = false;
        }

        /// <summary>
        /// Runs on a timer thread every 500 ms. If a CFG reply has raised
        /// m_bUpdateStaelliteSetting, it rebuilds the series and display combo on the UI thread,
        /// then gives each chart the chance to redraw.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The flag is cleared before the Invoke. A reply that raises it again during the
            // rebuild therefore triggers another rebuild on the next tick instead of being lost.
            if (BCValue.Instance.m_bUpdateStaelliteSetting)
            {
                BCValue.Instance.m_bUpdateStaelliteSetting = false;
                this.Invoke(new Action(() =>
                {
                    this.InitailSeries();
                    this.UpdateUI_ComboBox_ChartDisplay();
                }));
            }
            // Rover first, then base. Each call returns almost at once when its update flag is
            // false or the window handle is missing.
            this.DarwRoverHistogram();
            this.DarwBaseHistogram();
        }
        /// <summary>
        /// Both charts start hidden behind their 'No Signal' labels in table rows 1 and 2.
        /// DarwRoverHistogram and DarwBaseHistogram put each chart back when its first data
        /// arrives.
        /// </summary>
        private void InitialForm()
        {
            try
            {
                this.m_bEnableRoverOnce = false;
                this.tableLayoutPanel_Satellite.Controls.Remove(this.chart_Rover_Satellite);
                this.tableLayoutPanel_Satellite.Controls.Add(this.label_EnableRoverCommandHint, 0, 1);
                this.m_bEnableBaseOnce = false;
                this.tableLayoutPanel_Satellite.Controls.Remove(this.chart_Base_Satellite);
                this.tableLayoutPanel_Satellite.Controls.Add(this.label_EnableBaseCommandHint, 0, 2);
                // Hooks the four runner events of module 0. Without a module it returns here and
                // skips the combo boxes, GNSS dictionary, series and chart-area setup, and
                // bPauseTask is not cleared. AutoHookModule can hook the events later but does not
                // repeat this setup.
                if (GPSmodule.Instance.module.Count > 0)
                {
                    this.runner = GPSmodule.Instance.module[0].runner;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs += new EventHandler<Runner.Runner_CFG_ROL_EventArgs>(this.GUI_CFG_ROL_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_EventArgs += new EventHandler<Runner.Runner_CFG_RTKADV_EventArgs>(this.GUI_CFG_RTKADV_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NAV_SATR_EventArgs += new EventHandler<Runner.Runner_NAV_SATR_EventArgs>(this.GUI_NAV_SATR_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NAV_SATB_EventArgs += new EventHandler<Runner.Runner_NAV_SATB_EventArgs>(this.GUI_NAV_SATB_DataRecieved);
                    m_bAreadyConnect = true;
                }
                else
                {
                    return;
                }

                // Filling each combo sets SelectedIndex 0, which fires its change handler. The
                // frequency handler therefore builds the series once before the explicit
                // InitailSeries call below builds them again with the same frequency.
                Initial_ComboBox_ChartDisplay();
                Initial_ComboBox_Frequency();
                // Must run only once, because Dictionary.Add throws on a duplicate key.
                Initial_dic_GNSSID();
                InitailSeries();

                InitailChartArea();

                // Resets the static flags, so a form opened after another instance closed can draw
                // again; closing had set bRunTask false and bPauseTask true.
                bRunTask = true;
                bPauseTask = false;

                // Both flags are true, so the selector is shown. It is hidden only when neither L2
                // nor L5 exists and L1 is the only choice.
                if ( m_bEnableL2 || m_bEnableL5 )
                {
                    this.comboBox_Frequency.Visible = true;
                    this.label_Freq.Visible = true;
                }
                else
                {
                    this.comboBox_Frequency.Visible = false;
                    this.label_Freq.Visible = false; 
                }
            }
            catch (Exception ex)
            {
                // As in every method here, the exception is logged with the method name and
                // swallowed. A failure part-way through leaves the form partly set up.
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Blocking poll loop, every 100 ms while bRunTask is true, that follows module 0 appearing
        /// and disappearing. It does not return until bRunTask goes false, so the thread that runs
        /// it stays busy for the form's lifetime.
        /// </summary>
        public void AutoHookModule()
        {
            while(bRunTask)
            {
                if (m_bAreadyConnect)
                {
                    // On disconnect, unhooks from the stored runner, since module[0] can no longer
                    // be read. Removing a newly created delegate works because delegates compare
                    // equal by target and method.
                    if (GPSmodule.Instance.module.Count < 1)
                    {
                        this.runner.runner_CFG_ROL_EventArgs -= new EventHandler<Runner.Runner_CFG_ROL_EventArgs>(this.GUI_CFG_ROL_DataRecieved);
                        this.runner.runner_CFG_RTKADV_EventArgs -= new EventHandler<Runner.Runner_CFG_RTKADV_EventArgs>(this.GUI_CFG_RTKADV_DataRecieved);
                        this.runner.runner_NAV_SATR_EventArgs -= new EventHandler<Runner.Runner_NAV_SATR_EventArgs>(this.GUI_NAV_SATR_DataRecieved);
                        this.runner.runner_NAV_SATB_EventArgs -= new EventHandler<Runner.Runner_NAV_SATB_EventArgs>(this.GUI_NAV_SATB_DataRecieved);
                        m_bAreadyConnect = false;
                    }
                }
                else
                {
                    // On connect, stores the new runner and hooks all four events. Setting
                    // m_bAreadyConnect prevents a second hook on the next pass.
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        this.runner = GPSmodule.Instance.module[0].runner;
                        GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs += new EventHandler<Runner.Runner_CFG_ROL_EventArgs>(this.GUI_CFG_ROL_DataRecieved);
                        GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_EventArgs += new EventHandler<Runner.Runner_CFG_RTKADV_EventArgs>(this.GUI_CFG_RTKADV_DataRecieved);
                        GPSmodule.Instance.module[0].runner.runner_NAV_SATR_EventArgs += new EventHandler<Runner.Runner_NAV_SATR_EventArgs>(this.GUI_NAV_SATR_DataRecieved);
                        GPSmodule.Instance.module[0].runner.runner_NAV_SATB_EventArgs += new EventHandler<Runner.Runner_NAV_SATB_EventArgs>(this.GUI_NAV_SATB_DataRecieved);
                        m_bAreadyConnect = true;
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Asks the device for any missing state when the form first appears. If both
        /// periodic-message flags are still null, it requests them and the reply's handler decides
        /// the enable panel; if either is known, the panel is decided now.
        /// </summary>
        private void Form_SatelliteResource_Shown(object sender, EventArgs e)
        {
            try
            {
                if (BCValue.Instance.m_strPM_NAV_SATR == null && BCValue.Instance.m_strPM_NAV_SATB == null)
                {
                    this.GetCFG_RTKADV();
                }
                else
                {
                    this.ShowCommandValid();
                }

                // With the role unknown, a CFG_ROL query is sent. Refresh_CFG_ROL later stores the
                // role and raises the update flag, so the next timer tick rebuilds the series and
                // display items for that role.
                if (BCValue.Instance.m_strRole == null)
                {
                    this.GetCFG_ROL();
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// The enable-command panel is hidden only when both NAV-SATR and NAV-SATB equal "1".
        /// Example: SATR "1" and SATB "0" keep it visible, and so does null in either. The panel is
        /// docked to fill the form and added before the table, so it lies in front of the charts
        /// while visible.
        /// </summary>
        private void ShowCommandValid()
        {
            try
            {
                bool bEnable = true;
                if ( BCValue.Instance.m_strPM_NAV_SATR == "1" && BCValue.Instance.m_strPM_NAV_SATB == "1")
                {
                    bEnable = false;
                }
                else
                {
                    bEnable = true;
                }
                // Invoke lets this run from the runner event handler as well as from the Shown
                // handler on the UI thread.
                this.Invoke(new Action(() =>
                {
                    this.panel_EnableCommand.Visible = bEnable;
                }));

            }

            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Blocking watchdog loop, once a second until bRunTask is false. Each pass checks both
        /// counters and then increments them, so a silent stream reaches 5 on the sixth pass after
        /// its last message, roughly five to six seconds later. Its chart's points are then cleared
        /// once, and the counter keeps rising past 5 until a message resets it.
        /// </summary>
        public void CheckDataContinuoued()
        {
            while (bRunTask)
            {
                // Invoke needs a created handle, so the check avoids marshalling before the window
                // exists or after disposal. Invoke also blocks this loop until the UI thread has
                // cleared the points.
                if (this.m_nBaseDataTimeoutIndex == 5 && this.IsHandleCreated && !this.IsDisposed)
                {
                    this.Invoke(new Action(() => { foreach (Series series in this.chart_Base_Satellite.Series) series.Points.Clear(); }));
                }
                if (this.m_nRoverDataTimeoutIndex == 5 && this.IsHandleCreated && !this.IsDisposed)
                {
                    this.Invoke(new Action(() => { foreach (Series series in this.chart_Rover_Satellite.Series) series.Points.Clear(); }));
                }
                this.m_nBaseDataTimeoutIndex++;
                this.m_nRoverDataTimeoutIndex++;

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Applied to both charts at start and on every frequency change. It turns off vertical
        /// grid lines and caps Y at 60 with ticks every 10, which covers the cno bars. It also
        /// replaces the designer's horizontal 'dHz' title with a rotated 'dBHz' title aligned to
        /// the near end of the axis.
        /// </summary>
        private void InitailChartArea()
        {
            try
            {
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                this.chart_Rover_Satellite.ChartAreas[0].AxisY.Maximum = 60;
                this.chart_Rover_Satellite.ChartAreas[0].AxisY.Interval = 10;
                this.chart_Rover_Satellite.ChartAreas[0].AxisY.Title = "dBHz";
                this.chart_Rover_Satellite.ChartAreas[0].AxisY.TextOrientation = TextOrientation.Rotated90;
                this.chart_Rover_Satellite.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Near;

                this.chart_Base_Satellite.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                this.chart_Base_Satellite.ChartAreas[0].AxisY.Maximum = 60;
                this.chart_Base_Satellite.ChartAreas[0].AxisY.Interval = 10;
                this.chart_Base_Satellite.ChartAreas[0].AxisY.Title = "dBHz";
                this.chart_Base_Satellite.ChartAreas[0].AxisY.TextOrientation = TextOrientation.Rotated90;
                this.chart_Base_Satellite.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Near;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds both charts' series from scratch for the current role, fix mode and frequency.
        /// Series.Clear drops all points, so the charts stay empty until the next redraw after new
        /// data. It is called on the UI thread from InitialForm, the timer rebuild and the
        /// frequency handler.
        /// </summary>
        private void InitailSeries()
        {
            try
            {
                #region Rover Series
                this.chart_Rover_Satellite.Series.Clear();

                // Role "0" gets three legend series coloured like the per-point colours in the
                // rover refresh methods: green Fixed, orange Float and red Not Used. Roles "1" and
                // "2" get a single DeepSkyBlue 'GNSS1' entry, and any other role, including null,
                // gets no legend series.
                if (BCValue.Instance.m_strRole == "0")
                {
                    if (BCValue.Instance.m_strFixMode == "6" || BCValue.Instance.m_strFixMode == "13")
                    {
                        this.chart_Rover_Satellite.Legends[0].Title = "Rover (GNSS1)";
                    }
                    else
                    {
                        this.chart_Rover_Satellite.Legends[0].Title = "Rover (GNSS1)";
                    }

                    this.chart_Rover_Satellite.Series.Add(this.m_strRover_Fixed_Series);
                    this.chart_Rover_Satellite.Series[this.m_strRover_Fixed_Series].Color = Color.Green;
                    this.chart_Rover_Satellite.Series[this.m_strRover_Fixed_Series].LegendText = "Fixed";

                    this.chart_Rover_Satellite.Series.Add(this.m_strRover_Float_Series);
                    this.chart_Rover_Satellite.Series[this.m_strRover_Float_Series].Color = Color.Orange;
                    this.chart_Rover_Satellite.Series[this.m_strRover_Float_Series].LegendText = "Float";

                    this.chart_Rover_Satellite.Series.Add(this.m_strRover_NotUsed_Series);
                    this.chart_Rover_Satellite.Series[this.m_strRover_NotUsed_Series].Color = Color.Red;
                    this.chart_Rover_Satellite.Series[this.m_strRover_NotUsed_Series].LegendText = "Not Used";
                    
                }
                else if(BCValue.Instance.m_strRole == "1" || BCValue.Instance.m_strRole == "2")
                {
                    this.chart_Rover_Satellite.Legends[0].Title = "GNSS1";
                    this.chart_Rover_Satellite.Series.Add(this.m_strRover_Fixed_Series);
                    this.chart_Rover_Satellite.Series[this.m_strRover_Fixed_Series].Color = Color.DeepSkyBlue;
                    this.chart_Rover_Satellite.Series[this.m_strRover_Fixed_Series].LegendText = "GNSS1";
                }

                // The selected frequency's series is added filled and hidden from the legend, and
                // the others are added as outline series. Example: L2 selected gives a filled L2
                // series, then a solid L1 outline and, when enabled, a dotted L5 outline.
                if (this.m_SatelliteFrequency == SatelliteFrequency.L1)
                {
                    this.RoverL1_Display(false);
                    if (this.m_bEnableL2 )
                    {
                        this.RoverL2_Display(true);
                    }

                    if (this.m_bEnableL5)
                    {
                        this.RoverL5_Display(true);
                    }
                }
                else if (this.m_SatelliteFrequency == SatelliteFrequency.L2)
                {
                    this.RoverL2_Display(false);
                    this.RoverL1_Display(true);
                    if (this.m_bEnableL5)
                    {
                        this.RoverL5_Display(true);
                    }
                }
                else if (this.m_SatelliteFrequency == SatelliteFrequency.L5)
                {
                    this.RoverL5_Display(false);
                    this.RoverL1_Display(true);
                    this.RoverL2_Display(true);
                }


                #endregion

                #region Base Sereis
                // Role "0" with fix mode "6" or "13" gets a 'Base' StackedColumn legend entry with
                // value labels and the default colour. Other fix modes get a DeepSkyBlue 'Moving
                // Base (GNSS2)' entry, and roles "1" and "2" get a 'GNSS2' entry.
                this.chart_Base_Satellite.Series.Clear();
                if (BCValue.Instance.m_strRole == "0")
                {
                    if (BCValue.Instance.m_strFixMode == "6" || BCValue.Instance.m_strFixMode == "13")
                    {
                        this.chart_Base_Satellite.Legends[0].Title = "Base";

                        this.chart_Base_Satellite.Series.Add(this.m_strBase_Series);
                        this.chart_Base_Satellite.Series[this.m_strBase_Series].ChartType = SeriesChartType.StackedColumn;
                        this.chart_Base_Satellite.Series[this.m_strBase_Series].IsValueShownAsLabel = true;
                        this.chart_Base_Satellite.Series[this.m_strBase_Series].LegendText = "Base";
                    }
                    else
                    {
                        this.chart_Base_Satellite.Legends[0].Title = "Moving Base (GNSS2)";

                        this.chart_Base_Satellite.Series.Add(this.m_strBase_Series);
                        this.chart_Base_Satellite.Series[this.m_strBase_Series].Color = Color.DeepSkyBlue;
                        this.chart_Base_Satellite.Series[this.m_strBase_Series].LegendText = "GNSS2";
                    }
                }
                else if (BCValue.Instance.m_strRole == "1" || BCValue.Instance.m_strRole == "2")
                {
                    this.chart_Base_Satellite.Legends[0].Title = "GNSS2";

                    this.chart_Base_Satellite.Series.Add(this.m_strBase_Series);
                    this.chart_Base_Satellite.Series[this.m_strBase_Series].Color = Color.DeepSkyBlue;
                    this.chart_Base_Satellite.Series[this.m_strBase_Series].LegendText = "GNSS2";
                }

                // Same frequency scheme as the rover chart, using the base CNO series names.
                if (this.m_SatelliteFrequency == SatelliteFrequency.L1)
                {
                    this.BaseL1_Display(false);
                    if (this.m_bEnableL2)
                    {
                        this.BaseL2_Display(true);
                    }
                    if (this.m_bEnableL5)
                    {
                        this.BaseL5_Display(true);
                    }
                }
                else if (this.m_SatelliteFrequency == SatelliteFrequency.L2)
                {
                    this.BaseL2_Display(false);
                    this.BaseL1_Display(true);
                    if (this.m_bEnableL5)
                    {
                        this.BaseL5_Display(true);
                    }
                }
                else if (this.m_SatelliteFrequency == SatelliteFrequency.L5)
                {
                    this.BaseL5_Display(false);
                    this.BaseL1_Display(true);
                    this.BaseL2_Display(true);
                }
                // Lists the base legend entries in the reverse of the order the series were added.
                this.chart_Base_Satellite.Legends[0].LegendItemOrder = LegendItemOrder.ReversedSeriesOrder;
                #endregion
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds the rover L1 bar series. With bSupporting false it is filled, has no legend entry,
        /// and gets its colours per point at refresh. With true it has a transparent fill, a
        /// 2-pixel gray solid border and a legend entry; L2 uses a dashed border and L5 a dotted
        /// one, so the legend tells them apart. Adding a name that is already present throws, so
        /// this must follow Series.Clear.
        /// </summary>
        private void RoverL1_Display(bool bSupporting)
        {
            try
            {
                this.chart_Rover_Satellite.Series.Add(m_strRover_L1_CNO_Series);
                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].LegendText = "L1";
                // RangeColumn with DrawSideBySide = False puts every frequency's column for one
                // satellite index in the same slot, overlapping, instead of side by side.
                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Color = Color.Transparent;
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].BorderColor = Color.Gray;
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].BorderDashStyle = ChartDashStyle.Solid;
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].BorderWidth = 2;

                }
                else
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].IsVisibleInLegend = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Same as RoverL1_Display for the L2 series, with a dashed border when it is a supporting
        /// outline.
        /// </summary>
        private void RoverL2_Display(bool bSupporting)
        {
            try
            {
                this.chart_Rover_Satellite.Series.Add(m_strRover_L2_CNO_Series);
                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].LegendText = "L2";
                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Color = Color.Transparent;
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].BorderColor = Color.Gray;
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].BorderDashStyle = ChartDashStyle.Dash;
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].BorderWidth = 2;
                }
                else
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].IsVisibleInLegend = false;

                }

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Same as RoverL1_Display for the L5 series, with a dotted border when it is a supporting
        /// outline.
        /// </summary>
        private void RoverL5_Display(bool bSupporting)
        {
            try
            {
                this.chart_Rover_Satellite.Series.Add(m_strRover_L5_CNO_Series);
                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].LegendText = "L5";
                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Color = Color.Transparent;
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].BorderColor = Color.Gray;
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].BorderDashStyle = ChartDashStyle.Dot;
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].BorderWidth = 2;

                }
                else
                {
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].IsVisibleInLegend = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Base-chart version of RoverL1_Display, with the same settings and the same solid, dashed
        /// and dotted borders for L1, L2 and L5.
        /// </summary>
        private void BaseL1_Display(bool bSupporting)
        {
            try 
            {
                this.chart_Base_Satellite.Series.Add(m_strBase_L1_CNO_Series);
                this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].LegendText = "L1";
                this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Color = Color.Transparent;
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].BorderColor = Color.Gray;
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].BorderDashStyle = ChartDashStyle.Solid;
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].BorderWidth = 2;

                }
                else
                {
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].IsVisibleInLegend = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            } 
        }
        /// <summary>
        /// Base L2 series: dashed outline when not the selected frequency.
        /// </summary>
        private void BaseL2_Display(bool bSupporting)
        {
            try
            {
                this.chart_Base_Satellite.Series.Add(m_strBase_L2_CNO_Series);
                this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].LegendText = "L2";
                this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Color = Color.Transparent;
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].BorderColor = Color.Gray;
                    
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].BorderDashStyle = ChartDashStyle.Dash;
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].BorderWidth = 2;
                }
                else
                {
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].IsVisibleInLegend = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Base L5 series: dotted outline when not the selected frequency.
        /// </summary>
        private void BaseL5_Display(bool bSupporting)
        {
            try
            {
                this.chart_Base_Satellite.Series.Add(m_strBase_L5_CNO_Series);
                this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].LegendText = "L5";
                this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].ChartType = SeriesChartType.RangeColumn;
                this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].CustomProperties = "DrawSideBySide = False";
                if (bSupporting)
                {
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Color = Color.Transparent;
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].BorderColor = Color.Gray;
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].BorderDashStyle = ChartDashStyle.Dot;
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].BorderWidth = 2;
                }
                else
                {
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].IsVisibleInLegend = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs when the runner raises a NAV-SATR event, on the raising thread. It resets the
        /// watchdog counter, rebuilds the rover lists, and then raises the update flag so the next
        /// tick redraws. A message without iTOW leaves the lists as they were but still resets the
        /// counter and raises the flag.
        /// </summary>
        public void GUI_NAV_SATR_DataRecieved(object sender, Runner.Runner_NAV_SATR_EventArgs e)
        {
            try
            {
                this.m_nRoverDataTimeoutIndex = 0;

                this.Refresh_NAV_SATR(e.m_data);

                this.m_bNAV_SATR_DataUpdate = true;
                
            }
            catch (Exception ex )
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Base counterpart: resets the base watchdog counter, rebuilds the base lists and flags
        /// them for DarwBaseHistogram.
        /// </summary>
        public void GUI_NAV_SATB_DataRecieved(object sender, Runner.Runner_NAV_SATB_EventArgs e)
        {
            try
            {
                this.m_nBaseDataTimeoutIndex = 0;

                this.Refresh_NAV_SATB(e.m_data);

                this.m_bNAV_SATB_DataUpdate = true;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// DropDownList allows no free text. The items depend on the role known at construction:
        /// "0" gives two rover items, "1" gives one, and anything else, including null, gives two
        /// GNSS items. Setting index 0 fires the layout handler, so the top chart starts with the
        /// full height.
        /// </summary>
        private void Initial_ComboBox_ChartDisplay()
        {
            try
            {
                this.comboBox_ChartDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
                if (BCValue.Instance.m_strRole == "0")
                {
                    this.comboBox_ChartDisplay.Items.Add("Rover Only");
                    this.comboBox_ChartDisplay.Items.Add("Rover & Base");
                }
                else if (BCValue.Instance.m_strRole == "1")
                {
                    this.comboBox_ChartDisplay.Items.Add("Base Only");
                }
                else
                {
                    this.comboBox_ChartDisplay.Items.Add("GNSS1 Only");
                    this.comboBox_ChartDisplay.Items.Add("GNSS2 Only");
                }                    
                this.comboBox_ChartDisplay.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Item positions must match SatelliteFrequency values, because the change handler maps
        /// index 0, 1 and 2 to L1, L2 and L5. With both flags true the items are L1, L2 and L5 in
        /// that order.
        /// </summary>
        private void Initial_ComboBox_Frequency()
        {
            try
            {
                this.comboBox_Frequency.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_Frequency.Items.Add("L1");

                if (this.m_bEnableL2)
                {
                    this.comboBox_Frequency.Items.Add("L2");
                }

                if (this.m_bEnableL5)
                {
                    this.comboBox_Frequency.Items.Add("L5");
                }
                

                // Setting index 0 fires comboBox_Frequency_SelectedIndexChanged, which selects L1
                // and builds the series and chart areas.
                this.comboBox_Frequency.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Keys are gnssld strings as they come in the messages, and "4" has no entry. Only the
        /// one-letter ID prefix comes from here; the label colours come from a separate switch on
        /// the same keys.
        /// </summary>
        private void Initial_dic_GNSSID()
        {
            try
            {
                this.dic_GNSSID.Add("0", "G");
                this.dic_GNSSID.Add("1", "S");
                this.dic_GNSSID.Add("2", "E");
                this.dic_GNSSID.Add("3", "B");
                this.dic_GNSSID.Add("5", "Q");
                this.dic_GNSSID.Add("6", "N");
            }

            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the display choices from role and fix mode; it runs on the UI thread from
        /// OnTimedEvent after a CFG reply. Example: role "0" with fix mode "8" gives 'Rover Only'
        /// and 'Rover &amp; Moving Base', while role "1" gives only 'GNSS1'. The layout handler
        /// reads only the index, so index 0 means the top chart alone and index 1 both charts,
        /// whatever the text.
        /// </summary>
        private void UpdateUI_ComboBox_ChartDisplay()
        {
            try
            {
                this.comboBox_ChartDisplay.Items.Clear();
                this.comboBox_ChartDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
                switch (BCValue.Instance.m_strRole)
                {
                    case "0":
                        if (BCValue.Instance.m_strFixMode == "6")
                        {
                            this.comboBox_ChartDisplay.Items.Add("Rover Only");
                            this.comboBox_ChartDisplay.Items.Add("Rover & Base");
                        }
                        else if (BCValue.Instance.m_strFixMode == "8")
                        {
                            this.comboBox_ChartDisplay.Items.Add("Rover Only");
                            this.comboBox_ChartDisplay.Items.Add("Rover & Moving Base");
                        }
                        else if (BCValue.Instance.m_strFixMode == "13")
                        {
                            this.comboBox_ChartDisplay.Items.Add("GNSS1");
                            this.comboBox_ChartDisplay.Items.Add("Rover & Base");
                        }
                        else
                        {
                            this.comboBox_ChartDisplay.Items.Add("Rover Only");
                            this.comboBox_ChartDisplay.Items.Add("Rover & Base");
                        }
                        break;
                    case "1":
                        this.comboBox_ChartDisplay.Items.Add("GNSS1");
                        break;
                    case "2":
                        this.comboBox_ChartDisplay.Items.Add("GNSS1");
                        this.comboBox_ChartDisplay.Items.Add("GNSS1 & GNSS2");
                        break;
                    default:
                        this.comboBox_ChartDisplay.Items.Add("Rover Only");
                        this.comboBox_ChartDisplay.Items.Add("Rover & Base");
                        break;
                }

                // Every case adds at least one item, so index 0 is selected and its layout applied
                // through the change handler.
                if (this.comboBox_ChartDisplay.Items.Count > 0)
                {
                    this.comboBox_ChartDisplay.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Called from the timer thread. It draws only while running and not paused, with new rover
        /// data and a live handle, and then does all control work synchronously on the UI thread
        /// through Invoke.
        /// </summary>
        private void DarwRoverHistogram()
        {

            try
            {
                if (bRunTask && !bPauseTask)
                {
                    if (!this.m_bNAV_SATR_DataUpdate)
                        return;

                    if (!this.IsHandleCreated)
                        return;
                    if (this.Disposing)
                        return;

                    this.Invoke(new Action(() =>
                    {
                        // First data since InitialForm: the 'No Signal' label in row 1 is replaced
                        // by the chart. This happens once; a later silence clears the points but
                        // keeps the chart in place.
                        if (!this.m_bEnableRoverOnce)
                        {
                            this.tableLayoutPanel_Satellite.Controls.Remove(this.label_EnableRoverCommandHint);
                            this.tableLayoutPanel_Satellite.Controls.Add(this.chart_Rover_Satellite, 0, 1);
                            this.m_bEnableRoverOnce = true;
                        }

                        // L1 is refreshed first, then L2 and L5 only if their series exist, then
                        // the three label rows built from the L1 list and the TOW label.
                        this.Refresh_Rover_L1_XY_Value();
                        if (m_bEnableL2)
                        {
                            this.Refresh_Rover_L2_XY_Value();
                        }
                        if (m_bEnableL5)
                        {
                            this.Refresh_Rover_L5_XY_Value();
                        }

                        this.Refresh_Rover_XAxis_Label_All();
                        this.Refresh_Rover_GPSTime_Label();

                        // Cleared only after a full redraw. If an early return skips the Invoke,
                        // the flag stays set and the next tick tries again.
                        this.m_bNAV_SATR_DataUpdate = false;

                        // Both calls run on the UI thread inside the Invoke. The UI is held for
                        // 150 ms, pending window messages are processed, and only then does the
                        // timer thread continue.
                        Thread.Sleep(150);
                        Application.DoEvents();
                    }));
                }
                else
                {
                    // When paused or stopped, the timer thread sleeps a second and then clears
                    // bPauseTask, so a pause set by Deactivate lasts only until a tick reaches
                    // this branch. OnTimedEvent then calls DarwBaseHistogram, which already sees
                    // the cleared flag.
                    Thread.Sleep(1000);
                    bPauseTask = false;
                }
             }
            catch ( Exception ex )
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Base counterpart of DarwRoverHistogram for table row 2 and the base lists. It builds
        /// only the ID label row, has no TOW label and no sleep.
        /// </summary>
        private void DarwBaseHistogram()
        {
            try
            {
                if ( bRunTask && !bPauseTask )
                {
                    if (!this.m_bNAV_SATB_DataUpdate)
                        return;

                    if (!this.IsHandleCreated)
                        return;
                    if (this.Disposing)
                        return;

                    this.Invoke(new Action(() =>
                    {
                        if (!this.m_bEnableBaseOnce)
                        {
                            this.tableLayoutPanel_Satellite.Controls.Remove(this.label_EnableBaseCommandHint);
                            this.tableLayoutPanel_Satellite.Controls.Add(this.chart_Base_Satellite, 0, 2);
                            this.m_bEnableBaseOnce = true;
                        }

                        this.Refresh_Base_L1_XY_Value();
                        if (this.m_bEnableL2)
                        {
                            this.Refresh_Base_L2_XY_Value();
                        }
                        if (this.m_bEnableL5)
                        {
                            this.Refresh_Base_L5_XY_Value();
                        }

                        // Rebuilds the base ID row. Each call clears CustomLabels first, so a
                        // repeated call leaves the same labels.
                        this.Refresh_Base_XAxis_Label_All();
                        this.Refresh_Base_XAxis_Label_All();

                        this.m_bNAV_SATB_DataUpdate = false;
                    }));
                }
                else
                {
                    Thread.Sleep(1000);
                    bPauseTask = false;
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the TOW of the latest rover message into label_GPSTime; it runs on the UI thread
        /// from DarwRoverHistogram. An iTOW that does not parse shows as 0.000, and an empty one
        /// shows only the prefix text.
        /// </summary>
        private void Refresh_Rover_GPSTime_Label()
        {
            try
            {
                int nOld_tow = 0;
                int.TryParse(this.m_strPreiTOW, out nOld_tow);

                int nNew_tow = 0;
                int.TryParse(this.m_striTOW, out nNew_tow);
                if ((nNew_tow - nOld_tow) > 1100)
                {
                    this.m_strPreiTOW = this.m_striTOW;
                }

                this.m_strPreiTOW = this.m_striTOW;
                string strTime = "";
                // iTOW is in milliseconds and is shown in seconds. For example, "123456789"
                // becomes "123456.789" and "5000" becomes "5.000".
                if ( m_striTOW.Length > 0)
                {
                    strTime = (nNew_tow / 1000).ToString() + "." + (nNew_tow % 1000).ToString("000");
                }
                

                this.label_GPSTime.Text = "GPS time (TOW):" + strTime;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Redraws the L1 bars from list_Rover_L1_SatelliteHistogram, one point per satellite in
        /// list order. X is an empty string, so the chart places points by index at 1, 2, 3 and so
        /// on; Y is the parsed cno.
        /// </summary>
        private void Refresh_Rover_L1_XY_Value()
        {
            try
            {
                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points.Clear();

                // Placeholders are added only when the whole rover list is empty, which also
                // leaves the L1 list empty. Otherwise points start from none, so Points[i] below
                // is the point just added for satellite i.
                if ( this.list_Rover_SatelliteHistogram.Count == 0 )
                {
                    // Seven zero-height points give the axis seven empty slots instead of none
                    // while no satellites are reported.
                    for (int i = 0; i < 7; i++)
                    {
                        this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points.AddXY("", 0);
                    }
                }

                for (int i = 0; i < this.list_Rover_L1_SatelliteHistogram.Count; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Rover_L1_SatelliteHistogram[i].cno, out nDataIndex);
                    // The bar height is cno in dBHz. TryParse leaves nDataIndex at 0 when cno is
                    // null, empty or not a number, so such a satellite gets a zero-height bar.
                    string strIndex = nDataIndex.ToString();
                    this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points.AddXY("", strIndex);

                    string vsat = this.list_Rover_L1_SatelliteHistogram[i].vsat;
                    string health = this.list_Rover_L1_SatelliteHistogram[i].health;

                    // Role "0" on the selected frequency colours each bar by vsat and health. vsat
                    // "0" is red; vsat "1" with health "1" or "3" is green and with health "2"
                    // orange; anything else is red. Example: vsat "1", health "2" gives orange. On
                    // a frequency that is not selected, the bar gets a transparent fill with a
                    // gray solid outline and no value labels.
                    if ( BCValue.Instance.m_strRole == "0" )
                    {
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L1)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].IsValueShownAsLabel = true;
                            if (vsat == "0")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Red;
                            }
                            else if (vsat == "1" && health == "1")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else if (vsat == "1" && health == "2")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Orange;
                            }
                            else if (vsat == "1" && health == "3")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Red;
                            }
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Solid;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderWidth = 2;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Transparent;
                        }
                    }
                    else if (BCValue.Instance.m_strRole == "1" || BCValue.Instance.m_strRole == "2")
                    {
                        // Roles "1" and "2" show the selected frequency in DeepSkyBlue with value
                        // labels, and other frequencies in the outline style. Any other role
                        // leaves the points in the series' default look.
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L1)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].IsValueShownAsLabel = true;
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Solid;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].BorderWidth = 2;
                            chart_Rover_Satellite.Series[m_strRover_L1_CNO_Series].Points[i].Color = Color.Transparent;
                        }
                    }
                }
                // An interval of 1 gives one axis step per column, matching the one-unit spans of
                // the custom labels.
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Same as the L1 method for list_Rover_L2_SatelliteHistogram, with the selected frequency
        /// tested against L2 and dashed outlines otherwise.
        /// </summary>
        private void Refresh_Rover_L2_XY_Value()
        {
            try
            {
                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points.Clear();

                if ( this.list_Rover_SatelliteHistogram.Count == 0 )
                {
                    for (int i = 0; i < 7; i++)
                    {
                        this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points.AddXY("", 0);
                    }
                }

                for (int i = 0; i < this.list_Rover_L2_SatelliteHistogram.Count; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Rover_L2_SatelliteHistogram[i].cno, out nDataIndex);
                    string strIndex = nDataIndex.ToString();
                    this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points.AddXY("", strIndex);

                    string vsat = this.list_Rover_L2_SatelliteHistogram[i].vsat;
                    string health = this.list_Rover_L2_SatelliteHistogram[i].health;

                    if (BCValue.Instance.m_strRole == "0")
                    {
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L2)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].IsValueShownAsLabel = true;
                            if (vsat == "0")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Red;
                            }
                            else if (vsat == "1" && health == "1")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else if (vsat == "1" && health == "2")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Orange;
                            }
                            else if (vsat == "1" && health == "3")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Red;
                            }
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Transparent;
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dash;
                            chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderWidth = 2;
                        }
                    }
                    else if (BCValue.Instance.m_strRole == "1" || BCValue.Instance.m_strRole == "2" )
                    {
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L2)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].Color = Color.Transparent;
                            this.chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dash;
                            chart_Rover_Satellite.Series[m_strRover_L2_CNO_Series].Points[i].BorderWidth = 2;
                        }
                    }

                }
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace,false);
            }
        }
        /// <summary>
        /// Same as the L1 method for list_Rover_L5_SatelliteHistogram, with the selected frequency
        /// tested against L5 and dotted outlines otherwise.
        /// </summary>
        private void Refresh_Rover_L5_XY_Value()
        {
            try
            {
                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points.Clear();
                if (this.list_Rover_SatelliteHistogram.Count == 0)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points.AddXY("", 0);
                    }
                }

                for (int i = 0; i < this.list_Rover_L5_SatelliteHistogram.Count; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Rover_L5_SatelliteHistogram[i].cno, out nDataIndex);
                    string strIndex = nDataIndex.ToString();
                    this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points.AddXY("", strIndex);

                    string vsat = this.list_Rover_L5_SatelliteHistogram[i].vsat;
                    string health = this.list_Rover_L5_SatelliteHistogram[i].health;

                    if (BCValue.Instance.m_strRole == "0")
                    {
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L5)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].IsValueShownAsLabel = true;
                            if (vsat == "0")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Red;
                            }
                            else if (vsat == "1" && health == "1")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else if (vsat == "1" && health == "2")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Orange;
                            }
                            else if (vsat == "1" && health == "3")
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Green;
                            }
                            else
                            {
                                this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Red;
                            }
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dot;
                            chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderWidth = 2;
                            chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Transparent;
                        }
                    }
                    else if (BCValue.Instance.m_strRole == "1" || BCValue.Instance.m_strRole == "2")
                    {
                        if (this.m_SatelliteFrequency == SatelliteFrequency.L5)
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                        }
                        else
                        {
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].IsValueShownAsLabel = false;
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].Color = Color.Transparent;
                            this.chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderColor = Color.Gray;
                            chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dot;
                            chart_Rover_Satellite.Series[m_strRover_L5_CNO_Series].Points[i].BorderWidth = 2;
                        }
                    }
                }
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace, false);
            }
        }

        /// <summary>
        /// Base bars have no placeholders: an empty list leaves the series cleared and returns.
        /// There is no vsat or health colouring; the selected frequency is DeepSkyBlue with value
        /// labels, and other frequencies are gray outlines, solid for L1.
        /// </summary>
        private void Refresh_Base_L1_XY_Value()
        {
            try
            {
                this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points.Clear();
                if (this.list_Base_L1_SatelliteHistogram == null)
                    return;
                int nCount = this.list_Base_L1_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                int i = 0;
                for (i =0; i < nCount; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Base_L1_SatelliteHistogram[i].cno, out nDataIndex);
                    string strIndex = nDataIndex.ToString();
                    this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points.AddXY("", strIndex);

                    if (this.m_SatelliteFrequency == SatelliteFrequency.L1)
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].IsValueShownAsLabel = true;
                        this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                    }
                    else
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].IsValueShownAsLabel = false;
                        this.chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points[i].BorderColor = Color.Gray;
                        chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Solid;
                        chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points[i].BorderWidth = 2;
                        chart_Base_Satellite.Series[m_strBase_L1_CNO_Series].Points[i].Color = Color.Transparent;
                    }
                }
                this.chart_Base_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Base L2 bars: same as the base L1 method, with dashed outlines when L2 is not selected.
        /// </summary>
        private void Refresh_Base_L2_XY_Value()
        {
            try
            {
                this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points.Clear();
                int nCount = this.list_Base_L2_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Base_L2_SatelliteHistogram[i].cno, out nDataIndex);
                    string strIndex = nDataIndex.ToString();
                    this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points.AddXY("", strIndex);

                    if (this.m_SatelliteFrequency == SatelliteFrequency.L2)
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].IsValueShownAsLabel = true;
                        this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                    }
                    else
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].IsValueShownAsLabel = false;
                        this.chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points[i].BorderColor = Color.Gray;
                        chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dash;
                        chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points[i].BorderWidth = 2;
                        chart_Base_Satellite.Series[m_strBase_L2_CNO_Series].Points[i].Color = Color.Transparent;
                    }
                
                }
                this.chart_Base_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Base L5 bars: same as the base L1 method, with dotted outlines when L5 is not selected.
        /// </summary>
        private void Refresh_Base_L5_XY_Value()
        {
            try
            {
                this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points.Clear();
                int nCount = this.list_Base_L5_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    int nDataIndex = 0;
                    int.TryParse(this.list_Base_L5_SatelliteHistogram[i].cno, out nDataIndex);
                    string strIndex = nDataIndex.ToString();
                    this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points.AddXY("", strIndex);

                    if (this.m_SatelliteFrequency == SatelliteFrequency.L5)
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].IsValueShownAsLabel = true;
                        this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points[i].Color = Color.DeepSkyBlue;
                    }
                    else
                    {
                        this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].IsValueShownAsLabel = false;
                        this.chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points[i].BorderColor = Color.Gray;
                        chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points[i].BorderDashStyle = ChartDashStyle.Dot;
                        chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points[i].BorderWidth = 2;
                        chart_Base_Satellite.Series[m_strBase_L5_CNO_Series].Points[i].Color = Color.Transparent;
                    }

                }
                this.chart_Base_Satellite.ChartAreas[0].AxisX.Interval = 1;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Custom labels replace the automatic X labels, and clearing first stops the rows building
        /// up across redraws. Row 0 holds the satellite ID, row 1 the elevation and row 2 the
        /// azimuth, all taken from the L1 list. Columns of the L2 and L5 series at the same index
        /// carry whatever satellite the L1 list has there.
        /// </summary>
        private void Refresh_Rover_XAxis_Label_All()
        {
            try
            {
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Clear();
                this.Refresh_Rover_XAxis_Label_FirstRow();
                this.Refresh_Rover_XAxis_Label_SecondRow();
                this.Refresh_Rover_XAxis_Label_ThridRow();
            }

            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }

        }
        /// <summary>
        /// The base chart gets only the ID row, built from list_Base_L1_SatelliteHistogram.
        /// </summary>
        private void Refresh_Base_XAxis_Label_All()
        {
            try
            {
                this.chart_Base_Satellite.ChartAreas[0].AxisX.CustomLabels.Clear();
                this.Refresh_Base_XAxis_Label_FirstRow();
            }

            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }

        }
        
        /// <summary>
        /// The header 'ID' spans -0.5 to 0.5, left of the first column. Satellite i's label spans
        /// i+0.5 to i+1.5, centred on i+1, the X the chart gives the i-th point added with a string
        /// X. Example: i=2 gives 2.5 to 3.5, under the third column.
        /// </summary>
        private void Refresh_Rover_XAxis_Label_FirstRow()
        {
            try
            {
                double nFromPosition = -0.5;
                double nToPosition = 0.5;

                CustomLabel Label_ID = new CustomLabel(nFromPosition, nToPosition, "ID", 0, LabelMarkStyle.None);
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_ID);
                int nCount = this.list_Rover_L1_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    string gnssld = this.list_Rover_L1_SatelliteHistogram[i].gnssld;
                    string svld = this.list_Rover_L1_SatelliteHistogram[i].svld;
                    string strID = "";
                    // The text is the prefix letter plus svld; for example, gnssld "3" with svld
                    // "12" gives "B12". An unknown gnssld gives empty text but still takes its
                    // slot, so later labels stay lined up with their columns.
                    if (this.dic_GNSSID.ContainsKey(gnssld))
                    {
                        strID = this.dic_GNSSID[gnssld] + svld;
                    }

                    nFromPosition = 0.5 + i;
                    nToPosition = 1.5 + i;
                    
                    CustomLabel Label_Data = new CustomLabel(nFromPosition, nToPosition, strID, 0, LabelMarkStyle.None);
                    // The colour follows the same keys as dic_GNSSID, and unknown ids are black.
                    switch (gnssld)
                    {
                        case "0":
                            Label_Data.ForeColor = System.Drawing.Color.Red;
                            break;
                        case "1":
                            Label_Data.ForeColor = System.Drawing.Color.Yellow;
                            break;
                        case "2":
                            Label_Data.ForeColor = System.Drawing.Color.Green;
                            break;
                        case "3":
                            Label_Data.ForeColor = System.Drawing.Color.Blue ;
                            break;
                        case "5":
                            Label_Data.ForeColor = System.Drawing.Color.Purple;
                            break;
                        case "6":
                            Label_Data.ForeColor = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            Label_Data.ForeColor = System.Drawing.Color.Black;
                            break;
                    }

                    this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Data);
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace,false);
            }
        }
        /// <summary>
        /// Elevation row (row index 1), with its header in the same -0.5 to 0.5 slot as 'ID'.
        /// Values are shown exactly as received, one per column, at the same positions as the ID
        /// row.
        /// </summary>
        private void Refresh_Rover_XAxis_Label_SecondRow()
        {
            try
            {
                double nFromPosition = -0.5;
                double nToPosition = 0.5;

                CustomLabel Label_Elev = new CustomLabel(nFromPosition, nToPosition, "Elev (deg)", 1, LabelMarkStyle.None);
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Elev);
                int nCount = this.list_Rover_L1_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    nFromPosition = 0.5 + i;
                    nToPosition = 1.5 + i;
                    string strElev = this.list_Rover_L1_SatelliteHistogram[i].elev;

                    CustomLabel Label_Data = new CustomLabel(nFromPosition, nToPosition, strElev, 1, LabelMarkStyle.None);
                    this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Data);

                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace,false);
            }
        }

        /// <summary>
        /// Azimuth row (row index 2), built the same way as the elevation row from the azim strings
        /// of the L1 list.
        /// </summary>
        private void Refresh_Rover_XAxis_Label_ThridRow()
        {
            try 
            {
                double nFromPosition = -0.5;
                double nToPosition = 0.5;

                CustomLabel Label_Azim = new CustomLabel(nFromPosition, nToPosition, "Azim (deg)", 2, LabelMarkStyle.None);
                this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Azim);
                int nCount = this.list_Rover_L1_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    nFromPosition = 0.5 + i;
                    nToPosition = 1.5 + i;
                    string strAzim = this.list_Rover_L1_SatelliteHistogram[i].azim;

                    CustomLabel Label_Data = new CustomLabel(nFromPosition, nToPosition, strAzim, 2, LabelMarkStyle.None);
                    this.chart_Rover_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Data);

                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace,false);
            }
        }



        /// <summary>
        /// Base version of the rover ID row: same positions, prefixes and colours, taken from
        /// list_Base_L1_SatelliteHistogram.
        /// </summary>
        private void Refresh_Base_XAxis_Label_FirstRow()
        {
            try
            {
                double nFromPosition = -0.5;
                double nToPosition = 0.5;

                CustomLabel Label_ID = new CustomLabel(nFromPosition, nToPosition, "ID", 0, LabelMarkStyle.None);
                this.chart_Base_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_ID);
                int nCount = this.list_Base_L1_SatelliteHistogram.Count;
                if (nCount <= 0)
                    return;

                for (int i = 0; i < nCount; i++)
                {
                    string gnssld = this.list_Base_L1_SatelliteHistogram[i].gnssld;
                    string svld = this.list_Base_L1_SatelliteHistogram[i].svld;
                    string strID = "";
                    if (this.dic_GNSSID.ContainsKey(gnssld))
                    {
                        strID = this.dic_GNSSID[gnssld] + svld;
                    }

                    nFromPosition = 0.5 + i;
                    nToPosition = 1.5 + i;

                    CustomLabel Label_Data = new CustomLabel(nFromPosition, nToPosition, strID, 0, LabelMarkStyle.None);
                    switch (gnssld)
                    {
                        case "0":
                            Label_Data.ForeColor = System.Drawing.Color.Red;
                            break;
                        case "1":
                            Label_Data.ForeColor = System.Drawing.Color.Yellow;
                            break;
                        case "2":
                            Label_Data.ForeColor = System.Drawing.Color.Green;
                            break;
                        case "3":
                            Label_Data.ForeColor = System.Drawing.Color.Blue;
                            break;
                        case "5":
                            Label_Data.ForeColor = System.Drawing.Color.Purple;
                            break;
                        case "6":
                            Label_Data.ForeColor = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            Label_Data.ForeColor = System.Drawing.Color.Black;
                            break;
                    }

                    this.chart_Base_Satellite.ChartAreas[0].AxisX.CustomLabels.Add(Label_Data);
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace,false);
            }
        }

        /// <summary>
        /// Copies a NAV-SATR payload into list_Rover_SatelliteHistogram and then splits it by
        /// frequency; a message without iTOW is ignored before anything changes. The loop count
        /// comes from numSvs, not from the list length. Example: numSvs "12" with 10 list entries
        /// gives 10 satellites and two logged out-of-range errors, while numSvs "8" with 10 entries
        /// keeps only the first 8.
        /// </summary>
        public void Refresh_NAV_SATR(Runner.Data_NAV_SATR data)
        {
            if (data.payloadData.iTOW == null)
                return;

            List<DataHandlerSpace.DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData> gp_SatelliteData = data.payloadData.list_SatelliteData;

            int nNumSvs = 0;
            try
            {
                // TryParse leaves 0 on bad text. The catch covers a null numSvs, whose .Value
                // access throws; either way the list is cleared and no satellites are added.
                int.TryParse(data.payloadData.numSvs.Value, out nNumSvs);
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
                nNumSvs = 0;
            }

            // Stored before the list is rebuilt; the TOW label reads it on the next rover redraw.
            this.m_striTOW = data.payloadData.iTOW.Value;

            this.list_Rover_SatelliteHistogram.Clear();

            for (int i = 0; i < nNumSvs; i++)
            {
                try
                {
                    if (gp_SatelliteData.Count < 0)
                        return;

                    DataHandlerSpace.DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData satelliteHistogram = gp_SatelliteData[i];

                    // Each field's .Value is copied as a string. If any field is null, the access
                    // throws, that satellite is logged and dropped, and the loop goes on with the
                    // next index.
                    SatelliteHistogram satelliteHistogram_cls = new SatelliteHistogram();
                    satelliteHistogram_cls.gnssld = satelliteHistogram.gnssld.Value;
                    satelliteHistogram_cls.svld = satelliteHistogram.svld.Value;
                    satelliteHistogram_cls.cno = satelliteHistogram.cno.Value;
                    satelliteHistogram_cls.elev = satelliteHistogram.elev.Value;
                    satelliteHistogram_cls.azim = satelliteHistogram.azim.Value;
                    satelliteHistogram_cls.prRes = satelliteHistogram.prRes.Value;
                    satelliteHistogram_cls.vsat = satelliteHistogram.vsat.Value;
                    satelliteHistogram_cls.health = satelliteHistogram.health.Value;
                    satelliteHistogram_cls.freqnum = satelliteHistogram.freqnum.Value;

                    this.list_Rover_SatelliteHistogram.Add(satelliteHistogram_cls);
                }
                catch(Exception ex)
                {
                    string strmethodName = MethodBase.GetCurrentMethod().Name;
                    ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);                   
                }
            }

            // Rebuilds the per-frequency lists on the event thread. The timer redraw reads the
            // same lists on the UI thread.
            this.AssignRoverSatelliteToCorrespondFrequencyPlot();
        }

        /// <summary>
        /// Three passes over the full list keep the entries whose freqnum is "0", "1" or "2" for
        /// L1, L2 and L5. Order within each subset follows message order, which fixes the column
        /// order. An entry with any other freqnum, such as "3", appears in no chart.
        /// </summary>
        public void AssignRoverSatelliteToCorrespondFrequencyPlot()
        {
            try
            {

                this.list_Rover_L1_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Rover_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Rover_SatelliteHistogram[i].freqnum == "0")
                    {
                        this.list_Rover_L1_SatelliteHistogram.Add(this.list_Rover_SatelliteHistogram[i]);
                    }

                }

                this.list_Rover_L2_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Rover_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Rover_SatelliteHistogram[i].freqnum == "1")
                    {
                        this.list_Rover_L2_SatelliteHistogram.Add(this.list_Rover_SatelliteHistogram[i]);
                    }
                }

                this.list_Rover_L5_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Rover_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Rover_SatelliteHistogram[i].freqnum == "2")
                    {
                        this.list_Rover_L5_SatelliteHistogram.Add(this.list_Rover_SatelliteHistogram[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }

        }
        /// <summary>
        /// Same as Refresh_NAV_SATR for the base lists, except that iTOW is only checked, not
        /// stored; the TOW label follows rover messages alone.
        /// </summary>
        public void Refresh_NAV_SATB(Runner.Data_NAV_SATB data)
        {
            if (data.payloadData.iTOW == null)
                return;

            List<DataHandlerSpace.DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData> gp_SatelliteData = data.payloadData.list_SatelliteData;

            int nNumSvs = 0;

            try
            {
                int.TryParse(data.payloadData.numSvs.Value, out nNumSvs);
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
                nNumSvs = 0;
            }

            this.list_Base_SatelliteHistogram.Clear();

            for (int i = 0; i < nNumSvs; i++)
            {
                try
                {
                    if (gp_SatelliteData.Count < 0)
                        return;

                    DataHandlerSpace.DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData satelliteHistogram = gp_SatelliteData[i];

                    SatelliteHistogram satelliteHistogram_cls = new SatelliteHistogram();
                    satelliteHistogram_cls.gnssld = satelliteHistogram.gnssld.Value;
                    satelliteHistogram_cls.svld = satelliteHistogram.svld.Value;
                    satelliteHistogram_cls.cno = satelliteHistogram.cno.Value;
                    satelliteHistogram_cls.elev = satelliteHistogram.elev.Value;
                    satelliteHistogram_cls.azim = satelliteHistogram.azim.Value;
                    satelliteHistogram_cls.prRes = satelliteHistogram.prRes.Value;
                    satelliteHistogram_cls.vsat = satelliteHistogram.vsat.Value;
                    satelliteHistogram_cls.health = satelliteHistogram.health.Value;
                    satelliteHistogram_cls.freqnum = satelliteHistogram.freqnum.Value;
                    this.list_Base_SatelliteHistogram.Add(satelliteHistogram_cls);
                }
                catch (Exception ex)
                {
                    string strmethodName = MethodBase.GetCurrentMethod().Name;
                    ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
                }
            }
            this.AssignBaseSatelliteToCorrespondFrequencyPlot();
        }

        /// <summary>
        /// Same freqnum split as the rover version: "0" to L1, "1" to L2, "2" to L5, and any other
        /// value dropped.
        /// </summary>
        public void AssignBaseSatelliteToCorrespondFrequencyPlot()
        {
            try
            {

                this.list_Base_L1_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Base_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Base_SatelliteHistogram[i].freqnum == "0")
                    {
                        this.list_Base_L1_SatelliteHistogram.Add(this.list_Base_SatelliteHistogram[i]);
                    }

                }

                this.list_Base_L2_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Base_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Base_SatelliteHistogram[i].freqnum == "1")
                    {
                        this.list_Base_L2_SatelliteHistogram.Add(this.list_Base_SatelliteHistogram[i]);
                    }
                }

                this.list_Base_L5_SatelliteHistogram.Clear();
                for (int i = 0; i < this.list_Base_SatelliteHistogram.Count; i++)
                {
                    if (this.list_Base_SatelliteHistogram[i].freqnum == "2")
                    {
                        this.list_Base_L5_SatelliteHistogram.Add(this.list_Base_SatelliteHistogram[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }

        }

        /// <summary>
        /// Resumes drawing when this dock content is activated. Deactivate pauses it, though the
        /// paused branch of the draw methods clears the pause after one second anyway.
        /// </summary>
        private void Form_SatelliteResource_Activated(object sender, EventArgs e)
        {
            try
            {
                bPauseTask = false;

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        private void Form_SatelliteResource_Deactivate(object sender, EventArgs e)
        {
            try
            {
                bPauseTask = true;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Drops the singleton references, notifies the main dock panel, stops the timer and
        /// unhooks the runner events of module 0. Setting bRunTask false then ends the
        /// AutoHookModule and CheckDataContinuoued loops. Because both flags are static, this stops
        /// them for every open instance of the form.
        /// </summary>
        private void Form_SatelliteResource_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                FormDataSingleton.Instance.form_SatelliteResource = null;
                FormDataSingleton.Instance.form_BaseSatelliteResource = null;

                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_SatelliteResource();
                EndTimer();
                if (GPSmodule.Instance.module.Count > 0)
                {
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs -= new EventHandler<Runner.Runner_CFG_ROL_EventArgs>(this.GUI_CFG_ROL_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_EventArgs -= new EventHandler<Runner.Runner_CFG_RTKADV_EventArgs>(this.GUI_CFG_RTKADV_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NAV_SATR_EventArgs -= new EventHandler<Runner.Runner_NAV_SATR_EventArgs>(this.GUI_NAV_SATR_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NAV_SATB_EventArgs -= new EventHandler<Runner.Runner_NAV_SATB_EventArgs>(this.GUI_NAV_SATB_DataRecieved);
                }
                bRunTask = false;
                bPauseTask = true;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }           
        }

        private void comboBox_ChartDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBox_ChartDisplay.SelectedIndex == 0)
                {
                    // Row 0 is the designer's 48-pixel absolute settings row and becomes 50
                    // pixels. Rows 1 and 2 are percentage rows: index 0 gives 100/0, so only the
                    // upper chart shows, and index 1 gives 50/50. Any other index, such as -1,
                    // leaves the layout as it was.
                    this.tableLayoutPanel_Satellite.RowStyles[0].Height = 50;
                    this.tableLayoutPanel_Satellite.RowStyles[1].Height = 100;
                    this.tableLayoutPanel_Satellite.RowStyles[2].Height = 0;
                }
                else if (this.comboBox_ChartDisplay.SelectedIndex == 1)
                {
                    this.tableLayoutPanel_Satellite.RowStyles[0].Height = 50;
                    this.tableLayoutPanel_Satellite.RowStyles[1].Height = 50;
                    this.tableLayoutPanel_Satellite.RowStyles[2].Height = 50;
                }

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// The index maps to SatelliteFrequency by position: 0 is L1, 1 is L2, 2 is L5. Rebuilding
        /// the series empties both charts, and they refill only after the next message raises an
        /// update flag, since the last redraw cleared the flags.
        /// </summary>
        private void comboBox_Frequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBox_Frequency.SelectedIndex == 0)
                {
                    this.m_SatelliteFrequency = SatelliteFrequency.L1;
                }
                else if (this.comboBox_Frequency.SelectedIndex == 1)
                {
                    this.m_SatelliteFrequency = SatelliteFrequency.L2;
                }
                else if (this.comboBox_Frequency.SelectedIndex == 2)
                {
                    this.m_SatelliteFrequency = SatelliteFrequency.L5;
                }

                this.InitailSeries();
                this.InitailChartArea();

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Values equal the comboBox_Frequency indexes and match the freqnum strings "0", "1" and
        /// "2" used to split the lists.
        /// </summary>
        private enum SatelliteFrequency
        {
            L1 = 0,
            L2 = 1,
            L5 = 2,
        }

        /// <summary>
        /// One satellite of a NAV-SATR or NAV-SATB message, copied field by field. Every field
        /// stays a string and is converted only where drawn: cno through int.TryParse, elev and
        /// azim shown as text, and vsat and health compared as strings.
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
            public string freqnum;

            public SatelliteHistogram()
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread and blocks it for the whole sequence: PauseRunning on the main
        /// panel, a 200 ms wait, the three runner commands in EnableCommand, then ContinueRunning.
        /// The button text and wait cursor are changed before and restored after. The panel itself
        /// is not hidden here; that happens when a later reply reaches ShowCommandValid.
        /// </summary>
        private void button_EnableCommand_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                this.button_EnableCommand.Enabled = false;
                this.button_EnableCommand.Text = "RTK Rerunning";

                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();
                System.Threading.Thread.Sleep(200);
                this.EnableCommand();

                this.button_EnableCommand.Text = "Yes";
                this.button_EnableCommand.Enabled = true;
                this.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets both NAV-SAT flags to "1" in BCValue and sends the whole periodic-message set,
        /// passing every other stored flag so it goes out with its current value. It then calls
        /// RUN_Set_ActiveRTK and finally RUN_Get_PeriodicMessage, the same request the Shown
        /// handler sends to learn the flags.
        /// </summary>
        private void EnableCommand()
        {
            try
            {
                BCValue.Instance.m_strPM_NAV_SATR = "1";
                BCValue.Instance.m_strPM_NAV_SATB = "1";

                string strResponse;
                this.runner.RUN_Set_PeriodicMessage(
                    BCValue.Instance.m_strPM_NMEA_GGA,
                    BCValue.Instance.m_strPM_NMEA_RMC,
                    BCValue.Instance.m_strPM_NMEA_GSA,
                    BCValue.Instance.m_strPM_NMEA_GSV,
                    BCValue.Instance.m_strPM_NMEA_PMB,
                    BCValue.Instance.m_strPM_NAV_SOL,
                    BCValue.Instance.m_strPM_NAV_STATUS,
                    BCValue.Instance.m_strPM_NAV_VELNED,
                    BCValue.Instance.m_strPM_NAV_PVT,
                    BCValue.Instance.m_strPM_NAV_PVTHR,
                    BCValue.Instance.m_strPM_NAV_SATR,
                    BCValue.Instance.m_strPM_NAV_SATB,
                    "1",
                    out strResponse);

                this.runner.RUN_Set_ActiveRTK(out strResponse);
                this.runner.RUN_Get_PeriodicMessage(out strResponse);                

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Keeps the enable-command group box centred whenever the form is resized.
        /// </summary>
        private void Form_SatelliteResource_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.InitialUI_CommandValid();
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Centres the box on the form's outer Width and Height using integer division. Example: a
        /// width of 843 and a box width of 465 give Left = (843 - 465) / 2 = 189.
        /// </summary>
        private void InitialUI_CommandValid()
        {
            try
            {
                this.groupBox_EnableCommand.Left = (this.Width - this.groupBox_EnableCommand.Width) / 2;
                this.groupBox_EnableCommand.Top = (this.Height - this.groupBox_EnableCommand.Height) / 2;
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Only sends the role query. This form reads a role from the device only in
        /// GUI_CFG_ROL_DataRecieved.
        /// </summary>
        private void GetCFG_ROL()
        {
            try
            {
                this.runner.RUN_CFG_ROL();                
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Does no UI work itself. The rebuild is left to the timer, through the flag raised in
        /// Refresh_CFG_ROL.
        /// </summary>
        public void GUI_CFG_ROL_DataRecieved(object sender, Runner.Runner_CFG_ROL_EventArgs e)
        {
            try
            {
                this.Refresh_CFG_ROL(e.m_data);                 
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores the role string in BCValue and raises m_bUpdateStaelliteSetting, so OnTimedEvent
        /// rebuilds the series and display items on its next tick. A null role field throws on
        /// .Value, is logged, and leaves both the role and the flag unchanged.
        /// </summary>
        private bool Refresh_CFG_ROL(Runner.Data_CFG_ROL data)
        {
            try
            {
                BCValue.Instance.m_strRole = data.payloadData.role.Value;
                BCValue.Instance.m_bUpdateStaelliteSetting = true;
                return true;

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
                return false;
            }
        }

        private void UpdateUI_CFG_ROL()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    this.UpdateUI_ComboBox_ChartDisplay();
                }));

            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Only sends the periodic-message query. BCValue's NAV-SAT flags and fix mode are filled
        /// when GUI_CFG_RTKADV_DataRecieved handles a CFG_RTKADV event.
        /// </summary>
        private void GetCFG_RTKADV()
        {
            try
            {
                string strResponse;
                this.runner.RUN_Get_PeriodicMessage(out strResponse);
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores the reply, then re-evaluates the enable panel. ShowCommandValid's Invoke moves
        /// that visibility change onto the UI thread.
        /// </summary>
        public void GUI_CFG_RTKADV_DataRecieved(object sender, Runner.Runner_CFG_RTKADV_EventArgs e)
        {
            try
            {
                this.Refresh_CFG_RTKADV(e.m_data);
                this.ShowCommandValid();
            }
            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies every periodic-message flag and the fix mode into BCValue, then raises the
        /// rebuild flag. Fields are copied in order, so if one is null the earlier ones are already
        /// stored while the rest and the flag are not, and false is returned.
        /// </summary>
        private bool Refresh_CFG_RTKADV(Runner.Data_CFG_RTKADV data)
        {
            try
            {
                BCValue.Instance.m_strPM_NMEA_GGA = data.payloadData.NMEA_GGA.Value;
                BCValue.Instance.m_strPM_NMEA_RMC = data.payloadData.NMEA_RMC.Value;
                BCValue.Instance.m_strPM_NMEA_GSA = data.payloadData.NMEA_GSA.Value;
                BCValue.Instance.m_strPM_NMEA_GSV = data.payloadData.NMEA_GSV.Value;
                BCValue.Instance.m_strPM_NMEA_PMB = data.payloadData.NMEA_PMB.Value;
                BCValue.Instance.m_strPM_NAV_SOL = data.payloadData.NAV_SOL.Value;
                BCValue.Instance.m_strPM_NAV_STATUS = data.payloadData.NAV_STATUS.Value;
                BCValue.Instance.m_strPM_NAV_VELNED = data.payloadData.NAV_VELNED.Value;
                BCValue.Instance.m_strPM_NAV_PVT = data.payloadData.NAV_PVT.Value;
                BCValue.Instance.m_strPM_NAV_PVTHR = data.payloadData.NAV_PVTHR.Value;
                BCValue.Instance.m_strPM_NAV_SATR = data.payloadData.NAV_SATR.Value;
                BCValue.Instance.m_strPM_NAV_SATB = data.payloadData.NAV_SATB.Value;
                BCValue.Instance.m_strFixMode = data.payloadData.fixMode.Value;
                BCValue.Instance.m_bUpdateStaelliteSetting = true;
                return true;
            }

            catch (Exception ex)
            {
                string strmethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strmethodName, ex.Message, ex.StackTrace);
                return false;
            }
        }

    }
}

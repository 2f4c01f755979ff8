/*
 * Loads a chosen file through the Analyzer singleton into a new GPS_Data and shows it as a gray
 * track plus quality-coloured markers on the map, with counts and percentages in the text boxes.
 * The load path clears the map, draws the lines, then the points, then centres and zooms the map,
 * and last fills the text boxes. Clicking a marker parses its tooltip back into m_TrackPoint. That
 * time is looked up in the gathered position data to refill one DataTable per CmdPage, and each
 * table is bound to the grid on its tab page. The map provider follows the combo box, but zoom
 * levels above 20 switch to the empty provider until the map is zoomed back out.
 */
using AnalyzerSpace;
using static AnalyzerSpace.GPGGA;
using DataHandlerSpace;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_Analyze : DockContent
    {
        /// <summary>
        /// The provider choices by name. ChangeMapProvider matches each value explicitly and no
        /// code casts an int to this enum, so the order here need not match the combo box item
        /// order.
        /// </summary>
        enum MapProvider
        {
            Google,
            OpenStreetMap,
            GoogleTerrainMap,
            GoogleSatelliteMap,
            GoogleHybridMap,
            GoogleChinaSatelliteMap,
            GoogleChinaMap,
            GoogleChinaHybridMap,
            EmptyProvider
        };
        enum TimeLine
        {
            GPGGA,
            PVT,
            PVTHR
        };
        public class TrackerData
        {
            public double dLatitude;
            public double dLongitude;
            public double dHeight;
            public int nQualityByRTK;
        }

        public class SolutionInfo
        {
            public double[] dLatArray;
            public double[] dLonArray;
            public double[] dHeiArray;
            public int[] nStatusArray;
            public string strStartTime = "";
            public string strStopTime = "";
            public double dBaselineMaxLength;
            public double dBaselineMinLength;
            public int nInvalid;
            public int nSingle;
            public int nDiff;
            public int nFixed;
            public int nFloat;
            public int nDr;
            public int nPositionSize;
        }

        /// <summary>
        /// Holds the last clicked marker: its time and coordinates as parsed back from the marker's
        /// tooltip text. dtPosTime is the key used to find that point's message data.
        /// </summary>
        public class TrackPoint
        {
            public DateTime dtPosTime;
            public double dLat;
            public double dLon;
            public int nQuality;
        }

        public List<TrackerData> m_listTrackerData = new List<TrackerData>();

        SolutionInfo solutionInfo = new SolutionInfo();
        Analyzer.GPS_Data m_gps_Data;
        RunnerSpace.Runner runner;

        bool bUI_ShowTrackPoint = false;
        BindingSource bindingSrc;

        /// <summary>
        /// Built anew by each DrawPoints call. ClearMap removes the previous overlay from the
        /// control before that happens.
        /// </summary>
        GMapOverlay markers;
        GMapMarker preMarker;

        GMapOverlay markers_TrackPoint;

        /// <summary>
        /// One two-column (Field, Value) table per CmdPage, created once in InitialDataGridView and
        /// refilled on every marker click. GetFieldToTable ignores the TryGetValue result, so every
        /// CmdPage value must have an entry here. Building the tables from Enum.GetValues ensures
        /// this.
        /// </summary>
        Dictionary<CmdPage, DataTable> dicDataTable = new Dictionary<CmdPage, DataTable>();
        TrackPoint m_TrackPoint = new TrackPoint();

        private double m_MaxBaselen = 0;
        private double m_MinBaselen = 1e9;
        class MovingBaseStatus
        {
            public int TotalNumber;
            public int PositionFixUnavailable;
            public int FixedSPS;
            public int FixedDiff;
            public int RTKFixed;
            public int RTKFloat;
        }

        MovingBaseStatus m_MovingBaseStatus = new MovingBaseStatus();

        /// <summary>
        /// Each value needs its own table, a GetFieldToTable call in SetDataTable and a case in
        /// SetDataGridView. Without that case, its table is filled but never shown.
        /// </summary>
        enum CmdPage
        {
            NAV_PVT,
            NAV_PVTHR,
            NAV_SATB,
            NAV_SATR,
            NAV_SOL,
            NAV_STATUS,
            NAV_VELNED,

        };

        MapProvider preMapProvider;

        public double[] temp;
        int i;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls and wires their handlers.
        /// ComboBoxInitial_MapProvider then sets SelectedIndex to 0, which raises
        /// SelectedIndexChanged and selects the first provider. MapInitial then overrides the
        /// designer's zoom limits and centre. The DataTables exist before any marker can be
        /// clicked.
        /// </summary>
        public Form_Analyze()
        {
            InitializeComponent();

            ComboBoxInitial_MapProvider();
            MapInitial();

            // Seven tabs do not fit across the narrow docked tab control, so they wrap into
            // several rows instead of scrolling.
            tabControl_Status.Multiline = true;

            InitialDataGridView();
        }
        private void Form_Analyze_Shown(object sender, EventArgs e)
        {

        }

        private void Form_Analyze_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells the main dock panel, reached through the form data singleton, that this window
            // is closing so it can update its own controls.
            FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_Analyze();
        }

        /// <summary>
        /// A cancelled dialog changes nothing. On OK, the file is loaded into the Analyzer
        /// singleton and the steps below run in order. The data must be gathered before anything is
        /// drawn. ClearMap must run before drawing, or the new overlays stack on the old file's.
        /// The route overlay is added before the marker overlay.
        /// </summary>
        private void button_Load_Click(object sender, EventArgs e)
        {
            openFileDialog_NMEA.Title = "Select file";
            // A relative path, so the dialog opens in the process's current working directory.
            openFileDialog_NMEA.InitialDirectory = @".\";

            if (openFileDialog_NMEA.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Analyzer.Instance.OpenSingleFile(openFileDialog_NMEA.FileName);

                GetGPSData();
                // Shows the chosen path in the read-only Source 1 box.
                SetFileName(openFileDialog_NMEA.FileName);
                ClearMap();
                DrawPolyline();
                DrawPoints();
                SetMap();
                UpdateInfo();
            }
        }

        /// <summary>
        /// Runs the same load sequence as button_Load_Click. The designer leaves this button
        /// disabled.
        /// </summary>
        private void button_Load_Src2_Click(object sender, EventArgs e)
        {
            openFileDialog_NMEA.Title = "Select file";
            openFileDialog_NMEA.InitialDirectory = @".\";

            if (openFileDialog_NMEA.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Analyzer.Instance.OpenSingleFile(openFileDialog_NMEA.FileName);

                GetGPSData();
                SetFileName(openFileDialog_NMEA.FileName);
                ClearMap();
                DrawPolyline();
                DrawPoints();
                SetMap();
                UpdateInfo();
            }
        }

        /// <summary>
        /// The item order is the contract with comboBox_MapProvider_SelectedIndexChanged, which
        /// maps by index: 0 is OpenStreetMap, 5 is China Map and 8 is Empty. Inserting or moving an
        /// item here needs the same change there.
        /// </summary>
        private void ComboBoxInitial_MapProvider()
        {
            comboBox_MapProvider.Items.Add("OpenStreetMap");
            comboBox_MapProvider.Items.Add("Google Map");
            comboBox_MapProvider.Items.Add("Google Terrain Map");
            comboBox_MapProvider.Items.Add("Google Satellite Map");
            comboBox_MapProvider.Items.Add("Google Hybrid Map");
            comboBox_MapProvider.Items.Add("Google China Map");
            comboBox_MapProvider.Items.Add("Google China Satellite Map");
            comboBox_MapProvider.Items.Add("Google China Hybrid Map");
            comboBox_MapProvider.Items.Add("Empty Map");
            // Setting the index raises SelectedIndexChanged at once, which applies the
            // OpenStreetMap provider.
            comboBox_MapProvider.SelectedIndex = 0;
        }

        /// <summary>
        /// Overrides the designer's values, where MinZoom and MaxZoom were both 2 and Zoom was 0.
        /// The zoom range becomes 7 to 28, starting at 12, so SetMap's later zoom of 19 falls
        /// inside it.
        /// </summary>
        private void MapInitial()
        {
            gMapControl1.MapProvider = GMapProviders.OpenStreetMap;
            gMapControl1.MinZoom = 7;
            gMapControl1.MaxZoom = 28;
            gMapControl1.Zoom = 12;

            gMapControl1.ShowCenter = false;
            gMapControl1.DragButton = MouseButtons.Left;
            // The default centre shown until a loaded file supplies a first position through
            // SetMap.
            gMapControl1.Position = new PointLatLng(25.064, 121.704);
            gMapControl1.CanDragMap = true;
        }

        /// <summary>
        /// Maps each MapProvider value to the matching GMap.NET provider singleton. All nine enum
        /// values have a branch, so every call changes the provider.
        /// </summary>
        private void ChangeMapProvider(MapProvider mapProvider)
        {
            if (mapProvider == MapProvider.OpenStreetMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.Google)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleTerrainMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleTerrainMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleSatelliteMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleSatelliteMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleHybridMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleHybridMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleChinaMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleChinaMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleChinaSatelliteMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleChinaSatelliteMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.GoogleChinaHybridMap)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.GoogleChinaHybridMapProvider.Instance;
            }
            else if (mapProvider == MapProvider.EmptyProvider)
            {
                gMapControl1.MapProvider = GMap.NET.MapProviders.EmptyProvider.Instance;
            }
        }

        /// <summary>
        /// Both calls go to the Analyzer singleton that OpenSingleFile just loaded, with
        /// GatherTimeline run before GatherData. A new GPS_Data is created on each load, so nothing
        /// from the previous file carries over into m_gps_Data.
        /// </summary>
        private void GetGPSData()
        {
            Analyzer.Instance.GatherTimeline();
            m_gps_Data = new Analyzer.GPS_Data();
            Analyzer.Instance.GatherData(m_gps_Data);
        }

        /// <summary>
        /// Fills the RTK box from the GPGGA status and the Moving Baseline box from the PLCS
        /// status. Each count box reads "count(percent%)", using percent strings the status already
        /// holds; a count of 12 with "3.5" shows as 12(3.5%).
        /// </summary>
        private void UpdateInfo()
        {
            Status m_gpGga_Status = m_gps_Data.gpgga.m_Status;
            AnalyzerSpace.PLCS.Status m_Plcs_Status = m_gps_Data.plcs.m_Status;

            textBox_Number.Text = m_gpGga_Status.TotalNumber.ToString();

            textBox_RTK_Invalid.Text = m_gpGga_Status.nInvalid.ToString() + "(" + m_gpGga_Status.strInvalid_Percent + "%)";
            textBox_RTK_Fixed.Text = m_gpGga_Status.nFixed.ToString() + "(" + m_gpGga_Status.strFixed_Percent + "%)";
            textBox_RTK_Float.Text = m_gpGga_Status.nFloat.ToString() + "(" + m_gpGga_Status.strFloat_Percent + "%)";
            textBox_RTK_Single.Text = m_gpGga_Status.nSingle.ToString() + "(" + m_gpGga_Status.strSingle_Percent + "%)";
            textBox_RTK_DR.Text = m_gpGga_Status.nDr.ToString() + "(" + m_gpGga_Status.strDr_Percent + "%)";
            textBox_RTK_DGPS.Text = m_gpGga_Status.nDiff.ToString() + "(" + m_gpGga_Status.strDiff_Percent + "%)";

            // A time equal to DateTime.Today marks a time that was never set, and shows as None.
            textBox_StartTime.Text = (m_gpGga_Status.dtStartTime == DateTime.Today) ? "None" : m_gpGga_Status.dtStartTime.ToString();
            textBox_StopTime.Text = (m_gpGga_Status.dtStopTime == DateTime.Today) ? "None" : m_gpGga_Status.dtStopTime.ToString();

            textBox_Moving_Invalid.Text = m_Plcs_Status.PositionFixUnavailable.ToString() + "(" + m_Plcs_Status.strPositionFixUnavailable_Percent + "%)";
            textBox_Moving_Fixed.Text = m_Plcs_Status.RTKFixed.ToString() + "(" + m_Plcs_Status.strRTKFixed_Percent + "%)";
            textBox_Moving_Float.Text = m_Plcs_Status.RTKFloat.ToString() + "(" + m_Plcs_Status.strRTKFloat_Percent + "%)";
            textBox_Moving_Single.Text = m_Plcs_Status.FixedSPS.ToString() + "(" + m_Plcs_Status.strFixedSPS_Percent + "%)";

            // 1e9 and 0 are the untouched starting values of the min and max baseline. If both are
            // still at those values, no length was recorded and 0m is shown. Otherwise "f3" rounds
            // both ends, so 1.2345 and 1.3 give 1.235 - 1.300m.
            if(m_Plcs_Status.dMinBaselen != 1e9 || m_Plcs_Status.dMaxBaselen != 0)
            {
                textBox_BaselineLength.Text = m_Plcs_Status.dMinBaselen.ToString("f3") + " - " + m_Plcs_Status.dMaxBaselen.ToString("f3") + "m";
            }
            else
            {
                textBox_BaselineLength.Text =  "0m";
            }

            // Gives each solution class its own text colour. The boxes are also made read-only
            // through SetTextbox.
            SetTextbox(textBox_RTK_Invalid, Color.Black);
            SetTextbox(textBox_RTK_Fixed, Color.Green);
            SetTextbox(textBox_RTK_Float, Color.Orange);
            SetTextbox(textBox_RTK_Single, Color.Red);
            SetTextbox(textBox_RTK_DR, Color.Gray);
            SetTextbox(textBox_RTK_DGPS, Color.Blue);

            SetTextbox(textBox_Moving_Invalid, Color.Black);
            SetTextbox(textBox_Moving_Fixed, Color.Green);
            SetTextbox(textBox_Moving_Float, Color.Orange);
            SetTextbox(textBox_Moving_Single, Color.Red);
        }

        /// <summary>
        /// Hides the row headers on all seven grids, then builds one empty Field/Value table for
        /// each CmdPage value.
        /// </summary>
        private void InitialDataGridView()
        {
            ConfigurationDataGridView(dataGridView_NAV_PVT);
            ConfigurationDataGridView(dataGridView_NAV_PVTHR);
            ConfigurationDataGridView(dataGridView_NAV_SATB);
            ConfigurationDataGridView(dataGridView_NAV_SATR);
            ConfigurationDataGridView(dataGridView_NAV_SOL);
            ConfigurationDataGridView(dataGridView_NAV_STATUS);
            ConfigurationDataGridView(dataGridView_NAV_VELNED);

            foreach (CmdPage cmdPage in Enum.GetValues(typeof(CmdPage)))
            {
                // The columns are created fresh inside the loop because a DataColumn can belong to
                // only one DataTable. Adding a shared column to a second table throws.
                DataColumn dtColumn_Field = new DataColumn("Field", typeof(System.String));
                DataColumn dtColumn_Value = new DataColumn("Value", typeof(System.String));

                DataTable dataTable = new DataTable();

                dataTable.Columns.Add(dtColumn_Field);
                dataTable.Columns.Add(dtColumn_Value);

                dicDataTable.Add(cmdPage, dataTable);
            }
        }

        /// <summary>
        /// The argument must be a DataGridView. Any other T makes the as-cast yield null, and the
        /// property set then throws NullReferenceException.
        /// </summary>
        private void ConfigurationDataGridView<T>(T dataGridView)
        {
            (dataGridView as DataGridView).RowHeadersVisible = false;
        }

        /// <summary>
        /// Refills every table for the clicked point, then binds each table to the grid on its tab.
        /// The same table instances are bound each time, and their rows were replaced in place.
        /// </summary>
        private void SetDataGridView()
        {
            SetDataTable();

            foreach (KeyValuePair<CmdPage, DataTable> keyValuePair in dicDataTable)
            {
                switch (keyValuePair.Key)
                {
                    case CmdPage.NAV_PVT:
                        {
                            dataGridView_NAV_PVT.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_PVTHR:
                        {
                            dataGridView_NAV_PVTHR.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_SATB:
                        {
                            dataGridView_NAV_SATB.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_SATR:
                        {
                            dataGridView_NAV_SATR.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_SOL:
                        {
                            dataGridView_NAV_SOL.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_STATUS:
                        {
                            dataGridView_NAV_STATUS.DataSource = keyValuePair.Value;
                            break;
                        }
                    case CmdPage.NAV_VELNED:
                        {
                            dataGridView_NAV_VELNED.DataSource = keyValuePair.Value;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Looks up the clicked point by the time parsed from its tooltip. That time carries
        /// milliseconds only, so it must equal a dictionary key exactly. Each message of the found
        /// entry is then flattened into its page's table. A message that is null leaves its table
        /// empty.
        /// </summary>
        private void SetDataTable()
        {
            Analyzer.Position_Data position_Data;

            m_gps_Data.dicPosition_Data.TryGetValue(m_TrackPoint.dtPosTime, out position_Data);

            GetFieldToTable(position_Data.NAV_PVT, CmdPage.NAV_PVT);
            GetFieldToTable(position_Data.NAV_PVTHR, CmdPage.NAV_PVTHR);
            GetFieldToTable(position_Data.NAV_SATB, CmdPage.NAV_SATB);
            GetFieldToTable(position_Data.NAV_SATR, CmdPage.NAV_SATR);
            GetFieldToTable(position_Data.NAV_SOL, CmdPage.NAV_SOL);
            GetFieldToTable(position_Data.NAV_STATUS, CmdPage.NAV_STATUS);
            GetFieldToTable(position_Data.NAV_VELNED, CmdPage.NAV_VELNED);
        }

        /// <summary>
        /// Uses reflection over the public fields of the message object. Each
        /// DataStructure.ValueUnit field becomes one row: the field name, then Value joined with
        /// Unit, so 3 and "m" show as 3m. Fields of other types are skipped. The one exception is
        /// the satellite lists, which are expanded below.
        /// </summary>
        private void GetFieldToTable(object value, CmdPage cmdPage)
        {
            DataTable dataTable;
            dicDataTable.TryGetValue(cmdPage, out dataTable);
            // Each page owns one DataTable that is reused on every click, so it is emptied before
            // being refilled; a point without this message leaves it empty.
            dataTable.Clear();
            if (value == null) return;

            Type type = value.GetType();
            foreach (var fieldValue in type.GetFields())
            {
                var inner = fieldValue.GetValue(value);
                if (inner is DataStructure.ValueUnit)
                {
                    DataRow row = dataTable.NewRow();     // 建立一個 DataRow
                    row["Field"] = fieldValue.Name;   // 每筆資料指定給每個欄位(指定欄位資料、設定ColumnName=>這邊寫與DataTable相的ColumnName=>才可以正確新增到DataTable中)
                    row["Value"] = (inner as DataStructure.ValueUnit).Value + (inner as DataStructure.ValueUnit).Unit;   //  目前放的是字串

                    dataTable.Rows.Add(row);                         // 將DataRow放到DataTable中
                }
                // Each satellite in the list adds its own ValueUnit fields in list order. The same
                // field names therefore repeat once per satellite, with nothing between satellites
                // but the order of the rows.
                if (inner is List<DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData>)
                {
                    foreach (var value_ in inner as List<DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData>)
                    {
                        var type_ = value_.GetType();
                        foreach (var fieldValue_ in type_.GetFields())
                        {
                            var inner_ = fieldValue_.GetValue(value_);
                            if (inner_ is DataStructure.ValueUnit)
                            {
                                DataRow row_ = dataTable.NewRow();     // 建立一個 DataRow
                                row_["Field"] = fieldValue_.Name;   // 每筆資料指定給每個欄位(指定欄位資料、設定ColumnName=>這邊寫與DataTable相的ColumnName=>才可以正確新增到DataTable中)
                                row_["Value"] = (inner_ as DataStructure.ValueUnit).Value + (inner_ as DataStructure.ValueUnit).Unit;   //  目前放的是字串

                                dataTable.Rows.Add(row_);                         // 將DataRow放到DataTable中
                            }
                        }
                    }
                }
                // This handles the NAV_SATR satellite list the same way as NAV_SATB, one block of
                // rows per satellite.
                if (inner is List<DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData>)
                {
                    foreach (var value_ in inner as List<DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData>)
                    {
                        var type_ = value_.GetType();
                        foreach (var fieldValue_ in type_.GetFields())
                        {
                            var inner_ = fieldValue_.GetValue(value_);
                            if (inner_ is DataStructure.ValueUnit)
                            {
                                DataRow row_ = dataTable.NewRow();     // 建立一個 DataRow
                                row_["Field"] = fieldValue_.Name;   // 每筆資料指定給每個欄位(指定欄位資料、設定ColumnName=>這邊寫與DataTable相的ColumnName=>才可以正確新增到DataTable中)
                                row_["Value"] = (inner_ as DataStructure.ValueUnit).Value + (inner_ as DataStructure.ValueUnit).Unit;   //  目前放的是字串

                                dataTable.Rows.Add(row_);                         // 將DataRow放到DataTable中
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The BackColor is read before ReadOnly is set and written back after. WinForms draws a
        /// read-only TextBox with the grey control colour unless BackColor was set explicitly.
        /// Without this step, the coloured counts would sit on grey.
        /// </summary>
        private void SetTextbox(TextBox textBox, Color color)
        {
            Color color_BackColor = textBox.BackColor;
            textBox.ForeColor = color;
            textBox.ReadOnly = true;
            textBox.BackColor = color_BackColor;
        }

        private void SetFileName(string strFileName)
        {
            // The name is only shown. It does not keep the data or affect later steps.
            textBox_FileName1.Text = strFileName;
        }

        private void ClearMap()
        {
            // Removes every overlay, both the routes and the markers, so a new load starts from an
            // empty map.
            gMapControl1.Overlays.Clear();
        }

        /// <summary>
        /// Zoom is set to 19 on every load, whether or not any position exists. 19 lies within the
        /// 7 to 28 range set by MapInitial and below the threshold of 20 used by the zoom handler.
        /// </summary>
        private void SetMap()
        {
            Status status = m_gps_Data.gpgga.m_Status;

            if (status.m_dicPosition_WithoutInvalid.Count > 0)
            {
                // The map centres on the first position with a fix, the first marker. With none,
                // the previous centre is kept.
                gMapControl1.Position = new PointLatLng(status.m_dicPosition_WithoutInvalid.First().Value.dLat, status.m_dicPosition_WithoutInvalid.First().Value.dLon);
            }

            gMapControl1.Zoom = 19;
        }

        /// <summary>
        /// Adds one marker per position in m_dicPosition_WithoutInvalid, in dictionary order. The
        /// style and label come from the quality code: 1 Single red, 2 DGPS blue, 4 Fixed green, 5
        /// Float yellow, 6 DR gray. Any other code keeps the default gray marker with an empty
        /// label.
        /// </summary>
        private void DrawPoints()
        {
            Status status = m_gps_Data.gpgga.m_Status;

            List<PointLatLng> pointLatLngs = new List<PointLatLng>();

            markers = new GMapOverlay("markers");
            for (int i = 0; i < status.m_dicPosition_WithoutInvalid.Count; i++)
            {
                // Rounding to 9 decimals affects only where the marker is drawn. The tooltip below
                // is built from the unrounded values.
                System.Double dLat = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLat, 9);
                System.Double dLon = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLon, 9);

                PointLatLng point = new PointLatLng(dLat, dLon);
                GMapMarker marker = new GMarkerGoogle(point, GMarkerGoogleType.gray_small);
                System.String str = "";

                switch (status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.nQuality)
                {
                    case 1:
                        {
                            marker = new GMarkerGoogle(point, GMarkerGoogleType.red_big_stop);
                            str = "Single";
                            break;
                        }
                    case 2:
                        {
                            marker = new GMarkerGoogle(point, GMarkerGoogleType.blue_small);
                            str = "DGPS";
                            break;
                        }
                    case 4:
                        {
                            marker = new GMarkerGoogle(point, GMarkerGoogleType.green_small);
                            str = "Fixed";
                            break;
                        }
                    case 5:
                        {
                            marker = new GMarkerGoogle(point, GMarkerGoogleType.yellow_small);
                            str = "Float";
                            break;
                        }
                    case 6:
                        {
                            marker = new GMarkerGoogle(point, GMarkerGoogleType.gray_small);
                            str = "DR";
                            break;
                        }
                }

                // The tooltip stays hidden until the marker is clicked. OnMarkerClick switches it
                // to Always and OnMarkerLeave switches it back.
                marker.ToolTipMode = MarkerTooltipMode.Never;
                // Lat and Lon are written with 8 decimals and parsed back into m_TrackPoint on
                // click. The invariant culture keeps '/', ':' and '.' whatever the user's culture.
                marker.ToolTipText = str + ",Time:" + status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dtPosTime.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                                             + ",Lat:" + status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLat.ToString("000.00000000", CultureInfo.InvariantCulture)
                                             + ",Lon:" + status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLon.ToString("000.00000000", CultureInfo.InvariantCulture);

                markers.Markers.Add(marker);
            }

            gMapControl1.Overlays.Add(markers);
        }

        /// <summary>
        /// Connects consecutive positions with separate two-point gray routes, so n positions give
        /// n - 1 routes. With zero or one position the loop body never runs and an empty overlay is
        /// added.
        /// </summary>
        private void DrawPolyline()
        {
            Status status = m_gps_Data.gpgga.m_Status;

            GMapOverlay polyline = new GMapOverlay();

            for (int i = 0, size = status.m_dicPosition_WithoutInvalid.Count; i < size - 1; i++)
            {
                System.Double dLat = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLat, 9); ;
                System.Double dLon = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i).Value.dLon, 9); ;
                System.Double dLat_Next = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i + 1).Value.dLat, 9); ;
                System.Double dLon_Next = Math.Round(status.m_dicPosition_WithoutInvalid.ElementAt(i + 1).Value.dLon, 9); ;

                GMapRoute route = new GMapRoute(new List<PointLatLng>(){
                        new PointLatLng(dLat,dLon), new PointLatLng(dLat_Next,dLon_Next)
                    }, "");

                route.Stroke = new Pen(Color.Gray, 1);
                polyline.Routes.Add(route);
            }
            gMapControl1.Overlays.Add(polyline);
        }

        private void DrawLineBetweenTwoPoint(PointLatLng pointLatLng_S, PointLatLng pointLatLng_E)
        {
            GMapOverlay polyline = new GMapOverlay();

            GMapRoute route = new GMapRoute(new List<PointLatLng>(){
                        pointLatLng_S, pointLatLng_E
                    }, "");

            route.Stroke = new Pen(Color.Green, 1);
            polyline.Routes.Add(route);

            gMapControl1.Overlays.Add(polyline);
        }

        /// <summary>
        /// Maps the item index straight to a provider, following the order set in
        /// ComboBoxInitial_MapProvider. sender and e are not read, which is why the zoom handler
        /// can call this with nulls. An index of -1 matches no branch and leaves the provider as it
        /// is.
        /// </summary>
        private void comboBox_MapProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_MapProvider.SelectedIndex == 0)
            {
                ChangeMapProvider(MapProvider.OpenStreetMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 1)
            {
                ChangeMapProvider(MapProvider.Google);
            }
            else if (comboBox_MapProvider.SelectedIndex == 2)
            {
                ChangeMapProvider(MapProvider.GoogleTerrainMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 3)
            {
                ChangeMapProvider(MapProvider.GoogleSatelliteMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 4)
            {
                ChangeMapProvider(MapProvider.GoogleHybridMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 5)
            {
                ChangeMapProvider(MapProvider.GoogleChinaMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 6)
            {
                ChangeMapProvider(MapProvider.GoogleChinaSatelliteMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 7)
            {
                ChangeMapProvider(MapProvider.GoogleChinaHybridMap);
            }
            else if (comboBox_MapProvider.SelectedIndex == 8)
            {
                ChangeMapProvider(MapProvider.EmptyProvider);
            }
        }

        /// <summary>
        /// Rebuilds m_TrackPoint from the tooltip that DrawPoints wrote. Splitting on commas gives
        /// the label, then the Time, Lat and Lon parts, so the tooltip format there and this
        /// parsing must change together. A value that fails to parse is left as 0 or
        /// DateTime.MinValue.
        /// </summary>
        private void gMapControl1_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            item.ToolTipMode = MarkerTooltipMode.Always;


            string strTemp = item.ToolTipText;
            string[] strArray = strTemp.Split(',');

            // Removes the five characters of "Time:". The time itself contains colons, so it is
            // cut by position rather than split on ':'.
            string strTime = strArray[1].Substring(5);

            Double dLat;
            Double dLon;
            // The part after the colon is parsed with the invariant culture, matching how it was
            // written. For example, "Lat:025.50000000" gives 25.5.
            Double.TryParse(strArray[2].Split(':')[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dLat);
            Double.TryParse(strArray[3].Split(':')[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dLon);

            // The parse format matches the one used to write the tooltip. The '/' and ':' in it
            // take this culture's separators.
            CultureInfo culture = new CultureInfo("zh-TW", true);
            string[] formats = { "yyyy/MM/dd HH:mm:ss.fff" };

            // The parsed time is written directly into the field of the shared m_TrackPoint
            // object. SetDataTable then uses it as the dictionary key.
            DateTime.TryParseExact(strTime, formats, culture, DateTimeStyles.AllowWhiteSpaces, out m_TrackPoint.dtPosTime);
            m_TrackPoint.dLat = dLat;
            m_TrackPoint.dLon = dLon;

            // The grids are refreshed on every click, even while the tab control is hidden, so
            // they are current when the check box reveals them.
            SetDataGridView();
        }

        private void gMapControl1_OnMarkerLeave(GMapMarker item)
        {
            // Hides the tooltip again once the pointer leaves, undoing the Always set on click.
            item.ToolTipMode = MarkerTooltipMode.Never;
        }

        private void LoadMovingBaseInfo(string strFileName)
        {
            try
            {
                temp = new double[1000];

                m_MovingBaseStatus = new MovingBaseStatus();
                m_MinBaselen = 1e9;
                m_MaxBaselen = 0;
                int i = 0;

                StreamReader objReader = new StreamReader(strFileName);
                string line;
                while ((line = objReader.ReadLine()) != null)
                {
                    ParserPLCS(line);
                    i++;
                }
                objReader.Close();
            }
            catch (FileNotFoundException ex) { System.Console.WriteLine(ex.Message); }
        }

        private void ParserPLCS(string line)
        {
            string[] word = line.Split(',');

            if (word[0] == "$PLCS")
            {
                m_MovingBaseStatus.TotalNumber++;

                int position_fix = Convert.ToInt32(word[6]);


                if (position_fix == 0)
                {
                    m_MovingBaseStatus.PositionFixUnavailable++;
                }
                else if (position_fix == 1)
                {
                    m_MovingBaseStatus.FixedSPS++;
                }
                else if (position_fix == 2)
                {
                    m_MovingBaseStatus.FixedDiff++;
                }
                else if (position_fix == 4)
                {
                    m_MovingBaseStatus.RTKFixed++;
                }
                else if (position_fix == 5)
                {
                    m_MovingBaseStatus.RTKFloat++;
                }

                if (position_fix == 4)
                {
                    Double baselen = Convert.ToDouble(word[5], CultureInfo.InvariantCulture);

                    if (baselen < m_MinBaselen)
                    {
                        m_MinBaselen = baselen;
                    }
                    if (baselen > m_MaxBaselen)
                    {
                        m_MaxBaselen = baselen;
                    }
                }
            }
        }

        /// <summary>
        /// The tab control is hidden by the designer and docked to the left. Showing it takes width
        /// away from the map, which fills the rest of the panel.
        /// </summary>
        private void checkBox_ShowTrackPoint_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                bUI_ShowTrackPoint = true;
                tabControl_Status.Visible = true;
            }
            else
            {
                bUI_ShowTrackPoint = false;
                tabControl_Status.Visible = false;
            }
        }

        private void gMapControl1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Above zoom 20 the map switches to the empty provider. At 20 or below, the provider
        /// currently selected in the combo box is reapplied; the combo box itself is never changed
        /// here. For example, zooming to 21 shows no tiles, and zooming back to 20 restores the
        /// selected map.
        /// </summary>
        private void gMapControl1_OnMapZoomChanged()
        {
            if (gMapControl1.Zoom > 20)
            {
                ChangeMapProvider(MapProvider.EmptyProvider);
            }
            else
            {
                comboBox_MapProvider_SelectedIndexChanged(null, null);
            }
        }
    }
}

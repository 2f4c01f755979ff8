namespace IXLELIN
{
    partial class Form_Analyze
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_Information = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_MovingBase = new System.Windows.Forms.GroupBox();
            this.textBox_Moving_Invalid = new System.Windows.Forms.TextBox();
            this.textBox_Moving_Single = new System.Windows.Forms.TextBox();
            this.textBox_Moving_Float = new System.Windows.Forms.TextBox();
            this.textBox_Moving_Fixed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_StopTime = new System.Windows.Forms.TextBox();
            this.label_StopTime = new System.Windows.Forms.Label();
            this.textBox_BaselineLength = new System.Windows.Forms.TextBox();
            this.textBox_StartTime = new System.Windows.Forms.TextBox();
            this.groupBox_RTK = new System.Windows.Forms.GroupBox();
            this.textBox_RTK_DGPS = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_RTK_DR = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_RTK_Invalid = new System.Windows.Forms.TextBox();
            this.textBox_RTK_Single = new System.Windows.Forms.TextBox();
            this.textBox_RTK_Float = new System.Windows.Forms.TextBox();
            this.textBox_RTK_Fixed = new System.Windows.Forms.TextBox();
            this.label_FixedSolution = new System.Windows.Forms.Label();
            this.label_FloatSolution = new System.Windows.Forms.Label();
            this.label_SingleSolution = new System.Windows.Forms.Label();
            this.label_InvalidSolution = new System.Windows.Forms.Label();
            this.textBox_Number = new System.Windows.Forms.TextBox();
            this.label_Number = new System.Windows.Forms.Label();
            this.label_BaselineLength = new System.Windows.Forms.Label();
            this.label_StartTime = new System.Windows.Forms.Label();
            this.button_Load_Src1 = new System.Windows.Forms.Button();
            this.openFileDialog_NMEA = new System.Windows.Forms.OpenFileDialog();
            this.gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl_Status = new System.Windows.Forms.TabControl();
            this.tabPage_NAV_PVT = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_PVT = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_PVTHR = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_PVTHR = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_SATB = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_SATB = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_SATR = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_SATR = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_SOL = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_SOL = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_STATUS = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_STATUS = new System.Windows.Forms.DataGridView();
            this.tabPage_NAV_VELNED = new System.Windows.Forms.TabPage();
            this.dataGridView_NAV_VELNED = new System.Windows.Forms.DataGridView();
            this.groupBox_File = new System.Windows.Forms.GroupBox();
            this.textBox_FileName1 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox_ShowTrackPoint = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_MapProvider = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_FileName2 = new System.Windows.Forms.TextBox();
            this.button_Load_Src2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2.SuspendLayout();
            this.groupBox_Information.SuspendLayout();
            this.groupBox_MovingBase.SuspendLayout();
            this.groupBox_RTK.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl_Status.SuspendLayout();
            this.tabPage_NAV_PVT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_PVT)).BeginInit();
            this.tabPage_NAV_PVTHR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_PVTHR)).BeginInit();
            this.tabPage_NAV_SATB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SATB)).BeginInit();
            this.tabPage_NAV_SATR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SATR)).BeginInit();
            this.tabPage_NAV_SOL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SOL)).BeginInit();
            this.tabPage_NAV_STATUS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_STATUS)).BeginInit();
            this.tabPage_NAV_VELNED.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_VELNED)).BeginInit();
            this.groupBox_File.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox_Information);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1445, 100);
            this.panel2.TabIndex = 10;
            // 
            // groupBox_Information
            // 
            this.groupBox_Information.Controls.Add(this.label1);
            this.groupBox_Information.Controls.Add(this.groupBox_MovingBase);
            this.groupBox_Information.Controls.Add(this.textBox_StopTime);
            this.groupBox_Information.Controls.Add(this.label_StopTime);
            this.groupBox_Information.Controls.Add(this.textBox_BaselineLength);
            this.groupBox_Information.Controls.Add(this.textBox_StartTime);
            this.groupBox_Information.Controls.Add(this.groupBox_RTK);
            this.groupBox_Information.Controls.Add(this.textBox_Number);
            this.groupBox_Information.Controls.Add(this.label_Number);
            this.groupBox_Information.Controls.Add(this.label_BaselineLength);
            this.groupBox_Information.Controls.Add(this.label_StartTime);
            this.groupBox_Information.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Information.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Information.Name = "groupBox_Information";
            this.groupBox_Information.Size = new System.Drawing.Size(1445, 100);
            this.groupBox_Information.TabIndex = 21;
            this.groupBox_Information.TabStop = false;
            this.groupBox_Information.Text = "Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "Length:";
            // 
            // groupBox_MovingBase
            // 
            this.groupBox_MovingBase.Controls.Add(this.textBox_Moving_Invalid);
            this.groupBox_MovingBase.Controls.Add(this.textBox_Moving_Single);
            this.groupBox_MovingBase.Controls.Add(this.textBox_Moving_Float);
            this.groupBox_MovingBase.Controls.Add(this.textBox_Moving_Fixed);
            this.groupBox_MovingBase.Controls.Add(this.label2);
            this.groupBox_MovingBase.Controls.Add(this.label3);
            this.groupBox_MovingBase.Controls.Add(this.label4);
            this.groupBox_MovingBase.Controls.Add(this.label5);
            this.groupBox_MovingBase.Location = new System.Drawing.Point(915, 12);
            this.groupBox_MovingBase.Name = "groupBox_MovingBase";
            this.groupBox_MovingBase.Size = new System.Drawing.Size(326, 82);
            this.groupBox_MovingBase.TabIndex = 26;
            this.groupBox_MovingBase.TabStop = false;
            this.groupBox_MovingBase.Text = "Moving Baseline";
            // 
            // textBox_Moving_Invalid
            // 
            this.textBox_Moving_Invalid.Location = new System.Drawing.Point(214, 52);
            this.textBox_Moving_Invalid.Name = "textBox_Moving_Invalid";
            this.textBox_Moving_Invalid.Size = new System.Drawing.Size(100, 22);
            this.textBox_Moving_Invalid.TabIndex = 26;
            // 
            // textBox_Moving_Single
            // 
            this.textBox_Moving_Single.Location = new System.Drawing.Point(214, 15);
            this.textBox_Moving_Single.Name = "textBox_Moving_Single";
            this.textBox_Moving_Single.Size = new System.Drawing.Size(100, 22);
            this.textBox_Moving_Single.TabIndex = 25;
            // 
            // textBox_Moving_Float
            // 
            this.textBox_Moving_Float.Location = new System.Drawing.Point(58, 52);
            this.textBox_Moving_Float.Name = "textBox_Moving_Float";
            this.textBox_Moving_Float.Size = new System.Drawing.Size(100, 22);
            this.textBox_Moving_Float.TabIndex = 24;
            // 
            // textBox_Moving_Fixed
            // 
            this.textBox_Moving_Fixed.Location = new System.Drawing.Point(58, 15);
            this.textBox_Moving_Fixed.Name = "textBox_Moving_Fixed";
            this.textBox_Moving_Fixed.Size = new System.Drawing.Size(100, 22);
            this.textBox_Moving_Fixed.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "Fixed:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "Float:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(167, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "Single:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "Invalid:";
            // 
            // textBox_StopTime
            // 
            this.textBox_StopTime.Location = new System.Drawing.Point(248, 63);
            this.textBox_StopTime.Name = "textBox_StopTime";
            this.textBox_StopTime.ReadOnly = true;
            this.textBox_StopTime.Size = new System.Drawing.Size(141, 22);
            this.textBox_StopTime.TabIndex = 25;
            // 
            // label_StopTime
            // 
            this.label_StopTime.AutoSize = true;
            this.label_StopTime.Location = new System.Drawing.Point(186, 66);
            this.label_StopTime.Name = "label_StopTime";
            this.label_StopTime.Size = new System.Drawing.Size(56, 12);
            this.label_StopTime.TabIndex = 24;
            this.label_StopTime.Text = "Stop Time:";
            // 
            // textBox_BaselineLength
            // 
            this.textBox_BaselineLength.Location = new System.Drawing.Point(71, 63);
            this.textBox_BaselineLength.Name = "textBox_BaselineLength";
            this.textBox_BaselineLength.ReadOnly = true;
            this.textBox_BaselineLength.Size = new System.Drawing.Size(109, 22);
            this.textBox_BaselineLength.TabIndex = 23;
            // 
            // textBox_StartTime
            // 
            this.textBox_StartTime.Location = new System.Drawing.Point(248, 28);
            this.textBox_StartTime.Name = "textBox_StartTime";
            this.textBox_StartTime.ReadOnly = true;
            this.textBox_StartTime.Size = new System.Drawing.Size(141, 22);
            this.textBox_StartTime.TabIndex = 22;
            // 
            // groupBox_RTK
            // 
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_DGPS);
            this.groupBox_RTK.Controls.Add(this.label8);
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_DR);
            this.groupBox_RTK.Controls.Add(this.label7);
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_Invalid);
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_Single);
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_Float);
            this.groupBox_RTK.Controls.Add(this.textBox_RTK_Fixed);
            this.groupBox_RTK.Controls.Add(this.label_FixedSolution);
            this.groupBox_RTK.Controls.Add(this.label_FloatSolution);
            this.groupBox_RTK.Controls.Add(this.label_SingleSolution);
            this.groupBox_RTK.Controls.Add(this.label_InvalidSolution);
            this.groupBox_RTK.Location = new System.Drawing.Point(412, 12);
            this.groupBox_RTK.Name = "groupBox_RTK";
            this.groupBox_RTK.Size = new System.Drawing.Size(487, 82);
            this.groupBox_RTK.TabIndex = 21;
            this.groupBox_RTK.TabStop = false;
            this.groupBox_RTK.Text = "RTK";
            // 
            // textBox_RTK_DGPS
            // 
            this.textBox_RTK_DGPS.Location = new System.Drawing.Point(370, 16);
            this.textBox_RTK_DGPS.Name = "textBox_RTK_DGPS";
            this.textBox_RTK_DGPS.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_DGPS.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(323, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 12);
            this.label8.TabIndex = 29;
            this.label8.Text = "DGPS:";
            // 
            // textBox_RTK_DR
            // 
            this.textBox_RTK_DR.Location = new System.Drawing.Point(370, 52);
            this.textBox_RTK_DR.Name = "textBox_RTK_DR";
            this.textBox_RTK_DR.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_DR.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(340, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "DR:";
            // 
            // textBox_RTK_Invalid
            // 
            this.textBox_RTK_Invalid.Location = new System.Drawing.Point(214, 52);
            this.textBox_RTK_Invalid.Name = "textBox_RTK_Invalid";
            this.textBox_RTK_Invalid.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_Invalid.TabIndex = 26;
            // 
            // textBox_RTK_Single
            // 
            this.textBox_RTK_Single.Location = new System.Drawing.Point(214, 15);
            this.textBox_RTK_Single.Name = "textBox_RTK_Single";
            this.textBox_RTK_Single.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_Single.TabIndex = 25;
            // 
            // textBox_RTK_Float
            // 
            this.textBox_RTK_Float.Location = new System.Drawing.Point(58, 52);
            this.textBox_RTK_Float.Name = "textBox_RTK_Float";
            this.textBox_RTK_Float.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_Float.TabIndex = 24;
            // 
            // textBox_RTK_Fixed
            // 
            this.textBox_RTK_Fixed.Location = new System.Drawing.Point(58, 15);
            this.textBox_RTK_Fixed.Name = "textBox_RTK_Fixed";
            this.textBox_RTK_Fixed.Size = new System.Drawing.Size(100, 22);
            this.textBox_RTK_Fixed.TabIndex = 23;
            // 
            // label_FixedSolution
            // 
            this.label_FixedSolution.AutoSize = true;
            this.label_FixedSolution.Location = new System.Drawing.Point(18, 18);
            this.label_FixedSolution.Name = "label_FixedSolution";
            this.label_FixedSolution.Size = new System.Drawing.Size(34, 12);
            this.label_FixedSolution.TabIndex = 14;
            this.label_FixedSolution.Text = "Fixed:";
            // 
            // label_FloatSolution
            // 
            this.label_FloatSolution.AutoSize = true;
            this.label_FloatSolution.Location = new System.Drawing.Point(21, 55);
            this.label_FloatSolution.Name = "label_FloatSolution";
            this.label_FloatSolution.Size = new System.Drawing.Size(31, 12);
            this.label_FloatSolution.TabIndex = 15;
            this.label_FloatSolution.Text = "Float:";
            // 
            // label_SingleSolution
            // 
            this.label_SingleSolution.AutoSize = true;
            this.label_SingleSolution.Location = new System.Drawing.Point(167, 18);
            this.label_SingleSolution.Name = "label_SingleSolution";
            this.label_SingleSolution.Size = new System.Drawing.Size(37, 12);
            this.label_SingleSolution.TabIndex = 16;
            this.label_SingleSolution.Text = "Single:";
            // 
            // label_InvalidSolution
            // 
            this.label_InvalidSolution.AutoSize = true;
            this.label_InvalidSolution.Location = new System.Drawing.Point(167, 55);
            this.label_InvalidSolution.Name = "label_InvalidSolution";
            this.label_InvalidSolution.Size = new System.Drawing.Size(41, 12);
            this.label_InvalidSolution.TabIndex = 17;
            this.label_InvalidSolution.Text = "Invalid:";
            // 
            // textBox_Number
            // 
            this.textBox_Number.Location = new System.Drawing.Point(71, 28);
            this.textBox_Number.Name = "textBox_Number";
            this.textBox_Number.ReadOnly = true;
            this.textBox_Number.Size = new System.Drawing.Size(109, 22);
            this.textBox_Number.TabIndex = 20;
            // 
            // label_Number
            // 
            this.label_Number.AutoSize = true;
            this.label_Number.Location = new System.Drawing.Point(19, 33);
            this.label_Number.Name = "label_Number";
            this.label_Number.Size = new System.Drawing.Size(46, 12);
            this.label_Number.TabIndex = 12;
            this.label_Number.Text = "Number:";
            // 
            // label_BaselineLength
            // 
            this.label_BaselineLength.AutoSize = true;
            this.label_BaselineLength.Location = new System.Drawing.Point(19, 63);
            this.label_BaselineLength.Name = "label_BaselineLength";
            this.label_BaselineLength.Size = new System.Drawing.Size(44, 12);
            this.label_BaselineLength.TabIndex = 18;
            this.label_BaselineLength.Text = "Baseline";
            // 
            // label_StartTime
            // 
            this.label_StartTime.AutoSize = true;
            this.label_StartTime.Location = new System.Drawing.Point(186, 31);
            this.label_StartTime.Name = "label_StartTime";
            this.label_StartTime.Size = new System.Drawing.Size(56, 12);
            this.label_StartTime.TabIndex = 13;
            this.label_StartTime.Text = "Start Time:";
            // 
            // button_Load_Src1
            // 
            this.button_Load_Src1.Location = new System.Drawing.Point(61, 16);
            this.button_Load_Src1.Name = "button_Load_Src1";
            this.button_Load_Src1.Size = new System.Drawing.Size(75, 23);
            this.button_Load_Src1.TabIndex = 11;
            this.button_Load_Src1.Text = "Load";
            this.button_Load_Src1.UseVisualStyleBackColor = true;
            this.button_Load_Src1.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // openFileDialog_NMEA
            // 
            this.openFileDialog_NMEA.FileName = "openFileDialog1";
            // 
            // gMapControl1
            // 
            this.gMapControl1.Bearing = 0F;
            this.gMapControl1.CanDragMap = true;
            this.gMapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gMapControl1.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMapControl1.GrayScaleMode = false;
            this.gMapControl1.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gMapControl1.LevelsKeepInMemmory = 5;
            this.gMapControl1.Location = new System.Drawing.Point(352, 0);
            this.gMapControl1.MarkersEnabled = true;
            this.gMapControl1.MaxZoom = 2;
            this.gMapControl1.MinZoom = 2;
            this.gMapControl1.MouseWheelZoomEnabled = true;
            this.gMapControl1.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gMapControl1.Name = "gMapControl1";
            this.gMapControl1.NegativeMode = false;
            this.gMapControl1.PolygonsEnabled = true;
            this.gMapControl1.RetryLoadTile = 0;
            this.gMapControl1.RoutesEnabled = true;
            this.gMapControl1.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMapControl1.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMapControl1.ShowTileGridLines = false;
            this.gMapControl1.Size = new System.Drawing.Size(1093, 424);
            this.gMapControl1.TabIndex = 3;
            this.gMapControl1.Zoom = 0D;
            this.gMapControl1.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.gMapControl1_OnMarkerClick);
            this.gMapControl1.OnMarkerLeave += new GMap.NET.WindowsForms.MarkerLeave(this.gMapControl1_OnMarkerLeave);
            this.gMapControl1.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.gMapControl1_OnMapZoomChanged);
            this.gMapControl1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gMapControl1_Scroll);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gMapControl1);
            this.panel3.Controls.Add(this.tabControl_Status);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 180);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1445, 424);
            this.panel3.TabIndex = 3;
            // 
            // tabControl_Status
            // 
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_PVT);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_PVTHR);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_SATB);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_SATR);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_SOL);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_STATUS);
            this.tabControl_Status.Controls.Add(this.tabPage_NAV_VELNED);
            this.tabControl_Status.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl_Status.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Status.Name = "tabControl_Status";
            this.tabControl_Status.SelectedIndex = 0;
            this.tabControl_Status.Size = new System.Drawing.Size(352, 424);
            this.tabControl_Status.TabIndex = 4;
            this.tabControl_Status.Visible = false;
            // 
            // tabPage_NAV_PVT
            // 
            this.tabPage_NAV_PVT.Controls.Add(this.dataGridView_NAV_PVT);
            this.tabPage_NAV_PVT.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_PVT.Name = "tabPage_NAV_PVT";
            this.tabPage_NAV_PVT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_PVT.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_PVT.TabIndex = 0;
            this.tabPage_NAV_PVT.Text = "NAV_PVT";
            this.tabPage_NAV_PVT.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_PVT
            // 
            this.dataGridView_NAV_PVT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_PVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_PVT.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_PVT.Name = "dataGridView_NAV_PVT";
            this.dataGridView_NAV_PVT.RowTemplate.Height = 24;
            this.dataGridView_NAV_PVT.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_PVT.TabIndex = 1;
            // 
            // tabPage_NAV_PVTHR
            // 
            this.tabPage_NAV_PVTHR.Controls.Add(this.dataGridView_NAV_PVTHR);
            this.tabPage_NAV_PVTHR.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_PVTHR.Name = "tabPage_NAV_PVTHR";
            this.tabPage_NAV_PVTHR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_PVTHR.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_PVTHR.TabIndex = 1;
            this.tabPage_NAV_PVTHR.Text = "NAV_PVTHR";
            this.tabPage_NAV_PVTHR.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_PVTHR
            // 
            this.dataGridView_NAV_PVTHR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_PVTHR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_PVTHR.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_PVTHR.Name = "dataGridView_NAV_PVTHR";
            this.dataGridView_NAV_PVTHR.RowTemplate.Height = 24;
            this.dataGridView_NAV_PVTHR.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_PVTHR.TabIndex = 0;
            // 
            // tabPage_NAV_SATB
            // 
            this.tabPage_NAV_SATB.Controls.Add(this.dataGridView_NAV_SATB);
            this.tabPage_NAV_SATB.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_SATB.Name = "tabPage_NAV_SATB";
            this.tabPage_NAV_SATB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_SATB.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_SATB.TabIndex = 2;
            this.tabPage_NAV_SATB.Text = "NAV_SATB";
            this.tabPage_NAV_SATB.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_SATB
            // 
            this.dataGridView_NAV_SATB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_SATB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_SATB.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_SATB.Name = "dataGridView_NAV_SATB";
            this.dataGridView_NAV_SATB.RowTemplate.Height = 24;
            this.dataGridView_NAV_SATB.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_SATB.TabIndex = 1;
            // 
            // tabPage_NAV_SATR
            // 
            this.tabPage_NAV_SATR.Controls.Add(this.dataGridView_NAV_SATR);
            this.tabPage_NAV_SATR.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_SATR.Name = "tabPage_NAV_SATR";
            this.tabPage_NAV_SATR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_SATR.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_SATR.TabIndex = 3;
            this.tabPage_NAV_SATR.Text = "NAV_SATR";
            this.tabPage_NAV_SATR.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_SATR
            // 
            this.dataGridView_NAV_SATR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_SATR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_SATR.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_SATR.Name = "dataGridView_NAV_SATR";
            this.dataGridView_NAV_SATR.RowTemplate.Height = 24;
            this.dataGridView_NAV_SATR.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_SATR.TabIndex = 1;
            // 
            // tabPage_NAV_SOL
            // 
            this.tabPage_NAV_SOL.Controls.Add(this.dataGridView_NAV_SOL);
            this.tabPage_NAV_SOL.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_SOL.Name = "tabPage_NAV_SOL";
            this.tabPage_NAV_SOL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_SOL.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_SOL.TabIndex = 4;
            this.tabPage_NAV_SOL.Text = "NAV_SOL";
            this.tabPage_NAV_SOL.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_SOL
            // 
            this.dataGridView_NAV_SOL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_SOL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_SOL.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_SOL.Name = "dataGridView_NAV_SOL";
            this.dataGridView_NAV_SOL.RowTemplate.Height = 24;
            this.dataGridView_NAV_SOL.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_SOL.TabIndex = 1;
            // 
            // tabPage_NAV_STATUS
            // 
            this.tabPage_NAV_STATUS.Controls.Add(this.dataGridView_NAV_STATUS);
            this.tabPage_NAV_STATUS.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_STATUS.Name = "tabPage_NAV_STATUS";
            this.tabPage_NAV_STATUS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_STATUS.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_STATUS.TabIndex = 5;
            this.tabPage_NAV_STATUS.Text = "NAV_STATUS";
            this.tabPage_NAV_STATUS.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_STATUS
            // 
            this.dataGridView_NAV_STATUS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_STATUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_STATUS.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_STATUS.Name = "dataGridView_NAV_STATUS";
            this.dataGridView_NAV_STATUS.RowTemplate.Height = 24;
            this.dataGridView_NAV_STATUS.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_STATUS.TabIndex = 1;
            // 
            // tabPage_NAV_VELNED
            // 
            this.tabPage_NAV_VELNED.Controls.Add(this.dataGridView_NAV_VELNED);
            this.tabPage_NAV_VELNED.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NAV_VELNED.Name = "tabPage_NAV_VELNED";
            this.tabPage_NAV_VELNED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NAV_VELNED.Size = new System.Drawing.Size(344, 398);
            this.tabPage_NAV_VELNED.TabIndex = 6;
            this.tabPage_NAV_VELNED.Text = "NAV_VELNED";
            this.tabPage_NAV_VELNED.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NAV_VELNED
            // 
            this.dataGridView_NAV_VELNED.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NAV_VELNED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NAV_VELNED.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NAV_VELNED.Name = "dataGridView_NAV_VELNED";
            this.dataGridView_NAV_VELNED.RowTemplate.Height = 24;
            this.dataGridView_NAV_VELNED.Size = new System.Drawing.Size(338, 392);
            this.dataGridView_NAV_VELNED.TabIndex = 1;
            // 
            // groupBox_File
            // 
            this.groupBox_File.Controls.Add(this.label10);
            this.groupBox_File.Controls.Add(this.textBox_FileName2);
            this.groupBox_File.Controls.Add(this.button_Load_Src2);
            this.groupBox_File.Controls.Add(this.label9);
            this.groupBox_File.Controls.Add(this.textBox_FileName1);
            this.groupBox_File.Controls.Add(this.button_Load_Src1);
            this.groupBox_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_File.Location = new System.Drawing.Point(0, 0);
            this.groupBox_File.Name = "groupBox_File";
            this.groupBox_File.Size = new System.Drawing.Size(880, 80);
            this.groupBox_File.TabIndex = 22;
            this.groupBox_File.TabStop = false;
            this.groupBox_File.Text = "File";
            // 
            // textBox_FileName1
            // 
            this.textBox_FileName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FileName1.Location = new System.Drawing.Point(142, 17);
            this.textBox_FileName1.Name = "textBox_FileName1";
            this.textBox_FileName1.ReadOnly = true;
            this.textBox_FileName1.Size = new System.Drawing.Size(732, 22);
            this.textBox_FileName1.TabIndex = 23;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox_File);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1445, 80);
            this.panel4.TabIndex = 24;
            // 
            // checkBox_ShowTrackPoint
            // 
            this.checkBox_ShowTrackPoint.AutoSize = true;
            this.checkBox_ShowTrackPoint.Location = new System.Drawing.Point(384, 20);
            this.checkBox_ShowTrackPoint.Name = "checkBox_ShowTrackPoint";
            this.checkBox_ShowTrackPoint.Size = new System.Drawing.Size(107, 16);
            this.checkBox_ShowTrackPoint.TabIndex = 28;
            this.checkBox_ShowTrackPoint.Text = "Show Track Point";
            this.checkBox_ShowTrackPoint.UseVisualStyleBackColor = true;
            this.checkBox_ShowTrackPoint.CheckedChanged += new System.EventHandler(this.checkBox_ShowTrackPoint_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "Map Provider:";
            // 
            // comboBox_MapProvider
            // 
            this.comboBox_MapProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MapProvider.FormattingEnabled = true;
            this.comboBox_MapProvider.Location = new System.Drawing.Point(90, 20);
            this.comboBox_MapProvider.Name = "comboBox_MapProvider";
            this.comboBox_MapProvider.Size = new System.Drawing.Size(167, 20);
            this.comboBox_MapProvider.TabIndex = 19;
            this.comboBox_MapProvider.SelectedIndexChanged += new System.EventHandler(this.comboBox_MapProvider_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "Source 1:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(6, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 12);
            this.label10.TabIndex = 31;
            this.label10.Text = "Source 2:";
            // 
            // textBox_FileName2
            // 
            this.textBox_FileName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FileName2.Enabled = false;
            this.textBox_FileName2.Location = new System.Drawing.Point(142, 52);
            this.textBox_FileName2.Name = "textBox_FileName2";
            this.textBox_FileName2.ReadOnly = true;
            this.textBox_FileName2.Size = new System.Drawing.Size(732, 22);
            this.textBox_FileName2.TabIndex = 30;
            // 
            // button_Load_Src2
            // 
            this.button_Load_Src2.Enabled = false;
            this.button_Load_Src2.Location = new System.Drawing.Point(61, 51);
            this.button_Load_Src2.Name = "button_Load_Src2";
            this.button_Load_Src2.Size = new System.Drawing.Size(75, 23);
            this.button_Load_Src2.TabIndex = 29;
            this.button_Load_Src2.Text = "Load";
            this.button_Load_Src2.UseVisualStyleBackColor = true;
            this.button_Load_Src2.Click += new System.EventHandler(this.button_Load_Src2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_ShowTrackPoint);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_MapProvider);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(880, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 80);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control";
            // 
            // Form_Analyze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1445, 604);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Name = "Form_Analyze";
            this.Text = "Analyze";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Analyze_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Analyze_Shown);
            this.panel2.ResumeLayout(false);
            this.groupBox_Information.ResumeLayout(false);
            this.groupBox_Information.PerformLayout();
            this.groupBox_MovingBase.ResumeLayout(false);
            this.groupBox_MovingBase.PerformLayout();
            this.groupBox_RTK.ResumeLayout(false);
            this.groupBox_RTK.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabControl_Status.ResumeLayout(false);
            this.tabPage_NAV_PVT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_PVT)).EndInit();
            this.tabPage_NAV_PVTHR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_PVTHR)).EndInit();
            this.tabPage_NAV_SATB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SATB)).EndInit();
            this.tabPage_NAV_SATR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SATR)).EndInit();
            this.tabPage_NAV_SOL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_SOL)).EndInit();
            this.tabPage_NAV_STATUS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_STATUS)).EndInit();
            this.tabPage_NAV_VELNED.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NAV_VELNED)).EndInit();
            this.groupBox_File.ResumeLayout(false);
            this.groupBox_File.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_Load_Src1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_NMEA;
        private GMap.NET.WindowsForms.GMapControl gMapControl1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_Number;
        private System.Windows.Forms.Label label_SingleSolution;
        private System.Windows.Forms.Label label_FloatSolution;
        private System.Windows.Forms.Label label_FixedSolution;
        private System.Windows.Forms.Label label_StartTime;
        private System.Windows.Forms.Label label_InvalidSolution;
        private System.Windows.Forms.Label label_BaselineLength;
        private System.Windows.Forms.GroupBox groupBox_Information;
        private System.Windows.Forms.TextBox textBox_Number;
        private System.Windows.Forms.GroupBox groupBox_File;
        private System.Windows.Forms.TextBox textBox_BaselineLength;
        private System.Windows.Forms.TextBox textBox_StartTime;
        private System.Windows.Forms.GroupBox groupBox_RTK;
        private System.Windows.Forms.TextBox textBox_StopTime;
        private System.Windows.Forms.Label label_StopTime;
        private System.Windows.Forms.TextBox textBox_RTK_Invalid;
        private System.Windows.Forms.TextBox textBox_RTK_Single;
        private System.Windows.Forms.TextBox textBox_RTK_Float;
        private System.Windows.Forms.TextBox textBox_RTK_Fixed;
        private System.Windows.Forms.GroupBox groupBox_MovingBase;
        private System.Windows.Forms.TextBox textBox_Moving_Invalid;
        private System.Windows.Forms.TextBox textBox_Moving_Single;
        private System.Windows.Forms.TextBox textBox_Moving_Float;
        private System.Windows.Forms.TextBox textBox_Moving_Fixed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_FileName1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_RTK_DR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_RTK_DGPS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabControl tabControl_Status;
        private System.Windows.Forms.TabPage tabPage_NAV_PVT;
        private System.Windows.Forms.TabPage tabPage_NAV_PVTHR;
        private System.Windows.Forms.DataGridView dataGridView_NAV_PVTHR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_MapProvider;
        private System.Windows.Forms.CheckBox checkBox_ShowTrackPoint;
        private System.Windows.Forms.DataGridView dataGridView_NAV_PVT;
        private System.Windows.Forms.TabPage tabPage_NAV_SATB;
        private System.Windows.Forms.TabPage tabPage_NAV_SATR;
        private System.Windows.Forms.TabPage tabPage_NAV_SOL;
        private System.Windows.Forms.TabPage tabPage_NAV_STATUS;
        private System.Windows.Forms.TabPage tabPage_NAV_VELNED;
        private System.Windows.Forms.DataGridView dataGridView_NAV_SATB;
        private System.Windows.Forms.DataGridView dataGridView_NAV_SATR;
        private System.Windows.Forms.DataGridView dataGridView_NAV_SOL;
        private System.Windows.Forms.DataGridView dataGridView_NAV_STATUS;
        private System.Windows.Forms.DataGridView dataGridView_NAV_VELNED;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_FileName2;
        private System.Windows.Forms.Button button_Load_Src2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}

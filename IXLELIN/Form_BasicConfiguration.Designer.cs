using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        /// <summary>
        /// Designer-generated layout; docking order depends on Controls.Add sequence at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Character = new System.Windows.Forms.GroupBox();
            this.radioButton_SensorNode = new System.Windows.Forms.RadioButton();
            this.radioButton_Rover = new System.Windows.Forms.RadioButton();
            this.radioButton_Base = new System.Windows.Forms.RadioButton();
            this.button_Apply_Config = new System.Windows.Forms.Button();
            this.button_Load_ConfigFile = new System.Windows.Forms.Button();
            this.button_Save_ConfigFile = new System.Windows.Forms.Button();
            this.tabControl_Character = new System.Windows.Forms.TabControl();
            this.tabPage_Rover = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_PM_NMEA_GGA = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_SATB = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_SATR = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_PVT = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_VELNED = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.checkBox_PM_NMEA_GSA = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_STATUS = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBox_PM_NAV_SOL = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBox_PM_NMEA_GSV = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBox_PM_NMEA_RMC = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox_AmbiguityResolution = new System.Windows.Forms.GroupBox();
            this.comboBox_UpdateFrequency = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.comboBox_FixMode = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData = new System.Windows.Forms.CheckBox();
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBox_LogDest = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.comboBox_Rover_LogBehavior = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox_Base_SNR = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_MinCNo = new System.Windows.Forms.TextBox();
            this.textBox_MinElev = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_MovingBaseline = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableConstraint = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox_Baseline_Deviation = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_Baseline_Length = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.checkBox_Rover_SNR = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable_Datalog = new System.Windows.Forms.CheckBox();
            this.groupBox_MinElev = new System.Windows.Forms.GroupBox();
            this.groupBox_RTK_Log_Destination = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox_Input_Type = new System.Windows.Forms.GroupBox();
            this.checkBox_TransmitGGA = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox_InputBaseType = new System.Windows.Forms.ComboBox();
            this.groupBox_Ntrip = new System.Windows.Forms.GroupBox();
            this.button_PingRoverNtrip = new System.Windows.Forms.Button();
            this.textBox_Ntrip_MountPoint = new System.Windows.Forms.TextBox();
            this.textBox_Ntrip_Port = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_Ntrip_Password = new System.Windows.Forms.TextBox();
            this.textBox_Ntrip_Address = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox_Ntrip_UserName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox_Rover_BasePosi = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox_Rover_BasePosition_Height = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox_Rover_BasePosition_Lon = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBox_Rover_BasePosition_Source = new System.Windows.Forms.ComboBox();
            this.textBox_Rover_BasePosition_Lat = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_GLONASS_Enable = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox_QZSS_Enable = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBox_BeiDou_Enable = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox_Galileo_Enable = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox_GPS_Enable = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Input_Format_Type = new System.Windows.Forms.GroupBox();
            this.textBox_Rover_InputFormatType = new System.Windows.Forms.TextBox();
            this.textBox_Base_InputFormatType = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBox_Base_InputFormatType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_Rover_InputFormatType = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox_AmbiguityResolution = new System.Windows.Forms.ComboBox();
            this.tabPage_Base = new System.Windows.Forms.TabPage();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.checkBox_Base_Enable_Log_GNSS_RawData = new System.Windows.Forms.CheckBox();
            this.label71 = new System.Windows.Forms.Label();
            this.comboBox_Base_LogBehavior = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.comboBox_OutputBaseType = new System.Windows.Forms.ComboBox();
            this.groupBox_BaseServerSetting = new System.Windows.Forms.GroupBox();
            this.button_PingBaseNtrip = new System.Windows.Forms.Button();
            this.textBox_Base_Post0_MountPoint = new System.Windows.Forms.TextBox();
            this.textBox_Base_Post0_Port = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Base_Post0_Password = new System.Windows.Forms.TextBox();
            this.textBox_Base_Post0_Address = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Base_Post0_UserName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox_Base_BasePosi = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox_Base_BasePosition_Height = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox_Base_BasePosition_Lon = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBox_Base_BasePosition_Source = new System.Windows.Forms.ComboBox();
            this.textBox_Base_BasePosition_Lat = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.tabPage_SensorNode = new System.Windows.Forms.TabPage();
            this.groupBox_SensorNode_Server2Setting = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox_Sensor_Post1_MountPoint = new System.Windows.Forms.TextBox();
            this.textBox_Sensor_Post1_Port = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox_Sensor_Post1_Password = new System.Windows.Forms.TextBox();
            this.textBox_Sensor_Post1_Address = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox_Sensor_Post1_UserName = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData = new System.Windows.Forms.CheckBox();
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData = new System.Windows.Forms.CheckBox();
            this.comboBox_Sensor_LogBehavior = new System.Windows.Forms.ComboBox();
            this.comboBox_SensorNode_Mode = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.groupBox_SensorNode_Server1Setting = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox_Sensor_Post0_MountPoint = new System.Windows.Forms.TextBox();
            this.textBox_Sensor_Post0_Port = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_Sensor_Post0_Password = new System.Windows.Forms.TextBox();
            this.textBox_Sensor_Post0_Address = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox_Sensor_Post0_UserName = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.richTextBox_ConfigMessage = new System.Windows.Forms.RichTextBox();
            this.groupBox_ToolBar = new System.Windows.Forms.GroupBox();
            this.groupBox_Content = new System.Windows.Forms.GroupBox();
            this.groupBox_Character.SuspendLayout();
            this.tabControl_Character.SuspendLayout();
            this.tabPage_Rover.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_AmbiguityResolution.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox_MovingBaseline.SuspendLayout();
            this.groupBox_Input_Type.SuspendLayout();
            this.groupBox_Ntrip.SuspendLayout();
            this.groupBox_Rover_BasePosi.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Input_Format_Type.SuspendLayout();
            this.tabPage_Base.SuspendLayout();
            this.groupBox_Option.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox_BaseServerSetting.SuspendLayout();
            this.groupBox_Base_BasePosi.SuspendLayout();
            this.tabPage_SensorNode.SuspendLayout();
            this.groupBox_SensorNode_Server2Setting.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox_SensorNode_Server1Setting.SuspendLayout();
            this.groupBox_ToolBar.SuspendLayout();
            this.groupBox_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Character
            // 
            this.groupBox_Character.Controls.Add(this.radioButton_SensorNode);
            this.groupBox_Character.Controls.Add(this.radioButton_Rover);
            this.groupBox_Character.Controls.Add(this.radioButton_Base);
            this.groupBox_Character.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_Character.Location = new System.Drawing.Point(5, 52);
            this.groupBox_Character.Margin = new System.Windows.Forms.Padding(50);
            this.groupBox_Character.Name = "groupBox_Character";
            this.groupBox_Character.Size = new System.Drawing.Size(1064, 53);
            this.groupBox_Character.TabIndex = 2;
            this.groupBox_Character.TabStop = false;
            this.groupBox_Character.Text = "Role";
            // 
            // radioButton_SensorNode
            // 
            this.radioButton_SensorNode.AutoSize = true;
            this.radioButton_SensorNode.Location = new System.Drawing.Point(235, 21);
            this.radioButton_SensorNode.Name = "radioButton_SensorNode";
            this.radioButton_SensorNode.Size = new System.Drawing.Size(82, 16);
            this.radioButton_SensorNode.TabIndex = 2;
            this.radioButton_SensorNode.Text = "Sensor Node";
            this.radioButton_SensorNode.UseVisualStyleBackColor = true;
            this.radioButton_SensorNode.CheckedChanged += new System.EventHandler(this.radioButton_SensorNode_CheckedChanged);
            // 
            // radioButton_Rover
            // 
            this.radioButton_Rover.AutoSize = true;
            this.radioButton_Rover.Location = new System.Drawing.Point(136, 21);
            this.radioButton_Rover.Name = "radioButton_Rover";
            this.radioButton_Rover.Size = new System.Drawing.Size(52, 16);
            this.radioButton_Rover.TabIndex = 1;
            this.radioButton_Rover.Text = "Rover";
            this.radioButton_Rover.UseVisualStyleBackColor = true;
            this.radioButton_Rover.CheckedChanged += new System.EventHandler(this.radioButton_Rover_CheckedChanged);
            // 
            // radioButton_Base
            // 
            this.radioButton_Base.AutoSize = true;
            this.radioButton_Base.Location = new System.Drawing.Point(16, 21);
            this.radioButton_Base.Name = "radioButton_Base";
            this.radioButton_Base.Size = new System.Drawing.Size(80, 16);
            this.radioButton_Base.TabIndex = 0;
            this.radioButton_Base.Text = "Base Station";
            this.radioButton_Base.UseVisualStyleBackColor = true;
            this.radioButton_Base.CheckedChanged += new System.EventHandler(this.radioButton_Base_CheckedChanged);
            // 
            // button_Apply_Config
            // 
            this.button_Apply_Config.Location = new System.Drawing.Point(11, 17);
            this.button_Apply_Config.Name = "button_Apply_Config";
            this.button_Apply_Config.Size = new System.Drawing.Size(134, 23);
            this.button_Apply_Config.TabIndex = 2;
            this.button_Apply_Config.Text = "Apply";
            this.button_Apply_Config.UseVisualStyleBackColor = true;
            this.button_Apply_Config.Click += new System.EventHandler(this.button_Apply_Config_ClickAsync);
            // 
            // button_Load_ConfigFile
            // 
            this.button_Load_ConfigFile.Location = new System.Drawing.Point(231, 17);
            this.button_Load_ConfigFile.Name = "button_Load_ConfigFile";
            this.button_Load_ConfigFile.Size = new System.Drawing.Size(75, 23);
            this.button_Load_ConfigFile.TabIndex = 1;
            this.button_Load_ConfigFile.Text = "Load";
            this.button_Load_ConfigFile.UseVisualStyleBackColor = true;
            this.button_Load_ConfigFile.Visible = false;
            this.button_Load_ConfigFile.Click += new System.EventHandler(this.button_Load_ConfigFile_Click);
            // 
            // button_Save_ConfigFile
            // 
            this.button_Save_ConfigFile.Location = new System.Drawing.Point(150, 17);
            this.button_Save_ConfigFile.Name = "button_Save_ConfigFile";
            this.button_Save_ConfigFile.Size = new System.Drawing.Size(75, 23);
            this.button_Save_ConfigFile.TabIndex = 0;
            this.button_Save_ConfigFile.Text = "Save";
            this.button_Save_ConfigFile.UseVisualStyleBackColor = true;
            this.button_Save_ConfigFile.Visible = false;
            // 
            // tabControl_Character
            // 
            this.tabControl_Character.Controls.Add(this.tabPage_Rover);
            this.tabControl_Character.Controls.Add(this.tabPage_Base);
            this.tabControl_Character.Controls.Add(this.tabPage_SensorNode);
            this.tabControl_Character.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Character.Location = new System.Drawing.Point(3, 18);
            this.tabControl_Character.Name = "tabControl_Character";
            this.tabControl_Character.SelectedIndex = 0;
            this.tabControl_Character.Size = new System.Drawing.Size(1058, 482);
            this.tabControl_Character.TabIndex = 42;
            // 
            // tabPage_Rover
            // 
            this.tabPage_Rover.AutoScroll = true;
            this.tabPage_Rover.Controls.Add(this.groupBox3);
            this.tabPage_Rover.Controls.Add(this.groupBox_AmbiguityResolution);
            this.tabPage_Rover.Controls.Add(this.checkBox_Rover_SNR);
            this.tabPage_Rover.Controls.Add(this.checkBox_Enable_Datalog);
            this.tabPage_Rover.Controls.Add(this.groupBox_MinElev);
            this.tabPage_Rover.Controls.Add(this.checkBox_Base_SNR);
            this.tabPage_Rover.Controls.Add(this.groupBox_RTK_Log_Destination);
            this.tabPage_Rover.Controls.Add(this.label11);
            this.tabPage_Rover.Controls.Add(this.label12);
            this.tabPage_Rover.Controls.Add(this.label10);
            this.tabPage_Rover.Controls.Add(this.groupBox_Input_Type);
            this.tabPage_Rover.Controls.Add(this.textBox_MinCNo);
            this.tabPage_Rover.Controls.Add(this.textBox_MinElev);
            this.tabPage_Rover.Controls.Add(this.groupBox_Rover_BasePosi);
            this.tabPage_Rover.Controls.Add(this.label9);
            this.tabPage_Rover.Controls.Add(this.groupBox1);
            this.tabPage_Rover.Controls.Add(this.groupBox_Input_Format_Type);
            this.tabPage_Rover.Controls.Add(this.label28);
            this.tabPage_Rover.Controls.Add(this.comboBox_AmbiguityResolution);
            this.tabPage_Rover.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Rover.Name = "tabPage_Rover";
            this.tabPage_Rover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Rover.Size = new System.Drawing.Size(1050, 456);
            this.tabPage_Rover.TabIndex = 0;
            this.tabPage_Rover.Text = "Rover";
            this.tabPage_Rover.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_PM_NMEA_GGA);
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_SATB);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_SATR);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_PVT);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_VELNED);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.checkBox_PM_NMEA_GSA);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_STATUS);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.checkBox_PM_NAV_SOL);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.checkBox_PM_NMEA_GSV);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.checkBox_PM_NMEA_RMC);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Location = new System.Drawing.Point(1032, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(140, 279);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Periodic Message";
            this.groupBox3.Visible = false;
            // 
            // checkBox_PM_NMEA_GGA
            // 
            this.checkBox_PM_NMEA_GGA.Location = new System.Drawing.Point(102, 40);
            this.checkBox_PM_NMEA_GGA.Name = "checkBox_PM_NMEA_GGA";
            this.checkBox_PM_NMEA_GGA.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NMEA_GGA.TabIndex = 63;
            this.checkBox_PM_NMEA_GGA.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 40);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(29, 12);
            this.label43.TabIndex = 62;
            this.label43.Text = "GGA";
            // 
            // checkBox_PM_NAV_SATB
            // 
            this.checkBox_PM_NAV_SATB.Location = new System.Drawing.Point(103, 246);
            this.checkBox_PM_NAV_SATB.Name = "checkBox_PM_NAV_SATB";
            this.checkBox_PM_NAV_SATB.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_SATB.TabIndex = 61;
            this.checkBox_PM_NAV_SATB.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(22, 247);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(62, 12);
            this.label40.TabIndex = 60;
            this.label40.Text = "NAV-SATB";
            // 
            // checkBox_PM_NAV_SATR
            // 
            this.checkBox_PM_NAV_SATR.Location = new System.Drawing.Point(102, 222);
            this.checkBox_PM_NAV_SATR.Name = "checkBox_PM_NAV_SATR";
            this.checkBox_PM_NAV_SATR.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_SATR.TabIndex = 59;
            this.checkBox_PM_NAV_SATR.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(21, 223);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(62, 12);
            this.label41.TabIndex = 58;
            this.label41.Text = "NAV-SATR";
            // 
            // checkBox_PM_NAV_PVT
            // 
            this.checkBox_PM_NAV_PVT.Location = new System.Drawing.Point(102, 198);
            this.checkBox_PM_NAV_PVT.Name = "checkBox_PM_NAV_PVT";
            this.checkBox_PM_NAV_PVT.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_PVT.TabIndex = 57;
            this.checkBox_PM_NAV_PVT.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(21, 199);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 12);
            this.label42.TabIndex = 56;
            this.label42.Text = "NAV-PVT";
            // 
            // checkBox_PM_NAV_VELNED
            // 
            this.checkBox_PM_NAV_VELNED.Location = new System.Drawing.Point(102, 177);
            this.checkBox_PM_NAV_VELNED.Name = "checkBox_PM_NAV_VELNED";
            this.checkBox_PM_NAV_VELNED.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_VELNED.TabIndex = 55;
            this.checkBox_PM_NAV_VELNED.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(22, 176);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(78, 12);
            this.label37.TabIndex = 54;
            this.label37.Text = "NAV-VELNED";
            // 
            // checkBox_PM_NMEA_GSA
            // 
            this.checkBox_PM_NMEA_GSA.Location = new System.Drawing.Point(102, 80);
            this.checkBox_PM_NMEA_GSA.Name = "checkBox_PM_NMEA_GSA";
            this.checkBox_PM_NMEA_GSA.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NMEA_GSA.TabIndex = 53;
            this.checkBox_PM_NMEA_GSA.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 12);
            this.label17.TabIndex = 52;
            this.label17.Text = "GSA";
            // 
            // checkBox_PM_NAV_STATUS
            // 
            this.checkBox_PM_NAV_STATUS.Location = new System.Drawing.Point(102, 152);
            this.checkBox_PM_NAV_STATUS.Name = "checkBox_PM_NAV_STATUS";
            this.checkBox_PM_NAV_STATUS.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_STATUS.TabIndex = 51;
            this.checkBox_PM_NAV_STATUS.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 152);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 12);
            this.label19.TabIndex = 50;
            this.label19.Text = "NAV-STATUS";
            // 
            // checkBox_PM_NAV_SOL
            // 
            this.checkBox_PM_NAV_SOL.Location = new System.Drawing.Point(102, 128);
            this.checkBox_PM_NAV_SOL.Name = "checkBox_PM_NAV_SOL";
            this.checkBox_PM_NAV_SOL.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NAV_SOL.TabIndex = 45;
            this.checkBox_PM_NAV_SOL.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(21, 128);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 12);
            this.label20.TabIndex = 44;
            this.label20.Text = "NAV-SOL";
            // 
            // checkBox_PM_NMEA_GSV
            // 
            this.checkBox_PM_NMEA_GSV.Location = new System.Drawing.Point(102, 103);
            this.checkBox_PM_NMEA_GSV.Name = "checkBox_PM_NMEA_GSV";
            this.checkBox_PM_NMEA_GSV.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NMEA_GSV.TabIndex = 42;
            this.checkBox_PM_NMEA_GSV.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(21, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 12);
            this.label21.TabIndex = 41;
            this.label21.Text = "GSV";
            // 
            // checkBox_PM_NMEA_RMC
            // 
            this.checkBox_PM_NMEA_RMC.Location = new System.Drawing.Point(102, 59);
            this.checkBox_PM_NMEA_RMC.Name = "checkBox_PM_NMEA_RMC";
            this.checkBox_PM_NMEA_RMC.Size = new System.Drawing.Size(15, 16);
            this.checkBox_PM_NMEA_RMC.TabIndex = 36;
            this.checkBox_PM_NMEA_RMC.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(21, 59);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 12);
            this.label23.TabIndex = 35;
            this.label23.Text = "RMC";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(90, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 12);
            this.label24.TabIndex = 32;
            this.label24.Text = "Enable";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(21, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(33, 12);
            this.label25.TabIndex = 34;
            this.label25.Text = "Name";
            // 
            // groupBox_AmbiguityResolution
            // 
            this.groupBox_AmbiguityResolution.Controls.Add(this.comboBox_UpdateFrequency);
            this.groupBox_AmbiguityResolution.Controls.Add(this.label73);
            this.groupBox_AmbiguityResolution.Controls.Add(this.comboBox_FixMode);
            this.groupBox_AmbiguityResolution.Controls.Add(this.groupBox2);
            this.groupBox_AmbiguityResolution.Controls.Add(this.label8);
            this.groupBox_AmbiguityResolution.Controls.Add(this.groupBox_MovingBaseline);
            this.groupBox_AmbiguityResolution.Location = new System.Drawing.Point(12, 8);
            this.groupBox_AmbiguityResolution.Name = "groupBox_AmbiguityResolution";
            this.groupBox_AmbiguityResolution.Size = new System.Drawing.Size(575, 213);
            this.groupBox_AmbiguityResolution.TabIndex = 51;
            this.groupBox_AmbiguityResolution.TabStop = false;
            this.groupBox_AmbiguityResolution.Text = "Option";
            // 
            // comboBox_UpdateFrequency
            // 
            this.comboBox_UpdateFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UpdateFrequency.FormattingEnabled = true;
            this.comboBox_UpdateFrequency.Location = new System.Drawing.Point(120, 57);
            this.comboBox_UpdateFrequency.Name = "comboBox_UpdateFrequency";
            this.comboBox_UpdateFrequency.Size = new System.Drawing.Size(157, 20);
            this.comboBox_UpdateFrequency.TabIndex = 55;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(11, 59);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(90, 12);
            this.label73.TabIndex = 54;
            this.label73.Text = "Update Frequency";
            // 
            // comboBox_FixMode
            // 
            this.comboBox_FixMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FixMode.FormattingEnabled = true;
            this.comboBox_FixMode.Location = new System.Drawing.Point(120, 21);
            this.comboBox_FixMode.Name = "comboBox_FixMode";
            this.comboBox_FixMode.Size = new System.Drawing.Size(157, 20);
            this.comboBox_FixMode.TabIndex = 53;
            this.comboBox_FixMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_FixMode_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox9);
            this.groupBox2.Controls.Add(this.label70);
            this.groupBox2.Controls.Add(this.comboBox_Rover_LogBehavior);
            this.groupBox2.Location = new System.Drawing.Point(283, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 192);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Log";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox_Rover_Enable_Log_RoverGNSS_RawData);
            this.groupBox8.Controls.Add(this.checkBox_Rover_Enable_Log_BaseGNSS_RawData);
            this.groupBox8.Location = new System.Drawing.Point(6, 111);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(271, 70);
            this.groupBox8.TabIndex = 57;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Raw Data";
            // 
            // checkBox_Rover_Enable_Log_RoverGNSS_RawData
            // 
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.AutoSize = true;
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.Location = new System.Drawing.Point(8, 43);
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.Name = "checkBox_Rover_Enable_Log_RoverGNSS_RawData";
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.Size = new System.Drawing.Size(231, 16);
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.TabIndex = 54;
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.Text = "Enable log Rover GNSS raw data in SD card";
            this.checkBox_Rover_Enable_Log_RoverGNSS_RawData.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rover_Enable_Log_BaseGNSS_RawData
            // 
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.AutoSize = true;
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.Location = new System.Drawing.Point(8, 21);
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.Name = "checkBox_Rover_Enable_Log_BaseGNSS_RawData";
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.Size = new System.Drawing.Size(224, 16);
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.TabIndex = 54;
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.Text = "Enable log Base GNSS raw data in SD card";
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.UseVisualStyleBackColor = true;
            this.checkBox_Rover_Enable_Log_BaseGNSS_RawData.CheckedChanged += new System.EventHandler(this.checkBox_Rover_Enable_Log_GNSS_RawData_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Controls.Add(this.comboBox_LogDest);
            this.groupBox9.Location = new System.Drawing.Point(6, 53);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(271, 52);
            this.groupBox9.TabIndex = 58;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Solution Result";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 24);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(143, 12);
            this.label30.TabIndex = 5;
            this.label30.Text = "Solution result log destination";
            // 
            // comboBox_LogDest
            // 
            this.comboBox_LogDest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LogDest.FormattingEnabled = true;
            this.comboBox_LogDest.Location = new System.Drawing.Point(149, 20);
            this.comboBox_LogDest.Name = "comboBox_LogDest";
            this.comboBox_LogDest.Size = new System.Drawing.Size(112, 20);
            this.comboBox_LogDest.TabIndex = 4;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(6, 21);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(70, 12);
            this.label70.TabIndex = 56;
            this.label70.Text = "Log Behavior";
            // 
            // comboBox_Rover_LogBehavior
            // 
            this.comboBox_Rover_LogBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rover_LogBehavior.FormattingEnabled = true;
            this.comboBox_Rover_LogBehavior.Location = new System.Drawing.Point(153, 17);
            this.comboBox_Rover_LogBehavior.Name = "comboBox_Rover_LogBehavior";
            this.comboBox_Rover_LogBehavior.Size = new System.Drawing.Size(112, 20);
            this.comboBox_Rover_LogBehavior.TabIndex = 55;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 12);
            this.label8.TabIndex = 52;
            this.label8.Text = "Positioning Mode";
            // 
            // checkBox_Base_SNR
            // 
            this.checkBox_Base_SNR.AutoSize = true;
            this.checkBox_Base_SNR.Location = new System.Drawing.Point(27, 279);
            this.checkBox_Base_SNR.Name = "checkBox_Base_SNR";
            this.checkBox_Base_SNR.Size = new System.Drawing.Size(144, 16);
            this.checkBox_Base_SNR.TabIndex = 3;
            this.checkBox_Base_SNR.Text = "SNR Mask       Min C/NO";
            this.checkBox_Base_SNR.UseVisualStyleBackColor = true;
            this.checkBox_Base_SNR.Visible = false;
            this.checkBox_Base_SNR.CheckedChanged += new System.EventHandler(this.checkBox_Base_SNR_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(255, 279);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "(dbHz)";
            this.label11.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(255, 242);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 12);
            this.label10.TabIndex = 51;
            this.label10.Text = "(deg)";
            this.label10.Visible = false;
            // 
            // textBox_MinCNo
            // 
            this.textBox_MinCNo.Location = new System.Drawing.Point(171, 276);
            this.textBox_MinCNo.Name = "textBox_MinCNo";
            this.textBox_MinCNo.Size = new System.Drawing.Size(78, 22);
            this.textBox_MinCNo.TabIndex = 8;
            this.textBox_MinCNo.Visible = false;
            // 
            // textBox_MinElev
            // 
            this.textBox_MinElev.Location = new System.Drawing.Point(104, 239);
            this.textBox_MinElev.Name = "textBox_MinElev";
            this.textBox_MinElev.Size = new System.Drawing.Size(145, 22);
            this.textBox_MinElev.TabIndex = 50;
            this.textBox_MinElev.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 242);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 49;
            this.label9.Text = "Min Elevation";
            this.label9.Visible = false;
            // 
            // groupBox_MovingBaseline
            // 
            this.groupBox_MovingBaseline.Controls.Add(this.checkBox_EnableConstraint);
            this.groupBox_MovingBaseline.Controls.Add(this.label38);
            this.groupBox_MovingBaseline.Controls.Add(this.textBox_Baseline_Deviation);
            this.groupBox_MovingBaseline.Controls.Add(this.label39);
            this.groupBox_MovingBaseline.Controls.Add(this.label35);
            this.groupBox_MovingBaseline.Controls.Add(this.textBox_Baseline_Length);
            this.groupBox_MovingBaseline.Controls.Add(this.label36);
            this.groupBox_MovingBaseline.Location = new System.Drawing.Point(10, 101);
            this.groupBox_MovingBaseline.Name = "groupBox_MovingBaseline";
            this.groupBox_MovingBaseline.Size = new System.Drawing.Size(268, 104);
            this.groupBox_MovingBaseline.TabIndex = 42;
            this.groupBox_MovingBaseline.TabStop = false;
            this.groupBox_MovingBaseline.Text = "Moving Baseline";
            // 
            // checkBox_EnableConstraint
            // 
            this.checkBox_EnableConstraint.AutoSize = true;
            this.checkBox_EnableConstraint.Location = new System.Drawing.Point(10, 23);
            this.checkBox_EnableConstraint.Name = "checkBox_EnableConstraint";
            this.checkBox_EnableConstraint.Size = new System.Drawing.Size(107, 16);
            this.checkBox_EnableConstraint.TabIndex = 55;
            this.checkBox_EnableConstraint.Text = "Enable Constraint";
            this.checkBox_EnableConstraint.UseVisualStyleBackColor = true;
            this.checkBox_EnableConstraint.CheckedChanged += new System.EventHandler(this.checkBox_EnableConstraint_CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(231, 72);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(27, 12);
            this.label38.TabIndex = 17;
            this.label38.Text = "(cm)";
            // 
            // textBox_Baseline_Deviation
            // 
            this.textBox_Baseline_Deviation.Location = new System.Drawing.Point(119, 69);
            this.textBox_Baseline_Deviation.Name = "textBox_Baseline_Deviation";
            this.textBox_Baseline_Deviation.Size = new System.Drawing.Size(105, 22);
            this.textBox_Baseline_Deviation.TabIndex = 16;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 76);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(92, 12);
            this.label39.TabIndex = 15;
            this.label39.Text = "Baseline Deviation";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(231, 44);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(27, 12);
            this.label35.TabIndex = 14;
            this.label35.Text = "(cm)";
            // 
            // textBox_Baseline_Length
            // 
            this.textBox_Baseline_Length.Location = new System.Drawing.Point(119, 41);
            this.textBox_Baseline_Length.Name = "textBox_Baseline_Length";
            this.textBox_Baseline_Length.Size = new System.Drawing.Size(105, 22);
            this.textBox_Baseline_Length.TabIndex = 13;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 48);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 12);
            this.label36.TabIndex = 12;
            this.label36.Text = "Baseline Length";
            // 
            // checkBox_Rover_SNR
            // 
            this.checkBox_Rover_SNR.AutoSize = true;
            this.checkBox_Rover_SNR.Location = new System.Drawing.Point(354, 400);
            this.checkBox_Rover_SNR.Name = "checkBox_Rover_SNR";
            this.checkBox_Rover_SNR.Size = new System.Drawing.Size(106, 16);
            this.checkBox_Rover_SNR.TabIndex = 2;
            this.checkBox_Rover_SNR.Text = "Rover SNR Mask";
            this.checkBox_Rover_SNR.UseVisualStyleBackColor = true;
            this.checkBox_Rover_SNR.Visible = false;
            this.checkBox_Rover_SNR.CheckedChanged += new System.EventHandler(this.checkBox_Rover_SNR_CheckedChanged);
            // 
            // checkBox_Enable_Datalog
            // 
            this.checkBox_Enable_Datalog.AutoSize = true;
            this.checkBox_Enable_Datalog.Location = new System.Drawing.Point(339, 365);
            this.checkBox_Enable_Datalog.Name = "checkBox_Enable_Datalog";
            this.checkBox_Enable_Datalog.Size = new System.Drawing.Size(217, 16);
            this.checkBox_Enable_Datalog.TabIndex = 3;
            this.checkBox_Enable_Datalog.Text = "Enable log solution result in internal flash";
            this.checkBox_Enable_Datalog.UseVisualStyleBackColor = true;
            this.checkBox_Enable_Datalog.Visible = false;
            // 
            // groupBox_MinElev
            // 
            this.groupBox_MinElev.Location = new System.Drawing.Point(297, 464);
            this.groupBox_MinElev.Name = "groupBox_MinElev";
            this.groupBox_MinElev.Size = new System.Drawing.Size(254, 54);
            this.groupBox_MinElev.TabIndex = 50;
            this.groupBox_MinElev.TabStop = false;
            this.groupBox_MinElev.Text = "Elevation";
            this.groupBox_MinElev.Visible = false;
            // 
            // groupBox_RTK_Log_Destination
            // 
            this.groupBox_RTK_Log_Destination.Location = new System.Drawing.Point(608, 416);
            this.groupBox_RTK_Log_Destination.Name = "groupBox_RTK_Log_Destination";
            this.groupBox_RTK_Log_Destination.Size = new System.Drawing.Size(218, 54);
            this.groupBox_RTK_Log_Destination.TabIndex = 49;
            this.groupBox_RTK_Log_Destination.TabStop = false;
            this.groupBox_RTK_Log_Destination.Text = "RTK Log Destination";
            this.groupBox_RTK_Log_Destination.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(288, 432);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "Min C/NO";
            this.label12.Visible = false;
            // 
            // groupBox_Input_Type
            // 
            this.groupBox_Input_Type.Controls.Add(this.checkBox_TransmitGGA);
            this.groupBox_Input_Type.Controls.Add(this.label27);
            this.groupBox_Input_Type.Controls.Add(this.comboBox_InputBaseType);
            this.groupBox_Input_Type.Controls.Add(this.groupBox_Ntrip);
            this.groupBox_Input_Type.Location = new System.Drawing.Point(593, 10);
            this.groupBox_Input_Type.Name = "groupBox_Input_Type";
            this.groupBox_Input_Type.Size = new System.Drawing.Size(249, 288);
            this.groupBox_Input_Type.TabIndex = 48;
            this.groupBox_Input_Type.TabStop = false;
            this.groupBox_Input_Type.Text = "Stream";
            // 
            // checkBox_TransmitGGA
            // 
            this.checkBox_TransmitGGA.AutoSize = true;
            this.checkBox_TransmitGGA.Location = new System.Drawing.Point(15, 58);
            this.checkBox_TransmitGGA.Name = "checkBox_TransmitGGA";
            this.checkBox_TransmitGGA.Size = new System.Drawing.Size(196, 16);
            this.checkBox_TransmitGGA.TabIndex = 56;
            this.checkBox_TransmitGGA.Text = "Transmit NMEA GGA to base station";
            this.checkBox_TransmitGGA.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 7;
            this.label27.Text = "Input Stream";
            // 
            // comboBox_InputBaseType
            // 
            this.comboBox_InputBaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InputBaseType.FormattingEnabled = true;
            this.comboBox_InputBaseType.Location = new System.Drawing.Point(104, 20);
            this.comboBox_InputBaseType.Name = "comboBox_InputBaseType";
            this.comboBox_InputBaseType.Size = new System.Drawing.Size(125, 20);
            this.comboBox_InputBaseType.TabIndex = 6;
            this.comboBox_InputBaseType.SelectedIndexChanged += new System.EventHandler(this.comboBox_InputBaseType_SelectedIndexChanged);
            // 
            // groupBox_Ntrip
            // 
            this.groupBox_Ntrip.Controls.Add(this.button_PingRoverNtrip);
            this.groupBox_Ntrip.Controls.Add(this.textBox_Ntrip_MountPoint);
            this.groupBox_Ntrip.Controls.Add(this.textBox_Ntrip_Port);
            this.groupBox_Ntrip.Controls.Add(this.label29);
            this.groupBox_Ntrip.Controls.Add(this.textBox_Ntrip_Password);
            this.groupBox_Ntrip.Controls.Add(this.textBox_Ntrip_Address);
            this.groupBox_Ntrip.Controls.Add(this.label31);
            this.groupBox_Ntrip.Controls.Add(this.label34);
            this.groupBox_Ntrip.Controls.Add(this.textBox_Ntrip_UserName);
            this.groupBox_Ntrip.Controls.Add(this.label32);
            this.groupBox_Ntrip.Controls.Add(this.label33);
            this.groupBox_Ntrip.Location = new System.Drawing.Point(6, 88);
            this.groupBox_Ntrip.Name = "groupBox_Ntrip";
            this.groupBox_Ntrip.Size = new System.Drawing.Size(230, 194);
            this.groupBox_Ntrip.TabIndex = 50;
            this.groupBox_Ntrip.TabStop = false;
            this.groupBox_Ntrip.Text = "Ntrip Caster Setting";
            // 
            // button_PingRoverNtrip
            // 
            this.button_PingRoverNtrip.Location = new System.Drawing.Point(140, 165);
            this.button_PingRoverNtrip.Name = "button_PingRoverNtrip";
            this.button_PingRoverNtrip.Size = new System.Drawing.Size(75, 23);
            this.button_PingRoverNtrip.TabIndex = 55;
            this.button_PingRoverNtrip.Text = "Ping";
            this.button_PingRoverNtrip.UseVisualStyleBackColor = true;
            this.button_PingRoverNtrip.Visible = false;
            this.button_PingRoverNtrip.Click += new System.EventHandler(this.button_Ping_Click);
            // 
            // textBox_Ntrip_MountPoint
            // 
            this.textBox_Ntrip_MountPoint.Location = new System.Drawing.Point(90, 77);
            this.textBox_Ntrip_MountPoint.Name = "textBox_Ntrip_MountPoint";
            this.textBox_Ntrip_MountPoint.Size = new System.Drawing.Size(125, 22);
            this.textBox_Ntrip_MountPoint.TabIndex = 10;
            // 
            // textBox_Ntrip_Port
            // 
            this.textBox_Ntrip_Port.Location = new System.Drawing.Point(90, 49);
            this.textBox_Ntrip_Port.Name = "textBox_Ntrip_Port";
            this.textBox_Ntrip_Port.Size = new System.Drawing.Size(125, 22);
            this.textBox_Ntrip_Port.TabIndex = 9;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(21, 52);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 12);
            this.label29.TabIndex = 7;
            this.label29.Text = "Port";
            // 
            // textBox_Ntrip_Password
            // 
            this.textBox_Ntrip_Password.Location = new System.Drawing.Point(91, 135);
            this.textBox_Ntrip_Password.Name = "textBox_Ntrip_Password";
            this.textBox_Ntrip_Password.PasswordChar = '*';
            this.textBox_Ntrip_Password.Size = new System.Drawing.Size(125, 22);
            this.textBox_Ntrip_Password.TabIndex = 12;
            // 
            // textBox_Ntrip_Address
            // 
            this.textBox_Ntrip_Address.Location = new System.Drawing.Point(91, 21);
            this.textBox_Ntrip_Address.Name = "textBox_Ntrip_Address";
            this.textBox_Ntrip_Address.Size = new System.Drawing.Size(125, 22);
            this.textBox_Ntrip_Address.TabIndex = 8;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 25);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 12);
            this.label31.TabIndex = 5;
            this.label31.Text = "Address";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(21, 138);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(48, 12);
            this.label34.TabIndex = 10;
            this.label34.Text = "Password";
            // 
            // textBox_Ntrip_UserName
            // 
            this.textBox_Ntrip_UserName.Location = new System.Drawing.Point(91, 107);
            this.textBox_Ntrip_UserName.Name = "textBox_Ntrip_UserName";
            this.textBox_Ntrip_UserName.Size = new System.Drawing.Size(125, 22);
            this.textBox_Ntrip_UserName.TabIndex = 11;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(21, 110);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(56, 12);
            this.label32.TabIndex = 7;
            this.label32.Text = "User Name";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(21, 83);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 12);
            this.label33.TabIndex = 5;
            this.label33.Text = "Mount Point";
            // 
            // groupBox_Rover_BasePosi
            // 
            this.groupBox_Rover_BasePosi.Controls.Add(this.label49);
            this.groupBox_Rover_BasePosi.Controls.Add(this.textBox_Rover_BasePosition_Height);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label51);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label52);
            this.groupBox_Rover_BasePosi.Controls.Add(this.textBox_Rover_BasePosition_Lon);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label53);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label54);
            this.groupBox_Rover_BasePosi.Controls.Add(this.comboBox_Rover_BasePosition_Source);
            this.groupBox_Rover_BasePosi.Controls.Add(this.textBox_Rover_BasePosition_Lat);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label55);
            this.groupBox_Rover_BasePosi.Controls.Add(this.label56);
            this.groupBox_Rover_BasePosi.Location = new System.Drawing.Point(30, 432);
            this.groupBox_Rover_BasePosi.Name = "groupBox_Rover_BasePosi";
            this.groupBox_Rover_BasePosi.Size = new System.Drawing.Size(230, 165);
            this.groupBox_Rover_BasePosi.TabIndex = 47;
            this.groupBox_Rover_BasePosi.TabStop = false;
            this.groupBox_Rover_BasePosi.Text = "Base Position";
            this.groupBox_Rover_BasePosi.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(189, 132);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(27, 12);
            this.label49.TabIndex = 20;
            this.label49.Text = "(cm)";
            // 
            // textBox_Rover_BasePosition_Height
            // 
            this.textBox_Rover_BasePosition_Height.Location = new System.Drawing.Point(74, 129);
            this.textBox_Rover_BasePosition_Height.Name = "textBox_Rover_BasePosition_Height";
            this.textBox_Rover_BasePosition_Height.Size = new System.Drawing.Size(109, 22);
            this.textBox_Rover_BasePosition_Height.TabIndex = 19;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(17, 132);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(36, 12);
            this.label51.TabIndex = 18;
            this.label51.Text = "Height";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(189, 104);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(30, 12);
            this.label52.TabIndex = 17;
            this.label52.Text = "(deg)";
            // 
            // textBox_Rover_BasePosition_Lon
            // 
            this.textBox_Rover_BasePosition_Lon.Location = new System.Drawing.Point(74, 101);
            this.textBox_Rover_BasePosition_Lon.Name = "textBox_Rover_BasePosition_Lon";
            this.textBox_Rover_BasePosition_Lon.Size = new System.Drawing.Size(109, 22);
            this.textBox_Rover_BasePosition_Lon.TabIndex = 16;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(17, 104);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(24, 12);
            this.label53.TabIndex = 15;
            this.label53.Text = "Lon";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(189, 76);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(30, 12);
            this.label54.TabIndex = 14;
            this.label54.Text = "(deg)";
            // 
            // comboBox_Rover_BasePosition_Source
            // 
            this.comboBox_Rover_BasePosition_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rover_BasePosition_Source.FormattingEnabled = true;
            this.comboBox_Rover_BasePosition_Source.Location = new System.Drawing.Point(74, 29);
            this.comboBox_Rover_BasePosition_Source.Name = "comboBox_Rover_BasePosition_Source";
            this.comboBox_Rover_BasePosition_Source.Size = new System.Drawing.Size(109, 20);
            this.comboBox_Rover_BasePosition_Source.TabIndex = 11;
            this.comboBox_Rover_BasePosition_Source.SelectedIndexChanged += new System.EventHandler(this.comboBox_Rover_BasePosition_Source_SelectedIndexChanged);
            // 
            // textBox_Rover_BasePosition_Lat
            // 
            this.textBox_Rover_BasePosition_Lat.Location = new System.Drawing.Point(74, 73);
            this.textBox_Rover_BasePosition_Lat.Name = "textBox_Rover_BasePosition_Lat";
            this.textBox_Rover_BasePosition_Lat.Size = new System.Drawing.Size(109, 22);
            this.textBox_Rover_BasePosition_Lat.TabIndex = 13;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(17, 32);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(37, 12);
            this.label55.TabIndex = 10;
            this.label55.Text = "Source";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(17, 76);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(20, 12);
            this.label56.TabIndex = 12;
            this.label56.Text = "Lat";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_GLONASS_Enable);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.checkBox_QZSS_Enable);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.checkBox_BeiDou_Enable);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.checkBox_Galileo_Enable);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.checkBox_GPS_Enable);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(848, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 164);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GNSS Constellation";
            // 
            // checkBox_GLONASS_Enable
            // 
            this.checkBox_GLONASS_Enable.Enabled = false;
            this.checkBox_GLONASS_Enable.Location = new System.Drawing.Point(102, 64);
            this.checkBox_GLONASS_Enable.Name = "checkBox_GLONASS_Enable";
            this.checkBox_GLONASS_Enable.Size = new System.Drawing.Size(15, 16);
            this.checkBox_GLONASS_Enable.TabIndex = 53;
            this.checkBox_GLONASS_Enable.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "GLONASS";
            // 
            // checkBox_QZSS_Enable
            // 
            this.checkBox_QZSS_Enable.Enabled = false;
            this.checkBox_QZSS_Enable.Location = new System.Drawing.Point(102, 136);
            this.checkBox_QZSS_Enable.Name = "checkBox_QZSS_Enable";
            this.checkBox_QZSS_Enable.Size = new System.Drawing.Size(15, 16);
            this.checkBox_QZSS_Enable.TabIndex = 51;
            this.checkBox_QZSS_Enable.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(21, 136);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 12);
            this.label22.TabIndex = 50;
            this.label22.Text = "QZSS";
            // 
            // checkBox_BeiDou_Enable
            // 
            this.checkBox_BeiDou_Enable.Enabled = false;
            this.checkBox_BeiDou_Enable.Location = new System.Drawing.Point(102, 112);
            this.checkBox_BeiDou_Enable.Name = "checkBox_BeiDou_Enable";
            this.checkBox_BeiDou_Enable.Size = new System.Drawing.Size(15, 16);
            this.checkBox_BeiDou_Enable.TabIndex = 45;
            this.checkBox_BeiDou_Enable.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 112);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 12);
            this.label18.TabIndex = 44;
            this.label18.Text = "BEIDOU";
            // 
            // checkBox_Galileo_Enable
            // 
            this.checkBox_Galileo_Enable.Enabled = false;
            this.checkBox_Galileo_Enable.Location = new System.Drawing.Point(102, 87);
            this.checkBox_Galileo_Enable.Name = "checkBox_Galileo_Enable";
            this.checkBox_Galileo_Enable.Size = new System.Drawing.Size(15, 16);
            this.checkBox_Galileo_Enable.TabIndex = 42;
            this.checkBox_Galileo_Enable.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(21, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 12);
            this.label16.TabIndex = 41;
            this.label16.Text = "GALILEO";
            // 
            // checkBox_GPS_Enable
            // 
            this.checkBox_GPS_Enable.Enabled = false;
            this.checkBox_GPS_Enable.Location = new System.Drawing.Point(102, 43);
            this.checkBox_GPS_Enable.Name = "checkBox_GPS_Enable";
            this.checkBox_GPS_Enable.Size = new System.Drawing.Size(15, 16);
            this.checkBox_GPS_Enable.TabIndex = 36;
            this.checkBox_GPS_Enable.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "GPS";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(100, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "Enable";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(21, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "GNSS";
            // 
            // groupBox_Input_Format_Type
            // 
            this.groupBox_Input_Format_Type.Controls.Add(this.textBox_Rover_InputFormatType);
            this.groupBox_Input_Format_Type.Controls.Add(this.textBox_Base_InputFormatType);
            this.groupBox_Input_Format_Type.Controls.Add(this.label26);
            this.groupBox_Input_Format_Type.Controls.Add(this.comboBox_Base_InputFormatType);
            this.groupBox_Input_Format_Type.Controls.Add(this.label13);
            this.groupBox_Input_Format_Type.Controls.Add(this.comboBox_Rover_InputFormatType);
            this.groupBox_Input_Format_Type.Location = new System.Drawing.Point(848, 8);
            this.groupBox_Input_Format_Type.Name = "groupBox_Input_Format_Type";
            this.groupBox_Input_Format_Type.Size = new System.Drawing.Size(168, 77);
            this.groupBox_Input_Format_Type.TabIndex = 40;
            this.groupBox_Input_Format_Type.TabStop = false;
            this.groupBox_Input_Format_Type.Text = "Input Stream Format";
            // 
            // textBox_Rover_InputFormatType
            // 
            this.textBox_Rover_InputFormatType.Enabled = false;
            this.textBox_Rover_InputFormatType.Location = new System.Drawing.Point(80, 20);
            this.textBox_Rover_InputFormatType.Name = "textBox_Rover_InputFormatType";
            this.textBox_Rover_InputFormatType.Size = new System.Drawing.Size(79, 22);
            this.textBox_Rover_InputFormatType.TabIndex = 19;
            // 
            // textBox_Base_InputFormatType
            // 
            this.textBox_Base_InputFormatType.Enabled = false;
            this.textBox_Base_InputFormatType.Location = new System.Drawing.Point(80, 47);
            this.textBox_Base_InputFormatType.Name = "textBox_Base_InputFormatType";
            this.textBox_Base_InputFormatType.Size = new System.Drawing.Size(79, 22);
            this.textBox_Base_InputFormatType.TabIndex = 18;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 12);
            this.label26.TabIndex = 7;
            this.label26.Text = "Base Station";
            // 
            // comboBox_Base_InputFormatType
            // 
            this.comboBox_Base_InputFormatType.FormattingEnabled = true;
            this.comboBox_Base_InputFormatType.Location = new System.Drawing.Point(80, 47);
            this.comboBox_Base_InputFormatType.Name = "comboBox_Base_InputFormatType";
            this.comboBox_Base_InputFormatType.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Base_InputFormatType.TabIndex = 6;
            this.comboBox_Base_InputFormatType.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "Rover";
            // 
            // comboBox_Rover_InputFormatType
            // 
            this.comboBox_Rover_InputFormatType.FormattingEnabled = true;
            this.comboBox_Rover_InputFormatType.Location = new System.Drawing.Point(80, 20);
            this.comboBox_Rover_InputFormatType.Name = "comboBox_Rover_InputFormatType";
            this.comboBox_Rover_InputFormatType.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Rover_InputFormatType.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 364);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(108, 12);
            this.label28.TabIndex = 46;
            this.label28.Text = "Ambiguity Resolution";
            this.label28.Visible = false;
            // 
            // comboBox_AmbiguityResolution
            // 
            this.comboBox_AmbiguityResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AmbiguityResolution.FormattingEnabled = true;
            this.comboBox_AmbiguityResolution.Location = new System.Drawing.Point(129, 361);
            this.comboBox_AmbiguityResolution.Name = "comboBox_AmbiguityResolution";
            this.comboBox_AmbiguityResolution.Size = new System.Drawing.Size(157, 20);
            this.comboBox_AmbiguityResolution.TabIndex = 39;
            this.comboBox_AmbiguityResolution.Visible = false;
            // 
            // tabPage_Base
            // 
            this.tabPage_Base.AutoScroll = true;
            this.tabPage_Base.Controls.Add(this.groupBox_Option);
            this.tabPage_Base.Controls.Add(this.groupBox4);
            this.tabPage_Base.Controls.Add(this.groupBox_Base_BasePosi);
            this.tabPage_Base.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Base.Name = "tabPage_Base";
            this.tabPage_Base.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Base.Size = new System.Drawing.Size(1050, 456);
            this.tabPage_Base.TabIndex = 1;
            this.tabPage_Base.Text = "Base";
            this.tabPage_Base.UseVisualStyleBackColor = true;
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.groupBox5);
            this.groupBox_Option.Location = new System.Drawing.Point(505, 6);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(285, 155);
            this.groupBox_Option.TabIndex = 53;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "Option";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox10);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this.comboBox_Base_LogBehavior);
            this.groupBox5.Location = new System.Drawing.Point(6, 21);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(271, 123);
            this.groupBox5.TabIndex = 53;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Data-Log";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.checkBox_Base_Enable_Log_GNSS_RawData);
            this.groupBox10.Location = new System.Drawing.Point(8, 52);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(243, 55);
            this.groupBox10.TabIndex = 58;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Raw Data";
            // 
            // checkBox_Base_Enable_Log_GNSS_RawData
            // 
            this.checkBox_Base_Enable_Log_GNSS_RawData.AutoSize = true;
            this.checkBox_Base_Enable_Log_GNSS_RawData.Location = new System.Drawing.Point(6, 26);
            this.checkBox_Base_Enable_Log_GNSS_RawData.Name = "checkBox_Base_Enable_Log_GNSS_RawData";
            this.checkBox_Base_Enable_Log_GNSS_RawData.Size = new System.Drawing.Size(199, 16);
            this.checkBox_Base_Enable_Log_GNSS_RawData.TabIndex = 55;
            this.checkBox_Base_Enable_Log_GNSS_RawData.Text = "Enable log GNSS raw data in SD card";
            this.checkBox_Base_Enable_Log_GNSS_RawData.UseVisualStyleBackColor = true;
            this.checkBox_Base_Enable_Log_GNSS_RawData.CheckedChanged += new System.EventHandler(this.checkBox_Base_Enable_Log_GNSS_RawData_CheckedChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(6, 21);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(70, 12);
            this.label71.TabIndex = 56;
            this.label71.Text = "Log Behavior";
            // 
            // comboBox_Base_LogBehavior
            // 
            this.comboBox_Base_LogBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Base_LogBehavior.FormattingEnabled = true;
            this.comboBox_Base_LogBehavior.Location = new System.Drawing.Point(153, 17);
            this.comboBox_Base_LogBehavior.Name = "comboBox_Base_LogBehavior";
            this.comboBox_Base_LogBehavior.Size = new System.Drawing.Size(112, 20);
            this.comboBox_Base_LogBehavior.TabIndex = 55;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.comboBox_OutputBaseType);
            this.groupBox4.Controls.Add(this.groupBox_BaseServerSetting);
            this.groupBox4.Location = new System.Drawing.Point(238, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(261, 264);
            this.groupBox4.TabIndex = 52;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Stream";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(11, 29);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(72, 12);
            this.label44.TabIndex = 7;
            this.label44.Text = "Output Stream";
            // 
            // comboBox_OutputBaseType
            // 
            this.comboBox_OutputBaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputBaseType.FormattingEnabled = true;
            this.comboBox_OutputBaseType.Location = new System.Drawing.Point(99, 26);
            this.comboBox_OutputBaseType.Name = "comboBox_OutputBaseType";
            this.comboBox_OutputBaseType.Size = new System.Drawing.Size(125, 20);
            this.comboBox_OutputBaseType.TabIndex = 6;
            this.comboBox_OutputBaseType.SelectedIndexChanged += new System.EventHandler(this.comboBox_OutputBaseType_SelectedIndexChanged);
            // 
            // groupBox_BaseServerSetting
            // 
            this.groupBox_BaseServerSetting.Controls.Add(this.button_PingBaseNtrip);
            this.groupBox_BaseServerSetting.Controls.Add(this.textBox_Base_Post0_MountPoint);
            this.groupBox_BaseServerSetting.Controls.Add(this.textBox_Base_Post0_Port);
            this.groupBox_BaseServerSetting.Controls.Add(this.label1);
            this.groupBox_BaseServerSetting.Controls.Add(this.textBox_Base_Post0_Password);
            this.groupBox_BaseServerSetting.Controls.Add(this.textBox_Base_Post0_Address);
            this.groupBox_BaseServerSetting.Controls.Add(this.label2);
            this.groupBox_BaseServerSetting.Controls.Add(this.label5);
            this.groupBox_BaseServerSetting.Controls.Add(this.textBox_Base_Post0_UserName);
            this.groupBox_BaseServerSetting.Controls.Add(this.label6);
            this.groupBox_BaseServerSetting.Controls.Add(this.label14);
            this.groupBox_BaseServerSetting.Location = new System.Drawing.Point(13, 60);
            this.groupBox_BaseServerSetting.Name = "groupBox_BaseServerSetting";
            this.groupBox_BaseServerSetting.Size = new System.Drawing.Size(225, 198);
            this.groupBox_BaseServerSetting.TabIndex = 51;
            this.groupBox_BaseServerSetting.TabStop = false;
            this.groupBox_BaseServerSetting.Text = "Ntrip Caster Setting";
            // 
            // button_PingBaseNtrip
            // 
            this.button_PingBaseNtrip.Location = new System.Drawing.Point(141, 163);
            this.button_PingBaseNtrip.Name = "button_PingBaseNtrip";
            this.button_PingBaseNtrip.Size = new System.Drawing.Size(75, 23);
            this.button_PingBaseNtrip.TabIndex = 56;
            this.button_PingBaseNtrip.Text = "Ping";
            this.button_PingBaseNtrip.UseVisualStyleBackColor = true;
            this.button_PingBaseNtrip.Visible = false;
            this.button_PingBaseNtrip.Click += new System.EventHandler(this.button_PingBaseNtrip_Click);
            // 
            // textBox_Base_Post0_MountPoint
            // 
            this.textBox_Base_Post0_MountPoint.Location = new System.Drawing.Point(90, 77);
            this.textBox_Base_Post0_MountPoint.Name = "textBox_Base_Post0_MountPoint";
            this.textBox_Base_Post0_MountPoint.Size = new System.Drawing.Size(125, 22);
            this.textBox_Base_Post0_MountPoint.TabIndex = 10;
            // 
            // textBox_Base_Post0_Port
            // 
            this.textBox_Base_Post0_Port.Location = new System.Drawing.Point(90, 49);
            this.textBox_Base_Post0_Port.Name = "textBox_Base_Post0_Port";
            this.textBox_Base_Post0_Port.Size = new System.Drawing.Size(125, 22);
            this.textBox_Base_Post0_Port.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "Port";
            // 
            // textBox_Base_Post0_Password
            // 
            this.textBox_Base_Post0_Password.Location = new System.Drawing.Point(91, 135);
            this.textBox_Base_Post0_Password.Name = "textBox_Base_Post0_Password";
            this.textBox_Base_Post0_Password.PasswordChar = '*';
            this.textBox_Base_Post0_Password.Size = new System.Drawing.Size(125, 22);
            this.textBox_Base_Post0_Password.TabIndex = 12;
            // 
            // textBox_Base_Post0_Address
            // 
            this.textBox_Base_Post0_Address.Location = new System.Drawing.Point(91, 21);
            this.textBox_Base_Post0_Address.Name = "textBox_Base_Post0_Address";
            this.textBox_Base_Post0_Address.Size = new System.Drawing.Size(125, 22);
            this.textBox_Base_Post0_Address.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Address";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "Password";
            // 
            // textBox_Base_Post0_UserName
            // 
            this.textBox_Base_Post0_UserName.Location = new System.Drawing.Point(91, 107);
            this.textBox_Base_Post0_UserName.Name = "textBox_Base_Post0_UserName";
            this.textBox_Base_Post0_UserName.Size = new System.Drawing.Size(125, 22);
            this.textBox_Base_Post0_UserName.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "User Name";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "Mount Point";
            // 
            // groupBox_Base_BasePosi
            // 
            this.groupBox_Base_BasePosi.Controls.Add(this.label57);
            this.groupBox_Base_BasePosi.Controls.Add(this.textBox_Base_BasePosition_Height);
            this.groupBox_Base_BasePosi.Controls.Add(this.label58);
            this.groupBox_Base_BasePosi.Controls.Add(this.label59);
            this.groupBox_Base_BasePosi.Controls.Add(this.textBox_Base_BasePosition_Lon);
            this.groupBox_Base_BasePosi.Controls.Add(this.label60);
            this.groupBox_Base_BasePosi.Controls.Add(this.label61);
            this.groupBox_Base_BasePosi.Controls.Add(this.comboBox_Base_BasePosition_Source);
            this.groupBox_Base_BasePosi.Controls.Add(this.textBox_Base_BasePosition_Lat);
            this.groupBox_Base_BasePosi.Controls.Add(this.label62);
            this.groupBox_Base_BasePosi.Controls.Add(this.label63);
            this.groupBox_Base_BasePosi.Location = new System.Drawing.Point(2, 6);
            this.groupBox_Base_BasePosi.Name = "groupBox_Base_BasePosi";
            this.groupBox_Base_BasePosi.Size = new System.Drawing.Size(230, 165);
            this.groupBox_Base_BasePosi.TabIndex = 12;
            this.groupBox_Base_BasePosi.TabStop = false;
            this.groupBox_Base_BasePosi.Text = "Position";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(189, 132);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(22, 12);
            this.label57.TabIndex = 20;
            this.label57.Text = "(m)";
            // 
            // textBox_Base_BasePosition_Height
            // 
            this.textBox_Base_BasePosition_Height.Location = new System.Drawing.Point(74, 129);
            this.textBox_Base_BasePosition_Height.Name = "textBox_Base_BasePosition_Height";
            this.textBox_Base_BasePosition_Height.Size = new System.Drawing.Size(109, 22);
            this.textBox_Base_BasePosition_Height.TabIndex = 19;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(17, 132);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(36, 12);
            this.label58.TabIndex = 18;
            this.label58.Text = "Height";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(189, 104);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(30, 12);
            this.label59.TabIndex = 17;
            this.label59.Text = "(deg)";
            // 
            // textBox_Base_BasePosition_Lon
            // 
            this.textBox_Base_BasePosition_Lon.Location = new System.Drawing.Point(74, 101);
            this.textBox_Base_BasePosition_Lon.Name = "textBox_Base_BasePosition_Lon";
            this.textBox_Base_BasePosition_Lon.Size = new System.Drawing.Size(109, 22);
            this.textBox_Base_BasePosition_Lon.TabIndex = 16;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(17, 104);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(24, 12);
            this.label60.TabIndex = 15;
            this.label60.Text = "Lon";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(189, 76);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(30, 12);
            this.label61.TabIndex = 14;
            this.label61.Text = "(deg)";
            // 
            // comboBox_Base_BasePosition_Source
            // 
            this.comboBox_Base_BasePosition_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Base_BasePosition_Source.FormattingEnabled = true;
            this.comboBox_Base_BasePosition_Source.Location = new System.Drawing.Point(74, 29);
            this.comboBox_Base_BasePosition_Source.Name = "comboBox_Base_BasePosition_Source";
            this.comboBox_Base_BasePosition_Source.Size = new System.Drawing.Size(109, 20);
            this.comboBox_Base_BasePosition_Source.TabIndex = 11;
            this.comboBox_Base_BasePosition_Source.SelectedIndexChanged += new System.EventHandler(this.comboBox_Base_BasePosition_Source_SelectedIndexChanged);
            // 
            // textBox_Base_BasePosition_Lat
            // 
            this.textBox_Base_BasePosition_Lat.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Base_BasePosition_Lat.Location = new System.Drawing.Point(74, 73);
            this.textBox_Base_BasePosition_Lat.Name = "textBox_Base_BasePosition_Lat";
            this.textBox_Base_BasePosition_Lat.Size = new System.Drawing.Size(109, 22);
            this.textBox_Base_BasePosition_Lat.TabIndex = 13;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(17, 32);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 12);
            this.label62.TabIndex = 10;
            this.label62.Text = "Source";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(17, 76);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(20, 12);
            this.label63.TabIndex = 12;
            this.label63.Text = "Lat";
            // 
            // tabPage_SensorNode
            // 
            this.tabPage_SensorNode.Controls.Add(this.groupBox_SensorNode_Server2Setting);
            this.tabPage_SensorNode.Controls.Add(this.groupBox6);
            this.tabPage_SensorNode.Controls.Add(this.groupBox_SensorNode_Server1Setting);
            this.tabPage_SensorNode.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SensorNode.Name = "tabPage_SensorNode";
            this.tabPage_SensorNode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SensorNode.Size = new System.Drawing.Size(1050, 456);
            this.tabPage_SensorNode.TabIndex = 2;
            this.tabPage_SensorNode.Text = "Sensor Node";
            this.tabPage_SensorNode.UseVisualStyleBackColor = true;
            // 
            // groupBox_SensorNode_Server2Setting
            // 
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.button2);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.textBox_Sensor_Post1_MountPoint);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.textBox_Sensor_Post1_Port);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.label65);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.textBox_Sensor_Post1_Password);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.textBox_Sensor_Post1_Address);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.label66);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.label67);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.textBox_Sensor_Post1_UserName);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.label68);
            this.groupBox_SensorNode_Server2Setting.Controls.Add(this.label69);
            this.groupBox_SensorNode_Server2Setting.Location = new System.Drawing.Point(517, 6);
            this.groupBox_SensorNode_Server2Setting.Name = "groupBox_SensorNode_Server2Setting";
            this.groupBox_SensorNode_Server2Setting.Size = new System.Drawing.Size(225, 198);
            this.groupBox_SensorNode_Server2Setting.TabIndex = 57;
            this.groupBox_SensorNode_Server2Setting.TabStop = false;
            this.groupBox_SensorNode_Server2Setting.Text = "Ntrip Caster Setting For GNSS2";
            this.groupBox_SensorNode_Server2Setting.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(141, 163);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 56;
            this.button2.Text = "Ping";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // textBox_Sensor_Post1_MountPoint
            // 
            this.textBox_Sensor_Post1_MountPoint.Location = new System.Drawing.Point(90, 77);
            this.textBox_Sensor_Post1_MountPoint.Name = "textBox_Sensor_Post1_MountPoint";
            this.textBox_Sensor_Post1_MountPoint.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post1_MountPoint.TabIndex = 10;
            // 
            // textBox_Sensor_Post1_Port
            // 
            this.textBox_Sensor_Post1_Port.Location = new System.Drawing.Point(90, 49);
            this.textBox_Sensor_Post1_Port.Name = "textBox_Sensor_Post1_Port";
            this.textBox_Sensor_Post1_Port.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post1_Port.TabIndex = 9;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(21, 52);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(24, 12);
            this.label65.TabIndex = 7;
            this.label65.Text = "Port";
            // 
            // textBox_Sensor_Post1_Password
            // 
            this.textBox_Sensor_Post1_Password.Location = new System.Drawing.Point(91, 135);
            this.textBox_Sensor_Post1_Password.Name = "textBox_Sensor_Post1_Password";
            this.textBox_Sensor_Post1_Password.PasswordChar = '*';
            this.textBox_Sensor_Post1_Password.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post1_Password.TabIndex = 12;
            // 
            // textBox_Sensor_Post1_Address
            // 
            this.textBox_Sensor_Post1_Address.Location = new System.Drawing.Point(91, 21);
            this.textBox_Sensor_Post1_Address.Name = "textBox_Sensor_Post1_Address";
            this.textBox_Sensor_Post1_Address.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post1_Address.TabIndex = 8;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(20, 25);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(42, 12);
            this.label66.TabIndex = 5;
            this.label66.Text = "Address";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(21, 138);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(48, 12);
            this.label67.TabIndex = 10;
            this.label67.Text = "Password";
            // 
            // textBox_Sensor_Post1_UserName
            // 
            this.textBox_Sensor_Post1_UserName.Location = new System.Drawing.Point(91, 107);
            this.textBox_Sensor_Post1_UserName.Name = "textBox_Sensor_Post1_UserName";
            this.textBox_Sensor_Post1_UserName.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post1_UserName.TabIndex = 11;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(21, 110);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(56, 12);
            this.label68.TabIndex = 7;
            this.label68.Text = "User Name";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(21, 83);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(63, 12);
            this.label69.TabIndex = 5;
            this.label69.Text = "Mount Point";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.comboBox_SensorNode_Mode);
            this.groupBox6.Controls.Add(this.label64);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(268, 201);
            this.groupBox6.TabIndex = 53;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Option";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label72);
            this.groupBox7.Controls.Add(this.groupBox11);
            this.groupBox7.Controls.Add(this.comboBox_Sensor_LogBehavior);
            this.groupBox7.Location = new System.Drawing.Point(3, 56);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(254, 133);
            this.groupBox7.TabIndex = 54;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Data-Log";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 21);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(70, 12);
            this.label72.TabIndex = 56;
            this.label72.Text = "Log Behavior";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBox_SensorNode_Enable_Log_GNSS2_RawData);
            this.groupBox11.Controls.Add(this.checkBox_SensorNode_Enable_Log_GNSS1_RawData);
            this.groupBox11.Location = new System.Drawing.Point(8, 57);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(221, 70);
            this.groupBox11.TabIndex = 58;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Raw Data";
            // 
            // checkBox_SensorNode_Enable_Log_GNSS2_RawData
            // 
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.AutoSize = true;
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.Location = new System.Drawing.Point(9, 39);
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.Name = "checkBox_SensorNode_Enable_Log_GNSS2_RawData";
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.Size = new System.Drawing.Size(205, 16);
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.TabIndex = 57;
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.Text = "Enable log GNSS2 raw data in SD card";
            this.checkBox_SensorNode_Enable_Log_GNSS2_RawData.UseVisualStyleBackColor = true;
            // 
            // checkBox_SensorNode_Enable_Log_GNSS1_RawData
            // 
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.AutoSize = true;
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.Location = new System.Drawing.Point(9, 17);
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.Name = "checkBox_SensorNode_Enable_Log_GNSS1_RawData";
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.Size = new System.Drawing.Size(205, 16);
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.TabIndex = 54;
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.Text = "Enable log GNSS1 raw data in SD card";
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.UseVisualStyleBackColor = true;
            this.checkBox_SensorNode_Enable_Log_GNSS1_RawData.CheckedChanged += new System.EventHandler(this.checkBox_SensorNode_Enable_Log_GNSS_RawData_CheckedChanged);
            // 
            // comboBox_Sensor_LogBehavior
            // 
            this.comboBox_Sensor_LogBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sensor_LogBehavior.FormattingEnabled = true;
            this.comboBox_Sensor_LogBehavior.Location = new System.Drawing.Point(131, 18);
            this.comboBox_Sensor_LogBehavior.Name = "comboBox_Sensor_LogBehavior";
            this.comboBox_Sensor_LogBehavior.Size = new System.Drawing.Size(112, 20);
            this.comboBox_Sensor_LogBehavior.TabIndex = 55;
            // 
            // comboBox_SensorNode_Mode
            // 
            this.comboBox_SensorNode_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SensorNode_Mode.FormattingEnabled = true;
            this.comboBox_SensorNode_Mode.Location = new System.Drawing.Point(120, 24);
            this.comboBox_SensorNode_Mode.Name = "comboBox_SensorNode_Mode";
            this.comboBox_SensorNode_Mode.Size = new System.Drawing.Size(122, 20);
            this.comboBox_SensorNode_Mode.TabIndex = 53;
            this.comboBox_SensorNode_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_SensorNode_Mode_SelectedIndexChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(11, 27);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(33, 12);
            this.label64.TabIndex = 52;
            this.label64.Text = "GNSS";
            // 
            // groupBox_SensorNode_Server1Setting
            // 
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.button1);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.textBox_Sensor_Post0_MountPoint);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.textBox_Sensor_Post0_Port);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.label45);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.textBox_Sensor_Post0_Password);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.textBox_Sensor_Post0_Address);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.label46);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.label47);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.textBox_Sensor_Post0_UserName);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.label48);
            this.groupBox_SensorNode_Server1Setting.Controls.Add(this.label50);
            this.groupBox_SensorNode_Server1Setting.Location = new System.Drawing.Point(277, 6);
            this.groupBox_SensorNode_Server1Setting.Name = "groupBox_SensorNode_Server1Setting";
            this.groupBox_SensorNode_Server1Setting.Size = new System.Drawing.Size(225, 198);
            this.groupBox_SensorNode_Server1Setting.TabIndex = 52;
            this.groupBox_SensorNode_Server1Setting.TabStop = false;
            this.groupBox_SensorNode_Server1Setting.Text = "Ntrip Caster Setting For GNSS1";
            this.groupBox_SensorNode_Server1Setting.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(141, 163);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 56;
            this.button1.Text = "Ping";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // textBox_Sensor_Post0_MountPoint
            // 
            this.textBox_Sensor_Post0_MountPoint.Location = new System.Drawing.Point(90, 77);
            this.textBox_Sensor_Post0_MountPoint.Name = "textBox_Sensor_Post0_MountPoint";
            this.textBox_Sensor_Post0_MountPoint.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post0_MountPoint.TabIndex = 10;
            // 
            // textBox_Sensor_Post0_Port
            // 
            this.textBox_Sensor_Post0_Port.Location = new System.Drawing.Point(90, 49);
            this.textBox_Sensor_Post0_Port.Name = "textBox_Sensor_Post0_Port";
            this.textBox_Sensor_Post0_Port.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post0_Port.TabIndex = 9;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(21, 52);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(24, 12);
            this.label45.TabIndex = 7;
            this.label45.Text = "Port";
            // 
            // textBox_Sensor_Post0_Password
            // 
            this.textBox_Sensor_Post0_Password.Location = new System.Drawing.Point(91, 135);
            this.textBox_Sensor_Post0_Password.Name = "textBox_Sensor_Post0_Password";
            this.textBox_Sensor_Post0_Password.PasswordChar = '*';
            this.textBox_Sensor_Post0_Password.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post0_Password.TabIndex = 12;
            // 
            // textBox_Sensor_Post0_Address
            // 
            this.textBox_Sensor_Post0_Address.Location = new System.Drawing.Point(91, 21);
            this.textBox_Sensor_Post0_Address.Name = "textBox_Sensor_Post0_Address";
            this.textBox_Sensor_Post0_Address.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post0_Address.TabIndex = 8;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 25);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(42, 12);
            this.label46.TabIndex = 5;
            this.label46.Text = "Address";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(21, 138);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 12);
            this.label47.TabIndex = 10;
            this.label47.Text = "Password";
            // 
            // textBox_Sensor_Post0_UserName
            // 
            this.textBox_Sensor_Post0_UserName.Location = new System.Drawing.Point(91, 107);
            this.textBox_Sensor_Post0_UserName.Name = "textBox_Sensor_Post0_UserName";
            this.textBox_Sensor_Post0_UserName.Size = new System.Drawing.Size(125, 22);
            this.textBox_Sensor_Post0_UserName.TabIndex = 11;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(21, 110);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(56, 12);
            this.label48.TabIndex = 7;
            this.label48.Text = "User Name";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(21, 83);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 12);
            this.label50.TabIndex = 5;
            this.label50.Text = "Mount Point";
            // 
            // richTextBox_ConfigMessage
            // 
            this.richTextBox_ConfigMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox_ConfigMessage.Location = new System.Drawing.Point(3, 500);
            this.richTextBox_ConfigMessage.Name = "richTextBox_ConfigMessage";
            this.richTextBox_ConfigMessage.Size = new System.Drawing.Size(1058, 68);
            this.richTextBox_ConfigMessage.TabIndex = 44;
            this.richTextBox_ConfigMessage.Text = "";
            this.richTextBox_ConfigMessage.TextChanged += new System.EventHandler(this.richTextBox_ConfigMessage_TextChanged);
            // 
            // groupBox_ToolBar
            // 
            this.groupBox_ToolBar.Controls.Add(this.button_Apply_Config);
            this.groupBox_ToolBar.Controls.Add(this.button_Load_ConfigFile);
            this.groupBox_ToolBar.Controls.Add(this.button_Save_ConfigFile);
            this.groupBox_ToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_ToolBar.Location = new System.Drawing.Point(5, 5);
            this.groupBox_ToolBar.Name = "groupBox_ToolBar";
            this.groupBox_ToolBar.Size = new System.Drawing.Size(1064, 47);
            this.groupBox_ToolBar.TabIndex = 2;
            this.groupBox_ToolBar.TabStop = false;
            this.groupBox_ToolBar.Text = "Toolbar";
            // 
            // groupBox_Content
            // 
            this.groupBox_Content.Controls.Add(this.tabControl_Character);
            this.groupBox_Content.Controls.Add(this.richTextBox_ConfigMessage);
            this.groupBox_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Content.Location = new System.Drawing.Point(5, 105);
            this.groupBox_Content.Name = "groupBox_Content";
            this.groupBox_Content.Size = new System.Drawing.Size(1064, 571);
            this.groupBox_Content.TabIndex = 55;
            this.groupBox_Content.TabStop = false;
            this.groupBox_Content.Text = "Setting";
            // 
            // Form_BasicConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(5, 5);
            this.ClientSize = new System.Drawing.Size(1074, 681);
            this.Controls.Add(this.groupBox_Content);
            this.Controls.Add(this.groupBox_Character);
            this.Controls.Add(this.groupBox_ToolBar);
            this.Name = "Form_BasicConfiguration";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Configuration";
            this.ToolTipText = "Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_BasicConfiguration_FormClosing);
            this.Load += new System.EventHandler(this.Form_BasicConfiguration_Load);
            this.Shown += new System.EventHandler(this.Form_BasicConfiguration_Shown);
            this.groupBox_Character.ResumeLayout(false);
            this.groupBox_Character.PerformLayout();
            this.tabControl_Character.ResumeLayout(false);
            this.tabPage_Rover.ResumeLayout(false);
            this.tabPage_Rover.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox_AmbiguityResolution.ResumeLayout(false);
            this.groupBox_AmbiguityResolution.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox_MovingBaseline.ResumeLayout(false);
            this.groupBox_MovingBaseline.PerformLayout();
            this.groupBox_Input_Type.ResumeLayout(false);
            this.groupBox_Input_Type.PerformLayout();
            this.groupBox_Ntrip.ResumeLayout(false);
            this.groupBox_Ntrip.PerformLayout();
            this.groupBox_Rover_BasePosi.ResumeLayout(false);
            this.groupBox_Rover_BasePosi.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Input_Format_Type.ResumeLayout(false);
            this.groupBox_Input_Format_Type.PerformLayout();
            this.tabPage_Base.ResumeLayout(false);
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox_BaseServerSetting.ResumeLayout(false);
            this.groupBox_BaseServerSetting.PerformLayout();
            this.groupBox_Base_BasePosi.ResumeLayout(false);
            this.groupBox_Base_BasePosi.PerformLayout();
            this.tabPage_SensorNode.ResumeLayout(false);
            this.groupBox_SensorNode_Server2Setting.ResumeLayout(false);
            this.groupBox_SensorNode_Server2Setting.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox_SensorNode_Server1Setting.ResumeLayout(false);
            this.groupBox_SensorNode_Server1Setting.PerformLayout();
            this.groupBox_ToolBar.ResumeLayout(false);
            this.groupBox_Content.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

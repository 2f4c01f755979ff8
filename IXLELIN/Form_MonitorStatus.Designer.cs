namespace IXLELIN
{
    partial class Form_MonitorStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_Input1_PhysicalName = new System.Windows.Forms.Label();
            this.label_Input2_PhysicalName = new System.Windows.Forms.Label();
            this.textBox_Input1_RxBytes = new System.Windows.Forms.TextBox();
            this.textBox_Input2_RxBytes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label_Input3_PhysicalName = new System.Windows.Forms.Label();
            this.textBox_Input3_rxBps = new System.Windows.Forms.TextBox();
            this.textBox_Input3_RxBytes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Input2_rxBps = new System.Windows.Forms.TextBox();
            this.textBox_Input1_rxBps = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_Model = new System.Windows.Forms.TextBox();
            this.textBox_GNSS2_FW = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_GNSS1_FW = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_ID = new System.Windows.Forms.TextBox();
            this.textBox_FW = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_SW = new System.Windows.Forms.TextBox();
            this.textBox_HW = new System.Windows.Forms.TextBox();
            this.groupBox_GnssSelection = new System.Windows.Forms.GroupBox();
            this.checkBox_Support6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Support5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default5 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox_Support4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Support3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Support2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Support1 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBox_Enable4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable1 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Default1 = new System.Windows.Forms.CheckBox();
            this.label_Gnss3 = new System.Windows.Forms.Label();
            this.label_Gnss4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Gnss1 = new System.Windows.Forms.Label();
            this.label_Gnss2 = new System.Windows.Forms.Label();
            this.groupBox_OutputStreams = new System.Windows.Forms.GroupBox();
            this.label_Output4_bps = new System.Windows.Forms.Label();
            this.label_Output4_Bytes = new System.Windows.Forms.Label();
            this.label_Output3_Bytes = new System.Windows.Forms.Label();
            this.label_Output3_bps = new System.Windows.Forms.Label();
            this.label_Output3_PhysicalName = new System.Windows.Forms.Label();
            this.label_Output4_PhysicalName = new System.Windows.Forms.Label();
            this.textBox_Output4_txBps = new System.Windows.Forms.TextBox();
            this.textBox_Output3_txBps = new System.Windows.Forms.TextBox();
            this.textBox_Output3_TxBytes = new System.Windows.Forms.TextBox();
            this.textBox_Output4_TxBytes = new System.Windows.Forms.TextBox();
            this.label_Output2_bps = new System.Windows.Forms.Label();
            this.label_Output2_Bytes = new System.Windows.Forms.Label();
            this.label_Output1_Bytes = new System.Windows.Forms.Label();
            this.label_Output1_bps = new System.Windows.Forms.Label();
            this.label_Output1_PhysicalName = new System.Windows.Forms.Label();
            this.label_Output2_PhysicalName = new System.Windows.Forms.Label();
            this.textBox_Output2_txBps = new System.Windows.Forms.TextBox();
            this.textBox_Output1_txBps = new System.Windows.Forms.TextBox();
            this.textBox_Output1_TxBytes = new System.Windows.Forms.TextBox();
            this.textBox_Output2_TxBytes = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_GnssSelection.SuspendLayout();
            this.groupBox_OutputStreams.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Input1_PhysicalName
            // 
            this.label_Input1_PhysicalName.AutoSize = true;
            this.label_Input1_PhysicalName.Location = new System.Drawing.Point(9, 27);
            this.label_Input1_PhysicalName.Name = "label_Input1_PhysicalName";
            this.label_Input1_PhysicalName.Size = new System.Drawing.Size(36, 12);
            this.label_Input1_PhysicalName.TabIndex = 0;
            this.label_Input1_PhysicalName.Text = "Input1";
            // 
            // label_Input2_PhysicalName
            // 
            this.label_Input2_PhysicalName.AutoSize = true;
            this.label_Input2_PhysicalName.Location = new System.Drawing.Point(9, 57);
            this.label_Input2_PhysicalName.Name = "label_Input2_PhysicalName";
            this.label_Input2_PhysicalName.Size = new System.Drawing.Size(36, 12);
            this.label_Input2_PhysicalName.TabIndex = 1;
            this.label_Input2_PhysicalName.Text = "Input2";
            // 
            // textBox_Input1_RxBytes
            // 
            this.textBox_Input1_RxBytes.Location = new System.Drawing.Point(120, 24);
            this.textBox_Input1_RxBytes.Name = "textBox_Input1_RxBytes";
            this.textBox_Input1_RxBytes.ReadOnly = true;
            this.textBox_Input1_RxBytes.Size = new System.Drawing.Size(81, 22);
            this.textBox_Input1_RxBytes.TabIndex = 2;
            this.textBox_Input1_RxBytes.TabStop = false;
            this.textBox_Input1_RxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Input2_RxBytes
            // 
            this.textBox_Input2_RxBytes.Location = new System.Drawing.Point(120, 54);
            this.textBox_Input2_RxBytes.Name = "textBox_Input2_RxBytes";
            this.textBox_Input2_RxBytes.ReadOnly = true;
            this.textBox_Input2_RxBytes.Size = new System.Drawing.Size(80, 22);
            this.textBox_Input2_RxBytes.TabIndex = 3;
            this.textBox_Input2_RxBytes.TabStop = false;
            this.textBox_Input2_RxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label_Input3_PhysicalName);
            this.groupBox1.Controls.Add(this.textBox_Input3_rxBps);
            this.groupBox1.Controls.Add(this.textBox_Input3_RxBytes);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label_Input1_PhysicalName);
            this.groupBox1.Controls.Add(this.label_Input2_PhysicalName);
            this.groupBox1.Controls.Add(this.textBox_Input2_rxBps);
            this.groupBox1.Controls.Add(this.textBox_Input1_rxBps);
            this.groupBox1.Controls.Add(this.textBox_Input1_RxBytes);
            this.groupBox1.Controls.Add(this.textBox_Input2_RxBytes);
            this.groupBox1.Location = new System.Drawing.Point(11, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 115);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Streams";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(309, 85);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 12);
            this.label16.TabIndex = 14;
            this.label16.Text = "bps";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(206, 85);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 12);
            this.label17.TabIndex = 12;
            this.label17.Text = "Bytes";
            // 
            // label_Input3_PhysicalName
            // 
            this.label_Input3_PhysicalName.AutoSize = true;
            this.label_Input3_PhysicalName.Location = new System.Drawing.Point(8, 85);
            this.label_Input3_PhysicalName.Name = "label_Input3_PhysicalName";
            this.label_Input3_PhysicalName.Size = new System.Drawing.Size(36, 12);
            this.label_Input3_PhysicalName.TabIndex = 10;
            this.label_Input3_PhysicalName.Text = "Input3";
            // 
            // textBox_Input3_rxBps
            // 
            this.textBox_Input3_rxBps.Location = new System.Drawing.Point(243, 80);
            this.textBox_Input3_rxBps.Name = "textBox_Input3_rxBps";
            this.textBox_Input3_rxBps.ReadOnly = true;
            this.textBox_Input3_rxBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Input3_rxBps.TabIndex = 13;
            this.textBox_Input3_rxBps.TabStop = false;
            this.textBox_Input3_rxBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Input3_RxBytes
            // 
            this.textBox_Input3_RxBytes.Location = new System.Drawing.Point(119, 82);
            this.textBox_Input3_RxBytes.Name = "textBox_Input3_RxBytes";
            this.textBox_Input3_RxBytes.ReadOnly = true;
            this.textBox_Input3_RxBytes.Size = new System.Drawing.Size(80, 22);
            this.textBox_Input3_RxBytes.TabIndex = 11;
            this.textBox_Input3_RxBytes.TabStop = false;
            this.textBox_Input3_RxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(310, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "bps";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(207, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "Bytes";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bytes";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(310, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "bps";
            // 
            // textBox_Input2_rxBps
            // 
            this.textBox_Input2_rxBps.Location = new System.Drawing.Point(244, 52);
            this.textBox_Input2_rxBps.Name = "textBox_Input2_rxBps";
            this.textBox_Input2_rxBps.ReadOnly = true;
            this.textBox_Input2_rxBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Input2_rxBps.TabIndex = 7;
            this.textBox_Input2_rxBps.TabStop = false;
            this.textBox_Input2_rxBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Input1_rxBps
            // 
            this.textBox_Input1_rxBps.Location = new System.Drawing.Point(244, 24);
            this.textBox_Input1_rxBps.Name = "textBox_Input1_rxBps";
            this.textBox_Input1_rxBps.ReadOnly = true;
            this.textBox_Input1_rxBps.Size = new System.Drawing.Size(60, 22);
            this.textBox_Input1_rxBps.TabIndex = 6;
            this.textBox_Input1_rxBps.TabStop = false;
            this.textBox_Input1_rxBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.textBox_Model);
            this.groupBox2.Controls.Add(this.textBox_GNSS2_FW);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.textBox_GNSS1_FW);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_ID);
            this.groupBox2.Controls.Add(this.textBox_FW);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBox_SW);
            this.groupBox2.Controls.Add(this.textBox_HW);
            this.groupBox2.Location = new System.Drawing.Point(11, 271);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(339, 312);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Device Info";
            this.groupBox2.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 18;
            this.label18.Text = "Model";
            // 
            // textBox_Model
            // 
            this.textBox_Model.Location = new System.Drawing.Point(72, 22);
            this.textBox_Model.Name = "textBox_Model";
            this.textBox_Model.ReadOnly = true;
            this.textBox_Model.Size = new System.Drawing.Size(261, 22);
            this.textBox_Model.TabIndex = 19;
            this.textBox_Model.TabStop = false;
            this.textBox_Model.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_GNSS2_FW
            // 
            this.textBox_GNSS2_FW.Location = new System.Drawing.Point(70, 278);
            this.textBox_GNSS2_FW.Multiline = true;
            this.textBox_GNSS2_FW.Name = "textBox_GNSS2_FW";
            this.textBox_GNSS2_FW.ReadOnly = true;
            this.textBox_GNSS2_FW.Size = new System.Drawing.Size(261, 29);
            this.textBox_GNSS2_FW.TabIndex = 17;
            this.textBox_GNSS2_FW.TabStop = false;
            this.textBox_GNSS2_FW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(13, 281);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 25);
            this.label15.TabIndex = 16;
            this.label15.Text = "GNSS2 module";
            // 
            // textBox_GNSS1_FW
            // 
            this.textBox_GNSS1_FW.Location = new System.Drawing.Point(70, 243);
            this.textBox_GNSS1_FW.Multiline = true;
            this.textBox_GNSS1_FW.Name = "textBox_GNSS1_FW";
            this.textBox_GNSS1_FW.ReadOnly = true;
            this.textBox_GNSS1_FW.Size = new System.Drawing.Size(261, 29);
            this.textBox_GNSS1_FW.TabIndex = 15;
            this.textBox_GNSS1_FW.TabStop = false;
            this.textBox_GNSS1_FW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(13, 246);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 25);
            this.label14.TabIndex = 14;
            this.label14.Text = "GNSS1 module";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "Chip ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Firmware";
            // 
            // textBox_ID
            // 
            this.textBox_ID.Location = new System.Drawing.Point(72, 50);
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.ReadOnly = true;
            this.textBox_ID.Size = new System.Drawing.Size(261, 22);
            this.textBox_ID.TabIndex = 13;
            this.textBox_ID.TabStop = false;
            this.textBox_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_FW
            // 
            this.textBox_FW.Location = new System.Drawing.Point(71, 151);
            this.textBox_FW.Multiline = true;
            this.textBox_FW.Name = "textBox_FW";
            this.textBox_FW.ReadOnly = true;
            this.textBox_FW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_FW.Size = new System.Drawing.Size(261, 86);
            this.textBox_FW.TabIndex = 5;
            this.textBox_FW.TabStop = false;
            this.textBox_FW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Software";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "Hardware";
            // 
            // textBox_SW
            // 
            this.textBox_SW.Location = new System.Drawing.Point(72, 77);
            this.textBox_SW.Multiline = true;
            this.textBox_SW.Name = "textBox_SW";
            this.textBox_SW.ReadOnly = true;
            this.textBox_SW.Size = new System.Drawing.Size(261, 43);
            this.textBox_SW.TabIndex = 2;
            this.textBox_SW.TabStop = false;
            this.textBox_SW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_HW
            // 
            this.textBox_HW.Location = new System.Drawing.Point(72, 123);
            this.textBox_HW.Name = "textBox_HW";
            this.textBox_HW.ReadOnly = true;
            this.textBox_HW.Size = new System.Drawing.Size(261, 22);
            this.textBox_HW.TabIndex = 3;
            this.textBox_HW.TabStop = false;
            this.textBox_HW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_GnssSelection
            // 
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support6);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support5);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable6);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable5);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default6);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default5);
            this.groupBox_GnssSelection.Controls.Add(this.label12);
            this.groupBox_GnssSelection.Controls.Add(this.label13);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support4);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support3);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support2);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Support1);
            this.groupBox_GnssSelection.Controls.Add(this.label11);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable4);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable3);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable2);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Enable1);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default4);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default3);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default2);
            this.groupBox_GnssSelection.Controls.Add(this.checkBox_Default1);
            this.groupBox_GnssSelection.Controls.Add(this.label_Gnss3);
            this.groupBox_GnssSelection.Controls.Add(this.label_Gnss4);
            this.groupBox_GnssSelection.Controls.Add(this.label10);
            this.groupBox_GnssSelection.Controls.Add(this.label9);
            this.groupBox_GnssSelection.Controls.Add(this.label_Gnss1);
            this.groupBox_GnssSelection.Controls.Add(this.label_Gnss2);
            this.groupBox_GnssSelection.Location = new System.Drawing.Point(356, 3);
            this.groupBox_GnssSelection.Name = "groupBox_GnssSelection";
            this.groupBox_GnssSelection.Size = new System.Drawing.Size(243, 221);
            this.groupBox_GnssSelection.TabIndex = 7;
            this.groupBox_GnssSelection.TabStop = false;
            this.groupBox_GnssSelection.Text = "GNSS Selection";
            this.groupBox_GnssSelection.Visible = false;
            // 
            // checkBox_Support6
            // 
            this.checkBox_Support6.AutoSize = true;
            this.checkBox_Support6.Enabled = false;
            this.checkBox_Support6.Location = new System.Drawing.Point(73, 189);
            this.checkBox_Support6.Name = "checkBox_Support6";
            this.checkBox_Support6.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support6.TabIndex = 26;
            this.checkBox_Support6.UseVisualStyleBackColor = true;
            // 
            // checkBox_Support5
            // 
            this.checkBox_Support5.AutoSize = true;
            this.checkBox_Support5.Enabled = false;
            this.checkBox_Support5.Location = new System.Drawing.Point(73, 160);
            this.checkBox_Support5.Name = "checkBox_Support5";
            this.checkBox_Support5.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support5.TabIndex = 25;
            this.checkBox_Support5.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable6
            // 
            this.checkBox_Enable6.AutoSize = true;
            this.checkBox_Enable6.Enabled = false;
            this.checkBox_Enable6.Location = new System.Drawing.Point(198, 189);
            this.checkBox_Enable6.Name = "checkBox_Enable6";
            this.checkBox_Enable6.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable6.TabIndex = 24;
            this.checkBox_Enable6.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable5
            // 
            this.checkBox_Enable5.AutoSize = true;
            this.checkBox_Enable5.Enabled = false;
            this.checkBox_Enable5.Location = new System.Drawing.Point(198, 161);
            this.checkBox_Enable5.Name = "checkBox_Enable5";
            this.checkBox_Enable5.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable5.TabIndex = 23;
            this.checkBox_Enable5.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default6
            // 
            this.checkBox_Default6.AutoSize = true;
            this.checkBox_Default6.Enabled = false;
            this.checkBox_Default6.Location = new System.Drawing.Point(136, 189);
            this.checkBox_Default6.Name = "checkBox_Default6";
            this.checkBox_Default6.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default6.TabIndex = 22;
            this.checkBox_Default6.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default5
            // 
            this.checkBox_Default5.AutoSize = true;
            this.checkBox_Default5.Enabled = false;
            this.checkBox_Default5.Location = new System.Drawing.Point(136, 160);
            this.checkBox_Default5.Name = "checkBox_Default5";
            this.checkBox_Default5.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default5.TabIndex = 21;
            this.checkBox_Default5.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 162);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 12);
            this.label12.TabIndex = 19;
            this.label12.Text = "SBAS";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "QZSS";
            // 
            // checkBox_Support4
            // 
            this.checkBox_Support4.AutoSize = true;
            this.checkBox_Support4.Enabled = false;
            this.checkBox_Support4.Location = new System.Drawing.Point(73, 129);
            this.checkBox_Support4.Name = "checkBox_Support4";
            this.checkBox_Support4.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support4.TabIndex = 18;
            this.checkBox_Support4.UseVisualStyleBackColor = true;
            // 
            // checkBox_Support3
            // 
            this.checkBox_Support3.AutoSize = true;
            this.checkBox_Support3.Enabled = false;
            this.checkBox_Support3.Location = new System.Drawing.Point(73, 100);
            this.checkBox_Support3.Name = "checkBox_Support3";
            this.checkBox_Support3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support3.TabIndex = 17;
            this.checkBox_Support3.UseVisualStyleBackColor = true;
            // 
            // checkBox_Support2
            // 
            this.checkBox_Support2.AutoSize = true;
            this.checkBox_Support2.Enabled = false;
            this.checkBox_Support2.Location = new System.Drawing.Point(73, 71);
            this.checkBox_Support2.Name = "checkBox_Support2";
            this.checkBox_Support2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support2.TabIndex = 16;
            this.checkBox_Support2.UseVisualStyleBackColor = true;
            // 
            // checkBox_Support1
            // 
            this.checkBox_Support1.AutoSize = true;
            this.checkBox_Support1.Enabled = false;
            this.checkBox_Support1.Location = new System.Drawing.Point(73, 41);
            this.checkBox_Support1.Name = "checkBox_Support1";
            this.checkBox_Support1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Support1.TabIndex = 15;
            this.checkBox_Support1.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(71, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "Supported";
            // 
            // checkBox_Enable4
            // 
            this.checkBox_Enable4.AutoSize = true;
            this.checkBox_Enable4.Enabled = false;
            this.checkBox_Enable4.Location = new System.Drawing.Point(198, 129);
            this.checkBox_Enable4.Name = "checkBox_Enable4";
            this.checkBox_Enable4.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable4.TabIndex = 13;
            this.checkBox_Enable4.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable3
            // 
            this.checkBox_Enable3.AutoSize = true;
            this.checkBox_Enable3.Enabled = false;
            this.checkBox_Enable3.Location = new System.Drawing.Point(198, 101);
            this.checkBox_Enable3.Name = "checkBox_Enable3";
            this.checkBox_Enable3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable3.TabIndex = 12;
            this.checkBox_Enable3.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable2
            // 
            this.checkBox_Enable2.AutoSize = true;
            this.checkBox_Enable2.Enabled = false;
            this.checkBox_Enable2.Location = new System.Drawing.Point(198, 72);
            this.checkBox_Enable2.Name = "checkBox_Enable2";
            this.checkBox_Enable2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable2.TabIndex = 11;
            this.checkBox_Enable2.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable1
            // 
            this.checkBox_Enable1.AutoSize = true;
            this.checkBox_Enable1.Enabled = false;
            this.checkBox_Enable1.Location = new System.Drawing.Point(198, 41);
            this.checkBox_Enable1.Name = "checkBox_Enable1";
            this.checkBox_Enable1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Enable1.TabIndex = 10;
            this.checkBox_Enable1.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default4
            // 
            this.checkBox_Default4.AutoSize = true;
            this.checkBox_Default4.Enabled = false;
            this.checkBox_Default4.Location = new System.Drawing.Point(136, 129);
            this.checkBox_Default4.Name = "checkBox_Default4";
            this.checkBox_Default4.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default4.TabIndex = 9;
            this.checkBox_Default4.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default3
            // 
            this.checkBox_Default3.AutoSize = true;
            this.checkBox_Default3.Enabled = false;
            this.checkBox_Default3.Location = new System.Drawing.Point(136, 100);
            this.checkBox_Default3.Name = "checkBox_Default3";
            this.checkBox_Default3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default3.TabIndex = 8;
            this.checkBox_Default3.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default2
            // 
            this.checkBox_Default2.AutoSize = true;
            this.checkBox_Default2.Enabled = false;
            this.checkBox_Default2.Location = new System.Drawing.Point(136, 71);
            this.checkBox_Default2.Name = "checkBox_Default2";
            this.checkBox_Default2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default2.TabIndex = 7;
            this.checkBox_Default2.UseVisualStyleBackColor = true;
            // 
            // checkBox_Default1
            // 
            this.checkBox_Default1.AutoSize = true;
            this.checkBox_Default1.Enabled = false;
            this.checkBox_Default1.Location = new System.Drawing.Point(136, 41);
            this.checkBox_Default1.Name = "checkBox_Default1";
            this.checkBox_Default1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Default1.TabIndex = 6;
            this.checkBox_Default1.UseVisualStyleBackColor = true;
            // 
            // label_Gnss3
            // 
            this.label_Gnss3.AutoSize = true;
            this.label_Gnss3.Location = new System.Drawing.Point(12, 102);
            this.label_Gnss3.Name = "label_Gnss3";
            this.label_Gnss3.Size = new System.Drawing.Size(39, 12);
            this.label_Gnss3.TabIndex = 4;
            this.label_Gnss3.Text = "Beidou";
            // 
            // label_Gnss4
            // 
            this.label_Gnss4.AutoSize = true;
            this.label_Gnss4.Location = new System.Drawing.Point(12, 131);
            this.label_Gnss4.Name = "label_Gnss4";
            this.label_Gnss4.Size = new System.Drawing.Size(38, 12);
            this.label_Gnss4.TabIndex = 5;
            this.label_Gnss4.Text = "Galileo";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(196, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "Enable";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(134, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "Default";
            // 
            // label_Gnss1
            // 
            this.label_Gnss1.AutoSize = true;
            this.label_Gnss1.Location = new System.Drawing.Point(12, 43);
            this.label_Gnss1.Name = "label_Gnss1";
            this.label_Gnss1.Size = new System.Drawing.Size(25, 12);
            this.label_Gnss1.TabIndex = 0;
            this.label_Gnss1.Text = "GPS";
            // 
            // label_Gnss2
            // 
            this.label_Gnss2.AutoSize = true;
            this.label_Gnss2.Location = new System.Drawing.Point(12, 73);
            this.label_Gnss2.Name = "label_Gnss2";
            this.label_Gnss2.Size = new System.Drawing.Size(41, 12);
            this.label_Gnss2.TabIndex = 1;
            this.label_Gnss2.Text = "Glonass";
            // 
            // groupBox_OutputStreams
            // 
            this.groupBox_OutputStreams.Controls.Add(this.label_Output4_bps);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output4_Bytes);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output3_Bytes);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output3_bps);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output3_PhysicalName);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output4_PhysicalName);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output4_txBps);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output3_txBps);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output3_TxBytes);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output4_TxBytes);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output2_bps);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output2_Bytes);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output1_Bytes);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output1_bps);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output1_PhysicalName);
            this.groupBox_OutputStreams.Controls.Add(this.label_Output2_PhysicalName);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output2_txBps);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output1_txBps);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output1_TxBytes);
            this.groupBox_OutputStreams.Controls.Add(this.textBox_Output2_TxBytes);
            this.groupBox_OutputStreams.Location = new System.Drawing.Point(12, 124);
            this.groupBox_OutputStreams.Name = "groupBox_OutputStreams";
            this.groupBox_OutputStreams.Size = new System.Drawing.Size(339, 141);
            this.groupBox_OutputStreams.TabIndex = 10;
            this.groupBox_OutputStreams.TabStop = false;
            this.groupBox_OutputStreams.Text = "Output Streams";
            // 
            // label_Output4_bps
            // 
            this.label_Output4_bps.AutoSize = true;
            this.label_Output4_bps.Location = new System.Drawing.Point(310, 110);
            this.label_Output4_bps.Name = "label_Output4_bps";
            this.label_Output4_bps.Size = new System.Drawing.Size(21, 12);
            this.label_Output4_bps.TabIndex = 19;
            this.label_Output4_bps.Text = "bps";
            // 
            // label_Output4_Bytes
            // 
            this.label_Output4_Bytes.AutoSize = true;
            this.label_Output4_Bytes.Location = new System.Drawing.Point(207, 108);
            this.label_Output4_Bytes.Name = "label_Output4_Bytes";
            this.label_Output4_Bytes.Size = new System.Drawing.Size(31, 12);
            this.label_Output4_Bytes.TabIndex = 15;
            this.label_Output4_Bytes.Text = "Bytes";
            // 
            // label_Output3_Bytes
            // 
            this.label_Output3_Bytes.AutoSize = true;
            this.label_Output3_Bytes.Location = new System.Drawing.Point(206, 82);
            this.label_Output3_Bytes.Name = "label_Output3_Bytes";
            this.label_Output3_Bytes.Size = new System.Drawing.Size(31, 12);
            this.label_Output3_Bytes.TabIndex = 14;
            this.label_Output3_Bytes.Text = "Bytes";
            // 
            // label_Output3_bps
            // 
            this.label_Output3_bps.AutoSize = true;
            this.label_Output3_bps.Location = new System.Drawing.Point(310, 82);
            this.label_Output3_bps.Name = "label_Output3_bps";
            this.label_Output3_bps.Size = new System.Drawing.Size(21, 12);
            this.label_Output3_bps.TabIndex = 18;
            this.label_Output3_bps.Text = "bps";
            // 
            // label_Output3_PhysicalName
            // 
            this.label_Output3_PhysicalName.AutoSize = true;
            this.label_Output3_PhysicalName.Location = new System.Drawing.Point(9, 82);
            this.label_Output3_PhysicalName.Name = "label_Output3_PhysicalName";
            this.label_Output3_PhysicalName.Size = new System.Drawing.Size(43, 12);
            this.label_Output3_PhysicalName.TabIndex = 10;
            this.label_Output3_PhysicalName.Text = "Output3";
            // 
            // label_Output4_PhysicalName
            // 
            this.label_Output4_PhysicalName.AutoSize = true;
            this.label_Output4_PhysicalName.Location = new System.Drawing.Point(9, 110);
            this.label_Output4_PhysicalName.Name = "label_Output4_PhysicalName";
            this.label_Output4_PhysicalName.Size = new System.Drawing.Size(43, 12);
            this.label_Output4_PhysicalName.TabIndex = 11;
            this.label_Output4_PhysicalName.Text = "Output4";
            // 
            // textBox_Output4_txBps
            // 
            this.textBox_Output4_txBps.Location = new System.Drawing.Point(244, 105);
            this.textBox_Output4_txBps.Name = "textBox_Output4_txBps";
            this.textBox_Output4_txBps.ReadOnly = true;
            this.textBox_Output4_txBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Output4_txBps.TabIndex = 17;
            this.textBox_Output4_txBps.TabStop = false;
            this.textBox_Output4_txBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output3_txBps
            // 
            this.textBox_Output3_txBps.Location = new System.Drawing.Point(244, 79);
            this.textBox_Output3_txBps.Name = "textBox_Output3_txBps";
            this.textBox_Output3_txBps.ReadOnly = true;
            this.textBox_Output3_txBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Output3_txBps.TabIndex = 16;
            this.textBox_Output3_txBps.TabStop = false;
            this.textBox_Output3_txBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output3_TxBytes
            // 
            this.textBox_Output3_TxBytes.Location = new System.Drawing.Point(119, 79);
            this.textBox_Output3_TxBytes.Name = "textBox_Output3_TxBytes";
            this.textBox_Output3_TxBytes.ReadOnly = true;
            this.textBox_Output3_TxBytes.Size = new System.Drawing.Size(81, 22);
            this.textBox_Output3_TxBytes.TabIndex = 12;
            this.textBox_Output3_TxBytes.TabStop = false;
            this.textBox_Output3_TxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output4_TxBytes
            // 
            this.textBox_Output4_TxBytes.Location = new System.Drawing.Point(119, 105);
            this.textBox_Output4_TxBytes.Name = "textBox_Output4_TxBytes";
            this.textBox_Output4_TxBytes.ReadOnly = true;
            this.textBox_Output4_TxBytes.Size = new System.Drawing.Size(81, 22);
            this.textBox_Output4_TxBytes.TabIndex = 13;
            this.textBox_Output4_TxBytes.TabStop = false;
            this.textBox_Output4_TxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_Output2_bps
            // 
            this.label_Output2_bps.AutoSize = true;
            this.label_Output2_bps.Location = new System.Drawing.Point(310, 57);
            this.label_Output2_bps.Name = "label_Output2_bps";
            this.label_Output2_bps.Size = new System.Drawing.Size(21, 12);
            this.label_Output2_bps.TabIndex = 9;
            this.label_Output2_bps.Text = "bps";
            // 
            // label_Output2_Bytes
            // 
            this.label_Output2_Bytes.AutoSize = true;
            this.label_Output2_Bytes.Location = new System.Drawing.Point(208, 55);
            this.label_Output2_Bytes.Name = "label_Output2_Bytes";
            this.label_Output2_Bytes.Size = new System.Drawing.Size(31, 12);
            this.label_Output2_Bytes.TabIndex = 5;
            this.label_Output2_Bytes.Text = "Bytes";
            // 
            // label_Output1_Bytes
            // 
            this.label_Output1_Bytes.AutoSize = true;
            this.label_Output1_Bytes.Location = new System.Drawing.Point(207, 27);
            this.label_Output1_Bytes.Name = "label_Output1_Bytes";
            this.label_Output1_Bytes.Size = new System.Drawing.Size(31, 12);
            this.label_Output1_Bytes.TabIndex = 4;
            this.label_Output1_Bytes.Text = "Bytes";
            // 
            // label_Output1_bps
            // 
            this.label_Output1_bps.AutoSize = true;
            this.label_Output1_bps.Location = new System.Drawing.Point(310, 27);
            this.label_Output1_bps.Name = "label_Output1_bps";
            this.label_Output1_bps.Size = new System.Drawing.Size(21, 12);
            this.label_Output1_bps.TabIndex = 8;
            this.label_Output1_bps.Text = "bps";
            // 
            // label_Output1_PhysicalName
            // 
            this.label_Output1_PhysicalName.AutoSize = true;
            this.label_Output1_PhysicalName.Location = new System.Drawing.Point(9, 27);
            this.label_Output1_PhysicalName.Name = "label_Output1_PhysicalName";
            this.label_Output1_PhysicalName.Size = new System.Drawing.Size(43, 12);
            this.label_Output1_PhysicalName.TabIndex = 0;
            this.label_Output1_PhysicalName.Text = "Output1";
            // 
            // label_Output2_PhysicalName
            // 
            this.label_Output2_PhysicalName.AutoSize = true;
            this.label_Output2_PhysicalName.Location = new System.Drawing.Point(9, 57);
            this.label_Output2_PhysicalName.Name = "label_Output2_PhysicalName";
            this.label_Output2_PhysicalName.Size = new System.Drawing.Size(43, 12);
            this.label_Output2_PhysicalName.TabIndex = 1;
            this.label_Output2_PhysicalName.Text = "Output2";
            // 
            // textBox_Output2_txBps
            // 
            this.textBox_Output2_txBps.Location = new System.Drawing.Point(244, 52);
            this.textBox_Output2_txBps.Name = "textBox_Output2_txBps";
            this.textBox_Output2_txBps.ReadOnly = true;
            this.textBox_Output2_txBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Output2_txBps.TabIndex = 7;
            this.textBox_Output2_txBps.TabStop = false;
            this.textBox_Output2_txBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output1_txBps
            // 
            this.textBox_Output1_txBps.Location = new System.Drawing.Point(244, 24);
            this.textBox_Output1_txBps.Name = "textBox_Output1_txBps";
            this.textBox_Output1_txBps.ReadOnly = true;
            this.textBox_Output1_txBps.Size = new System.Drawing.Size(59, 22);
            this.textBox_Output1_txBps.TabIndex = 6;
            this.textBox_Output1_txBps.TabStop = false;
            this.textBox_Output1_txBps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output1_TxBytes
            // 
            this.textBox_Output1_TxBytes.Location = new System.Drawing.Point(120, 24);
            this.textBox_Output1_TxBytes.Name = "textBox_Output1_TxBytes";
            this.textBox_Output1_TxBytes.ReadOnly = true;
            this.textBox_Output1_TxBytes.Size = new System.Drawing.Size(81, 22);
            this.textBox_Output1_TxBytes.TabIndex = 2;
            this.textBox_Output1_TxBytes.TabStop = false;
            this.textBox_Output1_TxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Output2_TxBytes
            // 
            this.textBox_Output2_TxBytes.Location = new System.Drawing.Point(120, 52);
            this.textBox_Output2_TxBytes.Name = "textBox_Output2_TxBytes";
            this.textBox_Output2_TxBytes.ReadOnly = true;
            this.textBox_Output2_TxBytes.Size = new System.Drawing.Size(81, 22);
            this.textBox_Output2_TxBytes.TabIndex = 3;
            this.textBox_Output2_TxBytes.TabStop = false;
            this.textBox_Output2_TxBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Form_MonitorStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(626, 626);
            this.Controls.Add(this.groupBox_OutputStreams);
            this.Controls.Add(this.groupBox_GnssSelection);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form_MonitorStatus";
            this.Text = "Monitor Status";
            this.Activated += new System.EventHandler(this.Form_MonitorStatus_Activated);
            this.Deactivate += new System.EventHandler(this.Form_MonitorStatus_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MonitorStatus_FormClosing);
            this.Shown += new System.EventHandler(this.Form_MonitorStatus_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_GnssSelection.ResumeLayout(false);
            this.groupBox_GnssSelection.PerformLayout();
            this.groupBox_OutputStreams.ResumeLayout(false);
            this.groupBox_OutputStreams.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Input2_RxBytes;
        private System.Windows.Forms.TextBox textBox_Input1_RxBytes;
        private System.Windows.Forms.Label label_Input2_PhysicalName;
        private System.Windows.Forms.Label label_Input1_PhysicalName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_SW;
        private System.Windows.Forms.TextBox textBox_HW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_Input2_rxBps;
        private System.Windows.Forms.TextBox textBox_Input1_rxBps;
        private System.Windows.Forms.GroupBox groupBox_GnssSelection;
        private System.Windows.Forms.CheckBox checkBox_Enable4;
        private System.Windows.Forms.CheckBox checkBox_Enable3;
        private System.Windows.Forms.CheckBox checkBox_Enable2;
        private System.Windows.Forms.CheckBox checkBox_Enable1;
        private System.Windows.Forms.CheckBox checkBox_Default4;
        private System.Windows.Forms.CheckBox checkBox_Default3;
        private System.Windows.Forms.CheckBox checkBox_Default2;
        private System.Windows.Forms.CheckBox checkBox_Default1;
        private System.Windows.Forms.Label label_Gnss3;
        private System.Windows.Forms.Label label_Gnss4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_Gnss1;
        private System.Windows.Forms.Label label_Gnss2;
        private System.Windows.Forms.CheckBox checkBox_Support4;
        private System.Windows.Forms.CheckBox checkBox_Support3;
        private System.Windows.Forms.CheckBox checkBox_Support2;
        private System.Windows.Forms.CheckBox checkBox_Support1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBox_Support6;
        private System.Windows.Forms.CheckBox checkBox_Support5;
        private System.Windows.Forms.CheckBox checkBox_Enable6;
        private System.Windows.Forms.CheckBox checkBox_Enable5;
        private System.Windows.Forms.CheckBox checkBox_Default6;
        private System.Windows.Forms.CheckBox checkBox_Default5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox_OutputStreams;
        private System.Windows.Forms.Label label_Output2_bps;
        private System.Windows.Forms.Label label_Output2_Bytes;
        private System.Windows.Forms.Label label_Output1_Bytes;
        private System.Windows.Forms.Label label_Output1_bps;
        private System.Windows.Forms.Label label_Output1_PhysicalName;
        private System.Windows.Forms.Label label_Output2_PhysicalName;
        private System.Windows.Forms.TextBox textBox_Output2_txBps;
        private System.Windows.Forms.TextBox textBox_Output1_txBps;
        private System.Windows.Forms.TextBox textBox_Output1_TxBytes;
        private System.Windows.Forms.TextBox textBox_Output2_TxBytes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_FW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_ID;
        private System.Windows.Forms.Label label_Output4_bps;
        private System.Windows.Forms.Label label_Output4_Bytes;
        private System.Windows.Forms.Label label_Output3_Bytes;
        private System.Windows.Forms.Label label_Output3_bps;
        private System.Windows.Forms.Label label_Output3_PhysicalName;
        private System.Windows.Forms.Label label_Output4_PhysicalName;
        private System.Windows.Forms.TextBox textBox_Output4_txBps;
        private System.Windows.Forms.TextBox textBox_Output3_txBps;
        private System.Windows.Forms.TextBox textBox_Output3_TxBytes;
        private System.Windows.Forms.TextBox textBox_Output4_TxBytes;
        private System.Windows.Forms.TextBox textBox_GNSS1_FW;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_GNSS2_FW;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_Input3_PhysicalName;
        private System.Windows.Forms.TextBox textBox_Input3_rxBps;
        private System.Windows.Forms.TextBox textBox_Input3_RxBytes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_Model;
    }
}

namespace IXLELIN
{
    partial class Form_Network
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
            this.tabControl_Network = new System.Windows.Forms.TabControl();
            this.tabPage_4G = new System.Windows.Forms.TabPage();
            this.groupBox_ConfigurationNetwork = new System.Windows.Forms.GroupBox();
            this.label_SimStatus = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label_ExeStatus = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.button_4G_Disconnect = new System.Windows.Forms.Button();
            this.button_4G_Connect = new System.Windows.Forms.Button();
            this.comboBox_PdpType = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox_AccessName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox_NetworkInterface = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_4G_ST = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_4G_OP = new System.Windows.Forms.TextBox();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.pictureBox_Rssi = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_4G_MD = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_4G_NTYPE = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_4G_SIM = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_4G_NMODE = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_4G_FUNC = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_4G_MODEL = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_4G_MANU = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_4G_IMEI = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_4G_REVS = new System.Windows.Forms.TextBox();
            this.button_Apply = new System.Windows.Forms.Button();
            this.textBox_PdpType = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox_4G = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_4G_txPackets = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_4G_rxPackets = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_4G_txByte = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_4G_NetMask = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_4G_IpAddr = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_4G_rxByte = new System.Windows.Forms.TextBox();
            this.textBox_4G_FM = new System.Windows.Forms.TextBox();
            this.textBox_4G_GatewayAddr = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage_Ethernet = new System.Windows.Forms.TabPage();
            this.button_Ethernet_Disconnect = new System.Windows.Forms.Button();
            this.button_Ethernet_Reconnect = new System.Windows.Forms.Button();
            this.groupBox_Ethernet = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_txPackets = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_rxPackets = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_txByte = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_NetMask = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_IpAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_EthernetStatus_rxByte = new System.Windows.Forms.TextBox();
            this.textBox_EthernetStatus_GatewayAddr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_NetworkVia = new System.Windows.Forms.Label();
            this.tabControl_Network.SuspendLayout();
            this.tabPage_4G.SuspendLayout();
            this.groupBox_ConfigurationNetwork.SuspendLayout();
            this.groupBox_NetworkInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Rssi)).BeginInit();
            this.groupBox_4G.SuspendLayout();
            this.tabPage_Ethernet.SuspendLayout();
            this.groupBox_Ethernet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Network
            // 
            this.tabControl_Network.Controls.Add(this.tabPage_4G);
            this.tabControl_Network.Controls.Add(this.tabPage_Ethernet);
            this.tabControl_Network.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Network.Location = new System.Drawing.Point(5, 29);
            this.tabControl_Network.Name = "tabControl_Network";
            this.tabControl_Network.SelectedIndex = 0;
            this.tabControl_Network.Size = new System.Drawing.Size(745, 495);
            this.tabControl_Network.TabIndex = 0;
            this.tabControl_Network.SelectedIndexChanged += new System.EventHandler(this.tabControl_Network_SelectedIndexChanged);
            // 
            // tabPage_4G
            // 
            this.tabPage_4G.AutoScroll = true;
            this.tabPage_4G.Controls.Add(this.groupBox_ConfigurationNetwork);
            this.tabPage_4G.Controls.Add(this.groupBox_NetworkInterface);
            this.tabPage_4G.Controls.Add(this.button_Apply);
            this.tabPage_4G.Controls.Add(this.textBox_PdpType);
            this.tabPage_4G.Controls.Add(this.label29);
            this.tabPage_4G.Controls.Add(this.groupBox_4G);
            this.tabPage_4G.Controls.Add(this.textBox_4G_FM);
            this.tabPage_4G.Controls.Add(this.textBox_4G_GatewayAddr);
            this.tabPage_4G.Controls.Add(this.label14);
            this.tabPage_4G.Location = new System.Drawing.Point(4, 22);
            this.tabPage_4G.Name = "tabPage_4G";
            this.tabPage_4G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_4G.Size = new System.Drawing.Size(737, 469);
            this.tabPage_4G.TabIndex = 1;
            this.tabPage_4G.Text = "4G";
            this.tabPage_4G.UseVisualStyleBackColor = true;
            // 
            // groupBox_ConfigurationNetwork
            // 
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label_SimStatus);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label36);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label_ExeStatus);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label32);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.button_4G_Disconnect);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.button_4G_Connect);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.comboBox_PdpType);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label34);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.textBox_AccessName);
            this.groupBox_ConfigurationNetwork.Controls.Add(this.label35);
            this.groupBox_ConfigurationNetwork.Location = new System.Drawing.Point(6, 6);
            this.groupBox_ConfigurationNetwork.Name = "groupBox_ConfigurationNetwork";
            this.groupBox_ConfigurationNetwork.Size = new System.Drawing.Size(307, 162);
            this.groupBox_ConfigurationNetwork.TabIndex = 8;
            this.groupBox_ConfigurationNetwork.TabStop = false;
            this.groupBox_ConfigurationNetwork.Text = "Network Configuration";
            // 
            // label_SimStatus
            // 
            this.label_SimStatus.AutoSize = true;
            this.label_SimStatus.Location = new System.Drawing.Point(122, 84);
            this.label_SimStatus.Name = "label_SimStatus";
            this.label_SimStatus.Size = new System.Drawing.Size(42, 12);
            this.label_SimStatus.TabIndex = 25;
            this.label_SimStatus.Text = "Waiting";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 84);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(79, 12);
            this.label36.TabIndex = 24;
            this.label36.Text = "Sim Card Status";
            // 
            // label_ExeStatus
            // 
            this.label_ExeStatus.AutoSize = true;
            this.label_ExeStatus.Location = new System.Drawing.Point(122, 109);
            this.label_ExeStatus.Name = "label_ExeStatus";
            this.label_ExeStatus.Size = new System.Drawing.Size(42, 12);
            this.label_ExeStatus.TabIndex = 23;
            this.label_ExeStatus.Text = "Waiting";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 109);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(49, 12);
            this.label32.TabIndex = 22;
            this.label32.Text = "4G Status";
            // 
            // button_4G_Disconnect
            // 
            this.button_4G_Disconnect.Location = new System.Drawing.Point(213, 133);
            this.button_4G_Disconnect.Name = "button_4G_Disconnect";
            this.button_4G_Disconnect.Size = new System.Drawing.Size(83, 23);
            this.button_4G_Disconnect.TabIndex = 21;
            this.button_4G_Disconnect.Text = "Disconnect";
            this.button_4G_Disconnect.UseVisualStyleBackColor = true;
            this.button_4G_Disconnect.Click += new System.EventHandler(this.button_4G_Disconnect_Click);
            // 
            // button_4G_Connect
            // 
            this.button_4G_Connect.Location = new System.Drawing.Point(118, 133);
            this.button_4G_Connect.Name = "button_4G_Connect";
            this.button_4G_Connect.Size = new System.Drawing.Size(89, 23);
            this.button_4G_Connect.TabIndex = 20;
            this.button_4G_Connect.Text = "Connect";
            this.button_4G_Connect.UseVisualStyleBackColor = true;
            this.button_4G_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // comboBox_PdpType
            // 
            this.comboBox_PdpType.FormattingEnabled = true;
            this.comboBox_PdpType.Location = new System.Drawing.Point(121, 21);
            this.comboBox_PdpType.Name = "comboBox_PdpType";
            this.comboBox_PdpType.Size = new System.Drawing.Size(175, 20);
            this.comboBox_PdpType.TabIndex = 9;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(93, 12);
            this.label34.TabIndex = 8;
            this.label34.Text = "Access Point Name";
            // 
            // textBox_AccessName
            // 
            this.textBox_AccessName.Location = new System.Drawing.Point(121, 49);
            this.textBox_AccessName.Name = "textBox_AccessName";
            this.textBox_AccessName.Size = new System.Drawing.Size(175, 22);
            this.textBox_AccessName.TabIndex = 9;
            this.textBox_AccessName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 24);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(52, 12);
            this.label35.TabIndex = 6;
            this.label35.Text = "PDP Type";
            // 
            // groupBox_NetworkInterface
            // 
            this.groupBox_NetworkInterface.Controls.Add(this.label31);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_ST);
            this.groupBox_NetworkInterface.Controls.Add(this.label30);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_OP);
            this.groupBox_NetworkInterface.Controls.Add(this.button_Refresh);
            this.groupBox_NetworkInterface.Controls.Add(this.pictureBox_Rssi);
            this.groupBox_NetworkInterface.Controls.Add(this.label26);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_MD);
            this.groupBox_NetworkInterface.Controls.Add(this.label28);
            this.groupBox_NetworkInterface.Controls.Add(this.label21);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_NTYPE);
            this.groupBox_NetworkInterface.Controls.Add(this.label19);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_SIM);
            this.groupBox_NetworkInterface.Controls.Add(this.label20);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_NMODE);
            this.groupBox_NetworkInterface.Controls.Add(this.label22);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_FUNC);
            this.groupBox_NetworkInterface.Controls.Add(this.label23);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_MODEL);
            this.groupBox_NetworkInterface.Controls.Add(this.label24);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_MANU);
            this.groupBox_NetworkInterface.Controls.Add(this.label25);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_IMEI);
            this.groupBox_NetworkInterface.Controls.Add(this.label27);
            this.groupBox_NetworkInterface.Controls.Add(this.textBox_4G_REVS);
            this.groupBox_NetworkInterface.Location = new System.Drawing.Point(327, 6);
            this.groupBox_NetworkInterface.Name = "groupBox_NetworkInterface";
            this.groupBox_NetworkInterface.Size = new System.Drawing.Size(361, 418);
            this.groupBox_NetworkInterface.TabIndex = 7;
            this.groupBox_NetworkInterface.TabStop = false;
            this.groupBox_NetworkInterface.Text = "Network Interface";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 360);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(130, 12);
            this.label31.TabIndex = 31;
            this.label31.Text = "Access technology selected";
            // 
            // textBox_4G_ST
            // 
            this.textBox_4G_ST.Enabled = false;
            this.textBox_4G_ST.Location = new System.Drawing.Point(165, 357);
            this.textBox_4G_ST.Name = "textBox_4G_ST";
            this.textBox_4G_ST.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_ST.TabIndex = 32;
            this.textBox_4G_ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 388);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(49, 12);
            this.label30.TabIndex = 29;
            this.label30.Text = "Operator ";
            // 
            // textBox_4G_OP
            // 
            this.textBox_4G_OP.Enabled = false;
            this.textBox_4G_OP.Location = new System.Drawing.Point(165, 385);
            this.textBox_4G_OP.Name = "textBox_4G_OP";
            this.textBox_4G_OP.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_OP.TabIndex = 30;
            this.textBox_4G_OP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_Refresh
            // 
            this.button_Refresh.Location = new System.Drawing.Point(6, 21);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(75, 23);
            this.button_Refresh.TabIndex = 21;
            this.button_Refresh.Text = "Refresh";
            this.button_Refresh.UseVisualStyleBackColor = true;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // pictureBox_Rssi
            // 
            this.pictureBox_Rssi.Image = global::IXLELIN.Properties.Resources.SingalLevel0;
            this.pictureBox_Rssi.InitialImage = global::IXLELIN.Properties.Resources.SingalLevel0;
            this.pictureBox_Rssi.Location = new System.Drawing.Point(165, 56);
            this.pictureBox_Rssi.Name = "pictureBox_Rssi";
            this.pictureBox_Rssi.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Rssi.TabIndex = 26;
            this.pictureBox_Rssi.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 334);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(81, 12);
            this.label26.TabIndex = 24;
            this.label26.Text = "Operation Mode";
            // 
            // textBox_4G_MD
            // 
            this.textBox_4G_MD.Enabled = false;
            this.textBox_4G_MD.Location = new System.Drawing.Point(165, 331);
            this.textBox_4G_MD.Name = "textBox_4G_MD";
            this.textBox_4G_MD.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_MD.TabIndex = 25;
            this.textBox_4G_MD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 306);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 12);
            this.label28.TabIndex = 22;
            this.label28.Text = "Network Service Type";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 12);
            this.label21.TabIndex = 20;
            this.label21.Text = "Signal Strength";
            // 
            // textBox_4G_NTYPE
            // 
            this.textBox_4G_NTYPE.Enabled = false;
            this.textBox_4G_NTYPE.Location = new System.Drawing.Point(165, 303);
            this.textBox_4G_NTYPE.Name = "textBox_4G_NTYPE";
            this.textBox_4G_NTYPE.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_NTYPE.TabIndex = 23;
            this.textBox_4G_NTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 275);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 12);
            this.label19.TabIndex = 18;
            this.label19.Text = "SIM presence";
            // 
            // textBox_4G_SIM
            // 
            this.textBox_4G_SIM.Enabled = false;
            this.textBox_4G_SIM.Location = new System.Drawing.Point(165, 272);
            this.textBox_4G_SIM.Name = "textBox_4G_SIM";
            this.textBox_4G_SIM.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_SIM.TabIndex = 19;
            this.textBox_4G_SIM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 247);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(94, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "Network Operation";
            // 
            // textBox_4G_NMODE
            // 
            this.textBox_4G_NMODE.Enabled = false;
            this.textBox_4G_NMODE.Location = new System.Drawing.Point(165, 244);
            this.textBox_4G_NMODE.Name = "textBox_4G_NMODE";
            this.textBox_4G_NMODE.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_NMODE.TabIndex = 16;
            this.textBox_4G_NMODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label22.Location = new System.Drawing.Point(7, 217);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 12);
            this.label22.TabIndex = 12;
            this.label22.Text = "Current Functionality";
            // 
            // textBox_4G_FUNC
            // 
            this.textBox_4G_FUNC.Enabled = false;
            this.textBox_4G_FUNC.Location = new System.Drawing.Point(165, 214);
            this.textBox_4G_FUNC.Name = "textBox_4G_FUNC";
            this.textBox_4G_FUNC.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_FUNC.TabIndex = 13;
            this.textBox_4G_FUNC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 161);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(35, 12);
            this.label23.TabIndex = 10;
            this.label23.Text = "Model";
            // 
            // textBox_4G_MODEL
            // 
            this.textBox_4G_MODEL.Enabled = false;
            this.textBox_4G_MODEL.Location = new System.Drawing.Point(165, 158);
            this.textBox_4G_MODEL.Name = "textBox_4G_MODEL";
            this.textBox_4G_MODEL.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_MODEL.TabIndex = 11;
            this.textBox_4G_MODEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 133);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 12);
            this.label24.TabIndex = 8;
            this.label24.Text = "Manufacturer";
            // 
            // textBox_4G_MANU
            // 
            this.textBox_4G_MANU.Enabled = false;
            this.textBox_4G_MANU.Location = new System.Drawing.Point(165, 130);
            this.textBox_4G_MANU.Name = "textBox_4G_MANU";
            this.textBox_4G_MANU.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_MANU.TabIndex = 9;
            this.textBox_4G_MANU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 105);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 12);
            this.label25.TabIndex = 6;
            this.label25.Text = "IMEI";
            // 
            // textBox_4G_IMEI
            // 
            this.textBox_4G_IMEI.Enabled = false;
            this.textBox_4G_IMEI.Location = new System.Drawing.Point(165, 102);
            this.textBox_4G_IMEI.Name = "textBox_4G_IMEI";
            this.textBox_4G_IMEI.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_IMEI.TabIndex = 7;
            this.textBox_4G_IMEI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 189);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "Revision";
            // 
            // textBox_4G_REVS
            // 
            this.textBox_4G_REVS.Enabled = false;
            this.textBox_4G_REVS.Location = new System.Drawing.Point(165, 186);
            this.textBox_4G_REVS.Name = "textBox_4G_REVS";
            this.textBox_4G_REVS.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_REVS.TabIndex = 2;
            this.textBox_4G_REVS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_Apply
            // 
            this.button_Apply.Location = new System.Drawing.Point(264, 71);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(75, 23);
            this.button_Apply.TabIndex = 21;
            this.button_Apply.Text = "Apply";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Visible = false;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // textBox_PdpType
            // 
            this.textBox_PdpType.Location = new System.Drawing.Point(124, 428);
            this.textBox_PdpType.Name = "textBox_PdpType";
            this.textBox_PdpType.Size = new System.Drawing.Size(131, 22);
            this.textBox_PdpType.TabIndex = 7;
            this.textBox_PdpType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_PdpType.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(338, 433);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(82, 12);
            this.label29.TabIndex = 27;
            this.label29.Text = "Operator Format";
            this.label29.Visible = false;
            // 
            // groupBox_4G
            // 
            this.groupBox_4G.Controls.Add(this.label2);
            this.groupBox_4G.Controls.Add(this.textBox_4G_txPackets);
            this.groupBox_4G.Controls.Add(this.label10);
            this.groupBox_4G.Controls.Add(this.textBox_4G_rxPackets);
            this.groupBox_4G.Controls.Add(this.label12);
            this.groupBox_4G.Controls.Add(this.label13);
            this.groupBox_4G.Controls.Add(this.textBox_4G_txByte);
            this.groupBox_4G.Controls.Add(this.label15);
            this.groupBox_4G.Controls.Add(this.textBox_4G_NetMask);
            this.groupBox_4G.Controls.Add(this.label16);
            this.groupBox_4G.Controls.Add(this.textBox_4G_IpAddr);
            this.groupBox_4G.Controls.Add(this.label17);
            this.groupBox_4G.Controls.Add(this.label18);
            this.groupBox_4G.Controls.Add(this.textBox_4G_rxByte);
            this.groupBox_4G.Location = new System.Drawing.Point(8, 174);
            this.groupBox_4G.Name = "groupBox_4G";
            this.groupBox_4G.Size = new System.Drawing.Size(305, 187);
            this.groupBox_4G.TabIndex = 6;
            this.groupBox_4G.TabStop = false;
            this.groupBox_4G.Text = "4G Status";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "Send packets ";
            // 
            // textBox_4G_txPackets
            // 
            this.textBox_4G_txPackets.Enabled = false;
            this.textBox_4G_txPackets.Location = new System.Drawing.Point(122, 157);
            this.textBox_4G_txPackets.Name = "textBox_4G_txPackets";
            this.textBox_4G_txPackets.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_txPackets.TabIndex = 19;
            this.textBox_4G_txPackets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "Received packets ";
            // 
            // textBox_4G_rxPackets
            // 
            this.textBox_4G_rxPackets.Enabled = false;
            this.textBox_4G_rxPackets.Location = new System.Drawing.Point(122, 129);
            this.textBox_4G_rxPackets.Name = "textBox_4G_rxPackets";
            this.textBox_4G_rxPackets.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_rxPackets.TabIndex = 16;
            this.textBox_4G_rxPackets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(263, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 12);
            this.label12.TabIndex = 14;
            this.label12.Text = "Bytes";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "Send data";
            // 
            // textBox_4G_txByte
            // 
            this.textBox_4G_txByte.Enabled = false;
            this.textBox_4G_txByte.Location = new System.Drawing.Point(122, 99);
            this.textBox_4G_txByte.Name = "textBox_4G_txByte";
            this.textBox_4G_txByte.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_txByte.TabIndex = 13;
            this.textBox_4G_txByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "Sub-Net Mask address";
            // 
            // textBox_4G_NetMask
            // 
            this.textBox_4G_NetMask.Enabled = false;
            this.textBox_4G_NetMask.Location = new System.Drawing.Point(122, 42);
            this.textBox_4G_NetMask.Name = "textBox_4G_NetMask";
            this.textBox_4G_NetMask.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_NetMask.TabIndex = 9;
            this.textBox_4G_NetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 12);
            this.label16.TabIndex = 6;
            this.label16.Text = "IP address";
            // 
            // textBox_4G_IpAddr
            // 
            this.textBox_4G_IpAddr.Enabled = false;
            this.textBox_4G_IpAddr.Location = new System.Drawing.Point(122, 14);
            this.textBox_4G_IpAddr.Name = "textBox_4G_IpAddr";
            this.textBox_4G_IpAddr.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_IpAddr.TabIndex = 7;
            this.textBox_4G_IpAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(263, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "Bytes";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "Received data";
            // 
            // textBox_4G_rxByte
            // 
            this.textBox_4G_rxByte.Enabled = false;
            this.textBox_4G_rxByte.Location = new System.Drawing.Point(122, 71);
            this.textBox_4G_rxByte.Name = "textBox_4G_rxByte";
            this.textBox_4G_rxByte.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_rxByte.TabIndex = 2;
            this.textBox_4G_rxByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_4G_FM
            // 
            this.textBox_4G_FM.Enabled = false;
            this.textBox_4G_FM.Location = new System.Drawing.Point(496, 430);
            this.textBox_4G_FM.Name = "textBox_4G_FM";
            this.textBox_4G_FM.Size = new System.Drawing.Size(180, 22);
            this.textBox_4G_FM.TabIndex = 28;
            this.textBox_4G_FM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_4G_FM.Visible = false;
            // 
            // textBox_4G_GatewayAddr
            // 
            this.textBox_4G_GatewayAddr.Enabled = false;
            this.textBox_4G_GatewayAddr.Location = new System.Drawing.Point(126, 381);
            this.textBox_4G_GatewayAddr.Name = "textBox_4G_GatewayAddr";
            this.textBox_4G_GatewayAddr.Size = new System.Drawing.Size(131, 22);
            this.textBox_4G_GatewayAddr.TabIndex = 11;
            this.textBox_4G_GatewayAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_4G_GatewayAddr.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 384);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 12);
            this.label14.TabIndex = 10;
            this.label14.Text = "Gateway address";
            this.label14.Visible = false;
            // 
            // tabPage_Ethernet
            // 
            this.tabPage_Ethernet.AutoScroll = true;
            this.tabPage_Ethernet.Controls.Add(this.button_Ethernet_Disconnect);
            this.tabPage_Ethernet.Controls.Add(this.button_Ethernet_Reconnect);
            this.tabPage_Ethernet.Controls.Add(this.groupBox_Ethernet);
            this.tabPage_Ethernet.Controls.Add(this.textBox_EthernetStatus_GatewayAddr);
            this.tabPage_Ethernet.Controls.Add(this.label7);
            this.tabPage_Ethernet.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Ethernet.Name = "tabPage_Ethernet";
            this.tabPage_Ethernet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Ethernet.Size = new System.Drawing.Size(737, 469);
            this.tabPage_Ethernet.TabIndex = 0;
            this.tabPage_Ethernet.Text = "Ethernet";
            this.tabPage_Ethernet.UseVisualStyleBackColor = true;
            // 
            // button_Ethernet_Disconnect
            // 
            this.button_Ethernet_Disconnect.Location = new System.Drawing.Point(232, 215);
            this.button_Ethernet_Disconnect.Name = "button_Ethernet_Disconnect";
            this.button_Ethernet_Disconnect.Size = new System.Drawing.Size(75, 23);
            this.button_Ethernet_Disconnect.TabIndex = 22;
            this.button_Ethernet_Disconnect.Text = "Disconnect";
            this.button_Ethernet_Disconnect.UseVisualStyleBackColor = true;
            this.button_Ethernet_Disconnect.Visible = false;
            // 
            // button_Ethernet_Reconnect
            // 
            this.button_Ethernet_Reconnect.Location = new System.Drawing.Point(140, 215);
            this.button_Ethernet_Reconnect.Name = "button_Ethernet_Reconnect";
            this.button_Ethernet_Reconnect.Size = new System.Drawing.Size(75, 23);
            this.button_Ethernet_Reconnect.TabIndex = 21;
            this.button_Ethernet_Reconnect.Text = "Reconnect";
            this.button_Ethernet_Reconnect.UseVisualStyleBackColor = true;
            this.button_Ethernet_Reconnect.Visible = false;
            this.button_Ethernet_Reconnect.Click += new System.EventHandler(this.button_Ethernet_Reconnect_Click);
            // 
            // groupBox_Ethernet
            // 
            this.groupBox_Ethernet.Controls.Add(this.label4);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_txPackets);
            this.groupBox_Ethernet.Controls.Add(this.label11);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_rxPackets);
            this.groupBox_Ethernet.Controls.Add(this.label8);
            this.groupBox_Ethernet.Controls.Add(this.label9);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_txByte);
            this.groupBox_Ethernet.Controls.Add(this.label6);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_NetMask);
            this.groupBox_Ethernet.Controls.Add(this.label5);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_IpAddr);
            this.groupBox_Ethernet.Controls.Add(this.label3);
            this.groupBox_Ethernet.Controls.Add(this.label1);
            this.groupBox_Ethernet.Controls.Add(this.textBox_EthernetStatus_rxByte);
            this.groupBox_Ethernet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_Ethernet.Name = "groupBox_Ethernet";
            this.groupBox_Ethernet.Size = new System.Drawing.Size(301, 192);
            this.groupBox_Ethernet.TabIndex = 5;
            this.groupBox_Ethernet.TabStop = false;
            this.groupBox_Ethernet.Text = "Ethernet Status";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "Send packets ";
            // 
            // textBox_EthernetStatus_txPackets
            // 
            this.textBox_EthernetStatus_txPackets.Enabled = false;
            this.textBox_EthernetStatus_txPackets.Location = new System.Drawing.Point(120, 158);
            this.textBox_EthernetStatus_txPackets.Name = "textBox_EthernetStatus_txPackets";
            this.textBox_EthernetStatus_txPackets.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_txPackets.TabIndex = 19;
            this.textBox_EthernetStatus_txPackets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "Received packets ";
            // 
            // textBox_EthernetStatus_rxPackets
            // 
            this.textBox_EthernetStatus_rxPackets.Enabled = false;
            this.textBox_EthernetStatus_rxPackets.Location = new System.Drawing.Point(120, 130);
            this.textBox_EthernetStatus_rxPackets.Name = "textBox_EthernetStatus_rxPackets";
            this.textBox_EthernetStatus_rxPackets.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_rxPackets.TabIndex = 16;
            this.textBox_EthernetStatus_rxPackets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(261, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "Bytes";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "Send data";
            // 
            // textBox_EthernetStatus_txByte
            // 
            this.textBox_EthernetStatus_txByte.Enabled = false;
            this.textBox_EthernetStatus_txByte.Location = new System.Drawing.Point(120, 100);
            this.textBox_EthernetStatus_txByte.Name = "textBox_EthernetStatus_txByte";
            this.textBox_EthernetStatus_txByte.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_txByte.TabIndex = 13;
            this.textBox_EthernetStatus_txByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "Sub-Net Mask address";
            // 
            // textBox_EthernetStatus_NetMask
            // 
            this.textBox_EthernetStatus_NetMask.Enabled = false;
            this.textBox_EthernetStatus_NetMask.Location = new System.Drawing.Point(120, 44);
            this.textBox_EthernetStatus_NetMask.Name = "textBox_EthernetStatus_NetMask";
            this.textBox_EthernetStatus_NetMask.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_NetMask.TabIndex = 9;
            this.textBox_EthernetStatus_NetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "IP address";
            // 
            // textBox_EthernetStatus_IpAddr
            // 
            this.textBox_EthernetStatus_IpAddr.Enabled = false;
            this.textBox_EthernetStatus_IpAddr.Location = new System.Drawing.Point(120, 16);
            this.textBox_EthernetStatus_IpAddr.Name = "textBox_EthernetStatus_IpAddr";
            this.textBox_EthernetStatus_IpAddr.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_IpAddr.TabIndex = 7;
            this.textBox_EthernetStatus_IpAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bytes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Received data";
            // 
            // textBox_EthernetStatus_rxByte
            // 
            this.textBox_EthernetStatus_rxByte.Enabled = false;
            this.textBox_EthernetStatus_rxByte.Location = new System.Drawing.Point(120, 72);
            this.textBox_EthernetStatus_rxByte.Name = "textBox_EthernetStatus_rxByte";
            this.textBox_EthernetStatus_rxByte.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_rxByte.TabIndex = 2;
            this.textBox_EthernetStatus_rxByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_EthernetStatus_GatewayAddr
            // 
            this.textBox_EthernetStatus_GatewayAddr.Enabled = false;
            this.textBox_EthernetStatus_GatewayAddr.Location = new System.Drawing.Point(123, 302);
            this.textBox_EthernetStatus_GatewayAddr.Name = "textBox_EthernetStatus_GatewayAddr";
            this.textBox_EthernetStatus_GatewayAddr.Size = new System.Drawing.Size(131, 22);
            this.textBox_EthernetStatus_GatewayAddr.TabIndex = 11;
            this.textBox_EthernetStatus_GatewayAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_EthernetStatus_GatewayAddr.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 305);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "Gateway address";
            this.label7.Visible = false;
            // 
            // label_NetworkVia
            // 
            this.label_NetworkVia.AutoSize = true;
            this.label_NetworkVia.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_NetworkVia.Font = new System.Drawing.Font("新細明體", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_NetworkVia.Location = new System.Drawing.Point(5, 5);
            this.label_NetworkVia.Name = "label_NetworkVia";
            this.label_NetworkVia.Size = new System.Drawing.Size(251, 24);
            this.label_NetworkVia.TabIndex = 0;
            this.label_NetworkVia.Text = "Network service via: None";
            // 
            // Form_Network
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(5, 5);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(755, 529);
            this.Controls.Add(this.tabControl_Network);
            this.Controls.Add(this.label_NetworkVia);
            this.Name = "Form_Network";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Network";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Network_FormClosing);
            this.Load += new System.EventHandler(this.Form_Network_Load);
            this.Shown += new System.EventHandler(this.Form_Network_Shown);
            this.tabControl_Network.ResumeLayout(false);
            this.tabPage_4G.ResumeLayout(false);
            this.tabPage_4G.PerformLayout();
            this.groupBox_ConfigurationNetwork.ResumeLayout(false);
            this.groupBox_ConfigurationNetwork.PerformLayout();
            this.groupBox_NetworkInterface.ResumeLayout(false);
            this.groupBox_NetworkInterface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Rssi)).EndInit();
            this.groupBox_4G.ResumeLayout(false);
            this.groupBox_4G.PerformLayout();
            this.tabPage_Ethernet.ResumeLayout(false);
            this.tabPage_Ethernet.PerformLayout();
            this.groupBox_Ethernet.ResumeLayout(false);
            this.groupBox_Ethernet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Network;
        private System.Windows.Forms.TabPage tabPage_Ethernet;
        private System.Windows.Forms.TabPage tabPage_4G;
        private System.Windows.Forms.GroupBox groupBox_Ethernet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_GatewayAddr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_NetMask;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_IpAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_rxByte;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_txPackets;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_rxPackets;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_EthernetStatus_txByte;
        private System.Windows.Forms.GroupBox groupBox_NetworkInterface;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_4G_MD;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox_4G_NTYPE;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_4G_SIM;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_4G_NMODE;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_4G_FUNC;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox_4G_MODEL;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_4G_MANU;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_4G_IMEI;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_4G_REVS;
        private System.Windows.Forms.GroupBox groupBox_4G;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_4G_txPackets;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_4G_rxPackets;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_4G_txByte;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_4G_GatewayAddr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_4G_NetMask;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_4G_IpAddr;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_4G_rxByte;
        private System.Windows.Forms.GroupBox groupBox_ConfigurationNetwork;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox_AccessName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_PdpType;
        private System.Windows.Forms.PictureBox pictureBox_Rssi;
        private System.Windows.Forms.Button button_4G_Connect;
        private System.Windows.Forms.Button button_Refresh;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_4G_ST;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox_4G_OP;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_4G_FM;
        private System.Windows.Forms.ComboBox comboBox_PdpType;
        private System.Windows.Forms.Button button_Ethernet_Reconnect;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Button button_4G_Disconnect;
        private System.Windows.Forms.Button button_Ethernet_Disconnect;
        private System.Windows.Forms.Label label_NetworkVia;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label_ExeStatus;
        private System.Windows.Forms.Label label_SimStatus;
        private System.Windows.Forms.Label label36;
    }
}

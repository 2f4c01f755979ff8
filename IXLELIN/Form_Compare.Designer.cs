namespace IXLELIN
{
    partial class Form_Compare
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.button_Load_Src1 = new System.Windows.Forms.Button();
            this.openFileDialog_NMEA = new System.Windows.Forms.OpenFileDialog();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_Plot = new System.Windows.Forms.Panel();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel_Statistics = new System.Windows.Forms.Panel();
            this.groupBox_File = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_FileName2 = new System.Windows.Forms.TextBox();
            this.button_Load_Src2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_FileName1 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_ShowStatistics = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_PlotType = new System.Windows.Forms.ComboBox();
            this.tabControl_Status = new System.Windows.Forms.TabControl();
            this.tabPage_Horizontal = new System.Windows.Forms.TabPage();
            this.dataGridView_Horizontal = new System.Windows.Forms.DataGridView();
            this.tabPage_Vertical = new System.Windows.Forms.TabPage();
            this.dataGridView_Vertical = new System.Windows.Forms.DataGridView();
            this.tabPage_3D = new System.Windows.Forms.TabPage();
            this.dataGridView_3D = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Apply = new System.Windows.Forms.Button();
            this.textBox_Hori_Outage_Limit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_3D_Outage_Limit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Main.SuspendLayout();
            this.panel_Plot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel_Statistics.SuspendLayout();
            this.groupBox_File.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl_Status.SuspendLayout();
            this.tabPage_Horizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Horizontal)).BeginInit();
            this.tabPage_Vertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Vertical)).BeginInit();
            this.tabPage_3D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_3D)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Load_Src1
            // 
            this.button_Load_Src1.Location = new System.Drawing.Point(61, 16);
            this.button_Load_Src1.Name = "button_Load_Src1";
            this.button_Load_Src1.Size = new System.Drawing.Size(75, 23);
            this.button_Load_Src1.TabIndex = 11;
            this.button_Load_Src1.Text = "Load";
            this.button_Load_Src1.UseVisualStyleBackColor = true;
            this.button_Load_Src1.Click += new System.EventHandler(this.button_Load_Src1_Click);
            // 
            // openFileDialog_NMEA
            // 
            this.openFileDialog_NMEA.FileName = "openFileDialog1";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.panel_Plot);
            this.panel_Main.Controls.Add(this.panel_Statistics);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 80);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1445, 524);
            this.panel_Main.TabIndex = 1;
            // 
            // panel_Plot
            // 
            this.panel_Plot.Controls.Add(this.chart3);
            this.panel_Plot.Controls.Add(this.chart2);
            this.panel_Plot.Controls.Add(this.chart1);
            this.panel_Plot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Plot.Location = new System.Drawing.Point(341, 0);
            this.panel_Plot.Name = "panel_Plot";
            this.panel_Plot.Size = new System.Drawing.Size(1104, 524);
            this.panel_Plot.TabIndex = 4;
            // 
            // chart3
            // 
            chartArea1.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea1);
            this.chart3.Dock = System.Windows.Forms.DockStyle.Top;
            legend1.Name = "Legend1";
            this.chart3.Legends.Add(legend1);
            this.chart3.Location = new System.Drawing.Point(0, 294);
            this.chart3.Name = "chart3";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart3.Series.Add(series1);
            this.chart3.Size = new System.Drawing.Size(1104, 147);
            this.chart3.TabIndex = 2;
            this.chart3.Text = "chart3";
            // 
            // chart2
            // 
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.Dock = System.Windows.Forms.DockStyle.Top;
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(0, 147);
            this.chart2.Name = "chart2";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chart2.Series.Add(series2);
            this.chart2.Size = new System.Drawing.Size(1104, 147);
            this.chart2.TabIndex = 1;
            this.chart2.Text = "chart2";
            // 
            // chart1
            // 
            chartArea3.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea3);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Top;
            legend3.Name = "Legend1";
            this.chart1.Legends.Add(legend3);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.chart1.Series.Add(series3);
            this.chart1.Size = new System.Drawing.Size(1104, 147);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // panel_Statistics
            // 
            this.panel_Statistics.Controls.Add(this.tabControl_Status);
            this.panel_Statistics.Controls.Add(this.panel1);
            this.panel_Statistics.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Statistics.Location = new System.Drawing.Point(0, 0);
            this.panel_Statistics.Name = "panel_Statistics";
            this.panel_Statistics.Size = new System.Drawing.Size(341, 524);
            this.panel_Statistics.TabIndex = 3;
            this.panel_Statistics.Visible = false;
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
            // label10
            // 
            this.label10.AutoSize = true;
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
            this.textBox_FileName2.Location = new System.Drawing.Point(142, 52);
            this.textBox_FileName2.Name = "textBox_FileName2";
            this.textBox_FileName2.ReadOnly = true;
            this.textBox_FileName2.Size = new System.Drawing.Size(732, 22);
            this.textBox_FileName2.TabIndex = 30;
            // 
            // button_Load_Src2
            // 
            this.button_Load_Src2.Location = new System.Drawing.Point(61, 51);
            this.button_Load_Src2.Name = "button_Load_Src2";
            this.button_Load_Src2.Size = new System.Drawing.Size(75, 23);
            this.button_Load_Src2.TabIndex = 29;
            this.button_Load_Src2.Text = "Load";
            this.button_Load_Src2.UseVisualStyleBackColor = true;
            this.button_Load_Src2.Click += new System.EventHandler(this.button_Load_Src2_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_ShowStatistics);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_PlotType);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(880, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 80);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control";
            // 
            // checkBox_ShowStatistics
            // 
            this.checkBox_ShowStatistics.AutoSize = true;
            this.checkBox_ShowStatistics.Location = new System.Drawing.Point(14, 51);
            this.checkBox_ShowStatistics.Name = "checkBox_ShowStatistics";
            this.checkBox_ShowStatistics.Size = new System.Drawing.Size(92, 16);
            this.checkBox_ShowStatistics.TabIndex = 28;
            this.checkBox_ShowStatistics.Text = "Show Statistics";
            this.checkBox_ShowStatistics.UseVisualStyleBackColor = true;
            this.checkBox_ShowStatistics.CheckedChanged += new System.EventHandler(this.checkBox_ShowTrackPoint_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "Type:";
            // 
            // comboBox_PlotType
            // 
            this.comboBox_PlotType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PlotType.FormattingEnabled = true;
            this.comboBox_PlotType.Location = new System.Drawing.Point(50, 19);
            this.comboBox_PlotType.Name = "comboBox_PlotType";
            this.comboBox_PlotType.Size = new System.Drawing.Size(167, 20);
            this.comboBox_PlotType.TabIndex = 19;
            this.comboBox_PlotType.SelectedIndexChanged += new System.EventHandler(this.comboBox_PlotType_SelectedIndexChanged);
            // 
            // tabControl_Status
            // 
            this.tabControl_Status.Controls.Add(this.tabPage_Horizontal);
            this.tabControl_Status.Controls.Add(this.tabPage_Vertical);
            this.tabControl_Status.Controls.Add(this.tabPage_3D);
            this.tabControl_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Status.Location = new System.Drawing.Point(0, 94);
            this.tabControl_Status.Name = "tabControl_Status";
            this.tabControl_Status.SelectedIndex = 0;
            this.tabControl_Status.Size = new System.Drawing.Size(341, 430);
            this.tabControl_Status.TabIndex = 5;
            // 
            // tabPage_Horizontal
            // 
            this.tabPage_Horizontal.Controls.Add(this.dataGridView_Horizontal);
            this.tabPage_Horizontal.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Horizontal.Name = "tabPage_Horizontal";
            this.tabPage_Horizontal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Horizontal.Size = new System.Drawing.Size(333, 398);
            this.tabPage_Horizontal.TabIndex = 5;
            this.tabPage_Horizontal.Text = "Horizontal";
            this.tabPage_Horizontal.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Horizontal
            // 
            this.dataGridView_Horizontal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Horizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Horizontal.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_Horizontal.Name = "dataGridView_Horizontal";
            this.dataGridView_Horizontal.RowTemplate.Height = 24;
            this.dataGridView_Horizontal.Size = new System.Drawing.Size(327, 392);
            this.dataGridView_Horizontal.TabIndex = 1;
            // 
            // tabPage_Vertical
            // 
            this.tabPage_Vertical.Controls.Add(this.dataGridView_Vertical);
            this.tabPage_Vertical.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Vertical.Name = "tabPage_Vertical";
            this.tabPage_Vertical.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Vertical.Size = new System.Drawing.Size(333, 404);
            this.tabPage_Vertical.TabIndex = 6;
            this.tabPage_Vertical.Text = "Vertical";
            this.tabPage_Vertical.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Vertical
            // 
            this.dataGridView_Vertical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Vertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Vertical.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_Vertical.Name = "dataGridView_Vertical";
            this.dataGridView_Vertical.RowTemplate.Height = 24;
            this.dataGridView_Vertical.Size = new System.Drawing.Size(327, 398);
            this.dataGridView_Vertical.TabIndex = 1;
            // 
            // tabPage_3D
            // 
            this.tabPage_3D.Controls.Add(this.dataGridView_3D);
            this.tabPage_3D.Location = new System.Drawing.Point(4, 22);
            this.tabPage_3D.Name = "tabPage_3D";
            this.tabPage_3D.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_3D.Size = new System.Drawing.Size(288, 498);
            this.tabPage_3D.TabIndex = 7;
            this.tabPage_3D.Text = "3D";
            this.tabPage_3D.UseVisualStyleBackColor = true;
            // 
            // dataGridView_3D
            // 
            this.dataGridView_3D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_3D.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_3D.Name = "dataGridView_3D";
            this.dataGridView_3D.RowTemplate.Height = 24;
            this.dataGridView_3D.Size = new System.Drawing.Size(282, 492);
            this.dataGridView_3D.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_3D_Outage_Limit);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_Hori_Outage_Limit);
            this.panel1.Controls.Add(this.button_Apply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 94);
            this.panel1.TabIndex = 6;
            // 
            // button_Apply
            // 
            this.button_Apply.Location = new System.Drawing.Point(262, 62);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(75, 23);
            this.button_Apply.TabIndex = 0;
            this.button_Apply.Text = "Apply";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // textBox_Hori_Outage_Limit
            // 
            this.textBox_Hori_Outage_Limit.Location = new System.Drawing.Point(136, 6);
            this.textBox_Hori_Outage_Limit.Name = "textBox_Hori_Outage_Limit";
            this.textBox_Hori_Outage_Limit.Size = new System.Drawing.Size(162, 22);
            this.textBox_Hori_Outage_Limit.TabIndex = 1;
            this.textBox_Hori_Outage_Limit.Text = "25";
            this.textBox_Hori_Outage_Limit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Horizontal Outage Limit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "3D Outage Limit";
            // 
            // textBox_3D_Outage_Limit
            // 
            this.textBox_3D_Outage_Limit.Location = new System.Drawing.Point(136, 34);
            this.textBox_3D_Outage_Limit.Name = "textBox_3D_Outage_Limit";
            this.textBox_3D_Outage_Limit.Size = new System.Drawing.Size(162, 22);
            this.textBox_3D_Outage_Limit.TabIndex = 3;
            this.textBox_3D_Outage_Limit.Text = "50";
            this.textBox_3D_Outage_Limit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(304, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "(mm)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(303, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "(mm)";
            // 
            // Form_Compare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1445, 604);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel4);
            this.Name = "Form_Compare";
            this.Text = "Compare";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Compare_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Compare_Shown);
            this.SizeChanged += new System.EventHandler(this.Form_Compare_SizeChanged);
            this.panel_Main.ResumeLayout(false);
            this.panel_Plot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel_Statistics.ResumeLayout(false);
            this.groupBox_File.ResumeLayout(false);
            this.groupBox_File.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl_Status.ResumeLayout(false);
            this.tabPage_Horizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Horizontal)).EndInit();
            this.tabPage_Vertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Vertical)).EndInit();
            this.tabPage_3D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_3D)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Load_Src1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_NMEA;
        private System.Windows.Forms.GroupBox groupBox_File;
        private System.Windows.Forms.TextBox textBox_FileName1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_PlotType;
        private System.Windows.Forms.CheckBox checkBox_ShowStatistics;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_FileName2;
        private System.Windows.Forms.Button button_Load_Src2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel_Plot;
        private System.Windows.Forms.Panel panel_Statistics;
        private System.Windows.Forms.TabControl tabControl_Status;
        private System.Windows.Forms.TabPage tabPage_Horizontal;
        private System.Windows.Forms.DataGridView dataGridView_Horizontal;
        private System.Windows.Forms.TabPage tabPage_Vertical;
        private System.Windows.Forms.DataGridView dataGridView_Vertical;
        private System.Windows.Forms.TabPage tabPage_3D;
        private System.Windows.Forms.DataGridView dataGridView_3D;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_3D_Outage_Limit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Hori_Outage_Limit;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}

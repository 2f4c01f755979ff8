namespace IXLELIN
{
    partial class Form_SatelliteResource
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tableLayoutPanel_Satellite = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Freq = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_GPSTime = new System.Windows.Forms.Label();
            this.comboBox_Frequency = new System.Windows.Forms.ComboBox();
            this.comboBox_ChartDisplay = new System.Windows.Forms.ComboBox();
            this.chart_Rover_Satellite = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart_Base_Satellite = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label_EnableRoverCommandHint = new System.Windows.Forms.Label();
            this.label_EnableBaseCommandHint = new System.Windows.Forms.Label();
            this.panel_EnableCommand = new System.Windows.Forms.Panel();
            this.groupBox_EnableCommand = new System.Windows.Forms.GroupBox();
            this.button_EnableCommand = new System.Windows.Forms.Button();
            this.label_EnableCommandHint = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Satellite.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Rover_Satellite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Base_Satellite)).BeginInit();
            this.panel_EnableCommand.SuspendLayout();
            this.groupBox_EnableCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Satellite
            // 
            this.tableLayoutPanel_Satellite.ColumnCount = 1;
            this.tableLayoutPanel_Satellite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Satellite.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel_Satellite.Controls.Add(this.chart_Rover_Satellite, 0, 1);
            this.tableLayoutPanel_Satellite.Controls.Add(this.chart_Base_Satellite, 0, 2);
            this.tableLayoutPanel_Satellite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Satellite.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Satellite.Name = "tableLayoutPanel_Satellite";
            this.tableLayoutPanel_Satellite.RowCount = 3;
            this.tableLayoutPanel_Satellite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel_Satellite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Satellite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Satellite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Satellite.Size = new System.Drawing.Size(843, 577);
            this.tableLayoutPanel_Satellite.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Freq);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label_GPSTime);
            this.groupBox1.Controls.Add(this.comboBox_Frequency);
            this.groupBox1.Controls.Add(this.comboBox_ChartDisplay);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(837, 42);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // label_Freq
            // 
            this.label_Freq.AutoSize = true;
            this.label_Freq.Location = new System.Drawing.Point(202, 19);
            this.label_Freq.Name = "label_Freq";
            this.label_Freq.Size = new System.Drawing.Size(54, 12);
            this.label_Freq.TabIndex = 6;
            this.label_Freq.Text = "Frequency";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "Display";
            // 
            // label_GPSTime
            // 
            this.label_GPSTime.AutoSize = true;
            this.label_GPSTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_GPSTime.Location = new System.Drawing.Point(801, 18);
            this.label_GPSTime.Name = "label_GPSTime";
            this.label_GPSTime.Size = new System.Drawing.Size(33, 12);
            this.label_GPSTime.TabIndex = 4;
            this.label_GPSTime.Text = "label1";
            // 
            // comboBox_Frequency
            // 
            this.comboBox_Frequency.FormattingEnabled = true;
            this.comboBox_Frequency.Location = new System.Drawing.Point(261, 16);
            this.comboBox_Frequency.Name = "comboBox_Frequency";
            this.comboBox_Frequency.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Frequency.TabIndex = 3;
            this.comboBox_Frequency.SelectedIndexChanged += new System.EventHandler(this.comboBox_Frequency_SelectedIndexChanged);
            // 
            // comboBox_ChartDisplay
            // 
            this.comboBox_ChartDisplay.FormattingEnabled = true;
            this.comboBox_ChartDisplay.Location = new System.Drawing.Point(50, 16);
            this.comboBox_ChartDisplay.Name = "comboBox_ChartDisplay";
            this.comboBox_ChartDisplay.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ChartDisplay.TabIndex = 2;
            this.comboBox_ChartDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChartDisplay_SelectedIndexChanged);
            // 
            // chart_Rover_Satellite
            // 
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea1.AxisY.Title = "dHz";
            chartArea1.Name = "ChartArea1";
            this.chart_Rover_Satellite.ChartAreas.Add(chartArea1);
            this.chart_Rover_Satellite.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            legend1.Title = "Rover";
            this.chart_Rover_Satellite.Legends.Add(legend1);
            this.chart_Rover_Satellite.Location = new System.Drawing.Point(3, 51);
            this.chart_Rover_Satellite.Name = "chart_Rover_Satellite";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Green;
            series1.Legend = "Legend1";
            series1.LegendText = "Fixed";
            series1.Name = "Series_Fixed";
            series2.ChartArea = "ChartArea1";
            series2.Color = System.Drawing.Color.Orange;
            series2.Legend = "Legend1";
            series2.LegendText = "Float";
            series2.Name = "Series_Float";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series3.Color = System.Drawing.Color.Red;
            series3.IsValueShownAsLabel = true;
            series3.Legend = "Legend1";
            series3.LegendText = "Not Used";
            series3.Name = "cno";
            this.chart_Rover_Satellite.Series.Add(series1);
            this.chart_Rover_Satellite.Series.Add(series2);
            this.chart_Rover_Satellite.Series.Add(series3);
            this.chart_Rover_Satellite.Size = new System.Drawing.Size(837, 258);
            this.chart_Rover_Satellite.TabIndex = 0;
            this.chart_Rover_Satellite.Text = "chart1";
            // 
            // chart_Base_Satellite
            // 
            chartArea2.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea2.AxisY.Title = "dHz";
            chartArea2.Name = "ChartArea1";
            this.chart_Base_Satellite.ChartAreas.Add(chartArea2);
            this.chart_Base_Satellite.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            legend2.Title = "Base";
            this.chart_Base_Satellite.Legends.Add(legend2);
            this.chart_Base_Satellite.Location = new System.Drawing.Point(3, 315);
            this.chart_Base_Satellite.Name = "chart_Base_Satellite";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series4.Color = System.Drawing.Color.DeepSkyBlue;
            series4.IsValueShownAsLabel = true;
            series4.Legend = "Legend1";
            series4.LegendText = "Base";
            series4.Name = "Series_Base";
            this.chart_Base_Satellite.Series.Add(series4);
            this.chart_Base_Satellite.Size = new System.Drawing.Size(837, 259);
            this.chart_Base_Satellite.TabIndex = 1;
            this.chart_Base_Satellite.Text = " ";
            // 
            // label_EnableRoverCommandHint
            // 
            this.label_EnableRoverCommandHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_EnableRoverCommandHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_EnableRoverCommandHint.Location = new System.Drawing.Point(3, 556);
            this.label_EnableRoverCommandHint.Name = "label_EnableRoverCommandHint";
            this.label_EnableRoverCommandHint.Size = new System.Drawing.Size(837, 21);
            this.label_EnableRoverCommandHint.TabIndex = 6;
            this.label_EnableRoverCommandHint.Text = "No Signal";
            this.label_EnableRoverCommandHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_EnableBaseCommandHint
            // 
            this.label_EnableBaseCommandHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_EnableBaseCommandHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_EnableBaseCommandHint.Location = new System.Drawing.Point(3, 556);
            this.label_EnableBaseCommandHint.Name = "label_EnableBaseCommandHint";
            this.label_EnableBaseCommandHint.Size = new System.Drawing.Size(837, 21);
            this.label_EnableBaseCommandHint.TabIndex = 7;
            this.label_EnableBaseCommandHint.Text = "No Signal";
            this.label_EnableBaseCommandHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_EnableCommand
            // 
            this.panel_EnableCommand.Controls.Add(this.groupBox_EnableCommand);
            this.panel_EnableCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_EnableCommand.Location = new System.Drawing.Point(0, 0);
            this.panel_EnableCommand.Name = "panel_EnableCommand";
            this.panel_EnableCommand.Size = new System.Drawing.Size(843, 577);
            this.panel_EnableCommand.TabIndex = 9;
            // 
            // groupBox_EnableCommand
            // 
            this.groupBox_EnableCommand.AutoSize = true;
            this.groupBox_EnableCommand.Controls.Add(this.button_EnableCommand);
            this.groupBox_EnableCommand.Controls.Add(this.label_EnableCommandHint);
            this.groupBox_EnableCommand.Location = new System.Drawing.Point(18, 22);
            this.groupBox_EnableCommand.Name = "groupBox_EnableCommand";
            this.groupBox_EnableCommand.Size = new System.Drawing.Size(465, 294);
            this.groupBox_EnableCommand.TabIndex = 8;
            this.groupBox_EnableCommand.TabStop = false;
            // 
            // button_EnableCommand
            // 
            this.button_EnableCommand.Location = new System.Drawing.Point(178, 176);
            this.button_EnableCommand.Name = "button_EnableCommand";
            this.button_EnableCommand.Size = new System.Drawing.Size(94, 27);
            this.button_EnableCommand.TabIndex = 6;
            this.button_EnableCommand.Text = "Yes";
            this.button_EnableCommand.UseVisualStyleBackColor = true;
            this.button_EnableCommand.Click += new System.EventHandler(this.button_EnableCommand_Click);
            // 
            // label_EnableCommandHint
            // 
            this.label_EnableCommandHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_EnableCommandHint.Location = new System.Drawing.Point(6, 84);
            this.label_EnableCommandHint.Name = "label_EnableCommandHint";
            this.label_EnableCommandHint.Size = new System.Drawing.Size(450, 89);
            this.label_EnableCommandHint.TabIndex = 5;
            this.label_EnableCommandHint.Text = "Do you want enable NAV-SATR and NAV-SATB in Periodic Message";
            this.label_EnableCommandHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_SatelliteResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 577);
            this.Controls.Add(this.panel_EnableCommand);
            this.Controls.Add(this.tableLayoutPanel_Satellite);
            this.Name = "Form_SatelliteResource";
            this.Text = "Satellite Info";
            this.Activated += new System.EventHandler(this.Form_SatelliteResource_Activated);
            this.Deactivate += new System.EventHandler(this.Form_SatelliteResource_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SatelliteResource_FormClosing);
            this.Shown += new System.EventHandler(this.Form_SatelliteResource_Shown);
            this.SizeChanged += new System.EventHandler(this.Form_SatelliteResource_SizeChanged);
            this.tableLayoutPanel_Satellite.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Rover_Satellite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Base_Satellite)).EndInit();
            this.panel_EnableCommand.ResumeLayout(false);
            this.panel_EnableCommand.PerformLayout();
            this.groupBox_EnableCommand.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Satellite;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_Rover_Satellite;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_Base_Satellite;
        private System.Windows.Forms.ComboBox comboBox_ChartDisplay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_Frequency;
        private System.Windows.Forms.Label label_EnableRoverCommandHint;
        private System.Windows.Forms.Label label_EnableBaseCommandHint;
        private System.Windows.Forms.Label label_GPSTime;
        private System.Windows.Forms.Label label_Freq;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_EnableCommand;
        private System.Windows.Forms.GroupBox groupBox_EnableCommand;
        private System.Windows.Forms.Button button_EnableCommand;
        private System.Windows.Forms.Label label_EnableCommandHint;
    }
}

namespace IXLELIN
{
    partial class Form_BaseSatelliteResource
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart_Satellite = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Satellite)).BeginInit();
            this.SuspendLayout();
            // 
            // chart_Satellite
            // 
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea1.AxisY.Title = "dHz";
            chartArea1.Name = "ChartArea1";
            this.chart_Satellite.ChartAreas.Add(chartArea1);
            this.chart_Satellite.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart_Satellite.Legends.Add(legend1);
            this.chart_Satellite.Location = new System.Drawing.Point(0, 0);
            this.chart_Satellite.Name = "chart_Satellite";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series1.Color = System.Drawing.Color.SkyBlue;
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.LegendText = "Base    ";
            series1.Name = "cno";
            this.chart_Satellite.Series.Add(series1);
            this.chart_Satellite.Size = new System.Drawing.Size(843, 577);
            this.chart_Satellite.TabIndex = 0;
            this.chart_Satellite.Text = "chart1";
            // 
            // Form_BaseSatelliteResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 577);
            this.Controls.Add(this.chart_Satellite);
            this.Name = "Form_BaseSatelliteResource";
            this.Text = "Base Satellite Resource";
            this.Activated += new System.EventHandler(this.Form_BaseSatelliteResource_Activated);
            this.Deactivate += new System.EventHandler(this.Form_BaseSatelliteResource_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_BaseSatelliteResource_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart_Satellite)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chart_Satellite;
    }
}

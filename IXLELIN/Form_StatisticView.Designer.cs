namespace IXLELIN
{
    partial class Form_StatisticView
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
            this.dataGridView_SolutionResult = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Sort = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Filter = new System.Windows.Forms.ToolStripTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SolutionResult)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_SolutionResult
            // 
            this.dataGridView_SolutionResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SolutionResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_SolutionResult.Location = new System.Drawing.Point(0, 25);
            this.dataGridView_SolutionResult.Name = "dataGridView_SolutionResult";
            this.dataGridView_SolutionResult.RowHeadersVisible = false;
            this.dataGridView_SolutionResult.RowTemplate.Height = 24;
            this.dataGridView_SolutionResult.Size = new System.Drawing.Size(814, 556);
            this.dataGridView_SolutionResult.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Sort,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.toolStripTextBox_Filter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(814, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Sort
            // 
            this.toolStripButton_Sort.CheckOnClick = true;
            this.toolStripButton_Sort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Sort.Image = global::IXLELIN.Properties.Resources.Sort_A_Z;
            this.toolStripButton_Sort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Sort.Name = "toolStripButton_Sort";
            this.toolStripButton_Sort.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Sort.Text = "toolStripButton1";
            this.toolStripButton_Sort.CheckedChanged += new System.EventHandler(this.toolStripButton_Sort_CheckedChanged);
            this.toolStripButton_Sort.Click += new System.EventHandler(this.toolStripButton_Sort_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(37, 22);
            this.toolStripLabel1.Text = "Filter:";
            // 
            // toolStripTextBox_Filter
            // 
            this.toolStripTextBox_Filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox_Filter.Name = "toolStripTextBox_Filter";
            this.toolStripTextBox_Filter.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBox_Filter.TextChanged += new System.EventHandler(this.toolStripTextBox_Filter_TextChanged);
            // 
            // Form_StatisticView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 581);
            this.Controls.Add(this.dataGridView_SolutionResult);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form_StatisticView";
            this.Text = "Statistic View";
            this.Activated += new System.EventHandler(this.Form_SolutionResult_Activated);
            this.Deactivate += new System.EventHandler(this.Form_SolutionResult_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SolutionResult_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SolutionResult)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_SolutionResult;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Sort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Filter;
    }
}

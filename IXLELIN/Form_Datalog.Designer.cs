namespace IXLELIN
{
    partial class Form_Datalog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Datalog));
            this.dataGridView_FileInfo = new System.Windows.Forms.DataGridView();
            this.button_DeleteAllFiles = new System.Windows.Forms.Button();
            this.groupBox_Information = new System.Windows.Forms.GroupBox();
            this.circularProgressBar_StorageInfo = new CircularProgressBar.CircularProgressBar();
            this.label_TotalFiles = new System.Windows.Forms.Label();
            this.label_TotalSpace = new System.Windows.Forms.Label();
            this.label_AvailableSpace = new System.Windows.Forms.Label();
            this.bindingNavigator_FileInfo = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DownloadFile = new System.Windows.Forms.ToolStripButton();
            this.groupBox_FileList = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FileInfo)).BeginInit();
            this.groupBox_Information.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator_FileInfo)).BeginInit();
            this.bindingNavigator_FileInfo.SuspendLayout();
            this.groupBox_FileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_FileInfo
            // 
            this.dataGridView_FileInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_FileInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView_FileInfo.Location = new System.Drawing.Point(0, 37);
            this.dataGridView_FileInfo.Name = "dataGridView_FileInfo";
            this.dataGridView_FileInfo.RowTemplate.Height = 24;
            this.dataGridView_FileInfo.Size = new System.Drawing.Size(597, 553);
            this.dataGridView_FileInfo.TabIndex = 1;
            this.dataGridView_FileInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_FileInfo_CellClick);
            this.dataGridView_FileInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_FileInfo_CellContentClick);
            this.dataGridView_FileInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_FileInfo_CellValueChanged);
            // 
            // button_DeleteAllFiles
            // 
            this.button_DeleteAllFiles.Location = new System.Drawing.Point(6, 341);
            this.button_DeleteAllFiles.Name = "button_DeleteAllFiles";
            this.button_DeleteAllFiles.Size = new System.Drawing.Size(184, 50);
            this.button_DeleteAllFiles.TabIndex = 8;
            this.button_DeleteAllFiles.Text = "Delete all files in internal flash";
            this.button_DeleteAllFiles.UseVisualStyleBackColor = true;
            this.button_DeleteAllFiles.Click += new System.EventHandler(this.button_DeleteAllFiles_Click);
            // 
            // groupBox_Information
            // 
            this.groupBox_Information.AutoSize = true;
            this.groupBox_Information.Controls.Add(this.circularProgressBar_StorageInfo);
            this.groupBox_Information.Controls.Add(this.label_TotalFiles);
            this.groupBox_Information.Controls.Add(this.button_DeleteAllFiles);
            this.groupBox_Information.Controls.Add(this.label_TotalSpace);
            this.groupBox_Information.Controls.Add(this.label_AvailableSpace);
            this.groupBox_Information.Location = new System.Drawing.Point(1, 0);
            this.groupBox_Information.Name = "groupBox_Information";
            this.groupBox_Information.Size = new System.Drawing.Size(217, 412);
            this.groupBox_Information.TabIndex = 7;
            this.groupBox_Information.TabStop = false;
            // 
            // circularProgressBar_StorageInfo
            // 
            this.circularProgressBar_StorageInfo.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.Liner;
            this.circularProgressBar_StorageInfo.AnimationSpeed = 500;
            this.circularProgressBar_StorageInfo.BackColor = System.Drawing.Color.Transparent;
            this.circularProgressBar_StorageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.circularProgressBar_StorageInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.circularProgressBar_StorageInfo.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(73)))), ((int)(((byte)(94)))));
            this.circularProgressBar_StorageInfo.InnerMargin = 0;
            this.circularProgressBar_StorageInfo.InnerWidth = -1;
            this.circularProgressBar_StorageInfo.Location = new System.Drawing.Point(11, 21);
            this.circularProgressBar_StorageInfo.MarqueeAnimationSpeed = 2000;
            this.circularProgressBar_StorageInfo.Name = "circularProgressBar_StorageInfo";
            this.circularProgressBar_StorageInfo.OuterColor = System.Drawing.Color.White;
            this.circularProgressBar_StorageInfo.OuterMargin = 0;
            this.circularProgressBar_StorageInfo.OuterWidth = 0;
            this.circularProgressBar_StorageInfo.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(151)))), ((int)(((byte)(218)))));
            this.circularProgressBar_StorageInfo.ProgressWidth = 17;
            this.circularProgressBar_StorageInfo.SecondaryFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.circularProgressBar_StorageInfo.Size = new System.Drawing.Size(200, 200);
            this.circularProgressBar_StorageInfo.StartAngle = 270;
            this.circularProgressBar_StorageInfo.SubscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.circularProgressBar_StorageInfo.SubscriptMargin = new System.Windows.Forms.Padding(0);
            this.circularProgressBar_StorageInfo.SubscriptText = "";
            this.circularProgressBar_StorageInfo.SuperscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.circularProgressBar_StorageInfo.SuperscriptMargin = new System.Windows.Forms.Padding(5, 20, 0, 0);
            this.circularProgressBar_StorageInfo.SuperscriptText = "%";
            this.circularProgressBar_StorageInfo.TabIndex = 7;
            this.circularProgressBar_StorageInfo.Text = "Loading";
            this.circularProgressBar_StorageInfo.TextMargin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.circularProgressBar_StorageInfo.Value = 100;
            // 
            // label_TotalFiles
            // 
            this.label_TotalFiles.AutoSize = true;
            this.label_TotalFiles.Location = new System.Drawing.Point(11, 311);
            this.label_TotalFiles.Name = "label_TotalFiles";
            this.label_TotalFiles.Size = new System.Drawing.Size(110, 12);
            this.label_TotalFiles.TabIndex = 10;
            this.label_TotalFiles.Text = "Total Files: <Loading>";
            // 
            // label_TotalSpace
            // 
            this.label_TotalSpace.AutoSize = true;
            this.label_TotalSpace.Location = new System.Drawing.Point(11, 276);
            this.label_TotalSpace.Name = "label_TotalSpace";
            this.label_TotalSpace.Size = new System.Drawing.Size(116, 12);
            this.label_TotalSpace.TabIndex = 9;
            this.label_TotalSpace.Text = "Total Space: <Loading>";
            // 
            // label_AvailableSpace
            // 
            this.label_AvailableSpace.AutoSize = true;
            this.label_AvailableSpace.Location = new System.Drawing.Point(11, 241);
            this.label_AvailableSpace.Name = "label_AvailableSpace";
            this.label_AvailableSpace.Size = new System.Drawing.Size(136, 12);
            this.label_AvailableSpace.TabIndex = 8;
            this.label_AvailableSpace.Text = "Available Space: <Loading>";
            // 
            // bindingNavigator_FileInfo
            // 
            this.bindingNavigator_FileInfo.AddNewItem = null;
            this.bindingNavigator_FileInfo.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator_FileInfo.DeleteItem = null;
            this.bindingNavigator_FileInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator_FileInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripSeparator1,
            this.toolStripButton_Delete,
            this.toolStripButton_DownloadFile});
            this.bindingNavigator_FileInfo.Location = new System.Drawing.Point(0, 9);
            this.bindingNavigator_FileInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator_FileInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator_FileInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator_FileInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator_FileInfo.Name = "bindingNavigator_FileInfo";
            this.bindingNavigator_FileInfo.Padding = new System.Windows.Forms.Padding(0);
            this.bindingNavigator_FileInfo.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator_FileInfo.Size = new System.Drawing.Size(252, 25);
            this.bindingNavigator_FileInfo.TabIndex = 2;
            this.bindingNavigator_FileInfo.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(27, 22);
            this.bindingNavigatorCountItem.Text = "/{0}";
            this.bindingNavigatorCountItem.ToolTipText = "項目總數";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到最前面";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一個";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.ReadOnly = true;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "目前的位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一個";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最後面";
            this.bindingNavigatorMoveLastItem.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Delete.Image = global::IXLELIN.Properties.Resources.deletered_delete_exit_icon_icon;
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Delete.Text = "toolStripButton_Delete";
            this.toolStripButton_Delete.ToolTipText = "Delete";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_DownloadFile
            // 
            this.toolStripButton_DownloadFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DownloadFile.Image = global::IXLELIN.Properties.Resources.Uploads_icon_icon;
            this.toolStripButton_DownloadFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DownloadFile.Name = "toolStripButton_DownloadFile";
            this.toolStripButton_DownloadFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_DownloadFile.Text = "File Upload";
            this.toolStripButton_DownloadFile.Click += new System.EventHandler(this.toolStripButton_DownloadFile_Click);
            // 
            // groupBox_FileList
            // 
            this.groupBox_FileList.Controls.Add(this.dataGridView_FileInfo);
            this.groupBox_FileList.Controls.Add(this.bindingNavigator_FileInfo);
            this.groupBox_FileList.Location = new System.Drawing.Point(224, 0);
            this.groupBox_FileList.Name = "groupBox_FileList";
            this.groupBox_FileList.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_FileList.Size = new System.Drawing.Size(597, 590);
            this.groupBox_FileList.TabIndex = 8;
            this.groupBox_FileList.TabStop = false;
            // 
            // Form_Datalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(946, 683);
            this.Controls.Add(this.groupBox_FileList);
            this.Controls.Add(this.groupBox_Information);
            this.Name = "Form_Datalog";
            this.Text = "Internal Flash Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Datalog_FormClosing);
            this.Load += new System.EventHandler(this.Form_Datalog_Load);
            this.Shown += new System.EventHandler(this.Form_Datalog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FileInfo)).EndInit();
            this.groupBox_Information.ResumeLayout(false);
            this.groupBox_Information.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator_FileInfo)).EndInit();
            this.bindingNavigator_FileInfo.ResumeLayout(false);
            this.bindingNavigator_FileInfo.PerformLayout();
            this.groupBox_FileList.ResumeLayout(false);
            this.groupBox_FileList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView_FileInfo;
        private System.Windows.Forms.GroupBox groupBox_Information;
        private CircularProgressBar.CircularProgressBar circularProgressBar_StorageInfo;
        private System.Windows.Forms.Label label_TotalFiles;
        private System.Windows.Forms.Label label_TotalSpace;
        private System.Windows.Forms.Label label_AvailableSpace;
        private System.Windows.Forms.BindingNavigator bindingNavigator_FileInfo;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Button button_DeleteAllFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_DownloadFile;
        private System.Windows.Forms.GroupBox groupBox_FileList;
    }
}

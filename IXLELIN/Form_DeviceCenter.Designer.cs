namespace IXLELIN
{
    partial class Form_DeviceCenter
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
            this.button_Apply = new System.Windows.Forms.Button();
            this.textBox_DeviceCenter_Address = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Content = new System.Windows.Forms.GroupBox();
            this.richTextBox_ConfigMessage = new System.Windows.Forms.RichTextBox();
            this.groupBox_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Apply
            // 
            this.button_Apply.Location = new System.Drawing.Point(207, 68);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(75, 23);
            this.button_Apply.TabIndex = 56;
            this.button_Apply.Text = "Apply";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_ClickAsync);
            // 
            // textBox_DeviceCenter_Address
            // 
            this.textBox_DeviceCenter_Address.Location = new System.Drawing.Point(92, 29);
            this.textBox_DeviceCenter_Address.Name = "textBox_DeviceCenter_Address";
            this.textBox_DeviceCenter_Address.Size = new System.Drawing.Size(190, 22);
            this.textBox_DeviceCenter_Address.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Address";
            // 
            // groupBox_Content
            // 
            this.groupBox_Content.Controls.Add(this.button_Apply);
            this.groupBox_Content.Controls.Add(this.textBox_DeviceCenter_Address);
            this.groupBox_Content.Controls.Add(this.label2);
            this.groupBox_Content.Controls.Add(this.richTextBox_ConfigMessage);
            this.groupBox_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Content.Location = new System.Drawing.Point(5, 5);
            this.groupBox_Content.Name = "groupBox_Content";
            this.groupBox_Content.Size = new System.Drawing.Size(288, 179);
            this.groupBox_Content.TabIndex = 55;
            this.groupBox_Content.TabStop = false;
            this.groupBox_Content.Text = "Setting";
            // 
            // richTextBox_ConfigMessage
            // 
            this.richTextBox_ConfigMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox_ConfigMessage.Location = new System.Drawing.Point(3, 108);
            this.richTextBox_ConfigMessage.Name = "richTextBox_ConfigMessage";
            this.richTextBox_ConfigMessage.Size = new System.Drawing.Size(282, 68);
            this.richTextBox_ConfigMessage.TabIndex = 44;
            this.richTextBox_ConfigMessage.Text = "";
            this.richTextBox_ConfigMessage.TextChanged += new System.EventHandler(this.richTextBox_ConfigMessage_TextChanged);
            // 
            // Form_DeviceCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(5, 5);
            this.ClientSize = new System.Drawing.Size(298, 189);
            this.Controls.Add(this.groupBox_Content);
            this.Name = "Form_DeviceCenter";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Device Center";
            this.ToolTipText = "Device Center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_DeviceCenter_FormClosing);
            this.Load += new System.EventHandler(this.Form_DeviceCenter_Load);
            this.Shown += new System.EventHandler(this.Form_DeviceCenter_Shown);
            this.groupBox_Content.ResumeLayout(false);
            this.groupBox_Content.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_DeviceCenter_Address;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_Content;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.RichTextBox richTextBox_ConfigMessage;
    }
}

namespace GaldaRa
{
    partial class MessageHistoryDisplay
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageHistoryDisplay));
            this.messagesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // messagesPanel
            // 
            this.messagesPanel.AutoScroll = true;
            this.messagesPanel.BackColor = System.Drawing.SystemColors.Window;
            this.messagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messagesPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.messagesPanel.Location = new System.Drawing.Point(0, 0);
            this.messagesPanel.Margin = new System.Windows.Forms.Padding(0);
            this.messagesPanel.Name = "messagesPanel";
            this.messagesPanel.Size = new System.Drawing.Size(429, 280);
            this.messagesPanel.TabIndex = 0;
            this.messagesPanel.WrapContents = false;
            this.messagesPanel.Resize += new System.EventHandler(this.messagesPanel_Resize);
            // 
            // MessageHistoryDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(429, 280);
            this.Controls.Add(this.messagesPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 180);
            this.Name = "MessageHistoryDisplay";
            this.Text = "~FluidSIM_Administrator_Message";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageHistoryDisplay_FormClosing);
            this.Load += new System.EventHandler(this.MessageHistoryDisplay_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel messagesPanel;
    }
}

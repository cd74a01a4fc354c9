/*
 * Shows download progress in a small dialog whose caption, label and button texts come from the
 * given AlroVor's translator. A timer on the UI thread copies the shared percentage to the bar
 * every 200 ms, and Cancel passes cancellation back to that AlroVor.
 */
using System;
using System.Windows.Forms;

namespace TortaTro
{
    /// <summary>
    /// Progress dialog of a download: the updater writes m_progressValue under m_Locker, a timer
    /// shows it on the bar, and Cancel cancels the download. The updater hides it when done.
    /// </summary>
    public class frmUpdate : Form
    {
        /// <summary>
        /// Whoever writes m_progressValue should hold this lock, because timer_Tick reads the value
        /// under it on the UI thread.
        /// </summary>
        public object m_Locker = new object();
        public int m_progressValue;
        private AlroVor m_AlroVor;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer;

        public frmUpdate(AlroVor alroVor)
        {
            m_AlroVor = alroVor;
            InitializeComponent();
            this.Text = alroVor.Translator.GetMessageText("~ApplicationName");
            lblProgress.Text = alroVor.Translator.GetMessageText("~ProgressLabel");
            btnCancel.Text = alroVor.Translator.GetMessageText("~ProgressCancelButton");
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            lock (m_Locker)
            {
                // Clamping lets a writer post -5 or 130 and the bar shows 0 or 100, where a Value
                // outside the bar's 0..100 range would throw.
                progressBar.Value = Math.Max(0, Math.Min(100, m_progressValue));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_AlroVor.CancelDownload(true);
            // Hiding rather than closing leaves the form and its timer undisposed.
            this.Hide();
        }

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
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 12);
            this.lblProgress.Name = "lblProgress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 36);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(276, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(213, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmUpdate
            // 
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

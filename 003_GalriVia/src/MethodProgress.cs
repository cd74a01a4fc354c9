/*
 * Shows a small, fixed, centred tool window with a progress bar from 0 to 100, titled by the
 * constructor argument, which replaces the default "Loading...".
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GalriVia
{
    public class _c1ca_ : Form
    {
        public delegate void SetProgressBarValueDelegate(int value);

        private IContainer components;
        private ProgressBar progressBar;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.SuspendLayout();

            this.progressBar.Location = new System.Drawing.Point(12, 13);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 23);
            this.progressBar.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(292, 53);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MethodProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            this.ResumeLayout(false);
        }

        public _c1ca_(string title)
        {
            InitializeComponent();
            this.Text = title;
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
            this.progressBar.Value = 0;
        }

        /// <summary>
        /// Clamps into 0..100, so 150 shows as 100; Refresh and Update repaint at once, so the bar
        /// moves while the caller keeps working.
        /// </summary>
        public void SetValue(int value)
        {
            if (value < this.progressBar.Minimum)
                value = this.progressBar.Minimum;
            if (value > this.progressBar.Maximum)
                value = this.progressBar.Maximum;

            this.progressBar.Value = value;
            this.progressBar.Refresh();
            this.Update();
        }
    }
}

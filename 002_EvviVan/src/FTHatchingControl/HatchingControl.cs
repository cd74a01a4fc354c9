/*
 * Shows a small preview of a hatching pattern beside a "..." button that opens a HatchingDialog
 * for editing the _c1a3_ settings held in m_Settings. CalculatePreviewHatching turns those
 * settings into hatching shapes by building a sample XML rectangle the size of the preview and
 * passing it to GalriVia.Hatching.CreateHatching. DrawHatching then paints the line segments into
 * a new bitmap that replaces the picture box image. UpdateHatching runs this chain when settings
 * are assigned, on load, on resize, and when either enabled state changes. _f39ed_ is called with
 * true before the dialog opens and with false after it closes, whatever the result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using FTIOBase;

namespace FTHatchingControl
{
    public class HatchingControl : UserControl
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private List<FTHatchingShape> m_Hatching;
        private _c1a3_ m_Settings;
        private System.Windows.Forms.Button BrowseHatchingSettingsButton;
        private System.Windows.Forms.PictureBox HatchingPreview;
        private EventHandler ValueChangedEvent;
        // user code
        public HatchingCallBackDelegate _f448b_;
        public ActivateCallBackDelegate _f39ed_;

        #endregion

        #region Construction and Initialization

        /// <summary>
        /// Exceptions from translation, settings creation or the first preview are swallowed, so
        /// construction always succeeds. If TranslateControls throws, m_Settings stays null, and
        /// the drawing path then draws nothing.
        /// </summary>
        public HatchingControl()
        {
            InitializeComponent();

            try
            {
                SharedResources.TranslateControls(this);
                this.m_Settings = new _c1a3_();
                UpdateHatching();
            }
            catch (Exception) { }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigning redraws at once. Assigning null gives an empty shape list, and DrawHatching
        /// returns early, so the previous image stays in the picture box.
        /// </summary>
        public _c1a3_ _f448a_
        {
            get 
            { return this.m_Settings; }
            set 
            { 
                this.m_Settings = value; 
                UpdateHatching();
            }
        }

        #endregion


        #region Event Handler

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (_f39ed_ != null) _f39ed_(true);

            HatchingDialog dlg = new HatchingDialog();
            // The dialog edits a clone, so Cancel leaves the current settings untouched. Without
            // settings it starts from the defaults.
            dlg.settings = (this._f448a_ ?? new _c1a3_()).Clone();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this._f448a_ = dlg.settings;
                // C# % keeps the sign, so an angle of 370 becomes 10 while -30 stays -30.
                this._f448a_.Angle = this._f448a_.Angle % 360.0;

                UpdateHatching();

                // send hatching changes back to the main program via the user callback
                if (_f448b_ != null)
                    _f448b_(_f448a_);

                // This fires after _f448b_ has received the new settings, and only on OK.
                if (ValueChangedEvent != null)
                    ValueChangedEvent(this, new EventArgs());
            }

            if (_f39ed_ != null) _f39ed_(false);
        }

        private void HatchingControl_Load(object sender, EventArgs e)
        {
            // This right-aligns the button and stretches the preview up to it. With a width of
            // 128, a button width of 37 and the default margins of 3, Left is 91 and the preview
            // width is 91 - 6 = 85.
            this.BrowseHatchingSettingsButton.Left = this.Width - (this.BrowseHatchingSettingsButton.Width);
            this.HatchingPreview.Width = this.BrowseHatchingSettingsButton.Left - (HatchingPreview.Margin.Right +  this.BrowseHatchingSettingsButton.Margin.Left);
            UpdateHatching();
        }

        private void Control_Resize(object sender, EventArgs e)
        {                             
            UpdateHatching();
        }

        private void HatchingControl_EnabledChanged(object sender, EventArgs e)
        {
            UpdateHatching();
        }            

        private void HatchingPreview_EnabledChanged(object sender, EventArgs e)
        {
            UpdateHatching();
        }

        #endregion


        #region Drawing

        /// <summary>
        /// Drawing failures are ignored, so the preview keeps its old image. Invalidate forces the
        /// picture box to repaint either way.
        /// </summary>
        private void UpdateHatching()
        {
            m_Hatching = CalculatePreviewHatching(_f448a_, HatchingPreview.Size);

            try
            {
                DrawHatching(HatchingPreview, _f448a_, m_Hatching);
            }
            catch (Exception)
            {
            }
            HatchingPreview.Invalidate();
        }

        /// <summary>
        /// Never returns null: null settings or any exception inside give an empty list. dummy_rect
        /// only satisfies the ref parameter, and its value is not read afterwards.
        /// </summary>
        public static List<FTHatchingShape> CalculatePreviewHatching(_c1a3_ settings, Size drawingAreaSize)
        {  
            List<FTHatchingShape> hatching = new List<FTHatchingShape>();

            try
            {
                if (settings != null)
                {
                    string ballon = CreateSampleBalloon(drawingAreaSize);

                    // The angle is normalized again here because callers can set it through
                    // _f448a_ without going through the dialog.
                    double angle = settings.Angle % 360.0;
                    // The gap is scaled to screen pixels, so a gap of 5 at a dpi_scale of 1.5
                    // becomes 7.5.
                    double gap = settings.Gap * SharedResources.dpi_scale;

                    GalriVia.Hatching lib_hatching = new GalriVia.Hatching();
                    FTRectD dummy_rect = new FTRectD();
                    lib_hatching.CreateHatching(ballon, angle, gap, false, ref dummy_rect, ref hatching);
                }
            }
            catch (Exception) { }

            return hatching;
        }

        /// <summary>
        /// Returns without touching the picture box when any argument is null. Drawing goes into an
        /// off-screen bitmap sized to the box, created with the box's Graphics.
        /// </summary>
        public static void DrawHatching(PictureBox picture_box, _c1a3_ settings, List<FTHatchingShape> m_Hatching)
        {
            if (m_Hatching == null || picture_box == null || settings == null) return;

            try
            {
                Bitmap hatch_bmp;
                using (Graphics hatch_graphics = picture_box.CreateGraphics())
                {                                
                    hatch_bmp = new Bitmap(picture_box.Size.Width, picture_box.Size.Height, hatch_graphics);
                    using (Graphics g = Graphics.FromImage(hatch_bmp))
                    {
                        // A disabled box is only filled with the Control colour and gets no lines.
                        if (picture_box.Enabled)
                        {   // draw signs
                            g.Clear(Color.FromKnownColor(KnownColor.Window));
                            Pen pen = SharedResources._f25d7_(settings._f2e7c_, (settings._f2e7f_ * SharedResources.dpi_scale), settings.LineStyle);

                            foreach (FTHatchingShape shape in m_Hatching)
                            {
                                if (shape is FTHatchingLineSegment)
                                {
                                    FTHatchingLineSegment ls = shape as FTHatchingLineSegment;
                                    // The Y values are negated before drawing, so a point with Y =
                                    // -10 lands 10 pixels below the top edge. Shapes other than
                                    // line segments are skipped.
                                    g.DrawLine(pen, (float)ls.A.X, (float)(ls.A.Y * -1), (float)ls.B.X, (float)(ls.B.Y * -1));
                                }
                            }
                        }
                        else // erase un-usued area of image
                            g.Clear(Color.FromKnownColor(KnownColor.Control));
                    }
                }

                // refresh picture box by loading a new image
                Image oldImage = picture_box.Image;
                // The old image is disposed only after the new one is assigned, so the box never
                // shows a disposed image.
                picture_box.Image = hatch_bmp;
                if (oldImage != null) oldImage.Dispose();
            }
            catch (Exception){}
        }

        /// <summary>
        /// Wraps one rect element at the origin, sized to the drawing area, in a fixed XML header
        /// and footer. For example, 85x21 gives width="85" height="21". That rectangle is the area
        /// CreateHatching fills.
        /// </summary>
        private static string CreateSampleBalloon(Size drawingAreaSize)
        {
            String circ_file_content = "<rect x1=\"0\" y1=\"0\" width=\"" + drawingAreaSize.Width.ToString() + "\" height=\"" + drawingAreaSize.Height.ToString() + "\"/>";
            String circ_file_header = "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n            <evvivan>\r\n              <section type=\"clipboard-data\" process-id=\"2672\">\r\n                <section type=\"symbol-graphics\">\r\n                  <symbol ident=\"sym1\" width=\"100\" height=\"80\">\r\n                    <symbol-layer ident=\"default\">";
            String circ_file_footer = "        </symbol-layer>\r\n                  </symbol>\r\n                </section>\r\n              </section>\r\n            </evvivan>";

            String output = circ_file_header + Environment.NewLine + circ_file_content + Environment.NewLine + circ_file_footer;
            return output;
        }

        #endregion


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.BrowseHatchingSettingsButton = new System.Windows.Forms.Button();
            this.HatchingPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.HatchingPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // BrowseHatchingSettingsButton
            // 
            this.BrowseHatchingSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseHatchingSettingsButton.Location = new System.Drawing.Point(91, 0);
            this.BrowseHatchingSettingsButton.Name = "BrowseHatchingSettingsButton";
            this.BrowseHatchingSettingsButton.Size = new System.Drawing.Size(37, 21);
            this.BrowseHatchingSettingsButton.TabIndex = 0;
            this.BrowseHatchingSettingsButton.Text = "...";
            this.BrowseHatchingSettingsButton.UseVisualStyleBackColor = true;
            this.BrowseHatchingSettingsButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // HatchingPreview
            // 
            this.HatchingPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HatchingPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HatchingPreview.Location = new System.Drawing.Point(0, 0);
            this.HatchingPreview.Name = "HatchingPreview";
            this.HatchingPreview.Size = new System.Drawing.Size(85, 21);
            this.HatchingPreview.TabIndex = 3;
            this.HatchingPreview.TabStop = false;
            this.HatchingPreview.EnabledChanged += new System.EventHandler(this.HatchingPreview_EnabledChanged);
            // 
            // HatchingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HatchingPreview);
            this.Controls.Add(this.BrowseHatchingSettingsButton);
            this.Name = "HatchingControl";
            this.Size = new System.Drawing.Size(128, 21);
            this.Load += new System.EventHandler(this.HatchingControl_Load);
            this.Resize += new System.EventHandler(this.Control_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.HatchingPreview)).EndInit();
            this.ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Raised only after the dialog closes with OK, following _f448b_.
        /// </summary>
        public event EventHandler ValueChanged
        {
            // This forwards subscriptions to the private ValueChangedEvent delegate, which
            // BrowseButton_Click invokes.
            add { ValueChangedEvent += value; }
            remove { ValueChangedEvent -= value; }
        }
    }
}

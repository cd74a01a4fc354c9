/*
 * Dialog for editing up to six labelled intervals of one circuit component, found by id through
 * circ._f3e2_. On first activation _f72_ reads the component's _s26_ entries into a
 * CtrlDistLabels, with the range 0 to the linked component's "xMax". Apply clears all six label/x
 * parameter pairs and then writes back the valid grid rows in compact numbering. The dialog adds
 * itself to parentWnd._f10f1_ when built and removes itself when closed. Each handler closes the
 * dialog when the component can no longer be found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public class _c36_ : System.Windows.Forms.Form
    {
        private bool updating = false;
        public long _f5d_ { get { return componentId; } }
        /// <summary>
        /// Id of the edited component, read through _f5d_ whenever the component is looked up.
        /// </summary>
        private long componentId;

        private _c86_ parentWnd;
        
        FTCircuit circ;

        private System.ComponentModel.IContainer components = null;
        private CtrlDistLabels ctrlDistLabels;
        public System.Windows.Forms.Button ButtonHelp;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.ComboBox comboLayer;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// While true, the next activation loads the data, and the flag is then cleared.
        /// </summary>
        public bool _f804_ = true;


        public _c36_(FTCircuit ref_circ, long id, _c86_ parent_wnd)
        {
            InitializeComponent();
            SharedResources.TranslateControls(this);
            SharedResources.ReplaceHelpButton(this, ButtonHelp, new System.ComponentModel.CancelEventHandler(DlgDistLabels_HelpButtonClicked));
            this.parentWnd = parent_wnd;
            circ = ref_circ;

            // Paired with the removal in DlgDistLabels_FormClosed.
            parentWnd._f10f1_.Add(this);

            componentId = id;
        }

        /// <summary>
        /// Lists layers 1–255, creating any missing circ.Layers entry along the way, and selects
        /// the component's layer at index layer-1. A layer outside 0..255 falls back to 1; a layer
        /// of 0 gives index -1, which leaves nothing selected.
        /// </summary>
        private void PopulateLayerList()
        {
            FTComponent c = circ._f3e2_(_f5d_);
            if (c == null)
            {
                Close();
                return;
            }
            comboLayer.SuspendLayout();
            comboLayer.Items.Clear();
            for (int i = 1; i < 256; i++)
            {
                if (circ.Layers[i] == null) circ.Layers[i] = new FTCircuit._cf0_();

                string desc = circ.Layers[i].description != null ? circ.Layers[i].description : "";
                comboLayer.Items.Add(i.ToString() + " " + desc);
            }

            int layer = c.GraphProps.layer;
            if (layer < 0 || layer > 255) layer = 1;
            comboLayer.SelectedIndex = layer-1;
            comboLayer.ResumeLayout();
        }

        /// <summary>
        /// Loads the component into the grid between circ._f216f_ and circ._f2171_. The closing
        /// call also runs after an exception, because the catch is empty.
        /// </summary>
        public void _f72_()
        {
            FTComponent c = circ._f3e2_(_f5d_);
            if (c == null)
            {
                Close();
                return;
            }
            circ._f216f_();
            try
            {
                GalriVia._c166_._c167_ model = parentWnd._f809_._f2e07_(c._f2633_.MoName);
                // A component without parameters gets them from the model found by MoName, and the
                // circuit is marked changed.
                if (c._f2633_.Parameter == null && model != null)
                {
                    c._f2633_.Parameter = model._f3936_();
                    circ.SetChangedFlag();
                }

                PopulateLayerList();

                FTComponent vol = null;
                if (c._f26fb_ != null && c._f26fb_._f26f9_ > 0)
                    vol = circ._f3e2_(c._f26fb_._f26f9_);

                // Without a linked component, h stays 0, so the allowed range is 0..0.
                double h = 0;
                if (vol != null)
                    vol._f2633_._f2a20_("xMax", out h);

                FTComponent._s26_[] rm_pos = c._f29e7_(false);
                
                // The default unit depends on the parentWnd setting and is replaced by the unit of
                // the linked "xMax" parameter when one exists.
                FTUnitLength unit = parentWnd._f11e2_._f112a_ == _f25f4_._ead_ || parentWnd._f11e2_._f112a_ == _f25f4_._eae_ ?
                    FTUnitLength.Unit_in : FTUnitLength.Unit_mm;
                if (vol != null)
                    unit = FTConvert.GetFTUnitLength(vol._f2633_._f9bb_("xMax").unit.GetUnitString()); 
                
                ctrlDistLabels.Setup(new Dictionary<long, FTComponent._s26_[]>() { {_f5d_, rm_pos } }, 
                   0, h, unit);


                SharedResources.TranslateControls(this);
            }
            catch
            {
            }
            circ._f2171_();
        }

        void DlgDistLabels_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentWnd._f10f1_.Remove(this);
        }

        /// <summary>
        /// Apply and OK are enabled only while circ._f203a_ is None. Data is loaded only on the
        /// first activation, while _f804_ is true.
        /// </summary>
        void DlgDistLabels_Activated(object sender, EventArgs e)
        {
            if ((circ == null) || (circ._f203a_ != FTCircuit._f2039_.None))
            {
                ButtonApply.Enabled = ButtonOK.Enabled = false;
                return;
            }
            else
            {
                ButtonApply.Enabled = ButtonOK.Enabled = true;
            }

            if (!_f804_)
                return;
            _f804_ = false;
            try
            {
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                {
                    this.Close();
                    return;
                }

               
                if (!updating)
                    _f72_();
                circ._f3fb_();
                if (comp.GraphProps.visible)
                    comp.SelectObject();
                parentWnd.InvalidateAllViews(circ, true);
            }
            catch { }
        }

        void ButtonOK_Click(object sender, EventArgs e)
        {
            ButtonApply_Click(sender, e);
            parentWnd.Activate();
            this.Close();
        }

        void ButtonCancel_Click(object sender, EventArgs e)
        {
            parentWnd.Activate();
            this.Close();
        }

        /// <summary>
        /// Writes the grid back into the component. All six label and x parameters are reset first,
        /// so slots that are now empty do not keep old values.
        /// </summary>
        void ButtonApply_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5d_);
            if (c == null)
            {
                this.Close();
                return;
            }

            circ._f216f_();
            circ.SetChangedFlag();
            circ._f21d5_();
            c.changed = true;
            try
            {
                // Combo index 0 is layer 1.
                int layer = comboLayer.SelectedIndex + 1;
                c.GraphProps.layer = layer;

                for (int i = 1; i <= 6; i++)
                {
                    c._f2633_._f2a24_("label" + i.ToString(), "");

                    GalriVia._c166_._c167_.FTParameterReal x1 = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_("x" + i.ToString() + "1");
                    x1.SetValue(0);
                    GalriVia._c166_._c167_.FTParameterReal x2 = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_("x" + i.ToString() + "2");
                    x2.SetValue(0);
                }

                Dictionary<long, FTComponent._s26_[]> dict = ctrlDistLabels.GetValues();
                // If GetValues has no entry for this id, the lookup throws and the catch leaves
                // all six slots cleared.
                FTComponent._s26_[] rm_pos = dict[_f5d_];

                // Valid rows are renumbered without gaps: if only rows 1 and 3 qualify, they are
                // stored as label1/x11/x12 and label2/x21/x22.
                int idx = 0;
                foreach (FTComponent._s26_ ps in rm_pos)
                    if (!string.IsNullOrEmpty(ps.label) && ps.left >= 0 && ps.right >= 0)
                    {
                        idx++;

                        c._f2633_._f2a24_("label" + idx.ToString(), ps.label);

                        GalriVia._c166_._c167_.FTParameterReal x1 = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_("x" + idx.ToString() + "1");
                        x1.SetValue(ps.left, FTConvert.GetUnitLengthStr(ps.unit));

                        GalriVia._c166_._c167_.FTParameterReal x2 = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_("x" + idx.ToString() + "2");
                        x2.SetValue(ps.right, FTConvert.GetUnitLengthStr(ps.unit));
                    }
                        

            }
            catch
            {
            }
            // Runs after the write whether or not it failed; _f72_ then reloads the grid from the
            // stored values.
            circ._f220a_("~ActionEditProperties", true);
            circ._f2171_();
            circ._f20a1_();
            if (!updating)
                _f72_();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            SharedResources.OpenHelp(this, "dlg-dist-rule-labels");
        }


        /// <summary>
        /// Cancels the caption help request and opens the same help page as the Help button.
        /// </summary>
        private void DlgDistLabels_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        private void DlgDistLabels_Load(object sender, EventArgs e)
        {
            // Fits the grid control to the form width minus the horizontal padding.
            ctrlDistLabels.Width = this.Width - Padding.Left - Padding.Right;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components before base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.comboLayer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlDistLabels = new CtrlDistLabels();
            this.SuspendLayout();
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(357, 218);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 3;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(261, 218);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 2;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(180, 218);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(99, 218);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // comboLayer
            // 
            this.comboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLayer.FormattingEnabled = true;
            this.comboLayer.Location = new System.Drawing.Point(165, 12);
            this.comboLayer.Name = "comboLayer";
            this.comboLayer.Size = new System.Drawing.Size(251, 21);
            this.comboLayer.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(74, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "~LabelLayer";
            // 
            // ctrlDistLabels
            // 
            this.ctrlDistLabels.Location = new System.Drawing.Point(12, 39);
            this.ctrlDistLabels.Name = "ctrlDistLabels";
            this.ctrlDistLabels.Size = new System.Drawing.Size(420, 173);
            this.ctrlDistLabels.TabIndex = 6;
            // 
            // DlgDistLabels
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(444, 253);
            this.Controls.Add(this.comboLayer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ctrlDistLabels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDistLabels";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~CylinderDistanceRule";
            this.Activated += new System.EventHandler(this.DlgDistLabels_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgDistLabels_FormClosed);
            this.Load += new System.EventHandler(this.DlgDistLabels_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

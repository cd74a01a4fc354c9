using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Messaging;

namespace EvviVan
{
    public partial class _cdf_ : Form
    {
        private void _ff_()
        {
            // A single style object used only for the action column's default cell style.
            System.Windows.Forms.DataGridViewCellStyle buttonCellStyle = new DataGridViewCellStyle();
            // Used only for the translation-table button's image, which comes from the form's
            // resource file.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_cdf_));
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this._f1ee6_ = new System.Windows.Forms.DataGridView();
            this._fab8_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._fab9_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._f1ef2_ = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Inherit = new GalriVia._c156_._c157_();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._f1d27_ = new System.Windows.Forms.Button();
            this._f1d25_ = new System.Windows.Forms.PictureBox();
            this._f1d28_ = new System.Windows.Forms.TextBox();
            this._fa7_ = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._f1d2f_ = new System.Windows.Forms.Button();
            this._f1eea_ = new System.Windows.Forms.Button();
            this._f1ee9_ = new System.Windows.Forms.CheckBox();
            this._f1d2a_ = new System.Windows.Forms.Button();
            this._f1ee8_ = new System.Windows.Forms.Button();
            this._f1ee7_ = new System.Windows.Forms.GroupBox();
            this._f1f0d_ = new System.Windows.Forms.TextBox();
            this._f1f0e_ = new System.Windows.Forms.Label();
            this._f9fd_ = new System.Windows.Forms.Button();
            this._f1cb4_ = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._f1eeb_ = new System.Windows.Forms.TabControl();
            this._f1f16_ = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._f1f1b_ = new System.Windows.Forms.Button();
            this._f1eec_ = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonShowTranslationTable = new System.Windows.Forms.ToolStripButton();
            this._f1eee_ = new System.Windows.Forms.TabPage();
            this._f1ef7_ = new System.Windows.Forms.CheckBox();
            this._fa1f_ = new System.Windows.Forms.GroupBox();
            this._f1ef1_ = new System.Windows.Forms.Panel();
            this._ff7e_ = new System.Windows.Forms.RadioButton();
            this._ff7d_ = new System.Windows.Forms.RadioButton();
            this._f9f2_ = new System.Windows.Forms.GroupBox();
            this._ff77_ = new System.Windows.Forms.TextBox();
            this._fbdb_ = new System.Windows.Forms.ComboBox();
            this._ff78_ = new System.Windows.Forms.TextBox();
            this._f69e_ = new System.Windows.Forms.Label();
            this._f6a0_ = new System.Windows.Forms.Label();
            this._f1eef_ = new System.Windows.Forms.RadioButton();
            this._f1ef0_ = new System.Windows.Forms.RadioButton();
            this._ff7b_ = new System.Windows.Forms.ComboBox();
            this._f1f0f_ = new System.Windows.Forms.TabPage();
            this._f1f2c_ = new System.Windows.Forms.CheckBox();
            this._f1f17_ = new System.Windows.Forms.RadioButton();
            this._f1f18_ = new System.Windows.Forms.RadioButton();
            this._f1f19_ = new System.Windows.Forms.RadioButton();
            this._f1f10_ = new System.Windows.Forms.Button();
            this._f1b04_ = new System.Windows.Forms.GroupBox();
            this._f1b09_ = new System.Windows.Forms.CheckBox();
            this._fa91_ = new System.Windows.Forms.Label();
            this._f1b08_ = new System.Windows.Forms.TextBox();
            this._f1b06_ = new System.Windows.Forms.ComboBox();
            this._fa1c_ = new System.Windows.Forms.Label();
            this._f1b01_ = new System.Windows.Forms.NumericUpDown();
            this._fa1d_ = new System.Windows.Forms.Label();
            this._f1b03_ = new System.Windows.Forms.GroupBox();
            this._f1b0a_ = new System.Windows.Forms.CheckBox();
            this._fa0c_ = new System.Windows.Forms.Label();
            this._f1b07_ = new System.Windows.Forms.TextBox();
            this._f1b05_ = new System.Windows.Forms.ComboBox();
            this._fa0b_ = new System.Windows.Forms.Label();
            this._f1b02_ = new System.Windows.Forms.NumericUpDown();
            this._fa09_ = new System.Windows.Forms.Label();
            this._f1940_ = new System.Windows.Forms.TabPage();
            this._f1f26_ = new System.Windows.Forms.Button();
            this._f1f1d_ = new System.Windows.Forms.Button();
            this._fa0d_ = new System.Windows.Forms.Label();
            this._f1966_ = new System.Windows.Forms.GroupBox();
            this._f195f_ = new System.Windows.Forms.ComboBox();
            this._fab1_ = new System.Windows.Forms.ComboBox();
            this._fa0e_ = new System.Windows.Forms.Label();
            this._f1b68_ = new System.Windows.Forms.ComboBox();
            this._fab0_ = new System.Windows.Forms.CheckBox();
            this._f1958_ = new System.Windows.Forms.TabPage();
            this._f1f24_ = new System.Windows.Forms.Button();
            this._f1f1c_ = new System.Windows.Forms.Button();
            this._fa24_ = new System.Windows.Forms.GroupBox();
            this._f1f01_ = new System.Windows.Forms.CheckBox();
            this._f1f02_ = new System.Windows.Forms.TextBox();
            this._fa25_ = new System.Windows.Forms.GroupBox();
            this._f1f03_ = new System.Windows.Forms.CheckBox();
            this._f1f04_ = new System.Windows.Forms.TextBox();
            this._faf0_ = new System.Windows.Forms.GroupBox();
            this._f1f05_ = new System.Windows.Forms.CheckBox();
            this._f1f06_ = new System.Windows.Forms.TextBox();
            this._f1f00_ = new System.Windows.Forms.CheckBox();
            this._f1959_ = new DsgnCtrl._c212_();
            this._f1967_ = new System.Windows.Forms.TabPage();
            this._f1f25_ = new System.Windows.Forms.Button();
            this._f1f1e_ = new System.Windows.Forms.Button();
            this._f1f0c_ = new RefCtrl._c22c_();
            this._f1f0b_ = new System.Windows.Forms.CheckBox();
            this._f1ef3_ = new System.Windows.Forms.TabPage();
            this._f1f29_ = new System.Windows.Forms.Button();
            this._f1f1f_ = new System.Windows.Forms.Button();
            this._f6af_ = new System.Windows.Forms.GroupBox();
            this._f1b69_ = new System.Windows.Forms.Label();
            this._f1946_ = new System.Windows.Forms.CheckBox();
            this._f1982_ = new System.Windows.Forms.TabPage();
            this._f1f27_ = new System.Windows.Forms.Button();
            this._f1f20_ = new System.Windows.Forms.Button();
            this._f1f11_ = new System.Windows.Forms.CheckBox();
            this._f198e_ = new _cd0_();
            this._f198c_ = new System.Windows.Forms.TabPage();
            this._f1f28_ = new System.Windows.Forms.Button();
            this._f1f21_ = new System.Windows.Forms.Button();
            this._f1f12_ = new System.Windows.Forms.CheckBox();
            this._f198d_ = new _c64_();
            this._f1f13_ = new System.Windows.Forms.TabPage();
            this._f1f2a_ = new System.Windows.Forms.Button();
            this._f1f23_ = new System.Windows.Forms.Button();
            this._f1990_ = new _c50_();
            this._f1f14_ = new System.Windows.Forms.CheckBox();
            this._f1991_ = new System.Windows.Forms.TabPage();
            this._f1f2b_ = new System.Windows.Forms.Button();
            this._f1f22_ = new System.Windows.Forms.Button();
            this._f1f15_ = new System.Windows.Forms.CheckBox();
            this._f1992_ = new _c59_();
            this._f1ef8_ = new System.Windows.Forms.TabPage();
            this._f1f1a_ = new System.Windows.Forms.CheckBox();
            this._f1eff_ = new System.Windows.Forms.CheckBox();
            this._faa0_ = new System.Windows.Forms.Label();
            this._f1ef9_ = new System.Windows.Forms.ComboBox();
            this._f1efa_ = new System.Windows.Forms.TextBox();
            this._f1efb_ = new System.Windows.Forms.RadioButton();
            this._f1efc_ = new System.Windows.Forms.RadioButton();
            this._f1efd_ = new System.Windows.Forms.RadioButton();
            this._f1efe_ = new System.Windows.Forms.RadioButton();
            this._f1eed_ = new System.Windows.Forms.TabPage();
            this._f1f0a_ = new System.Windows.Forms.GroupBox();
            this._f1d00_ = new System.Windows.Forms.Label();
            this._fcf1_ = new System.Windows.Forms.TextBox();
            this._fabd_ = new System.Windows.Forms.Label();
            this._f1f09_ = new System.Windows.Forms.CheckBox();
            this._f9f6_ = new System.Windows.Forms.GroupBox();
            this._f1f07_ = new System.Windows.Forms.RadioButton();
            this._f1f08_ = new System.Windows.Forms.RadioButton();
            this._f29_ = new System.Windows.Forms.Button();
            this._fdca_ = new System.Windows.Forms.SaveFileDialog();
            this._f1ef4_ = new GalriVia._c156_._c157_();
            this._f1ef5_ = new GalriVia._c156_._c157_();
            this._f1ef6_ = new GalriVia._c156_._c157_();
            ((System.ComponentModel.ISupportInitialize)(this._f1ee6_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._f1d25_)).BeginInit();
            // Layout is suspended on every container before children are added and resumed at the
            // end, so the form is not laid out again for each property set.
            this._f1ee7_.SuspendLayout();
            this._f1eeb_.SuspendLayout();
            this._f1f16_.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._f1eec_.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this._f1eee_.SuspendLayout();
            this._fa1f_.SuspendLayout();
            this._f9f2_.SuspendLayout();
            this._f1f0f_.SuspendLayout();
            this._f1b04_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f1b01_)).BeginInit();
            this._f1b03_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f1b02_)).BeginInit();
            this._f1940_.SuspendLayout();
            this._f1966_.SuspendLayout();
            this._f1958_.SuspendLayout();
            this._fa24_.SuspendLayout();
            this._fa25_.SuspendLayout();
            this._faf0_.SuspendLayout();
            this._f1967_.SuspendLayout();
            this._f1ef3_.SuspendLayout();
            this._f6af_.SuspendLayout();
            this._f1982_.SuspendLayout();
            this._f198c_.SuspendLayout();
            this._f1f13_.SuspendLayout();
            this._f1991_.SuspendLayout();
            this._f1ef8_.SuspendLayout();
            this._f1eed_.SuspendLayout();
            this._f1f0a_.SuspendLayout();
            this._f9f6_.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Cancel skips validation, so the Validating handlers on the paper width, paper height
            // and unit length boxes cannot trap the user in the dialog while one of them holds
            // text that does not pass. Without this, pressing Cancel would first run validation on
            // the focused box, and a cancelled Validating event would keep focus there and block
            // the close.
            this.ButtonCancel.CausesValidation = false;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(424, 481);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Windows Forms copies this DialogResult to the form before the Click handler `_f27_`
            // runs, so the dialog closes as OK once that handler returns. The handler can stop the
            // close by setting the form's DialogResult back to None.
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(343, 481);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this._f27_);
            // 
            // _f1ee6_
            // 
            this._f1ee6_.AllowUserToDeleteRows = false;
            // User-added rows stay allowed because AllowUserToAddRows keeps its default of true.
            // The grid therefore shows a blank new row at the bottom, and edit and selection
            // handlers can be called for that row.
            this._f1ee6_.AllowUserToResizeRows = false;
            this._f1ee6_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1ee6_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._f1ee6_.BackgroundColor = System.Drawing.SystemColors.Control;
            this._f1ee6_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._f1ee6_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The order here fixes the column indexes: 0 attribute, 1 value, 2 action button, 3
            // inherit, 4 comment. Code that reads cells by position relies on this order, so
            // insert new columns at the end.
            this._f1ee6_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._fab8_,
            this._fab9_,
            this._f1ef2_,
            this.Inherit,
            this.Comment});
            this._f1ee6_.Location = new System.Drawing.Point(3, 28);
            // With single selection and whole-row selection, SelectionChanged in `_f1eac_` sees at
            // most one selected row, which may be the new row or no row at all.
            this._f1ee6_.MultiSelect = false;
            this._f1ee6_.Name = "_f1ee6_";
            this._f1ee6_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._f1ee6_.Size = new System.Drawing.Size(554, 276);
            this._f1ee6_.TabIndex = 22;
            // CellBeginEdit can cancel the edit through its event args. `_f1ebf_` is where a cell
            // is kept read-only depending on the row, and `_f1ec0_` takes the edited value
            // afterwards.
            this._f1ee6_.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._f1ebf_);
            this._f1ee6_.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._f1ec0_);
            this._f1ee6_.SelectionChanged += new System.EventHandler(this._f1eac_);
            // 
            // _fab8_
            // 
            this._fab8_.HeaderText = "~ColumnHeaderAttribute";
            this._fab8_.Name = "_fab8_";
            // 
            // _fab9_
            // 
            this._fab9_.HeaderText = "~ColumnHeaderValue";
            this._fab9_.Name = "_fab9_";
            // 
            // _f1ef2_
            // 
            buttonCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // A button cell whose value is null shows this text. Rows therefore get a caption on
            // the action button without setting a value per row.
            buttonCellStyle.NullValue = "~Button";
            this._f1ef2_.DefaultCellStyle = buttonCellStyle;
            this._f1ef2_.HeaderText = "~ColumnHeaderAction";
            this._f1ef2_.Name = "_f1ef2_";
            // 
            // Inherit
            // 
            this.Inherit.HeaderText = "~ColumnHeaderInheritFromParentNode";
            this.Inherit.Name = "Inherit";
            // 
            // Comment
            // 
            this.Comment.HeaderText = "~ColumnHeaderComment";
            this.Comment.Name = "Comment";
            // 
            // _f1d27_
            // 
            this._f1d27_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1d27_.Location = new System.Drawing.Point(431, 6);
            this._f1d27_.Name = "_f1d27_";
            this._f1d27_.Size = new System.Drawing.Size(126, 23);
            this._f1d27_.TabIndex = 3;
            this._f1d27_.Text = "~ButtonBrowse";
            this._f1d27_.UseVisualStyleBackColor = true;
            // The browse button on the drawing frame page starts hidden, so its Click handler
            // `_f1d0e_` cannot run until code shows it.
            this._f1d27_.Visible = false;
            this._f1d27_.Click += new System.EventHandler(this._f1d0e_);
            // 
            // _f1d25_
            // 
            this._f1d25_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._f1d25_.Location = new System.Drawing.Point(3, 29);
            this._f1d25_.Name = "_f1d25_";
            this._f1d25_.Size = new System.Drawing.Size(192, 192);
            this._f1d25_.TabIndex = 25;
            this._f1d25_.TabStop = false;
            // 
            // _f1d28_
            // 
            this._f1d28_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1d28_.Location = new System.Drawing.Point(6, 19);
            this._f1d28_.Name = "_f1d28_";
            this._f1d28_.Size = new System.Drawing.Size(344, 20);
            this._f1d28_.TabIndex = 0;
            // The drawing frame file path runs `_f1e9c_` on every keystroke as well.
            this._f1d28_.TextChanged += new System.EventHandler(this._f1e9c_);
            // 
            // _fa7_
            // 
            this._fa7_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fa7_.Location = new System.Drawing.Point(112, 44);
            this._fa7_.Name = "_fa7_";
            this._fa7_.Size = new System.Drawing.Size(223, 20);
            this._fa7_.TabIndex = 1;
            this._fa7_.TextChanged += new System.EventHandler(this._f1e63_);
            // Enter and Leave handlers bracket editing of the description. Any state set on Enter
            // is expected to be undone on Leave.
            this._fa7_.Enter += new System.EventHandler(this._f1ee4_);
            this._fa7_.Leave += new System.EventHandler(this._f1ee5_);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "~LabelDescription";
            // 
            // _f1d2f_
            // 
            this._f1d2f_.Location = new System.Drawing.Point(6, 74);
            this._f1d2f_.Name = "_f1d2f_";
            this._f1d2f_.Size = new System.Drawing.Size(177, 23);
            this._f1d2f_.TabIndex = 3;
            this._f1d2f_.Text = "~ButtonEdit";
            this._f1d2f_.UseVisualStyleBackColor = true;
            this._f1d2f_.Click += new System.EventHandler(this._f1d17_);
            // 
            // _f1eea_
            // 
            this._f1eea_.Location = new System.Drawing.Point(6, 45);
            this._f1eea_.Name = "_f1eea_";
            this._f1eea_.Size = new System.Drawing.Size(177, 23);
            this._f1eea_.TabIndex = 1;
            this._f1eea_.Text = "~ButtonPick";
            this._f1eea_.UseVisualStyleBackColor = true;
            this._f1eea_.Click += new System.EventHandler(this._f1ea2_);
            // 
            // _f1ee9_
            // 
            this._f1ee9_.AutoSize = true;
            this._f1ee9_.Location = new System.Drawing.Point(3, 6);
            this._f1ee9_.Name = "_f1ee9_";
            this._f1ee9_.Size = new System.Drawing.Size(173, 17);
            this._f1ee9_.TabIndex = 0;
            this._f1ee9_.Text = "~OptionInheritFromParentNode";
            this._f1ee9_.UseVisualStyleBackColor = true;
            this._f1ee9_.CheckedChanged += new System.EventHandler(this._f1ea0_);
            // 
            // _f1d2a_
            // 
            this._f1d2a_.Location = new System.Drawing.Point(207, 138);
            this._f1d2a_.Name = "_f1d2a_";
            this._f1d2a_.Size = new System.Drawing.Size(237, 23);
            this._f1d2a_.TabIndex = 5;
            this._f1d2a_.Text = "~ButtonRemoveLocalDrawingFrame";
            this._f1d2a_.UseVisualStyleBackColor = true;
            this._f1d2a_.Click += new System.EventHandler(this._f1d1b_);
            // 
            // _f1ee8_
            // 
            this._f1ee8_.Location = new System.Drawing.Point(207, 167);
            this._f1ee8_.Name = "_f1ee8_";
            this._f1ee8_.Size = new System.Drawing.Size(237, 23);
            this._f1ee8_.TabIndex = 6;
            this._f1ee8_.Text = "~ButtonReloadDrawingFrameAttributes";
            this._f1ee8_.UseVisualStyleBackColor = true;
            this._f1ee8_.Click += new System.EventHandler(this._f1e9e_);
            // 
            // _f1ee7_
            // 
            this._f1ee7_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1ee7_.Controls.Add(this._f1f0d_);
            this._f1ee7_.Controls.Add(this._f1f0e_);
            this._f1ee7_.Controls.Add(this._f9fd_);
            this._f1ee7_.Controls.Add(this._f1cb4_);
            this._f1ee7_.Controls.Add(this.label3);
            this._f1ee7_.Controls.Add(this._fa7_);
            this._f1ee7_.Controls.Add(this.label1);
            this._f1ee7_.Location = new System.Drawing.Point(15, 12);
            this._f1ee7_.Name = "_f1ee7_";
            this._f1ee7_.Size = new System.Drawing.Size(565, 70);
            this._f1ee7_.TabIndex = 0;
            this._f1ee7_.TabStop = false;
            this._f1ee7_.Text = "~LabelProperties";
            // 
            // _f1f0d_
            // 
            this._f1f0d_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1f0d_.Location = new System.Drawing.Point(442, 44);
            this._f1f0d_.Name = "_f1f0d_";
            this._f1f0d_.Size = new System.Drawing.Size(111, 20);
            this._f1f0d_.TabIndex = 3;
            // 
            // _f1f0e_
            // 
            this._f1f0e_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1f0e_.AutoSize = true;
            this._f1f0e_.Location = new System.Drawing.Point(346, 47);
            this._f1f0e_.Name = "_f1f0e_";
            this._f1f0e_.Size = new System.Drawing.Size(76, 13);
            this._f1f0e_.TabIndex = 2;
            this._f1f0e_.Text = "~PageNumber";
            // 
            // _f9fd_
            // 
            this._f9fd_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f9fd_.Location = new System.Drawing.Point(442, 16);
            this._f9fd_.Name = "_f9fd_";
            this._f9fd_.Size = new System.Drawing.Size(111, 23);
            this._f9fd_.TabIndex = 6;
            this._f9fd_.Text = "~ButtonBrowse";
            this._f9fd_.UseVisualStyleBackColor = true;
            // This button is captioned as a browse button but is wired to the rename handler.
            this._f9fd_.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // _f1cb4_
            // 
            this._f1cb4_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1cb4_.Location = new System.Drawing.Point(112, 18);
            this._f1cb4_.Name = "_f1cb4_";
            this._f1cb4_.Size = new System.Drawing.Size(324, 20);
            this._f1cb4_.TabIndex = 5;
            // Editing the file name runs `_f1eae_` on every keystroke, not only when editing ends.
            this._f1cb4_.TextChanged += new System.EventHandler(this._f1eae_);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "~LabelFileName";
            // 
            // _f1eeb_
            // 
            this._f1eeb_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The order of adding pages sets their display order. The pages' TabIndex values do
            // not.
            this._f1eeb_.Controls.Add(this._f1f16_);
            this._f1eeb_.Controls.Add(this._f1eec_);
            this._f1eeb_.Controls.Add(this._f1eee_);
            this._f1eeb_.Controls.Add(this._f1f0f_);
            this._f1eeb_.Controls.Add(this._f1940_);
            this._f1eeb_.Controls.Add(this._f1958_);
            this._f1eeb_.Controls.Add(this._f1967_);
            this._f1eeb_.Controls.Add(this._f1ef3_);
            this._f1eeb_.Controls.Add(this._f1982_);
            this._f1eeb_.Controls.Add(this._f198c_);
            this._f1eeb_.Controls.Add(this._f1f13_);
            this._f1eeb_.Controls.Add(this._f1991_);
            this._f1eeb_.Controls.Add(this._f1ef8_);
            this._f1eeb_.Controls.Add(this._f1eed_);
            this._f1eeb_.Location = new System.Drawing.Point(12, 88);
            // Multiline tabs wrap the 14 pages into several header rows. The pages' Location of
            // 4,76 reflects the height of those rows at design size and is recomputed by the
            // control.
            this._f1eeb_.Multiline = true;
            this._f1eeb_.Name = "_f1eeb_";
            // The dialog opens on the first page added, the drawing frame page.
            this._f1eeb_.SelectedIndex = 0;
            this._f1eeb_.Size = new System.Drawing.Size(568, 387);
            // FillToRight stretches the tabs so that each row of headers spans the full width.
            this._f1eeb_.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this._f1eeb_.TabIndex = 31;
            // 
            // _f1f16_
            // 
            this._f1f16_.Controls.Add(this.groupBox1);
            this._f1f16_.Controls.Add(this._f1ee9_);
            this._f1f16_.Controls.Add(this._f1d2a_);
            this._f1f16_.Controls.Add(this._f1d25_);
            this._f1f16_.Controls.Add(this._f1ee8_);
            this._f1f16_.Controls.Add(this._f1d27_);
            this._f1f16_.Location = new System.Drawing.Point(4, 76);
            this._f1f16_.Name = "_f1f16_";
            this._f1f16_.Size = new System.Drawing.Size(560, 307);
            this._f1f16_.TabIndex = 13;
            this._f1f16_.Text = "~LabelDrawingFrame";
            this._f1f16_.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._f1f1b_);
            this.groupBox1.Controls.Add(this._f1d28_);
            this.groupBox1.Controls.Add(this._f1d2f_);
            this.groupBox1.Controls.Add(this._f1eea_);
            this.groupBox1.Location = new System.Drawing.Point(201, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 103);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~LabelDrawingFrameFile";
            // 
            // _f1f1b_
            // 
            this._f1f1b_.Location = new System.Drawing.Point(189, 45);
            this._f1f1b_.Name = "_f1f1b_";
            this._f1f1b_.Size = new System.Drawing.Size(161, 23);
            this._f1f1b_.TabIndex = 2;
            this._f1f1b_.Text = "~ActionReloadFile";
            this._f1f1b_.UseVisualStyleBackColor = true;
            this._f1f1b_.Click += new System.EventHandler(this._f1ed1_);
            // 
            // _f1eec_
            // 
            this._f1eec_.BackColor = System.Drawing.SystemColors.Control;
            this._f1eec_.Controls.Add(this.toolStrip1);
            this._f1eec_.Controls.Add(this._f1ee6_);
            this._f1eec_.Location = new System.Drawing.Point(4, 76);
            this._f1eec_.Name = "_f1eec_";
            this._f1eec_.Size = new System.Drawing.Size(560, 307);
            this._f1eec_.TabIndex = 0;
            this._f1eec_.Text = "~TabAttributes";
            // Leaving the attributes page runs `_f1eaf_`. Switching to another tab or pressing OK
            // while on this page triggers it.
            this._f1eec_.Leave += new System.EventHandler(this._f1eaf_);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowTranslationTable});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonShowTranslationTable
            // 
            this.toolStripButtonShowTranslationTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            // The translation-table button starts disabled. Something else must enable it before
            // it can raise `_f9b4_`.
            this.toolStripButtonShowTranslationTable.Enabled = false;
            this.toolStripButtonShowTranslationTable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTranslationTable.Image")));
            this.toolStripButtonShowTranslationTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTranslationTable.Name = "toolStripButtonShowTranslationTable";
            this.toolStripButtonShowTranslationTable.Size = new System.Drawing.Size(172, 22);
            this.toolStripButtonShowTranslationTable.Text = "~ButtonShowTranslationTable";
            this.toolStripButtonShowTranslationTable.Click += new System.EventHandler(this._f9b4_);
            // 
            // _f1eee_
            // 
            this._f1eee_.Controls.Add(this._f1ef7_);
            this._f1eee_.Controls.Add(this._fa1f_);
            this._f1eee_.Controls.Add(this._f9f2_);
            this._f1eee_.Location = new System.Drawing.Point(4, 76);
            this._f1eee_.Name = "_f1eee_";
            this._f1eee_.Padding = new System.Windows.Forms.Padding(3);
            this._f1eee_.Size = new System.Drawing.Size(560, 307);
            this._f1eee_.TabIndex = 2;
            this._f1eee_.Text = "~TabDrawingSize";
            this._f1eee_.UseVisualStyleBackColor = true;
            // 
            // _f1ef7_
            // 
            this._f1ef7_.AutoSize = true;
            this._f1ef7_.Location = new System.Drawing.Point(12, 10);
            this._f1ef7_.Name = "_f1ef7_";
            this._f1ef7_.Size = new System.Drawing.Size(183, 17);
            this._f1ef7_.TabIndex = 3;
            this._f1ef7_.Text = "~OptionAdoptFromDrawingFrame";
            this._f1ef7_.UseVisualStyleBackColor = true;
            this._f1ef7_.CheckedChanged += new System.EventHandler(this._f1ea4_);
            // 
            // _fa1f_
            // 
            this._fa1f_.Controls.Add(this._f1ef1_);
            this._fa1f_.Controls.Add(this._ff7e_);
            this._fa1f_.Controls.Add(this._ff7d_);
            this._fa1f_.Location = new System.Drawing.Point(6, 149);
            this._fa1f_.Name = "_fa1f_";
            this._fa1f_.Size = new System.Drawing.Size(398, 100);
            this._fa1f_.TabIndex = 2;
            this._fa1f_.TabStop = false;
            this._fa1f_.Text = "~LabelPaperOrientation";
            // 
            // _f1ef1_
            // 
            this._f1ef1_.Location = new System.Drawing.Point(213, 18);
            this._f1ef1_.Name = "_f1ef1_";
            this._f1ef1_.Size = new System.Drawing.Size(72, 72);
            this._f1ef1_.TabIndex = 2;
            // This panel has no child controls and shows only what `_f1e8b_` draws. Anything that
            // changes the orientation has to invalidate it for the preview to update.
            this._f1ef1_.Paint += new System.Windows.Forms.PaintEventHandler(this._f1e8b_);
            // 
            // _ff7e_
            // 
            this._ff7e_.AutoSize = true;
            this._ff7e_.Location = new System.Drawing.Point(6, 65);
            this._ff7e_.Name = "_ff7e_";
            this._ff7e_.Size = new System.Drawing.Size(195, 17);
            this._ff7e_.TabIndex = 1;
            this._ff7e_.TabStop = true;
            this._ff7e_.Text = "~OptionPaperOrientationLandscape";
            this._ff7e_.UseVisualStyleBackColor = true;
            // Both orientation radios share `_f1ea3_`. Switching fires it twice, once for the
            // button being unchecked and once for the one being checked, so the handler must look
            // at Checked and not assume one call per change.
            this._ff7e_.CheckedChanged += new System.EventHandler(this._f1ea3_);
            // 
            // _ff7d_
            // 
            this._ff7d_.AutoSize = true;
            this._ff7d_.Location = new System.Drawing.Point(6, 31);
            this._ff7d_.Name = "_ff7d_";
            this._ff7d_.Size = new System.Drawing.Size(175, 17);
            this._ff7d_.TabIndex = 0;
            this._ff7d_.TabStop = true;
            this._ff7d_.Text = "~OptionPaperOrientationPortrait";
            this._ff7d_.UseVisualStyleBackColor = true;
            // Same handler as the landscape option. The radio buttons form one group because they
            // share the `_fa1f_` container.
            this._ff7d_.CheckedChanged += new System.EventHandler(this._f1ea3_);
            // 
            // _f9f2_
            // 
            this._f9f2_.Controls.Add(this._ff77_);
            this._f9f2_.Controls.Add(this._fbdb_);
            this._f9f2_.Controls.Add(this._ff78_);
            this._f9f2_.Controls.Add(this._f69e_);
            this._f9f2_.Controls.Add(this._f6a0_);
            this._f9f2_.Controls.Add(this._f1eef_);
            this._f9f2_.Controls.Add(this._f1ef0_);
            this._f9f2_.Controls.Add(this._ff7b_);
            this._f9f2_.Location = new System.Drawing.Point(6, 33);
            this._f9f2_.Name = "_f9f2_";
            this._f9f2_.Size = new System.Drawing.Size(398, 110);
            this._f9f2_.TabIndex = 1;
            this._f9f2_.TabStop = false;
            this._f9f2_.Text = "~LabelPaperDimensions";
            // 
            // _ff77_
            // 
            this._ff77_.Location = new System.Drawing.Point(213, 80);
            this._ff77_.Name = "_ff77_";
            this._ff77_.Size = new System.Drawing.Size(70, 20);
            this._ff77_.TabIndex = 6;
            // `_ff77_`, `_ff78_` and `_f1efa_` share both the TextChanged and the Validating
            // handler. Those handlers have to tell the boxes apart by sender, and a change to them
            // affects paper height, paper width and unit length alike.
            this._ff77_.TextChanged += new System.EventHandler(this._f1ea6_);
            // Validating runs when focus leaves the box for a control that causes validation.
            // Cancelling it keeps focus here, while Cancel and Escape bypass it.
            this._ff77_.Validating += new System.ComponentModel.CancelEventHandler(this._f1ea5_);
            // 
            // _fbdb_
            // 
            this._fbdb_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._fbdb_.FormattingEnabled = true;
            this._fbdb_.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in"});
            this._fbdb_.Location = new System.Drawing.Point(305, 69);
            this._fbdb_.Name = "_fbdb_";
            this._fbdb_.Size = new System.Drawing.Size(78, 21);
            this._fbdb_.TabIndex = 7;
            // 
            // _ff78_
            // 
            this._ff78_.Location = new System.Drawing.Point(213, 54);
            this._ff78_.Name = "_ff78_";
            this._ff78_.Size = new System.Drawing.Size(70, 20);
            this._ff78_.TabIndex = 4;
            this._ff78_.TextChanged += new System.EventHandler(this._f1ea6_);
            this._ff78_.Validating += new System.ComponentModel.CancelEventHandler(this._f1ea5_);
            // 
            // _f69e_
            // 
            this._f69e_.AutoSize = true;
            this._f69e_.Location = new System.Drawing.Point(150, 83);
            this._f69e_.Name = "_f69e_";
            this._f69e_.Size = new System.Drawing.Size(99, 13);
            this._f69e_.TabIndex = 5;
            this._f69e_.Text = "~LabelPaperHeight";
            // 
            // _f6a0_
            // 
            this._f6a0_.AutoSize = true;
            this._f6a0_.Location = new System.Drawing.Point(150, 57);
            this._f6a0_.Name = "_f6a0_";
            this._f6a0_.Size = new System.Drawing.Size(96, 13);
            this._f6a0_.TabIndex = 3;
            this._f6a0_.Text = "~LabelPaperWidth";
            // 
            // _f1eef_
            // 
            this._f1eef_.AutoSize = true;
            this._f1eef_.Location = new System.Drawing.Point(6, 70);
            this._f1eef_.Name = "_f1eef_";
            this._f1eef_.Size = new System.Drawing.Size(122, 17);
            this._f1eef_.TabIndex = 2;
            this._f1eef_.TabStop = true;
            this._f1eef_.Text = "~OptionUserDefined";
            this._f1eef_.UseVisualStyleBackColor = true;
            // The standard-size and user-defined radios share `_f1ea4_` with the adopt-from-frame
            // check box `_f1ef7_`. The handler therefore runs for three different senders and
            // twice per radio switch.
            this._f1eef_.CheckedChanged += new System.EventHandler(this._f1ea4_);
            // 
            // _f1ef0_
            // 
            this._f1ef0_.AutoSize = true;
            this._f1ef0_.Location = new System.Drawing.Point(6, 21);
            this._f1ef0_.Name = "_f1ef0_";
            this._f1ef0_.Size = new System.Drawing.Size(126, 17);
            this._f1ef0_.TabIndex = 0;
            this._f1ef0_.TabStop = true;
            this._f1ef0_.Text = "~OptionStandardSize";
            this._f1ef0_.UseVisualStyleBackColor = true;
            this._f1ef0_.CheckedChanged += new System.EventHandler(this._f1ea4_);
            // 
            // _ff7b_
            // 
            this._ff7b_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ff7b_.FormattingEnabled = true;
            // The list order fixes the index of each paper format: 0 to 5 are the ISO A5 to A0
            // sizes and 6 to 11 the US and Legal sizes. Reordering or inserting entries shifts
            // every index stored or compared elsewhere. No item is preselected, so the index is -1
            // until code picks one.
            this._ff7b_.Items.AddRange(new object[] {
            "DIN A5: 148 x  210 mm",
            "DIN A4: 210 x  297 mm",
            "DIN A3: 297 x  420 mm",
            "DIN A2: 420 x  594 mm",
            "DIN A1: 594 x  841 mm",
            "DIN A0: 841 x 1189 mm",
            "US A (Letter): 8.5 x 11 in",
            "Legal: 8.5 x 14 in",
            "US B: 11 x 17 in",
            "US C: 17 x 22 in",
            "US D: 22 x 34 in",
            "US E: 34 x 44 in"});
            this._ff7b_.Location = new System.Drawing.Point(153, 20);
            this._ff7b_.Name = "_ff7b_";
            this._ff7b_.Size = new System.Drawing.Size(230, 21);
            this._ff7b_.TabIndex = 1;
            // 
            // _f1f0f_
            // 
            this._f1f0f_.Controls.Add(this._f1f2c_);
            this._f1f0f_.Controls.Add(this._f1f17_);
            this._f1f0f_.Controls.Add(this._f1f18_);
            this._f1f0f_.Controls.Add(this._f1f19_);
            this._f1f0f_.Controls.Add(this._f1f10_);
            this._f1f0f_.Controls.Add(this._f1b04_);
            this._f1f0f_.Controls.Add(this._f1b03_);
            this._f1f0f_.Location = new System.Drawing.Point(4, 76);
            this._f1f0f_.Name = "_f1f0f_";
            this._f1f0f_.Padding = new System.Windows.Forms.Padding(3);
            this._f1f0f_.Size = new System.Drawing.Size(560, 307);
            this._f1f0f_.TabIndex = 8;
            this._f1f0f_.Text = "~TabPageDividerProps";
            this._f1f0f_.UseVisualStyleBackColor = true;
            // 
            // _f1f2c_
            // 
            this._f1f2c_.AutoSize = true;
            this._f1f2c_.Location = new System.Drawing.Point(6, 242);
            this._f1f2c_.Name = "_f1f2c_";
            this._f1f2c_.Size = new System.Drawing.Size(146, 17);
            this._f1f2c_.TabIndex = 6;
            this._f1f2c_.Text = "~OptionSkipLettersIandO";
            this._f1f2c_.UseVisualStyleBackColor = true;
            this._f1f2c_.CheckedChanged += new System.EventHandler(this._f1ee2_);
            // 
            // _f1f17_
            // 
            this._f1f17_.AutoSize = true;
            this._f1f17_.Location = new System.Drawing.Point(6, 61);
            this._f1f17_.Name = "_f1f17_";
            this._f1f17_.Size = new System.Drawing.Size(133, 17);
            this._f1f17_.TabIndex = 2;
            this._f1f17_.TabStop = true;
            this._f1f17_.Text = "~OptionSetupManually";
            this._f1f17_.UseVisualStyleBackColor = true;
            // The three divider-source radios share `_f1ec5_` and sit directly on the tab page, so
            // they form one group apart from the radios inside the row and column groups.
            this._f1f17_.CheckedChanged += new System.EventHandler(this._f1ec5_);
            // 
            // _f1f18_
            // 
            this._f1f18_.AutoSize = true;
            this._f1f18_.Location = new System.Drawing.Point(6, 38);
            this._f1f18_.Name = "_f1f18_";
            this._f1f18_.Size = new System.Drawing.Size(175, 17);
            this._f1f18_.TabIndex = 1;
            this._f1f18_.TabStop = true;
            this._f1f18_.Text = "~OptionAdoptFromCurrentPaths";
            this._f1f18_.UseVisualStyleBackColor = true;
            this._f1f18_.CheckedChanged += new System.EventHandler(this._f1ec5_);
            // 
            // _f1f19_
            // 
            this._f1f19_.AutoSize = true;
            this._f1f19_.Location = new System.Drawing.Point(6, 15);
            this._f1f19_.Name = "_f1f19_";
            this._f1f19_.Size = new System.Drawing.Size(182, 17);
            this._f1f19_.TabIndex = 0;
            this._f1f19_.TabStop = true;
            this._f1f19_.Text = "~OptionAdoptFromDrawingFrame";
            this._f1f19_.UseVisualStyleBackColor = true;
            this._f1f19_.CheckedChanged += new System.EventHandler(this._f1ec5_);
            // 
            // _f1f10_
            // 
            this._f1f10_.Location = new System.Drawing.Point(417, 258);
            this._f1f10_.Name = "_f1f10_";
            this._f1f10_.Size = new System.Drawing.Size(137, 23);
            this._f1f10_.TabIndex = 5;
            this._f1f10_.Text = "~ButtonReset";
            this._f1f10_.UseVisualStyleBackColor = true;
            // Reset for the page divider settings goes through `_f1aff_`.
            this._f1f10_.Click += new System.EventHandler(this._f1aff_);
            // 
            // _f1b04_
            // 
            this._f1b04_.Controls.Add(this._f1b09_);
            this._f1b04_.Controls.Add(this._fa91_);
            this._f1b04_.Controls.Add(this._f1b08_);
            this._f1b04_.Controls.Add(this._f1b06_);
            this._f1b04_.Controls.Add(this._fa1c_);
            this._f1b04_.Controls.Add(this._f1b01_);
            this._f1b04_.Controls.Add(this._fa1d_);
            this._f1b04_.Location = new System.Drawing.Point(283, 91);
            this._f1b04_.Name = "_f1b04_";
            this._f1b04_.Size = new System.Drawing.Size(271, 136);
            this._f1b04_.TabIndex = 4;
            this._f1b04_.TabStop = false;
            this._f1b04_.Text = "~LabelPageDividerColumns";
            // 
            // _f1b09_
            // 
            this._f1b09_.AutoSize = true;
            this._f1b09_.Location = new System.Drawing.Point(9, 105);
            this._f1b09_.Name = "_f1b09_";
            this._f1b09_.Size = new System.Drawing.Size(147, 17);
            this._f1b09_.TabIndex = 6;
            this._f1b09_.Text = "~OptionDescendingOrder";
            this._f1b09_.UseVisualStyleBackColor = true;
            // 
            // _fa91_
            // 
            this._fa91_.AutoSize = true;
            this._fa91_.Location = new System.Drawing.Point(6, 75);
            this._fa91_.Name = "_fa91_";
            this._fa91_.Size = new System.Drawing.Size(79, 13);
            this._fa91_.TabIndex = 4;
            this._fa91_.Text = "~LabelFirstItem";
            // 
            // _f1b08_
            // 
            this._f1b08_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b08_.Location = new System.Drawing.Point(198, 72);
            this._f1b08_.Name = "_f1b08_";
            this._f1b08_.Size = new System.Drawing.Size(67, 20);
            this._f1b08_.TabIndex = 5;
            // 
            // _f1b06_
            // 
            this._f1b06_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b06_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._f1b06_.FormattingEnabled = true;
            // Numbering styles by index: 0 digits, 1 upper-case letters, 2 lower-case letters. The
            // row combo `_f1b05_` carries the same list, and the two must stay in step.
            this._f1b06_.Items.AddRange(new object[] {
            "1..99",
            "A..Z",
            "a..z"});
            this._f1b06_.Location = new System.Drawing.Point(198, 45);
            this._f1b06_.Name = "_f1b06_";
            this._f1b06_.Size = new System.Drawing.Size(67, 21);
            this._f1b06_.TabIndex = 3;
            // Column numbering change goes to `_f1afe_`, while the row combo uses `_f1afd_`. The
            // two groups are mirrored controls with separate handlers.
            this._f1b06_.SelectedIndexChanged += new System.EventHandler(this._f1afe_);
            // 
            // _fa1c_
            // 
            this._fa1c_.AutoSize = true;
            this._fa1c_.Location = new System.Drawing.Point(6, 48);
            this._fa1c_.Name = "_fa1c_";
            this._fa1c_.Size = new System.Drawing.Size(91, 13);
            this._fa1c_.TabIndex = 2;
            this._fa1c_.Text = "~LabelNumbering";
            // 
            // _f1b01_
            // 
            this._f1b01_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b01_.Location = new System.Drawing.Point(198, 19);
            this._f1b01_.Name = "_f1b01_";
            this._f1b01_.Size = new System.Drawing.Size(67, 20);
            this._f1b01_.TabIndex = 1;
            // 
            // _fa1d_
            // 
            this._fa1d_.AutoSize = true;
            this._fa1d_.Location = new System.Drawing.Point(6, 21);
            this._fa1d_.Name = "_fa1d_";
            this._fa1d_.Size = new System.Drawing.Size(77, 13);
            this._fa1d_.TabIndex = 0;
            this._fa1d_.Text = "~LabelNumber";
            // 
            // _f1b03_
            // 
            this._f1b03_.Controls.Add(this._f1b0a_);
            this._f1b03_.Controls.Add(this._fa0c_);
            this._f1b03_.Controls.Add(this._f1b07_);
            this._f1b03_.Controls.Add(this._f1b05_);
            this._f1b03_.Controls.Add(this._fa0b_);
            this._f1b03_.Controls.Add(this._f1b02_);
            this._f1b03_.Controls.Add(this._fa09_);
            this._f1b03_.Location = new System.Drawing.Point(6, 91);
            this._f1b03_.Name = "_f1b03_";
            this._f1b03_.Size = new System.Drawing.Size(271, 136);
            this._f1b03_.TabIndex = 3;
            this._f1b03_.TabStop = false;
            this._f1b03_.Text = "~LabelPageDividerRows";
            // 
            // _f1b0a_
            // 
            this._f1b0a_.AutoSize = true;
            this._f1b0a_.Location = new System.Drawing.Point(9, 105);
            this._f1b0a_.Name = "_f1b0a_";
            this._f1b0a_.Size = new System.Drawing.Size(147, 17);
            this._f1b0a_.TabIndex = 6;
            this._f1b0a_.Text = "~OptionDescendingOrder";
            this._f1b0a_.UseVisualStyleBackColor = true;
            // 
            // _fa0c_
            // 
            this._fa0c_.AutoSize = true;
            this._fa0c_.Location = new System.Drawing.Point(6, 75);
            this._fa0c_.Name = "_fa0c_";
            this._fa0c_.Size = new System.Drawing.Size(79, 13);
            this._fa0c_.TabIndex = 4;
            this._fa0c_.Text = "~LabelFirstItem";
            // 
            // _f1b07_
            // 
            this._f1b07_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b07_.Location = new System.Drawing.Point(198, 72);
            this._f1b07_.Name = "_f1b07_";
            this._f1b07_.Size = new System.Drawing.Size(67, 20);
            this._f1b07_.TabIndex = 5;
            // 
            // _f1b05_
            // 
            this._f1b05_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b05_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._f1b05_.FormattingEnabled = true;
            this._f1b05_.Items.AddRange(new object[] {
            "1..99",
            "A..Z",
            "a..z"});
            this._f1b05_.Location = new System.Drawing.Point(198, 45);
            this._f1b05_.Name = "_f1b05_";
            this._f1b05_.Size = new System.Drawing.Size(67, 21);
            this._f1b05_.TabIndex = 3;
            this._f1b05_.SelectedIndexChanged += new System.EventHandler(this._f1afd_);
            // 
            // _fa0b_
            // 
            this._fa0b_.AutoSize = true;
            this._fa0b_.Location = new System.Drawing.Point(6, 48);
            this._fa0b_.Name = "_fa0b_";
            this._fa0b_.Size = new System.Drawing.Size(91, 13);
            this._fa0b_.TabIndex = 2;
            this._fa0b_.Text = "~LabelNumbering";
            // 
            // _f1b02_
            // 
            this._f1b02_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._f1b02_.Location = new System.Drawing.Point(198, 19);
            this._f1b02_.Name = "_f1b02_";
            this._f1b02_.Size = new System.Drawing.Size(67, 20);
            this._f1b02_.TabIndex = 1;
            // 
            // _fa09_
            // 
            this._fa09_.AutoSize = true;
            this._fa09_.Location = new System.Drawing.Point(6, 21);
            this._fa09_.Name = "_fa09_";
            this._fa09_.Size = new System.Drawing.Size(77, 13);
            this._fa09_.TabIndex = 0;
            this._fa09_.Text = "~LabelNumber";
            // 
            // _f1940_
            // 
            this._f1940_.Controls.Add(this._f1f26_);
            this._f1940_.Controls.Add(this._f1f1d_);
            this._f1940_.Controls.Add(this._fa0d_);
            this._f1940_.Controls.Add(this._f1966_);
            this._f1940_.Controls.Add(this._f1b68_);
            this._f1940_.Controls.Add(this._fab0_);
            this._f1940_.Location = new System.Drawing.Point(4, 76);
            this._f1940_.Name = "_f1940_";
            this._f1940_.Padding = new System.Windows.Forms.Padding(3);
            this._f1940_.Size = new System.Drawing.Size(560, 307);
            this._f1940_.TabIndex = 3;
            this._f1940_.Text = "~TabOptionsLanguage";
            this._f1940_.UseVisualStyleBackColor = true;
            // 
            // _f1f26_
            // 
            this._f1f26_.Location = new System.Drawing.Point(528, 18);
            this._f1f26_.Name = "_f1f26_";
            this._f1f26_.Size = new System.Drawing.Size(26, 23);
            this._f1f26_.TabIndex = 2;
            this._f1f26_.Text = "...";
            this._f1f26_.UseVisualStyleBackColor = true;
            this._f1f26_.Click += new System.EventHandler(this._f1edc_);
            // 
            // _f1f1d_
            // 
            this._f1f1d_.Location = new System.Drawing.Point(249, 18);
            this._f1f1d_.Name = "_f1f1d_";
            this._f1f1d_.Size = new System.Drawing.Size(273, 23);
            this._f1f1d_.TabIndex = 1;
            this._f1f1d_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f1d_.UseVisualStyleBackColor = true;
            // Copies the language settings from the global options. The "..." button next to it
            // uses `_f1edc_`.
            this._f1f1d_.Click += new System.EventHandler(this._f1ed6_);
            // 
            // _fa0d_
            // 
            this._fa0d_.AutoSize = true;
            this._fa0d_.Location = new System.Drawing.Point(6, 85);
            this._fa0d_.Name = "_fa0d_";
            this._fa0d_.Size = new System.Drawing.Size(125, 13);
            this._fa0d_.TabIndex = 3;
            this._fa0d_.Text = "~LabelProductCatalogue";
            // 
            // _f1966_
            // 
            this._f1966_.Controls.Add(this._f195f_);
            this._f1966_.Controls.Add(this._fab1_);
            this._f1966_.Controls.Add(this._fa0e_);
            this._f1966_.Location = new System.Drawing.Point(6, 109);
            this._f1966_.Name = "_f1966_";
            this._f1966_.Size = new System.Drawing.Size(548, 88);
            this._f1966_.TabIndex = 5;
            this._f1966_.TabStop = false;
            this._f1966_.Text = "~LabelTranslationTable";
            // 
            // _f195f_
            // 
            this._f195f_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._f195f_.FormattingEnabled = true;
            this._f195f_.Location = new System.Drawing.Point(6, 19);
            this._f195f_.Name = "_f195f_";
            this._f195f_.Size = new System.Drawing.Size(536, 21);
            this._f195f_.TabIndex = 0;
            // The translation table choice has its own handler. The custom translations combo
            // below it uses `_f9ba_`.
            this._f195f_.SelectedIndexChanged += new System.EventHandler(this._f1921_);
            // 
            // _fab1_
            // 
            this._fab1_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._fab1_.FormattingEnabled = true;
            this._fab1_.Location = new System.Drawing.Point(144, 46);
            this._fab1_.Name = "_fab1_";
            this._fab1_.Size = new System.Drawing.Size(216, 21);
            this._fab1_.TabIndex = 2;
            this._fab1_.SelectedIndexChanged += new System.EventHandler(this._f9ba_);
            // A handler runs when this combo is enabled or disabled, not only when its selection
            // changes. Toggling Enabled from code therefore has side effects.
            this._fab1_.EnabledChanged += new System.EventHandler(this._f1ec9_);
            // 
            // _fa0e_
            // 
            this._fa0e_.AutoSize = true;
            this._fa0e_.Location = new System.Drawing.Point(6, 49);
            this._fa0e_.Name = "_fa0e_";
            this._fa0e_.Size = new System.Drawing.Size(132, 13);
            this._fa0e_.TabIndex = 1;
            this._fa0e_.Text = "~LabelCustomTranslations";
            // 
            // _f1b68_
            // 
            this._f1b68_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._f1b68_.FormattingEnabled = true;
            this._f1b68_.Location = new System.Drawing.Point(150, 82);
            this._f1b68_.Name = "_f1b68_";
            this._f1b68_.Size = new System.Drawing.Size(216, 21);
            // The product catalogue combo has no handlers, so its selection is only read
            // elsewhere.
            this._f1b68_.TabIndex = 4;
            // 
            // _fab0_
            // 
            this._fab0_.AutoSize = true;
            this._fab0_.Location = new System.Drawing.Point(6, 22);
            this._fab0_.Name = "_fab0_";
            this._fab0_.Size = new System.Drawing.Size(173, 17);
            this._fab0_.TabIndex = 0;
            this._fab0_.Text = "~OptionInheritFromParentNode";
            this._fab0_.UseVisualStyleBackColor = true;
            // The language page's inherit option uses `_f9b8_`.
            this._fab0_.CheckedChanged += new System.EventHandler(this._f9b8_);
            // 
            // _f1958_
            // 
            this._f1958_.Controls.Add(this._f1f24_);
            this._f1958_.Controls.Add(this._f1f1c_);
            this._f1958_.Controls.Add(this._fa24_);
            this._f1958_.Controls.Add(this._fa25_);
            this._f1958_.Controls.Add(this._faf0_);
            this._f1958_.Controls.Add(this._f1f00_);
            this._f1958_.Controls.Add(this._f1959_);
            this._f1958_.Location = new System.Drawing.Point(4, 76);
            this._f1958_.Name = "_f1958_";
            this._f1958_.Padding = new System.Windows.Forms.Padding(3);
            this._f1958_.Size = new System.Drawing.Size(560, 307);
            this._f1958_.TabIndex = 6;
            this._f1958_.Text = "~TabPageDesignation";
            this._f1958_.UseVisualStyleBackColor = true;
            // 
            // _f1f24_
            // 
            this._f1f24_.Location = new System.Drawing.Point(528, 29);
            this._f1f24_.Name = "_f1f24_";
            this._f1f24_.Size = new System.Drawing.Size(26, 23);
            this._f1f24_.TabIndex = 5;
            this._f1f24_.Text = "...";
            this._f1f24_.UseVisualStyleBackColor = true;
            this._f1f24_.Click += new System.EventHandler(this._f1edb_);
            // 
            // _f1f1c_
            // 
            this._f1f1c_.Location = new System.Drawing.Point(247, 29);
            this._f1f1c_.Name = "_f1f1c_";
            this._f1f1c_.Size = new System.Drawing.Size(275, 23);
            this._f1f1c_.TabIndex = 4;
            this._f1f1c_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f1c_.UseVisualStyleBackColor = true;
            this._f1f1c_.Click += new System.EventHandler(this._f1ed2_);
            // 
            // _fa24_
            // 
            this._fa24_.Controls.Add(this._f1f01_);
            this._fa24_.Controls.Add(this._f1f02_);
            this._fa24_.Location = new System.Drawing.Point(6, 80);
            this._fa24_.Name = "_fa24_";
            this._fa24_.Size = new System.Drawing.Size(233, 68);
            this._fa24_.TabIndex = 1;
            this._fa24_.TabStop = false;
            this._fa24_.Text = "~TitleLocation";
            // 
            // _f1f01_
            // 
            this._f1f01_.AutoSize = true;
            this._f1f01_.Location = new System.Drawing.Point(6, 19);
            this._f1f01_.Name = "_f1f01_";
            this._f1f01_.Size = new System.Drawing.Size(173, 17);
            this._f1f01_.TabIndex = 0;
            this._f1f01_.Text = "~OptionInheritFromParentNode";
            this._f1f01_.UseVisualStyleBackColor = true;
            // Each designation title has its own inherit handler, while the three text boxes share
            // `_f1ebb_` for TextChanged.
            this._f1f01_.CheckedChanged += new System.EventHandler(this._f1eba_);
            // 
            // _f1f02_
            // 
            this._f1f02_.Location = new System.Drawing.Point(6, 42);
            this._f1f02_.Name = "_f1f02_";
            this._f1f02_.Size = new System.Drawing.Size(221, 20);
            this._f1f02_.TabIndex = 1;
            // This handler is shared with the circuit and installation title boxes.
            this._f1f02_.TextChanged += new System.EventHandler(this._f1ebb_);
            // 
            // _fa25_
            // 
            this._fa25_.Controls.Add(this._f1f03_);
            this._fa25_.Controls.Add(this._f1f04_);
            this._fa25_.Location = new System.Drawing.Point(6, 154);
            this._fa25_.Name = "_fa25_";
            this._fa25_.Size = new System.Drawing.Size(233, 68);
            this._fa25_.TabIndex = 2;
            this._fa25_.TabStop = false;
            this._fa25_.Text = "~TitleCircuit";
            // 
            // _f1f03_
            // 
            this._f1f03_.AutoSize = true;
            this._f1f03_.Location = new System.Drawing.Point(6, 19);
            this._f1f03_.Name = "_f1f03_";
            this._f1f03_.Size = new System.Drawing.Size(173, 17);
            this._f1f03_.TabIndex = 0;
            this._f1f03_.Text = "~OptionInheritFromParentNode";
            this._f1f03_.UseVisualStyleBackColor = true;
            this._f1f03_.CheckedChanged += new System.EventHandler(this._f1eb9_);
            // 
            // _f1f04_
            // 
            this._f1f04_.Location = new System.Drawing.Point(6, 42);
            this._f1f04_.Name = "_f1f04_";
            this._f1f04_.Size = new System.Drawing.Size(221, 20);
            this._f1f04_.TabIndex = 1;
            this._f1f04_.TextChanged += new System.EventHandler(this._f1ebb_);
            // 
            // _faf0_
            // 
            this._faf0_.Controls.Add(this._f1f05_);
            this._faf0_.Controls.Add(this._f1f06_);
            this._faf0_.Location = new System.Drawing.Point(6, 6);
            this._faf0_.Name = "_faf0_";
            this._faf0_.Size = new System.Drawing.Size(233, 68);
            this._faf0_.TabIndex = 0;
            this._faf0_.TabStop = false;
            this._faf0_.Text = "~TitleInstallation";
            // 
            // _f1f05_
            // 
            this._f1f05_.AutoSize = true;
            this._f1f05_.Location = new System.Drawing.Point(6, 19);
            this._f1f05_.Name = "_f1f05_";
            this._f1f05_.Size = new System.Drawing.Size(173, 17);
            this._f1f05_.TabIndex = 0;
            this._f1f05_.Text = "~OptionInheritFromParentNode";
            this._f1f05_.UseVisualStyleBackColor = true;
            this._f1f05_.CheckedChanged += new System.EventHandler(this._f1eb7_);
            // 
            // _f1f06_
            // 
            this._f1f06_.Location = new System.Drawing.Point(6, 42);
            this._f1f06_.Name = "_f1f06_";
            this._f1f06_.Size = new System.Drawing.Size(221, 20);
            this._f1f06_.TabIndex = 1;
            this._f1f06_.TextChanged += new System.EventHandler(this._f1ebb_);
            // 
            // _f1f00_
            // 
            this._f1f00_.AutoSize = true;
            this._f1f00_.Location = new System.Drawing.Point(247, 6);
            this._f1f00_.Name = "_f1f00_";
            this._f1f00_.Size = new System.Drawing.Size(173, 17);
            this._f1f00_.TabIndex = 3;
            this._f1f00_.Text = "~OptionInheritFromParentNode";
            this._f1f00_.UseVisualStyleBackColor = true;
            // This inherit option covers the designation page as a whole, separate from the
            // per-title options in the groups to the left.
            this._f1f00_.CheckedChanged += new System.EventHandler(this._f1ea1_);
            // 
            // _f1959_
            // 
            this._f1959_._f3ada_ = false;
            this._f1959_._f3ad9_ = false;
            this._f1959_._f3adc_ = false;
            this._f1959_._f3adb_ = false;
            this._f1959_.Location = new System.Drawing.Point(242, 63);
            this._f1959_.Margin = new System.Windows.Forms.Padding(0);
            this._f1959_.Name = "_f1959_";
            this._f1959_.Size = new System.Drawing.Size(312, 223);
            this._f1959_.TabIndex = 6;
            // 
            // _f1967_
            // 
            this._f1967_.Controls.Add(this._f1f25_);
            this._f1967_.Controls.Add(this._f1f1e_);
            this._f1967_.Controls.Add(this._f1f0c_);
            this._f1967_.Controls.Add(this._f1f0b_);
            this._f1967_.Location = new System.Drawing.Point(4, 76);
            this._f1967_.Name = "_f1967_";
            this._f1967_.Size = new System.Drawing.Size(560, 307);
            this._f1967_.TabIndex = 7;
            this._f1967_.Text = "~TabPageReferences";
            this._f1967_.UseVisualStyleBackColor = true;
            // 
            // _f1f25_
            // 
            this._f1f25_.Location = new System.Drawing.Point(531, 14);
            this._f1f25_.Name = "_f1f25_";
            this._f1f25_.Size = new System.Drawing.Size(26, 23);
            this._f1f25_.TabIndex = 2;
            this._f1f25_.Text = "...";
            this._f1f25_.UseVisualStyleBackColor = true;
            this._f1f25_.Click += new System.EventHandler(this._f1eda_);
            // 
            // _f1f1e_
            // 
            this._f1f1e_.Location = new System.Drawing.Point(252, 14);
            this._f1f1e_.Name = "_f1f1e_";
            this._f1f1e_.Size = new System.Drawing.Size(273, 23);
            this._f1f1e_.TabIndex = 1;
            this._f1f1e_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f1e_.UseVisualStyleBackColor = true;
            this._f1f1e_.Click += new System.EventHandler(this._f1ed7_);
            // 
            // _f1f0c_
            // 
            this._f1f0c_.Location = new System.Drawing.Point(8, 44);
            this._f1f0c_.Name = "_f1f0c_";
            this._f1f0c_.Size = new System.Drawing.Size(326, 257);
            this._f1f0c_.TabIndex = 3;
            // 
            // _f1f0b_
            // 
            this._f1f0b_.AutoSize = true;
            this._f1f0b_.Location = new System.Drawing.Point(8, 18);
            this._f1f0b_.Name = "_f1f0b_";
            this._f1f0b_.Size = new System.Drawing.Size(173, 17);
            this._f1f0b_.TabIndex = 0;
            this._f1f0b_.Text = "~OptionInheritFromParentNode";
            this._f1f0b_.UseVisualStyleBackColor = true;
            // Inherit option for the references page.
            this._f1f0b_.CheckedChanged += new System.EventHandler(this._f1e87_);
            // 
            // _f1ef3_
            // 
            this._f1ef3_.Controls.Add(this._f1f29_);
            this._f1ef3_.Controls.Add(this._f1f1f_);
            this._f1ef3_.Controls.Add(this._f6af_);
            this._f1ef3_.Controls.Add(this._f1946_);
            this._f1ef3_.Location = new System.Drawing.Point(4, 76);
            this._f1ef3_.Name = "_f1ef3_";
            this._f1ef3_.Padding = new System.Windows.Forms.Padding(3);
            this._f1ef3_.Size = new System.Drawing.Size(560, 307);
            this._f1ef3_.TabIndex = 4;
            this._f1ef3_.Text = "~TabFileArchiving";
            this._f1ef3_.UseVisualStyleBackColor = true;
            // 
            // _f1f29_
            // 
            this._f1f29_.Location = new System.Drawing.Point(528, 18);
            this._f1f29_.Name = "_f1f29_";
            this._f1f29_.Size = new System.Drawing.Size(26, 23);
            this._f1f29_.TabIndex = 1;
            this._f1f29_.Text = "...";
            this._f1f29_.UseVisualStyleBackColor = true;
            this._f1f29_.Click += new System.EventHandler(this._f1edf_);
            // 
            // _f1f1f_
            // 
            this._f1f1f_.Location = new System.Drawing.Point(249, 18);
            this._f1f1f_.Name = "_f1f1f_";
            this._f1f1f_.Size = new System.Drawing.Size(273, 23);
            this._f1f1f_.TabIndex = 0;
            this._f1f1f_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f1f_.UseVisualStyleBackColor = true;
            this._f1f1f_.Click += new System.EventHandler(this._f1ed3_);
            // 
            // _f6af_
            // 
            this._f6af_.Controls.Add(this._f1b69_);
            this._f6af_.Location = new System.Drawing.Point(18, 63);
            this._f6af_.Name = "_f6af_";
            this._f6af_.Size = new System.Drawing.Size(385, 141);
            this._f6af_.TabIndex = 3;
            this._f6af_.TabStop = false;
            // 
            // _f1b69_
            // 
            this._f1b69_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The explanatory notes use a bold version of the standard dialog font. The label
            // fills its group box through anchoring.
            this._f1b69_.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._f1b69_.Location = new System.Drawing.Point(6, 16);
            this._f1b69_.Name = "_f1b69_";
            this._f1b69_.Size = new System.Drawing.Size(373, 122);
            this._f1b69_.TabIndex = 0;
            this._f1b69_.Text = "~NoteArchiveFiles";
            // 
            // _f1946_
            // 
            this._f1946_.AutoSize = true;
            this._f1946_.Location = new System.Drawing.Point(18, 40);
            this._f1946_.Name = "_f1946_";
            this._f1946_.Size = new System.Drawing.Size(193, 17);
            this._f1946_.TabIndex = 2;
            this._f1946_.Text = "~OptionDoSaveProjectAsSingleFile";
            this._f1946_.UseVisualStyleBackColor = true;
            // Single-file saving has its own handler, and the bold note below explains the option.
            this._f1946_.CheckedChanged += new System.EventHandler(this._f1ebc_);
            // 
            // _f1982_
            // 
            this._f1982_.Controls.Add(this._f1f27_);
            this._f1982_.Controls.Add(this._f1f20_);
            this._f1982_.Controls.Add(this._f1f11_);
            this._f1982_.Controls.Add(this._f198e_);
            this._f1982_.Location = new System.Drawing.Point(4, 76);
            this._f1982_.Name = "_f1982_";
            this._f1982_.Size = new System.Drawing.Size(560, 307);
            this._f1982_.TabIndex = 9;
            this._f1982_.Text = "~TabOptionsSimulation";
            this._f1982_.UseVisualStyleBackColor = true;
            // 
            // _f1f27_
            // 
            this._f1f27_.Location = new System.Drawing.Point(531, 6);
            this._f1f27_.Name = "_f1f27_";
            this._f1f27_.Size = new System.Drawing.Size(26, 23);
            this._f1f27_.TabIndex = 2;
            this._f1f27_.Text = "...";
            this._f1f27_.UseVisualStyleBackColor = true;
            this._f1f27_.Click += new System.EventHandler(this._f1edd_);
            // 
            // _f1f20_
            // 
            this._f1f20_.Location = new System.Drawing.Point(252, 6);
            this._f1f20_.Name = "_f1f20_";
            this._f1f20_.Size = new System.Drawing.Size(273, 23);
            this._f1f20_.TabIndex = 1;
            this._f1f20_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f20_.UseVisualStyleBackColor = true;
            this._f1f20_.Click += new System.EventHandler(this._f1ed4_);
            // 
            // _f1f11_
            // 
            this._f1f11_.AutoSize = true;
            this._f1f11_.Location = new System.Drawing.Point(3, 10);
            this._f1f11_.Name = "_f1f11_";
            this._f1f11_.Size = new System.Drawing.Size(173, 17);
            this._f1f11_.TabIndex = 0;
            this._f1f11_.Text = "~OptionInheritFromParentNode";
            this._f1f11_.UseVisualStyleBackColor = true;
            // Each of the simulation, grafcet, physical environment and fluid pages pairs an
            // inherit check box with a copy-from-global button and a "..." button. Each control
            // has its own handler.
            this._f1f11_.CheckedChanged += new System.EventHandler(this._f1ecc_);
            // 
            // _f198e_
            // 
            this._f198e_.Location = new System.Drawing.Point(2, 33);
            this._f198e_.Name = "_f198e_";
            // This embedded options control is taller than the page's 307-pixel client height, so
            // its lower part is clipped unless the control scrolls itself.
            this._f198e_.Size = new System.Drawing.Size(534, 294);
            this._f198e_.TabIndex = 3;
            // 
            // _f198c_
            // 
            this._f198c_.Controls.Add(this._f1f28_);
            this._f198c_.Controls.Add(this._f1f21_);
            this._f198c_.Controls.Add(this._f1f12_);
            this._f198c_.Controls.Add(this._f198d_);
            this._f198c_.Location = new System.Drawing.Point(4, 76);
            this._f198c_.Name = "_f198c_";
            this._f198c_.Padding = new System.Windows.Forms.Padding(3);
            this._f198c_.Size = new System.Drawing.Size(560, 307);
            this._f198c_.TabIndex = 10;
            this._f198c_.Text = "~TabPageOptionsGrafcet";
            this._f198c_.UseVisualStyleBackColor = true;
            // 
            // _f1f28_
            // 
            this._f1f28_.Location = new System.Drawing.Point(528, 4);
            this._f1f28_.Name = "_f1f28_";
            this._f1f28_.Size = new System.Drawing.Size(26, 23);
            this._f1f28_.TabIndex = 2;
            this._f1f28_.Text = "...";
            this._f1f28_.UseVisualStyleBackColor = true;
            this._f1f28_.Click += new System.EventHandler(this._f1ede_);
            // 
            // _f1f21_
            // 
            this._f1f21_.Location = new System.Drawing.Point(252, 4);
            this._f1f21_.Name = "_f1f21_";
            this._f1f21_.Size = new System.Drawing.Size(270, 23);
            this._f1f21_.TabIndex = 1;
            this._f1f21_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f21_.UseVisualStyleBackColor = true;
            this._f1f21_.Click += new System.EventHandler(this._f1ed5_);
            // 
            // _f1f12_
            // 
            this._f1f12_.AutoSize = true;
            this._f1f12_.Location = new System.Drawing.Point(6, 8);
            this._f1f12_.Name = "_f1f12_";
            this._f1f12_.Size = new System.Drawing.Size(173, 17);
            this._f1f12_.TabIndex = 0;
            this._f1f12_.Text = "~OptionInheritFromParentNode";
            this._f1f12_.UseVisualStyleBackColor = true;
            this._f1f12_.CheckedChanged += new System.EventHandler(this._f1ecd_);
            // 
            // _f198d_
            // 
            this._f198d_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f198d_.Location = new System.Drawing.Point(6, 33);
            this._f198d_.Name = "_f198d_";
            // The grafcet options control also extends past the page height. It is anchored on all
            // sides, so it grows with the dialog.
            this._f198d_.Size = new System.Drawing.Size(548, 310);
            this._f198d_.TabIndex = 3;
            // 
            // _f1f13_
            // 
            this._f1f13_.Controls.Add(this._f1f2a_);
            this._f1f13_.Controls.Add(this._f1f23_);
            this._f1f13_.Controls.Add(this._f1990_);
            this._f1f13_.Controls.Add(this._f1f14_);
            this._f1f13_.Location = new System.Drawing.Point(4, 76);
            this._f1f13_.Name = "_f1f13_";
            this._f1f13_.Size = new System.Drawing.Size(560, 307);
            this._f1f13_.TabIndex = 11;
            this._f1f13_.Text = "~TabPhysicalEnvironmentParameters";
            this._f1f13_.UseVisualStyleBackColor = true;
            // 
            // _f1f2a_
            // 
            this._f1f2a_.Location = new System.Drawing.Point(531, 6);
            this._f1f2a_.Name = "_f1f2a_";
            this._f1f2a_.Size = new System.Drawing.Size(26, 23);
            this._f1f2a_.TabIndex = 2;
            this._f1f2a_.Text = "...";
            this._f1f2a_.UseVisualStyleBackColor = true;
            this._f1f2a_.Click += new System.EventHandler(this._f1ee0_);
            // 
            // _f1f23_
            // 
            this._f1f23_.Location = new System.Drawing.Point(252, 6);
            this._f1f23_.Name = "_f1f23_";
            this._f1f23_.Size = new System.Drawing.Size(273, 23);
            this._f1f23_.TabIndex = 1;
            this._f1f23_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f23_.UseVisualStyleBackColor = true;
            this._f1f23_.Click += new System.EventHandler(this._f1ed9_);
            // 
            // _f1990_
            // 
            this._f1990_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1990_.Location = new System.Drawing.Point(4, 37);
            this._f1990_.Margin = new System.Windows.Forms.Padding(0);
            this._f1990_.Name = "_f1990_";
            this._f1990_.Size = new System.Drawing.Size(545, 306);
            this._f1990_.TabIndex = 3;
            // 
            // _f1f14_
            // 
            this._f1f14_.AutoSize = true;
            this._f1f14_.Location = new System.Drawing.Point(4, 10);
            this._f1f14_.Name = "_f1f14_";
            this._f1f14_.Size = new System.Drawing.Size(173, 17);
            this._f1f14_.TabIndex = 0;
            this._f1f14_.Text = "~OptionInheritFromParentNode";
            this._f1f14_.UseVisualStyleBackColor = true;
            this._f1f14_.CheckedChanged += new System.EventHandler(this._f1ece_);
            // 
            // _f1991_
            // 
            this._f1991_.Controls.Add(this._f1f2b_);
            this._f1991_.Controls.Add(this._f1f22_);
            this._f1991_.Controls.Add(this._f1f15_);
            this._f1991_.Controls.Add(this._f1992_);
            this._f1991_.Location = new System.Drawing.Point(4, 76);
            this._f1991_.Name = "_f1991_";
            this._f1991_.Size = new System.Drawing.Size(560, 307);
            this._f1991_.TabIndex = 12;
            this._f1991_.Text = "~TabFluidProperties";
            this._f1991_.UseVisualStyleBackColor = true;
            // 
            // _f1f2b_
            // 
            this._f1f2b_.Location = new System.Drawing.Point(531, 6);
            this._f1f2b_.Name = "_f1f2b_";
            this._f1f2b_.Size = new System.Drawing.Size(26, 23);
            this._f1f2b_.TabIndex = 2;
            this._f1f2b_.Text = "...";
            this._f1f2b_.UseVisualStyleBackColor = true;
            this._f1f2b_.Click += new System.EventHandler(this._f1ee1_);
            // 
            // _f1f22_
            // 
            this._f1f22_.Location = new System.Drawing.Point(252, 6);
            this._f1f22_.Name = "_f1f22_";
            this._f1f22_.Size = new System.Drawing.Size(273, 23);
            this._f1f22_.TabIndex = 1;
            this._f1f22_.Text = "~ButtonCopyFromGlobalOptions";
            this._f1f22_.UseVisualStyleBackColor = true;
            this._f1f22_.Click += new System.EventHandler(this._f1ed8_);
            // 
            // _f1f15_
            // 
            this._f1f15_.AutoSize = true;
            this._f1f15_.Location = new System.Drawing.Point(3, 10);
            this._f1f15_.Name = "_f1f15_";
            this._f1f15_.Size = new System.Drawing.Size(173, 17);
            this._f1f15_.TabIndex = 0;
            this._f1f15_.Text = "~OptionInheritFromParentNode";
            this._f1f15_.UseVisualStyleBackColor = true;
            this._f1f15_.CheckedChanged += new System.EventHandler(this._f1ecf_);
            // 
            // _f1992_
            // 
            this._f1992_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1992_.Location = new System.Drawing.Point(6, 32);
            this._f1992_.Margin = new System.Windows.Forms.Padding(0);
            this._f1992_.Name = "_f1992_";
            this._f1992_.Size = new System.Drawing.Size(545, 311);
            this._f1992_.TabIndex = 3;
            // 
            // _f1ef8_
            // 
            this._f1ef8_.Controls.Add(this._f1f1a_);
            this._f1ef8_.Controls.Add(this._f1eff_);
            this._f1ef8_.Controls.Add(this._faa0_);
            this._f1ef8_.Controls.Add(this._f1ef9_);
            this._f1ef8_.Controls.Add(this._f1efa_);
            this._f1ef8_.Controls.Add(this._f1efb_);
            this._f1ef8_.Controls.Add(this._f1efc_);
            this._f1ef8_.Controls.Add(this._f1efd_);
            this._f1ef8_.Controls.Add(this._f1efe_);
            this._f1ef8_.Location = new System.Drawing.Point(4, 76);
            this._f1ef8_.Name = "_f1ef8_";
            this._f1ef8_.Padding = new System.Windows.Forms.Padding(3);
            this._f1ef8_.Size = new System.Drawing.Size(560, 307);
            this._f1ef8_.TabIndex = 5;
            this._f1ef8_.Text = "~TabBasicUnitLength";
            this._f1ef8_.UseVisualStyleBackColor = true;
            // 
            // _f1f1a_
            // 
            this._f1f1a_.AutoSize = true;
            this._f1f1a_.Location = new System.Drawing.Point(18, 17);
            this._f1f1a_.Name = "_f1f1a_";
            this._f1f1a_.Size = new System.Drawing.Size(173, 17);
            this._f1f1a_.TabIndex = 0;
            this._f1f1a_.Text = "~OptionInheritFromParentNode";
            this._f1f1a_.UseVisualStyleBackColor = true;
            // Inherit option for the unit length page.
            this._f1f1a_.CheckedChanged += new System.EventHandler(this._f1eca_);
            // 
            // _f1eff_
            // 
            this._f1eff_.AutoSize = true;
            // This option starts checked and is hidden, so the user cannot change it. Any code
            // that reads it always sees true unless code changes it.
            this._f1eff_.Checked = true;
            // CheckState has to agree with Checked, and both say checked here.
            this._f1eff_.CheckState = System.Windows.Forms.CheckState.Checked;
            this._f1eff_.Location = new System.Drawing.Point(18, 180);
            this._f1eff_.Name = "_f1eff_";
            this._f1eff_.Size = new System.Drawing.Size(206, 17);
            this._f1eff_.TabIndex = 8;
            this._f1eff_.Text = "~OptionRecalculateObjectDimensions";
            this._f1eff_.UseVisualStyleBackColor = true;
            // Hidden at start; see the Checked setting above.
            this._f1eff_.Visible = false;
            // 
            // _faa0_
            // 
            this._faa0_.AutoSize = true;
            this._faa0_.Location = new System.Drawing.Point(31, 137);
            this._faa0_.Name = "_faa0_";
            this._faa0_.Size = new System.Drawing.Size(25, 13);
            this._faa0_.TabIndex = 5;
            // Static caption for the custom unit length box and unit combo to its right.
            this._faa0_.Text = "M =";
            // 
            // _f1ef9_
            // 
            this._f1ef9_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._f1ef9_.FormattingEnabled = true;
            this._f1ef9_.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in"});
            this._f1ef9_.Location = new System.Drawing.Point(146, 134);
            this._f1ef9_.Name = "_f1ef9_";
            this._f1ef9_.Size = new System.Drawing.Size(78, 21);
            this._f1ef9_.TabIndex = 7;
            // 
            // _f1efa_
            // 
            this._f1efa_.Location = new System.Drawing.Point(62, 134);
            this._f1efa_.Name = "_f1efa_";
            this._f1efa_.Size = new System.Drawing.Size(78, 20);
            this._f1efa_.TabIndex = 6;
            // This box shares the paper size TextChanged and Validating handlers.
            this._f1efa_.TextChanged += new System.EventHandler(this._f1ea6_);
            this._f1efa_.Validating += new System.ComponentModel.CancelEventHandler(this._f1ea5_);
            // 
            // _f1efb_
            // 
            this._f1efb_.AutoSize = true;
            // The 1.5 mm option starts checked. The four radios on this page form one group and
            // share `_f1eb6_`, and the custom value applies through `_f1efa_` with the unit combo
            // `_f1ef9_` beside the "M =" label.
            this._f1efb_.Checked = true;
            this._f1efb_.Location = new System.Drawing.Point(18, 42);
            this._f1efb_.Name = "_f1efb_";
            this._f1efb_.Size = new System.Drawing.Size(80, 17);
            this._f1efb_.TabIndex = 1;
            this._f1efb_.TabStop = true;
            this._f1efb_.Text = "M = 1.5 mm";
            this._f1efb_.UseVisualStyleBackColor = true;
            this._f1efb_.CheckedChanged += new System.EventHandler(this._f1eb6_);
            // 
            // _f1efc_
            // 
            this._f1efc_.AutoSize = true;
            this._f1efc_.Location = new System.Drawing.Point(18, 111);
            this._f1efc_.Name = "_f1efc_";
            this._f1efc_.Size = new System.Drawing.Size(122, 17);
            this._f1efc_.TabIndex = 4;
            this._f1efc_.Text = "~OptionUserDefined";
            this._f1efc_.UseVisualStyleBackColor = true;
            this._f1efc_.CheckedChanged += new System.EventHandler(this._f1eb6_);
            // 
            // _f1efd_
            // 
            this._f1efd_.AutoSize = true;
            this._f1efd_.Location = new System.Drawing.Point(18, 65);
            this._f1efd_.Name = "_f1efd_";
            this._f1efd_.Size = new System.Drawing.Size(71, 17);
            this._f1efd_.TabIndex = 2;
            this._f1efd_.Text = "M = 2 mm";
            this._f1efd_.UseVisualStyleBackColor = true;
            this._f1efd_.CheckedChanged += new System.EventHandler(this._f1eb6_);
            // 
            // _f1efe_
            // 
            this._f1efe_.AutoSize = true;
            this._f1efe_.Location = new System.Drawing.Point(18, 88);
            this._f1efe_.Name = "_f1efe_";
            this._f1efe_.Size = new System.Drawing.Size(80, 17);
            this._f1efe_.TabIndex = 3;
            this._f1efe_.Text = "M = 2.5 mm";
            this._f1efe_.UseVisualStyleBackColor = true;
            this._f1efe_.CheckedChanged += new System.EventHandler(this._f1eb6_);
            // 
            // _f1eed_
            // 
            this._f1eed_.Controls.Add(this._f1f0a_);
            this._f1eed_.Controls.Add(this._fcf1_);
            this._f1eed_.Controls.Add(this._fabd_);
            this._f1eed_.Controls.Add(this._f1f09_);
            this._f1eed_.Controls.Add(this._f9f6_);
            this._f1eed_.Location = new System.Drawing.Point(4, 76);
            this._f1eed_.Name = "_f1eed_";
            this._f1eed_.Padding = new System.Windows.Forms.Padding(3);
            this._f1eed_.Size = new System.Drawing.Size(560, 307);
            this._f1eed_.TabIndex = 1;
            this._f1eed_.Text = "~TabEncryption";
            this._f1eed_.UseVisualStyleBackColor = true;
            // 
            // _f1f0a_
            // 
            this._f1f0a_.Controls.Add(this._f1d00_);
            this._f1f0a_.Location = new System.Drawing.Point(15, 88);
            this._f1f0a_.Name = "_f1f0a_";
            this._f1f0a_.Size = new System.Drawing.Size(385, 141);
            this._f1f0a_.TabIndex = 5;
            this._f1f0a_.TabStop = false;
            // 
            // _f1d00_
            // 
            this._f1d00_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._f1d00_.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._f1d00_.Location = new System.Drawing.Point(6, 16);
            this._f1d00_.Name = "_f1d00_";
            this._f1d00_.Size = new System.Drawing.Size(373, 122);
            this._f1d00_.TabIndex = 5;
            this._f1d00_.Text = "~NoteEncryptProject";
            // 
            // _fcf1_
            // 
            this._fcf1_.Location = new System.Drawing.Point(116, 51);
            this._fcf1_.Name = "_fcf1_";
            this._fcf1_.Size = new System.Drawing.Size(182, 20);
            this._fcf1_.TabIndex = 3;
            // The password text is masked with the system password character. Text still returns
            // the plain string.
            this._fcf1_.UseSystemPasswordChar = true;
            // 
            // _fabd_
            // 
            this._fabd_.AutoSize = true;
            this._fabd_.Location = new System.Drawing.Point(24, 54);
            this._fabd_.Name = "_fabd_";
            this._fabd_.Size = new System.Drawing.Size(86, 13);
            this._fabd_.TabIndex = 2;
            this._fabd_.Text = "~LabelPassword";
            // 
            // _f1f09_
            // 
            this._f1f09_.AutoSize = true;
            this._f1f09_.Location = new System.Drawing.Point(15, 28);
            this._f1f09_.Name = "_f1f09_";
            this._f1f09_.Size = new System.Drawing.Size(147, 17);
            this._f1f09_.TabIndex = 1;
            this._f1f09_.Text = "~OptionEnableEncryption";
            this._f1f09_.UseVisualStyleBackColor = true;
            // Enabling encryption goes through `_f1ebe_`. The password box has no handler of its
            // own, so its text is only read elsewhere.
            this._f1f09_.CheckedChanged += new System.EventHandler(this._f1ebe_);
            // 
            // _f9f6_
            // 
            this._f9f6_.Controls.Add(this._f1f07_);
            this._f9f6_.Controls.Add(this._f1f08_);
            this._f9f6_.Location = new System.Drawing.Point(358, 6);
            this._f9f6_.Name = "_f9f6_";
            this._f9f6_.Size = new System.Drawing.Size(196, 74);
            this._f9f6_.TabIndex = 0;
            this._f9f6_.TabStop = false;
            // This caption and the radio captions are literal strings, unlike most texts on the
            // form.
            this._f9f6_.Text = "Default View";
            // The default view group and its two radios are hidden. Their checked state can still
            // be set and read from code.
            this._f9f6_.Visible = false;
            // 
            // _f1f07_
            // 
            this._f1f07_.AutoSize = true;
            this._f1f07_.Location = new System.Drawing.Point(8, 42);
            this._f1f07_.Name = "_f1f07_";
            this._f1f07_.Size = new System.Drawing.Size(68, 17);
            this._f1f07_.TabIndex = 2;
            this._f1f07_.TabStop = true;
            this._f1f07_.Text = "Parts List";
            this._f1f07_.UseVisualStyleBackColor = true;
            // 
            // _f1f08_
            // 
            this._f1f08_.AutoSize = true;
            this._f1f08_.Location = new System.Drawing.Point(8, 19);
            this._f1f08_.Name = "_f1f08_";
            this._f1f08_.Size = new System.Drawing.Size(96, 17);
            this._f1f08_.TabIndex = 1;
            this._f1f08_.TabStop = true;
            this._f1f08_.Text = "Circuit Drawing";
            this._f1f08_.UseVisualStyleBackColor = true;
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(505, 481);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 4;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // _fdca_
            // 
            this._fdca_.DefaultExt = "circ";
            // The initial name is the extension alone, so the dialog opens with that text in the
            // name field.
            this._fdca_.FileName = ".circ";
            // Two filter entries: circuit files, and all files.
            this._fdca_.Filter = "Symbol Files (.circ)|*.circ|All Files|*.*";
            // 
            // _f1ef4_
            // 
            this._f1ef4_.HeaderText = "~ColumnHeaderInheritFromParentNode";
            this._f1ef4_.Name = "_f1ef4_";
            // 
            // _f1ef5_
            // 
            this._f1ef5_.HeaderText = "~ColumnHeaderInheritFromParentNode";
            this._f1ef5_.Name = "_f1ef5_";
            // 
            // _f1ef6_
            // 
            this._f1ef6_.HeaderText = "~ColumnHeaderInheritFromParentNode";
            this._f1ef6_.Name = "_f1ef6_";
            // 
            // _cdf_
            // 
            this.AcceptButton = this.ButtonOK;
            // The layout was made at a font cell of 6 by 13 pixels. With Font scaling, every size
            // and location here is scaled by the ratio of the actual font to that base, so pixel
            // numbers are not final on screen.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Escape maps to Cancel. Because that button has CausesValidation off, Escape also
            // closes without validating the focused text box.
            this.CancelButton = this.ButtonCancel;
            // The OK, Cancel and Help buttons are anchored bottom-right, and the tab control is
            // anchored to all sides. Resizing grows the tab pages and keeps the buttons in the
            // corner.
            this.ClientSize = new System.Drawing.Size(592, 516);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this._f1eeb_);
            this.Controls.Add(this._f1ee7_);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            // The minimum is an outer size and includes the border and title bar, while ClientSize
            // excludes them. For example, 600 by 550 outer against 592 by 516 client leaves 8 by
            // 34 pixels for the frame.
            this.MinimumSize = new System.Drawing.Size(600, 550);
            this.Name = "_cdf_";
            this.ShowIcon = false;
            // Not shown in the taskbar and without minimise, as fits a modal dialog.
            this.ShowInTaskbar = false;
            // Opens centred on the screen rather than on the owner window.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleProjectNode";
            // `_f1ead_` runs after the dialog has closed, whatever the result. `_f1e9b_` runs once
            // before first display, after this method has built the controls.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._f1ead_);
            // Load fires when the form is first shown, not during construction, so values set
            // between constructing and showing are already present when it runs.
            this.Load += new System.EventHandler(this._f1e9b_);
            ((System.ComponentModel.ISupportInitialize)(this._f1ee6_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._f1d25_)).EndInit();
            // Resume with false and then PerformLayout runs one layout pass per container after
            // all children are in place.
            this._f1ee7_.ResumeLayout(false);
            this._f1ee7_.PerformLayout();
            this._f1eeb_.ResumeLayout(false);
            this._f1f16_.ResumeLayout(false);
            this._f1f16_.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._f1eec_.ResumeLayout(false);
            this._f1eec_.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this._f1eee_.ResumeLayout(false);
            this._f1eee_.PerformLayout();
            this._fa1f_.ResumeLayout(false);
            this._fa1f_.PerformLayout();
            this._f9f2_.ResumeLayout(false);
            this._f9f2_.PerformLayout();
            this._f1f0f_.ResumeLayout(false);
            this._f1f0f_.PerformLayout();
            this._f1b04_.ResumeLayout(false);
            this._f1b04_.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f1b01_)).EndInit();
            this._f1b03_.ResumeLayout(false);
            this._f1b03_.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f1b02_)).EndInit();
            this._f1940_.ResumeLayout(false);
            this._f1940_.PerformLayout();
            this._f1966_.ResumeLayout(false);
            this._f1966_.PerformLayout();
            this._f1958_.ResumeLayout(false);
            this._f1958_.PerformLayout();
            this._fa24_.ResumeLayout(false);
            this._fa24_.PerformLayout();
            this._fa25_.ResumeLayout(false);
            this._fa25_.PerformLayout();
            this._faf0_.ResumeLayout(false);
            this._faf0_.PerformLayout();
            this._f1967_.ResumeLayout(false);
            this._f1967_.PerformLayout();
            this._f1ef3_.ResumeLayout(false);
            this._f1ef3_.PerformLayout();
            this._f6af_.ResumeLayout(false);
            this._f1982_.ResumeLayout(false);
            this._f1982_.PerformLayout();
            this._f198c_.ResumeLayout(false);
            this._f198c_.PerformLayout();
            this._f1f13_.ResumeLayout(false);
            this._f1f13_.PerformLayout();
            this._f1991_.ResumeLayout(false);
            this._f1991_.PerformLayout();
            this._f1ef8_.ResumeLayout(false);
            this._f1ef8_.PerformLayout();
            this._f1eed_.ResumeLayout(false);
            this._f1eed_.PerformLayout();
            this._f1f0a_.ResumeLayout(false);
            this._f9f6_.ResumeLayout(false);
            this._f9f6_.PerformLayout();
            // The form itself resumes last, after all its children.
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Dialogen <see cref="_c37_"/> redigerar attributen i
    /// en komponent med ett unikt typnummer i tex.
    /// en nåld- eller kontrolkolumn.
    /// </summary>
    public class _c37_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Komponentrepresentandten till komponenten med
        /// ett unikt typnummer.
        /// </summary>
        private GalriVia._c1eb_._c1f1_ dbs;
        /// <summary>
        /// Kundens komponenten med ett unikt typnummer
        /// </summary>
        public GalriVia._c1eb_._c1f1_._c1f2_ _fbf9_;
        /// <summary>
        /// Talformat för inläsning av slaglängden
        /// </summary>
        private static System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Maximala siffervärdet för slaglängden
        /// </summary>
        public double _f38a_ = 100000;
        /// <summary>
        /// Minsta siffervärdet för slaglängden
        /// </summary>
        public double _f502_;
        /// <summary>
        /// Wapper för alla ojekt som skall rensas från minnet.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Knappen avbryt
        /// </summary>
        public System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Knappen OK
        /// </summary>
        public System.Windows.Forms.Button ButtonOK;
        /// <summary>
        /// Fält för komponentens sign
        /// </summary>
        public System.Windows.Forms.TextBox _fc00_;
        /// <summary>
        /// Fält för språkberoende beskrivelse
        /// </summary>
        public System.Windows.Forms.TextBox _fc01_;
        /// <summary>
        /// Fält för antal
        /// </summary>
        public System.Windows.Forms.NumericUpDown _fc02_;
        /// <summary>
        /// Etikett bredvid slaglängdsfältet
        /// </summary>
        public System.Windows.Forms.Label _fc03_;
        /// <summary>
        /// Etikett för slaglängden
        /// </summary>
        public System.Windows.Forms.Label _fc04_;
        /// <summary>
        /// Etikett för Lista över tillgängliga kundspeciffikationer
        /// </summary>
        private System.Windows.Forms.Label labelCustomPartNumber;
        /// <summary>
        /// Lista över tillgängliga kundspeciffikationer
        /// </summary>
        private System.Windows.Forms.ComboBox comboCustomPartNumber;
        /// <summary>
        /// Fält för komponentens slaglängd
        /// </summary>
        public TextBox _fc07_;
        /// <summary>
        /// Fält för artikelnumret
        /// </summary>
        public TextBox _fc08_;
        /// <summary>
        /// Etikett för antalet komponenter av denna typ som
        /// används i ritningen
        /// </summary>
        public Label _fc09_;

        /// <summary>
        /// Händelsehanterare för Då lista över kundspecifikationer ändras.
        /// Visa den valda kundspecifikationens slaglängd i komponentens slaglängdsfält
        /// <see cref="_c37_._fc07_"></see>.
        /// Visa dess artikelnummer i
        /// textfältet <see cref="_c37_._fc08_"></see>,
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomPartNumberChanged(object sender, EventArgs e)
        {
            // A negative index means no entry is selected, which also happens when this handler
            // itself clears the selection below, so nothing is copied then.
            if (comboCustomPartNumber.SelectedIndex >= 0)
            {
                try
                {
                    GalriVia._c1eb_._c1f1_._c1f2_ item = (GalriVia._c1eb_._c1f1_._c1f2_)this.comboCustomPartNumber.SelectedItem;
                    // A result of -1 means the stroke could not be read from the part number; the
                    // stroke field is then left as it is.
                    int num = this.GetStroke(item);
                    if (num >= 0)
                        this._fc07_.Text = num.ToString();
                    // This runs for every selected entry, even when no stroke was found, so the
                    // chosen entry is kept either way.
                    this._fbf9_ = item;
                    if (item._f942_ != null)
                        this._fc08_.Text = item._f942_;
                }
                catch
                {
                    // Any failure, such as an item of another type in the list, clears the
                    // selection rather than leaving half-copied values.
                    this.comboCustomPartNumber.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Hämta komponentens slaglängd för en viss kundspecifikation
        /// </summary>
        /// <param name="cpn">Den specifika kundspecifikationen som granskas</param>
        /// <returns>Komponentens slaglängd</returns>
        private int GetStroke(GalriVia._c1eb_._c1f1_._c1f2_ cpn)
        {
            try
            {
                // An entry with no part number has no stroke to read and yields -1.
                if (cpn._f942_ != null && cpn._f942_.Length > 0)
                {
                    // The stroke is the first '-' separated segment of the part number that
                    // differs from the same segment of the component's type. For example, type
                    // "A-100-B" and part number "A-250-B" give 250.
                    string[] strArray1 = cpn._f942_.Split('-');
                    string[] strArray2 = this.dbs.type.Split('-');
                    // A part number with more segments than the type throws here; the exception is
                    // swallowed and -1 is returned, as it is when the differing segment is not an
                    // integer.
                    for (int index = 0; index < strArray1.Length; ++index)
                    {
                        if (strArray1[index] != strArray2[index])
                            return int.Parse(strArray1[index]);
                    }
                }
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// Händelsehanterare för då dialogen som redigerar attributen för
        /// en komponent med ett unikt typnummer i tex. en nåld- eller kontrolkolumn.
        /// laddas in i minnet.
        /// Fyll listan med de kundspecifika alternativen i
        /// <see cref="_c37_.dbs"></see>.
        /// Välj det alternativ som saknar artikelnummer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogLoad(object sender, EventArgs e)
        {
            // With no customer entries the list and its label are disabled and _fbf9_ keeps
            // whatever value it already had.
            if (this.dbs._fbf9_ != null && this.dbs._fbf9_.Count > 0)
            {
                this.labelCustomPartNumber.Enabled = this.comboCustomPartNumber.Enabled = true;
                foreach (GalriVia._c1eb_._c1f1_._c1f2_ cpn in this.dbs._fbf9_)
                {
                    comboCustomPartNumber.Items.Add(cpn);
                    // If several entries have no part number, the last one in the list ends up
                    // selected.
                    if (cpn._f942_ == null || cpn._f942_.Length < 1)
                    {
                        // Setting SelectedItem raises OnCustomPartNumberChanged, which may already
                        // write the stroke and part number fields.
                        comboCustomPartNumber.SelectedItem = cpn;
                        _fbf9_ = cpn;
                    }
                }
            }
            else
                this.labelCustomPartNumber.Enabled = this.comboCustomPartNumber.Enabled = false;
        }

        /// <summary>
        /// Händelsehanterare för då slaglängdsrutan <see cref="_c37_._fc07_"></see>
        /// ändras.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStrokeTextChanged(object sender, EventArgs e)
        {
            bool flag = false;
            // The selection is synced with the stroke only when the component has customer
            // entries; the range check below always runs.
            if (this.dbs._fbf9_ != null && this.dbs._fbf9_.Count > 0)
            {
                try
                {
                    int num1 = int.Parse(_fc07_.Text);
                    foreach (GalriVia._c1eb_._c1f1_._c1f2_ cpn in this.dbs._fbf9_)
                    {
                        // An entry without a part number matches any stroke. If several entries
                        // match, the last one stays selected.
                        if (cpn._f942_ == null || cpn._f942_.Length < 1 || this.GetStroke(cpn) == num1)
                        {
                            // Setting the selection raises OnCustomPartNumberChanged, which writes
                            // the stroke text and re-enters this handler; skipping an unchanged
                            // selection keeps that loop from going on.
                            if (comboCustomPartNumber.SelectedItem != cpn)
                                comboCustomPartNumber.SelectedItem = cpn;
                            flag = true;
                        }
                    }
                }
                catch
                {
                }
                // Text that is not an integer throws above, so no match is found and the selection
                // is cleared.
                if (!flag)
                {
                    this._fbf9_ = null;
                    this.comboCustomPartNumber.SelectedIndex = -1;
                }
            }
            try
            {
                // Both comma and dot are taken as the decimal sign, parsed with the en-US format
                // so the result does not depend on the user's culture.
                double num2 = double.Parse(this._fc07_.Text.Replace(',', '.'), numberFormat);
                // The limits are inclusive; OK is enabled only for a number within [_f502_,
                // _f38a_].
                if (num2 < _f502_ || num2 > _f38a_)
                {
                    _fc07_.ForeColor = System.Drawing.Color.Red;
                    ButtonOK.Enabled = false;
                }
                else
                {
                    _fc07_.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                    ButtonOK.Enabled = true;
                }
            }
            catch
            {
                // Empty or non-numeric text is treated like an out-of-range value.
                _fc07_.ForeColor = System.Drawing.Color.Red;
                ButtonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Rensa de objekt som styrs av
        /// <see cref="_c37_.components"></see>ur minnet
        /// när denna formuläret <see cref="_c37_"></see>
        /// stängs ned.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            ButtonCancel = new Button();
            ButtonOK = new Button();
            _fc09_ = new Label();
            _fc00_ = new TextBox();
            _fc01_ = new TextBox();
            _fc02_ = new NumericUpDown();
            _fc04_ = new Label();
            _fc03_ = new Label();
            labelCustomPartNumber = new Label();
            comboCustomPartNumber = new ComboBox();
            _fc07_ = new TextBox();
            _fc08_ = new TextBox();
            ((System.ComponentModel.ISupportInitialize)_fc02_).BeginInit();
            base.SuspendLayout();
            ButtonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(253, 222);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(75, 23);
            ButtonCancel.TabIndex = 10;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            ButtonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(172, 222);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(75, 23);
            ButtonOK.TabIndex = 9;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.UseVisualStyleBackColor = true;
            _fc09_.AutoSize = true;
            _fc09_.Location = new System.Drawing.Point(32, 143);
            _fc09_.Name = "_fc09_";
            _fc09_.Size = new System.Drawing.Size(70, 13);
            _fc09_.TabIndex = 5;
            _fc09_.Text = "~ItemAmount";
            _fc00_.Location = new System.Drawing.Point(12, 12);
            _fc00_.Name = "_fc00_";
            _fc00_.ReadOnly = true;
            _fc00_.Size = new System.Drawing.Size(316, 20);
            _fc00_.TabIndex = 0;
            _fc01_.Location = new System.Drawing.Point(12, 38);
            _fc01_.Name = "_fc01_";
            _fc01_.ReadOnly = true;
            _fc01_.Size = new System.Drawing.Size(316, 20);
            _fc01_.TabIndex = 1;
            _fc02_.Location = new System.Drawing.Point(149, 141);
            _fc02_.Name = "_fc02_";
            _fc02_.Size = new System.Drawing.Size(103, 20);
            _fc02_.TabIndex = 6;
            _fc04_.AutoSize = true;
            _fc04_.Location = new System.Drawing.Point(32, 108);
            _fc04_.Name = "_fc04_";
            _fc04_.Size = new System.Drawing.Size(68, 13);
            _fc04_.TabIndex = 2;
            _fc04_.Text = "~DKIxStroke";
            _fc03_.AutoSize = true;
            _fc03_.Location = new System.Drawing.Point(259, 108);
            _fc03_.Name = "_fc03_";
            _fc03_.Size = new System.Drawing.Size(35, 13);
            _fc03_.TabIndex = 4;
            _fc03_.Text = "label3";
            labelCustomPartNumber.AutoSize = true;
            labelCustomPartNumber.Location = new System.Drawing.Point(32, 178);
            labelCustomPartNumber.Name = "_fc05_";
            labelCustomPartNumber.Size = new System.Drawing.Size(123, 13);
            labelCustomPartNumber.TabIndex = 7;
            labelCustomPartNumber.Text = "~DKICustomPartNumber";
            comboCustomPartNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCustomPartNumber.FormattingEnabled = true;
            comboCustomPartNumber.Location = new System.Drawing.Point(149, 175);
            comboCustomPartNumber.Name = "_fc06_";
            comboCustomPartNumber.Size = new System.Drawing.Size(145, 21);
            comboCustomPartNumber.TabIndex = 8;
            comboCustomPartNumber.SelectedIndexChanged += new EventHandler(this.OnCustomPartNumberChanged);
            _fc07_.Location = new System.Drawing.Point(149, 105);
            _fc07_.Name = "_fc07_";
            _fc07_.Size = new System.Drawing.Size(100, 20);
            _fc07_.TabIndex = 3;
            _fc07_.TextChanged += new EventHandler(this.OnStrokeTextChanged);
            _fc08_.Location = new System.Drawing.Point(12, 64);
            _fc08_.Name = "_fc08_";
            _fc08_.ReadOnly = true;
            _fc08_.Size = new System.Drawing.Size(316, 20);
            _fc08_.TabIndex = 11;
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(340, 257);
            Controls.Add(_fc08_);
            Controls.Add(_fc07_);
            Controls.Add(comboCustomPartNumber);
            Controls.Add(labelCustomPartNumber);
            Controls.Add(_fc03_);
            Controls.Add(_fc04_);
            Controls.Add(_fc02_);
            Controls.Add(_fc01_);
            Controls.Add(_fc00_);
            Controls.Add(_fc09_);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            base.Name = "_c37_";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "~TitleEditItem";
            base.Load += new EventHandler(this.DialogLoad);
            ((System.ComponentModel.ISupportInitialize)_fc02_).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="item">
        /// <see cref="_c37_.dbs"></see>, Komponentrepresentandten
        /// till komponenten med ett unikt typnummer.
        /// </param>
        public _c37_(GalriVia._c1eb_._c1f1_ item)
        {
            InitializeComponent();
            // Translation runs before dbs is set, so it must not depend on dbs.
            GalriVia.SharedResources.TranslateControls(this);
            dbs = item;
        }
    }
}

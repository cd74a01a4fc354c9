/*
 * A WinForms user control for editing a condition formula as plain text. Its buttons insert NOT,
 * RE, FE, "*" and "+" tokens at the caret. A browse button inserts variable names, sorted in
 * natural order, that are picked in a tree dialog, and a delay button replaces the whole text with
 * an expression built in a separate dialog. The host supplies the variable and lock callbacks
 * through setters or SetVariables. Every text change raises PreviewUpdateRequired. NaturalComparer
 * does the sorting, and OwnerDrawButton paints each button's label from its DrawText value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GrafcetUserControl;
using System.Drawing.Drawing2D;

namespace GrafcetUserControl
{
    /// <summary>
    /// Orders strings so that digit runs compare as numbers, putting "X9" before "X10". Split
    /// results are cached per input string for the comparer's lifetime, so one instance can serve a
    /// whole sort cheaply.
    /// </summary>
    public class NaturalComparer : Comparer<string>, IDisposable
    {
        /// <summary>
        /// Maps each original string, spaces included, to its split parts; it is set to null by
        /// Dispose, so Compare must not run after that.
        /// </summary>
        Dictionary<string, string[]> table;

        public NaturalComparer()
        {
            table = new Dictionary<string, string[]>();
        }

        public void Dispose()
        {
            table.Clear();
            table = null;
        }

        /// <summary>
        /// Spaces are removed, then the string is split on digit runs; the capture group keeps
        /// those runs as parts. "Step10" gives ["Step","10",""] and "Step9" gives ["Step","9",""].
        /// At index 1, PartCompare sees 10 &gt; 9, so "Step9" sorts first. Only the first differing
        /// part decides the order.
        /// </summary>
        public override int Compare(string x, string y)
        {
            if (x == y) return 0;

            string[] x1, y1;

            if (!table.TryGetValue(x, out x1))
            {
                x1 = System.Text.RegularExpressions.Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                table.Add(x, x1);
            }
            if (!table.TryGetValue(y, out y1))
            {
                y1 = System.Text.RegularExpressions.Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                table.Add(y, y1);
            }

            for (int i = 0; i < x1.Length && i < y1.Length; i++)
            {
                if (x1[i] != y1[i]) return PartCompare(x1[i], y1[i]);
            }
            // When all shared parts are equal, the string with more parts sorts first.
            if (y1.Length > x1.Length) return 1;
            if (x1.Length > y1.Length) return -1;
            return 0;
        }

        /// <summary>
        /// Compares two parts as integers when both parse, so "007" and "7" count as equal, and
        /// "a007" equals "a7" overall. Text parts, or digit runs too long for int, use
        /// culture-sensitive string comparison instead.
        /// </summary>
        private static int PartCompare(string left, string right)
        {
            int x, y;
            if (!int.TryParse(left, out x))
                return left.CompareTo(right);

            if (!int.TryParse(right, out y))
                return left.CompareTo(right);

            return x.CompareTo(y);
        }
    }

    /// <summary>
    /// Host callback; the control passes true just before opening a modal dialog and false after it
    /// closes.
    /// </summary>
    public delegate void LockDialogDelegate(bool _val_);

    public class _c27c_ : UserControl
    {
        /// <summary>
        /// Called with true, it returns the variables offered by the browse dialog; it is also
        /// handed to the delay dialog.
        /// </summary>
        private GetStringTreeDelegate getVariables;
        private LockDialogDelegate LockDialog;
        private IContainer components;
        private Panel panelFormula;
        private OwnerDrawButton ownerDrawButtonDelay;
        private OwnerDrawButton ownerDrawButtonUp;
        private OwnerDrawButton ownerDrawButtonDown;
        private OwnerDrawButton ownerDrawButtonOr;
        private OwnerDrawButton ownerDrawButtonAnd;
        private TextBox textBoxFormula;
        private Button buttonVariable;
        private OwnerDrawButton ownerDrawButtonNot;
        private TableLayoutPanel tableLayoutPanelButtons;

        /// <summary>
        /// Raised on every text change, including the programmatic ones made by the buttons and by
        /// the _e7e_ setter.
        /// </summary>
        public event EventHandler PreviewUpdateRequired;
        protected virtual void OnPreviewUpdateRequired()
        {
            PreviewUpdateRequired?.Invoke(this, null);
        }

        /// <summary>
        /// A null argument leaves the current callback or text as it is, so either value can be
        /// updated alone.
        /// </summary>
        public void SetVariables(GetStringTreeDelegate callBackVariables, string formulaText)
        {
            if (callBackVariables != null) _f43f5_ = callBackVariables;
            if (formulaText != null) _e7e_ = formulaText;
        }

        public GetStringTreeDelegate _f43f5_ { set { getVariables = value; } }
        public LockDialogDelegate _f43f8_ { set { LockDialog = value; } }
        /// <summary>
        /// Reads and writes the text box directly, with no separate copy of the formula.
        /// </summary>
        public string _e7e_ { set { textBoxFormula.Text = value; } get => textBoxFormula.Text; }

        /// <summary>
        /// Hiding sets the size to 0x0 so the auto-sized last table column collapses. Showing
        /// restores the designer size saved in Tag by the constructor.
        /// </summary>
        public bool _f4436_
        {
            set
            {
                ownerDrawButtonDelay.Visible = value;
                if (value)
                {
                    // If Tag does not hold a Size, the cast throws and the button keeps its
                    // current size.
                    try
                    {
                        ownerDrawButtonDelay.Size = (Size)ownerDrawButtonDelay.Tag;
                    }
                    catch { }
                }
                else
                    ownerDrawButtonDelay.Size = new Size(0, 0);
            }
            get => ownerDrawButtonDelay.Visible;
        }

        public _c27c_()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the designer size is stored.
            // _f4436_ reads it back from Tag when the button is shown again.
            ownerDrawButtonDelay.Tag = new Size(ownerDrawButtonDelay.Size.Width, ownerDrawButtonDelay.Size.Height);
            // Make a table of all control with possible LANG values
            dicC = TranslationHelper.getControlDictionary(this);
        }
        /// <summary>
        /// Translates the controls collected at construction and keeps the dictionary for the
        /// dialogs opened later.
        /// </summary>
        public void _f4411_(Dictionary<string, string> dicT)
        {
            dicTranslations = dicT;
            TranslationHelper.Translate(dicC, dicTranslations);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Seven buttons sit in one table row: five 20% columns, then two auto-sized columns for
        /// Variable and Delay. In each block DrawText is set before Size, so the designer Size
        /// overrides the size that DrawText applies. The Or button runs buttonAnd_Click and the And
        /// button runs buttonStar_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_c27c_));
            panelFormula = new Panel();
            textBoxFormula = new TextBox();
            tableLayoutPanelButtons = new TableLayoutPanel();
            ownerDrawButtonDelay = new OwnerDrawButton();
            ownerDrawButtonNot = new OwnerDrawButton();
            ownerDrawButtonOr = new OwnerDrawButton();
            ownerDrawButtonAnd = new OwnerDrawButton();
            ownerDrawButtonUp = new OwnerDrawButton();
            buttonVariable = new Button();
            ownerDrawButtonDown = new OwnerDrawButton();
            panelFormula.SuspendLayout();
            tableLayoutPanelButtons.SuspendLayout();
            SuspendLayout();
            // panelFormula
            panelFormula.Controls.Add(textBoxFormula);
            panelFormula.Controls.Add(tableLayoutPanelButtons);
            panelFormula.Dock = DockStyle.Fill;
            panelFormula.Location = new Point(0, 0);
            panelFormula.Margin = new Padding(2);
            panelFormula.Name = "panelFormula";
            panelFormula.Size = new Size(342, 75);
            panelFormula.TabIndex = 10;
            // textBoxFormula
            textBoxFormula.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxFormula.Location = new Point(6, 48);
            textBoxFormula.Margin = new Padding(2);
            textBoxFormula.Name = "textBoxFormula";
            textBoxFormula.Size = new Size(330, 20);
            textBoxFormula.TabIndex = 7;
            textBoxFormula.TextChanged += new EventHandler(textBoxFormula_TextChanged);
            // tableLayoutPanelButtons
            tableLayoutPanelButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanelButtons.AutoSize = true;
            tableLayoutPanelButtons.ColumnCount = 7;
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonDelay, 6, 0);
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonNot, 0, 0);
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonOr, 4, 0);
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonAnd, 3, 0);
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonUp, 1, 0);
            tableLayoutPanelButtons.Controls.Add(buttonVariable, 5, 0);
            tableLayoutPanelButtons.Controls.Add(ownerDrawButtonDown, 2, 0);
            tableLayoutPanelButtons.Location = new Point(2, 2);
            tableLayoutPanelButtons.Margin = new Padding(2);
            tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            tableLayoutPanelButtons.RowCount = 1;
            tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
            tableLayoutPanelButtons.Size = new Size(332, 42);
            tableLayoutPanelButtons.TabIndex = 11;
            // ownerDrawButtonDelay
            ownerDrawButtonDelay.Anchor = AnchorStyles.None;
            ownerDrawButtonDelay.BackgroundImage = (Image)resources.GetObject("ownerDrawButtonDelay.BackgroundImage");
            ownerDrawButtonDelay.BackgroundImageLayout = ImageLayout.Stretch;
            ownerDrawButtonDelay.DrawText = DrawText.Delay;
            ownerDrawButtonDelay.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ownerDrawButtonDelay.Location = new Point(284, 9);
            ownerDrawButtonDelay.Margin = new Padding(2);
            ownerDrawButtonDelay.Name = "ownerDrawButtonDelay";
            ownerDrawButtonDelay.Size = new Size(45, 24);
            ownerDrawButtonDelay.TabIndex = 11;
            ownerDrawButtonDelay.UseVisualStyleBackColor = true;
            ownerDrawButtonDelay.Click += new EventHandler(buttonDelay_Click);
            // ownerDrawButtonNot
            ownerDrawButtonNot.Anchor = AnchorStyles.None;
            ownerDrawButtonNot.DrawText = DrawText.Not;
            ownerDrawButtonNot.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ownerDrawButtonNot.Location = new Point(4, 9);
            ownerDrawButtonNot.Margin = new Padding(2);
            ownerDrawButtonNot.Name = "ownerDrawButtonNot";
            ownerDrawButtonNot.Size = new Size(30, 24);
            ownerDrawButtonNot.TabIndex = 10;
            ownerDrawButtonNot.UseVisualStyleBackColor = true;
            ownerDrawButtonNot.Click += new EventHandler(buttonNot_Click);
            // ownerDrawButtonOr
            ownerDrawButtonOr.Anchor = AnchorStyles.None;
            ownerDrawButtonOr.DrawText = DrawText.Or;
            ownerDrawButtonOr.Location = new Point(160, 9);
            ownerDrawButtonOr.Margin = new Padding(2);
            ownerDrawButtonOr.Name = "ownerDrawButtonOr";
            ownerDrawButtonOr.Size = new Size(30, 24);
            ownerDrawButtonOr.TabIndex = 12;
            ownerDrawButtonOr.UseVisualStyleBackColor = true;
            ownerDrawButtonOr.Click += new EventHandler(buttonAnd_Click);
            // ownerDrawButtonAnd
            ownerDrawButtonAnd.Anchor = AnchorStyles.None;
            ownerDrawButtonAnd.DrawText = DrawText.And;
            ownerDrawButtonAnd.Location = new Point(121, 9);
            ownerDrawButtonAnd.Margin = new Padding(2);
            ownerDrawButtonAnd.Name = "ownerDrawButtonAnd";
            ownerDrawButtonAnd.Size = new Size(30, 24);
            ownerDrawButtonAnd.TabIndex = 11;
            ownerDrawButtonAnd.UseVisualStyleBackColor = true;
            ownerDrawButtonAnd.Click += new EventHandler(buttonStar_Click);
            // ownerDrawButtonUp
            ownerDrawButtonUp.Anchor = AnchorStyles.None;
            ownerDrawButtonUp.BackgroundImage = (Image)resources.GetObject("ownerDrawButtonUp.BackgroundImage");
            ownerDrawButtonUp.BackgroundImageLayout = ImageLayout.Zoom;
            ownerDrawButtonUp.DrawText = DrawText.Up;
            ownerDrawButtonUp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ownerDrawButtonUp.Location = new Point(45, 9);
            ownerDrawButtonUp.Margin = new Padding(2);
            ownerDrawButtonUp.Name = "ownerDrawButtonUp";
            ownerDrawButtonUp.Size = new Size(26, 24);
            ownerDrawButtonUp.TabIndex = 12;
            ownerDrawButtonUp.UseVisualStyleBackColor = true;
            ownerDrawButtonUp.Click += new EventHandler(buttonUp_Click);
            // buttonVariable
            buttonVariable.Anchor = AnchorStyles.None;
            buttonVariable.Location = new Point(197, 9);
            buttonVariable.Margin = new Padding(2);
            buttonVariable.Name = "buttonVariable";
            buttonVariable.Size = new Size(82, 24);
            buttonVariable.TabIndex = 5;
            buttonVariable.Text = "~ButtonBrowseVariable";
            buttonVariable.UseVisualStyleBackColor = true;
            buttonVariable.Click += new EventHandler(buttonVariable_Click);
            // ownerDrawButtonDown
            ownerDrawButtonDown.Anchor = AnchorStyles.None;
            ownerDrawButtonDown.BackgroundImage = (Image)resources.GetObject("ownerDrawButtonDown.BackgroundImage");
            ownerDrawButtonDown.BackgroundImageLayout = ImageLayout.Zoom;
            ownerDrawButtonDown.DrawText = DrawText.Down;
            ownerDrawButtonDown.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ownerDrawButtonDown.Location = new Point(84, 9);
            ownerDrawButtonDown.Margin = new Padding(2);
            ownerDrawButtonDown.Name = "ownerDrawButtonDown";
            ownerDrawButtonDown.Size = new Size(26, 24);
            ownerDrawButtonDown.TabIndex = 13;
            ownerDrawButtonDown.UseVisualStyleBackColor = true;
            ownerDrawButtonDown.Click += new EventHandler(buttonDown_Click);
            // LogicControl
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(panelFormula);
            Margin = new Padding(2);
            Name = "LogicControl";
            Size = new Size(342, 75);
            panelFormula.ResumeLayout(false);
            panelFormula.PerformLayout();
            tableLayoutPanelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Private Methods
        Dictionary<Control, string> dicC = new Dictionary<Control, string>();  // All control an their possibility with LANG
        /// <summary>
        /// Stays empty until _f4411_ replaces it; passed to both dialogs.
        /// </summary>
        Dictionary<string, string> dicTranslations = new Dictionary<string, string>();
        private void buttonNot_Click(object sender, EventArgs e)
        {
            // The caret is read before Text is replaced, because assigning Text moves the
            // selection. Text is inserted at the selection start without replacing the selection.
            // With "A" and the caret at 0, the result is "NOT A" with the caret at 4.
            int sp = textBoxFormula.SelectionStart;
            textBoxFormula.Text = textBoxFormula.Text.Insert(textBoxFormula.SelectionStart, "NOT ");
            textBoxFormula.SelectionStart = sp + 4;
        }
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Inserts the RE token at the caret; the caret moves past its three characters.
            int sp = textBoxFormula.SelectionStart;
            textBoxFormula.Text = textBoxFormula.Text.Insert(textBoxFormula.SelectionStart, "RE ");
            textBoxFormula.SelectionStart = sp + 3;
        }
        private void buttonDown_Click(object sender, EventArgs e)
        {
            // Inserts the FE token at the caret; the caret moves past its three characters.
            int sp = textBoxFormula.SelectionStart;
            textBoxFormula.Text = textBoxFormula.Text.Insert(textBoxFormula.SelectionStart, "FE ");
            textBoxFormula.SelectionStart = sp + 3;
        }
        private void buttonStar_Click(object sender, EventArgs e)
        {
            // Inserts "* " at the caret (wired to the And button); the caret moves past the two
            // characters.
            int sp = textBoxFormula.SelectionStart;
            textBoxFormula.Text = textBoxFormula.Text.Insert(textBoxFormula.SelectionStart, "* ");
            textBoxFormula.SelectionStart = sp + 2;
        }
        private void buttonAnd_Click(object sender, EventArgs e)
        {
            // Inserts "+ " at the caret (wired to the Or button); the caret moves past the two
            // characters.
            int sp = textBoxFormula.SelectionStart;
            textBoxFormula.Text = textBoxFormula.Text.Insert(textBoxFormula.SelectionStart, "+ ");
            textBoxFormula.SelectionStart = sp + 2;
        }
        private void buttonDelay_Click(object sender, EventArgs e)
        {
            // On OK the dialog's Expression replaces the entire formula instead of being inserted.
            // The host is unlocked again whether the dialog returns OK or not.
            GrafcetTimeDependentConditionWindow gdt = new GrafcetTimeDependentConditionWindow();
            if (gdt == null) return;
            gdt.setDicTranslations(dicTranslations);
            if (getVariables != null) gdt.GetVariables = getVariables;
            if (LockDialog != null) LockDialog(true);
            if (gdt.ShowDialog() == DialogResult.OK)
                textBoxFormula.Text = gdt.Expression;
            if (LockDialog != null) LockDialog(false);
        }
        private void buttonVariable_Click(object sender, EventArgs e)
        {
            // Returns before locking if there is no callback or it yields null, so no lock/unlock
            // pair is left half done.
            if (getVariables == null) return;
            Dictionary<string, string> allV = getVariables(true);
            if (allV == null) return;
            GrafcetTreeWindow vd = new GrafcetTreeWindow(allV);
            if (vd == null) return;
            vd.Translate(dicTranslations);
            if (LockDialog != null) LockDialog(true);
            if (vd.ShowDialog() == DialogResult.OK)
            {
                // The comparer is disposed right after sorting, which frees its cache of split
                // strings.
                using (NaturalComparer nc = new NaturalComparer())
                {
                    if (nc != null) vd.SelectedItems.Sort(nc);
                }
                // Each name gets a trailing space. Selecting "X10" and "X2" gives "X2 X10 ", 7
                // characters, so the caret ends at sp + 7.
                StringBuilder t = new StringBuilder();
                foreach (string st in vd.SelectedItems)
                    t.Append(st + " ");
                int sp = textBoxFormula.SelectionStart;
                textBoxFormula.Text = textBoxFormula.Text.Insert(sp, t.ToString());
                textBoxFormula.SelectionStart = sp + t.Length;
            }
            if (LockDialog != null) LockDialog(false);
        }
        private void textBoxFormula_TextChanged(object sender, EventArgs e)
        {
            OnPreviewUpdateRequired();
        }
        #endregion
    }
    /// <summary>
    /// Star and Init have painting and sizing code but no button in _c27c_.
    /// </summary>
    public enum DrawText { None, Not, And, Or, Delay, Up, Down, Star, Init };
    public class OwnerDrawButton : Button
    {
        private DrawText iDrawText;
        public OwnerDrawButton()
        {
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Setting a value resizes the button to a fixed width and 24 pixels height; None keeps the
        /// current size.
        /// </summary>
        public DrawText DrawText { get => iDrawText; set { iDrawText = value; switch (iDrawText) { case DrawText.Not: this.Size = new Size(38, 24); break; case DrawText.And: this.Size = new Size(38, 24); break; case DrawText.Or: this.Size = new Size(31, 24); break; case DrawText.Delay: this.Size = new Size(45, 24); break; case DrawText.Up: this.Size = new Size(26, 24); break; case DrawText.Down: this.Size = new Size(26, 24); break; case DrawText.Star: this.Size = new Size(26, 24); break; case DrawText.Init: this.Size = new Size(35, 24); break; default: break; } } }
        /// <summary>
        /// Text is cleared before base painting so the standard button draws no caption, and the
        /// label is then drawn centered over it. The cloned font is disposed when painting ends. Up
        /// and Down reach the default branch, so only base painting, such as their background
        /// images, is shown.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics mGraph = pevent.Graphics;
            Rectangle cR = this.ClientRectangle;
            if (mGraph == null) return;
            this.Text = "";
            using (Font mF = this.Font.Clone() as Font)
            {
                base.OnPaint(pevent);
                SizeF mSize; float tY; float tX;
                switch (DrawText)
                {
                    case DrawText.Not:
                        mSize = mGraph.MeasureString("NOT", mF);
                        tY = (cR.Height - mSize.Height) / 2;
                        tX = (cR.Width - mSize.Width) / 2;
                        mGraph.DrawString("NOT", mF, Brushes.Black, tX, tY);
                        // Draws the negation bar over the top edge of "NOT", inset from each end
                        // by 0.3 times the font size.
                        mGraph.DrawLine(Pens.Black, tX + mF.Size * 0.3f, tY, tX + mSize.Width - mF.Size * 0.3f, tY);
                        break;
                    case DrawText.And:
                        mSize = mGraph.MeasureString("AND", mF);
                        tY = (cR.Height - mSize.Height) / 2;
                        tX = (cR.Width - mSize.Width) / 2;
                        mGraph.DrawString("AND", mF, Brushes.Black, tX, tY);
                        break;
                    case DrawText.Or:
                        mSize = mGraph.MeasureString("OR", mF);
                        tY = (cR.Height - mSize.Height) / 2;
                        tX = (cR.Width - mSize.Width) / 2;
                        mGraph.DrawString("OR", mF, Brushes.Black, tX, tY);
                        break;
                    case DrawText.Delay:
                        using (Font fontSmall = new Font("Arial", mF.Size * 0.75f))
                        {
                            SizeF v1, v2;

                            v1 = mGraph.MeasureString("t", mF, -1, StringFormat.GenericTypographic);
                            float t = v1.Width;
                            v2 = mGraph.MeasureString("1", fontSmall, -1, StringFormat.GenericTypographic);
                            float t1 = v2.Width;
                            v1 = mGraph.MeasureString("/X/X", mF, -1, StringFormat.GenericTypographic);
                            float u = v1.Width;
                            v1 = mGraph.MeasureString("t ", mF, -1, StringFormat.GenericTypographic);
                            float v = v1.Width;
                            v2 = mGraph.MeasureString("2", fontSmall, -1, StringFormat.GenericTypographic);
                            float t2 = v2.Width;

                            mSize = mGraph.MeasureString("t1/X/t2", mF);
                            tY = (cR.Height - mSize.Height) / 2;
                            tX = (cR.Width - (t + t1 + u + v + t2)) / 2;
                        }
                        break;
                    case DrawText.Star:
                        // The asterisk uses three times the font size and is drawn from the top
                        // edge, since a glyph that large would not fit if centered vertically.
                        using (Font f = new Font(mF.FontFamily, mF.Size * 3))
                        {
                            mSize = mGraph.MeasureString("*", f);
                            tY = 0;
                            tX = (cR.Width - mSize.Width) / 2;
                            mGraph.DrawString("*", f, Brushes.Black, tX, tY);
                        }
                        break;
                    case DrawText.Init:
                        mSize = mGraph.MeasureString("INIT", mF);
                        tY = (cR.Height - mSize.Height) / 2;
                        tX = (cR.Width - mSize.Width) / 2;
                        mGraph.DrawString("INIT", mF, Brushes.Black, tX, tY);
                        break;
                    default:
                        break;
                }
            }
        }

    }
}

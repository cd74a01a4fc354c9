/*
 * Lets the user edit an anchor corner, X and Y scale factors and a rotation angle, and raises
 * Changed when user input alters them. Values set through the properties are stored and pushed
 * into the radio buttons and text boxes by UpdateView, but only once the control has loaded; while
 * it writes, m_DialogUpdating makes the control event handlers return at once. User edits flow the
 * other way: the handlers parse the text boxes into the fields, colour unparsable or out-of-range
 * entries red, set HasErrors and raise Changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;

namespace ValdeVan.EvviVan.Table.Controls
{
    public partial class GeometricPropertiesControl : UserControl
    {
        #region Members

        /// <summary>
        /// Set in OnLoad; until then UpdateView does nothing, so values assigned earlier reach the
        /// controls only when the control loads.
        /// </summary>
        private bool m_DialogLoaded;
        /// <summary>
        /// True while UpdateView writes to the controls, so the CheckedChanged and TextChanged
        /// handlers ignore those writes instead of feeding them back and raising Changed.
        /// </summary>
        private bool m_DialogUpdating;

        private bool m_AnchorRight ;
        private bool m_AnchorBottom ;
        private double m_ScaleX = 1;
        private double m_ScaleY = 1;
        private double m_RotationAngleInDegrees;

        /// <summary>
        /// Scale factors are compared by magnitude against these bounds, so a negative factor such
        /// as -2 passes as well.
        /// </summary>
        private const double c_MinimumScaleFactor = 0.01;
        private const double c_MaximumScaleFactor = 100.0;
        /// <summary>
        /// Angles are also compared by magnitude, so any value from -360 to 360, both ends
        /// included, is accepted.
        /// </summary>
        private const double c_MinimumAngle = 0.0;
        private const double c_MaximumAngle = 360.0;

        #endregion

        #region Properties

        [DefaultValue(false)]
        [Description("Defines, if the list should be anchored on the right.")]
        public bool Anchor_Right
        {
            get { return m_AnchorRight; }
            set
            {
                m_AnchorRight = value;
                UpdateView();
            }
        }

        [DefaultValue(false)]
        [Description("Defines, if the list should be anchored on the bottom.")]
        public bool Anchor_Bottom
        {
            get { return m_AnchorBottom; }
            set
            {
                m_AnchorBottom = value;
                UpdateView();
            }
        }

        [DefaultValue(1)]
        [Description("The horizontal scaling factor.")]
        public double ScaleX
        {
            get { return m_ScaleX; }
            set
            {
                // A value is stored only if its magnitude lies strictly between 0.01 and 100; any
                // other value is dropped without notice and the view is not refreshed.
                if (Math.Abs(value) > c_MinimumScaleFactor
                    && Math.Abs(value) < c_MaximumScaleFactor)
                {
                    m_ScaleX = value;
                    UpdateView();
                }
            }
        }

        [DefaultValue(1)]
        [Description("The vertical scaling factor.")]
        public double ScaleY
        {
            get { return m_ScaleY; }
            set
            {
                // Here both bounds are included, so 0.01 and 100 are stored; values outside are
                // dropped without notice.
                if (Math.Abs(value) >= c_MinimumScaleFactor
                    && Math.Abs(value) <= c_MaximumScaleFactor)
                {

                    m_ScaleY = value;
                    UpdateView();
                }
            }
        }

        [DefaultValue(0)]
        [Description("The rotation angle in degrees.")]
        public double RotationAngleDegrees
        {
            get { return m_RotationAngleInDegrees; }
            set
            {
                if( Math.Abs(value) >= c_MinimumAngle
                    && Math.Abs(value) <= c_MaximumAngle )
                {
                    m_RotationAngleInDegrees = value;
                    UpdateView();
                }
            }
        }

        /// <summary>
        /// Recomputed by TextBoxOnTextChanged on every edit: true while any of the three text boxes
        /// holds an unparsable or out-of-range entry.
        /// </summary>
        [Browsable(false)]
        public bool HasErrors { get; set; }

        #endregion

        #region Events

        public event EventHandler Changed;

        #endregion

        protected void OnChanged()
        {
            var handler = Changed;
            handler?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public GeometricPropertiesControl()
        {
            InitializeComponent();
            SharedResources.TranslateControls(this);

            // Eventhandler
            this.radioButtonBottomVerticalAlignment.CheckedChanged += new System.EventHandler(this.radioButtonBottomVerticalAlignment_CheckedChanged);
            this.radioButtonRightHorizontalAlignment.CheckedChanged += new System.EventHandler(this.radioButtonRightHorizontalAlignment_CheckedChanged);
            this.textBoxScaleX.TextChanged += TextBoxOnTextChanged;
            this.textBoxScaleY.TextChanged += TextBoxOnTextChanged;
            this.textBoxRotationAngle.TextChanged += TextBoxOnTextChanged;
        }

        public void UpdateView()
        {
            try
            {


                if (IsDisposed || !m_DialogLoaded)
                    return;

                m_DialogUpdating = true;

                // Both buttons of each pair are set; the CheckedChanged events this fires are
                // ignored because m_DialogUpdating is set.
                this.radioButtonRightHorizontalAlignment.Checked = Anchor_Right;
                this.radioButtonLeftHorizontalAlignment.Checked = !Anchor_Right;

                this.radioButtonBottomVerticalAlignment.Checked = Anchor_Bottom;
                this.radioButtonTopVerticalAlignment.Checked = !Anchor_Bottom;

                // A red box holds the user's invalid entry and is left as typed so the error stays
                // visible; other boxes are rewritten in invariant format, e.g. 2.5 rather than
                // 2,5.
                if (this.textBoxScaleX.ForeColor.ToArgb() != Color.Red.ToArgb())
                    this.textBoxScaleX.Text = ScaleX.ToString(CultureInfo.InvariantCulture);

                if (this.textBoxScaleY.ForeColor.ToArgb() != Color.Red.ToArgb())
                    this.textBoxScaleY.Text = ScaleY.ToString(CultureInfo.InvariantCulture);

                if (this.textBoxRotationAngle.ForeColor.ToArgb() != Color.Red.ToArgb())
                    this.textBoxRotationAngle.Text = RotationAngleDegrees.ToString(CultureInfo.InvariantCulture);


            }
            catch (Exception)
            {
            }

            // Runs after the try block even when it threw, so user events are handled again
            // afterwards.
            m_DialogUpdating = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Must be set before calling UpdateView, which otherwise returns at once.
            m_DialogLoaded = true;
            UpdateView();
            base.OnLoad(e);
        }

        #region EventHandler

        private void buttonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // These text changes run with m_DialogUpdating false, so each one that alters a
                // text goes through TextBoxOnTextChanged and raises Changed. The anchor setters
                // then call UpdateView, which resets the radio buttons with their events ignored.
                this.textBoxScaleX.Text = "1";
                this.textBoxScaleY.Text = "1";
                this.textBoxRotationAngle.Text = "0";
                this.Anchor_Right = false;
                this.Anchor_Bottom = false;
            }
            catch (Exception)
            {
            }
        }

        private void radioButtonBottomVerticalAlignment_CheckedChanged(object sender, EventArgs e)
        {
            if (m_DialogUpdating)
                return;

            try
            {
                // The setter calls UpdateView, which sets both buttons again under
                // m_DialogUpdating; Changed is raised afterwards.
                Anchor_Bottom = this.radioButtonBottomVerticalAlignment.Checked;
                OnChanged();
            }
            catch (Exception)
            {
            }
        }


        private void radioButtonRightHorizontalAlignment_CheckedChanged(object sender, EventArgs e)
        {
            if (m_DialogUpdating)
                return;

            try
            {
                Anchor_Right = this.radioButtonRightHorizontalAlignment.Checked;
                OnChanged();
            }
            catch (Exception)
            {
            }
        }


        private void TextBoxOnTextChanged(object sender, EventArgs e)
        {
            
            if (m_DialogUpdating)
                return;
            
            try
            {
                // All three boxes are checked on every edit, so HasErrors covers the whole control
                // and every box's colour is refreshed, not just the edited one.
                HasErrors = false;

                // The fields are written directly because the property setters would call
                // UpdateView and rewrite the text being typed. An invalid entry keeps the previous
                // value.
                if (this.ContainsValidValue(this.textBoxScaleX, c_MinimumScaleFactor, c_MaximumScaleFactor))
                    m_ScaleX = this.StringValue(this.textBoxScaleX.Text);
                else
                    HasErrors = true;

                if (this.ContainsValidValue(this.textBoxScaleY, c_MinimumScaleFactor, c_MaximumScaleFactor))
                    m_ScaleY = this.StringValue(this.textBoxScaleY.Text);
                else
                    HasErrors = true;

                if (this.ContainsValidValue(this.textBoxRotationAngle, c_MinimumAngle, c_MaximumAngle))
                {
                    m_RotationAngleInDegrees = this.StringValue(this.textBoxRotationAngle.Text);
                }
                else
                    HasErrors = true;

                // Raised even when HasErrors is true, so listeners need to check HasErrors.
                OnChanged();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        private bool ContainsValidValue(TextBox textBox,
                                        double minValue,
                                        double maxValue)
        {

            try
            {
                // Empty text gives 0, which fails the scale bounds but passes the angle bounds;
                // text that double.Parse rejects throws and is also marked red in the catch.
                var number = StringValue(textBox.Text);

                if( Math.Abs(number) < minValue
                    || Math.Abs(number) > maxValue)
                {
                    textBox.ForeColor = Color.Red;
                    return false;
                }

                    
                // The colour is state: UpdateView overwrites a box only when it is not red.
                textBox.ForeColor = DefaultForeColor;
                return true;
            }
            catch (Exception)
            {
                textBox.ForeColor = Color.Red;
                return false;
            }
        }

        /// <summary>
        /// Commas become dots before parsing with the invariant culture, so "2,5" and "2.5" both
        /// give 2.5; an empty string gives 0 and other bad text makes double.Parse throw.
        /// </summary>
        private double StringValue( string text )
        {
            if (text.Length >= 1)
                return double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
            
            return 0;
        }
    }
}

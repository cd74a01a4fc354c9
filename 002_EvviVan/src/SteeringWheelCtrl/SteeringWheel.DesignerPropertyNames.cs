/*
 * Gives the wheel's five settable properties and IsInteracting several extra names each, so
 * designer code written under any of those names reaches the same value. Every alias reads and
 * writes its underlying property directly, with no conversion or storage of its own. All names in
 * a group therefore always show one value, and the last assignment wins.
 */
namespace SteeringWheelCtrl
{
	/// <summary>
	/// The names the callers' designer code gives the wheel's properties. Each group is one
	/// property under the callers' names, matched by its place in the designer listing: the
	/// animate flag, the follow-external-angle flag, the wheel colour, the default value and the
	/// external angle; the read-only group is IsInteracting.
	/// </summary>
	public partial class _c279_
	{
		/// <summary>
		/// All six names read and write Animate; setting AllowMouseOver to false and then Active to
		/// true leaves Animate true.
		/// </summary>
		public bool AllowMouseOver { get { return Animate; } set { Animate = value; } }
		public bool Active { get { return Animate; } set { Animate = value; } }
		public bool _f43cc_ { get { return Animate; } set { Animate = value; } }
		public bool ShowScale { get { return Animate; } set { Animate = value; } }
		public bool ArrowsVisible { get { return Animate; } set { Animate = value; } }
		public bool _spb_IsEditable { get { return Animate; } set { Animate = value; } }

		/// <summary>
		/// These six forward to FollowExternalAngle; none keeps a value of its own.
		/// </summary>
		public bool DrawRuler { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }
		public bool DescriptionVisible { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }
		public bool _f43cd_ { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }
		public bool ShowValue { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }
		public bool Interactive { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }
		public bool _bAutoHighlight { get { return FollowExternalAngle; } set { FollowExternalAngle = value; } }

		/// <summary>
		/// Any of these colour names reads or sets WheelColor.
		/// </summary>
		public System.Drawing.Color FrameColor { get { return WheelColor; } set { WheelColor = value; } }
		public System.Drawing.Color KnobColor { get { return WheelColor; } set { WheelColor = value; } }
		public System.Drawing.Color _f43ca_ { get { return WheelColor; } set { WheelColor = value; } }
		public System.Drawing.Color MarkerColor { get { return WheelColor; } set { WheelColor = value; } }
		public System.Drawing.Color NeedleColor { get { return WheelColor; } set { WheelColor = value; } }
		public System.Drawing.Color _wheelColor { get { return WheelColor; } set { WheelColor = value; } }

		/// <summary>
		/// The number passes through unchanged, so ScaleDivisions = 10 sets DefaultValue to 10
		/// whatever the name suggests.
		/// </summary>
		public double OrientationOffset { get { return DefaultValue; } set { DefaultValue = value; } }
		public double RestAngle { get { return DefaultValue; } set { DefaultValue = value; } }
		public double _f43cb_ { get { return DefaultValue; } set { DefaultValue = value; } }
		public double AngleOffset { get { return DefaultValue; } set { DefaultValue = value; } }
		public double ScaleDivisions { get { return DefaultValue; } set { DefaultValue = value; } }
		public double _recValueRectangle { get { return DefaultValue; } set { DefaultValue = value; } }

		/// <summary>
		/// These six forward to ExternalAngle, so setting StepSize also changes what ValueDegree
		/// returns.
		/// </summary>
		public double ValueBaseOffset { get { return ExternalAngle; } set { ExternalAngle = value; } }
		public double ValueOffset { get { return ExternalAngle; } set { ExternalAngle = value; } }
		public double _f43ce_ { get { return ExternalAngle; } set { ExternalAngle = value; } }
		public double StepSize { get { return ExternalAngle; } set { ExternalAngle = value; } }
		public double ValueDegree { get { return ExternalAngle; } set { ExternalAngle = value; } }
		public double _dOldValue { get { return ExternalAngle; } set { ExternalAngle = value; } }

		/// <summary>
		/// These three have getters only: designer code can read them, but any assignment to them
		/// does not compile.
		/// </summary>
		public bool _f43c7_ { get { return IsInteracting; } }
		public bool Dragging { get { return IsInteracting; } }
		public bool _bIsMouseDown { get { return IsInteracting; } }
	}
}

/*
 * Draws the text and marker overlays of a component: Grafcet labels and frames, value labels from
 * a display descriptor, measuring-instrument readouts, a direction arrow between the first two
 * connectors, and a tab-separated label near the component. Each drawing method maps model
 * coordinates to device space as coordinate * zoom + the _f2f2_ offset. Output goes to _f33e_ when
 * it is non-null and to the Graphics object otherwise. Several methods change GraphProps rotation
 * or scale for a while and then put the saved values back, because that state is shared with the
 * rest of the component. The public methods swallow exceptions, so one failed label does not stop
 * the rest of the drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GalriVia
{
	public partial class FTComponent
	{
		/// <summary>
		/// Draws the Grafcet decoration only when the Grafcet feature check passes and _f26e5_ is
		/// set. It then runs each of four independent branches, chosen by _f26ed_, _f26ec_, _f26ee_
		/// and _f26f0_, and any of them may run on the same call.
		/// </summary>
		public void _f28f2_(Graphics g, _c166_._c167_ _f76f_, _c14b_ _f33e_, double zoom, double _f1389_, Point _f2f2_, bool is_screen, FTCircuit._f2039_ _f203a_, FTCircuit._f202a_ gfc_display, FTCircuit circ, bool _f3e7_)
		{
			try
			{
				if (!SharedResources._f2517_(SharedResources._f2511_.Grafcet))
				{
					return;
				}
				if (!_f26e5_)
				{
					return;
				}
				// Device-space bounds of the component. Example: origin (10,20), zoom 2, offset
				// (5,5), extent 30x10 gives the rectangle (25,45) with size 60x20.
				RectangleD rd = new RectangleD(GraphProps.origin.X * zoom + (double)_f2f2_.X, GraphProps.origin.Y * zoom + (double)_f2f2_.Y, GraphProps.extent.Width * zoom, GraphProps.extent.Height * zoom);
				if (_f26ed_)
				{
					int actionType = 0;
					_f2633_._f2a21_("actionType", out actionType);
					int active = 0;
					_f2633_._f2a21_("active", out active);
					// The pen colour comes from the "active" value through _f28e2_, with black
					// passed as the other colour. The pen width grows with zoom so the line keeps
					// its on-screen thickness.
					Pen pen = SharedResources._f25d7_(_f28e2_(active, Color.Black), SharedResources._f2545_ * zoom);
					double rotation = GraphProps.rotation;
					double scaleX = GraphProps._f0_;
					double scaleY = GraphProps._f1_;
					double x = rd.Center.X;
					double y = rd.Center.Y;
					// Any rotation that FTCompare._f2fe1_ does not count as zero makes the frame
					// code take the polygon path.
					bool isRotated = !FTCompare._f2fe1_(rotation);
					// Action type 6 draws a frame around the shape. The frame is rd grown by 4
					// model units per axis, divided by the scale magnitude and multiplied by zoom.
					// Example: rd.Width 60, scaleX 2, zoom 1 gives a frame width of 62. The frame
					// is centred on rd.
					if (actionType == 6)
					{
						double frameWidth = rd.Width + 4.0 / Math.Abs(scaleX) * zoom;
						double frameHeight = rd.Height + 4.0 / Math.Abs(scaleY) * zoom;
						RectangleD frame = new RectangleD(x - frameWidth / 2.0 * scaleX, y - frameHeight / 2.0 * scaleY, frameWidth * scaleX, frameHeight * scaleY);
						if (isRotated)
						{
							// DrawRectangle cannot rotate, so the four rotated corners are drawn
							// as a polyline. The first corner is repeated at the end to close the
							// outline.
							PointD[] corners = FTObject._f26ce_(frame, rotation);
							System.Drawing.PointF[] outline = new System.Drawing.PointF[5]
							{
								corners[0]._f24e2_(),
								corners[1]._f24e2_(),
								corners[2]._f24e2_(),
								corners[3]._f24e2_(),
								corners[0]._f24e2_()
							};
							if (_f33e_ != null)
							{
								_f33e_._f2b86_(pen, outline);
							}
							else
							{
								g.DrawLines(pen, outline);
							}
						}
						else if (_f33e_ != null)
						{
							_f33e_._f27c9_(pen, frame.ToRectangle());
						}
						else
						{
							g.DrawRectangle(pen, frame.ToRectangle());
						}
					}
					if (actionType == 2)
					{
						// Types 2 and 3 mirror each other: the vertical factor flips from -0.5 to
						// 0.5 and the three marker points flip in y.
						_f28e8_(g, _f33e_, rd, 0.0, -0.5, new PointD(-5.0, -7.0), new PointD(0.0, -14.0), new PointD(5.0, -7.0), zoom, _f2f2_, is_screen, _f3e7_);
					}
					if (actionType == 3)
					{
						_f28e8_(g, _f33e_, rd, 0.0, 0.5, new PointD(-5.0, 7.0), new PointD(0.0, 14.0), new PointD(5.0, 7.0), zoom, _f2f2_, is_screen, _f3e7_);
					}
					if (actionType == 5)
					{
						_f28e8_(g, _f33e_, rd, 8.0, -0.5, new PointD(0.0, -7.0), new PointD(-8.0, -11.0), new PointD(0.0, -14.0), zoom, _f2f2_, is_screen, _f3e7_);
					}
					if (actionType == 1)
					{
						// Type 1 passes three zero points to _f28e8_, unlike the shaped markers of
						// types 2, 3 and 5.
						_f28e8_(g, _f33e_, rd, 8.0, -0.5, new PointD(0.0, 0.0), new PointD(0.0, 0.0), new PointD(0.0, 0.0), zoom, _f2f2_, is_screen, _f3e7_);
					}
					// Types 5 and 1 show a condition text just above the top-left corner. Its x is
					// -width/2 + 10/|scaleX| and its y is -height/2 - 4/|scaleY|, with the text
					// bottom-aligned.
					if (actionType == 5 || actionType == 1)
					{
						string condition = _f2633_._f2a22_("condition");
						// The description replaces the raw condition in two cases: the display
						// mode is Description and "cond-descr" is non-empty, or the mode is not
						// _e7e_ and the "show-cond-descr" flag is set.
						bool showDescription = gfc_display == FTCircuit._f202a_.Description && !string.IsNullOrEmpty(_f2633_._f2a22_("cond-descr"));
						if (gfc_display != FTCircuit._f202a_._e7e_ && _f2633_._f2a1f_("show-cond-descr"))
						{
							showDescription = true;
						}
						if (showDescription)
						{
							condition = _f2633_._f2a22_("cond-descr");
						}
						if (!string.IsNullOrEmpty(condition))
						{
							_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, condition, new PointD(0.0 - GraphProps.extent.Width / 2.0 + 10.0 / Math.Abs(scaleX), 0.0 - GraphProps.extent.Height / 2.0 - 4.0 / Math.Abs(scaleY)), ComponentGraphics._f273a_.Left, ComponentGraphics._f273b_.Bottom, Color.Transparent, false, true);
						}
					}
					// Builds the allocation label. It uses the description when that is chosen.
					// Type 6 shows "G<sub-grafcet> { <steps> }". Any other type shows the VAR
					// value.
					string allocation = _f2633_._f2a22_("allocation");
					bool showAllocDescription = gfc_display == FTCircuit._f202a_.Description && !string.IsNullOrEmpty(_f2633_._f2a22_("alloc-descr"));
					if (gfc_display != FTCircuit._f202a_._e7e_ && _f2633_._f2a1f_("show-alloc-descr"))
					{
						showAllocDescription = true;
					}
					if (showAllocDescription)
					{
						allocation = _f2633_._f2a22_("alloc-descr");
					}
					else if (actionType == 6)
					{
						allocation = "G" + _f2633_._f2a22_("sub-grafcet") + " { " + _f2633_._f2a22_("steps") + " }";
					}
					else
					{
						string variable = _f2633_._f2a22_("VAR");
						// Types 2 to 5 show an assignment. Example: VAR "X" and allocation "1"
						// give "X := 1". Types 1 and 6, and unknown types, fall through and show
						// only VAR.
						switch (actionType)
						{
						case 2:
						case 3:
						case 4:
						case 5:
							variable = variable + " := " + allocation;
							break;
						}
						allocation = variable;
					}
					double measuredValue;
					// When _f3e7_ is set and a numeric "value" exists, it is appended with three
					// significant digits using the culture in SharedResources._f3a_. Example:
					// 12.345 becomes " (12.3)".
					if (_f3e7_ && _f2633_._f2a20_("value", out measuredValue))
					{
						allocation += string.Format(SharedResources._f3a_, " ({0:G3})", measuredValue);
					}
					if (!string.IsNullOrEmpty(allocation))
					{
						// The allocation is left-aligned and vertically centred, 4 scaled units
						// inside the left edge.
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, allocation, new PointD(0.0 - GraphProps.extent.Width / 2.0 + 4.0 / Math.Abs(scaleX), 0.0), ComponentGraphics._f273a_.Left, ComponentGraphics._f273b_.Center, Color.Transparent, false, true);
					}
				}
				if (_f26ec_)
				{
					int active = 0;
					_f2633_._f2a21_("active", out active);
					Pen pen = SharedResources._f25d7_(_f28e2_(active, Color.Black), SharedResources._f2545_ * zoom);
					double rotation = GraphProps.rotation;
					double scaleX = GraphProps._f0_;
					double scaleY = GraphProps._f1_;
					double x = rd.Center.X;
					double y = rd.Center.Y;
					bool isRotated = !FTCompare._f2fe1_(rotation);
					string stepName = _f2633_._f2a22_("name") ?? "";
					string flags = _f2633_._f2a22_("flags") ?? "";
					// Only one prefix is applied, in the order "mentry", "mexit", "macro".
					// Contains is a substring test. Example: name "3" with flags "macro" gives
					// "M3".
					if (flags.Contains("mentry"))
					{
						stepName = "E" + stepName;
					}
					else if (flags.Contains("mexit"))
					{
						stepName = "S" + stepName;
					}
					else if (flags.Contains("macro"))
					{
						stepName = "M" + stepName;
					}
					if (!string.IsNullOrEmpty(stepName))
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, stepName, new PointD(0.0, 0.0), ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Bottom, Color.Transparent);
					}
					if (flags.Contains("alink"))
					{
						// The "*" marker sits 15 units left of the shape at a fixed 14 * zoom
						// size, not at the component's own text size.
						_f28e3_(g, _f33e_, zoom, _f1389_, 14.0 * zoom, _f2f2_, "*", new PointD(0.0 - GraphProps.extent.Width / 2.0 - 15.0, 0.0), ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center, Color.Transparent, Color.Black, false, false, false);
					}
					// An active step (active == 1) gets the extra mark drawn by _f28f1_.
					if (active == 1)
					{
						_f28f1_(g, _f33e_, rd, 0.0, 0.25, 4.0, zoom, _f2f2_, is_screen, _f3e7_);
					}
					// An initial step gets the same enlarged frame as action type 6, so it is
					// drawn with a double outline.
					if (flags.Contains("initial"))
					{
						double frameWidth = rd.Width + 4.0 / Math.Abs(scaleX) * zoom;
						double frameHeight = rd.Height + 4.0 / Math.Abs(scaleY) * zoom;
						RectangleD frame = new RectangleD(x - frameWidth / 2.0 * scaleX, y - frameHeight / 2.0 * scaleY, frameWidth * scaleX, frameHeight * scaleY);
						if (isRotated)
						{
							PointD[] corners = FTObject._f26ce_(frame, rotation);
							System.Drawing.PointF[] outline = new System.Drawing.PointF[5]
							{
								corners[0]._f24e2_(),
								corners[1]._f24e2_(),
								corners[2]._f24e2_(),
								corners[3]._f24e2_(),
								corners[0]._f24e2_()
							};
							if (_f33e_ != null)
							{
								_f33e_._f2b86_(pen, outline);
							}
							else
							{
								g.DrawLines(pen, outline);
							}
						}
						else if (_f33e_ != null)
						{
							_f33e_._f27c9_(pen, frame.ToRectangle());
						}
						else
						{
							g.DrawRectangle(pen, frame.ToRectangle());
						}
					}
				}
				if (_f26ee_)
				{
					string connectionName = _f2633_._f2a22_("name");
					if (!string.IsNullOrEmpty(connectionName))
					{
						// Parentheses are trimmed from both ends and then added back exactly once.
						// Example: "((7))" becomes "(7)". The label is right-aligned 4 units to
						// the left of the shape.
						connectionName = connectionName.Trim("()".ToCharArray());
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, "(" + connectionName + ")", new PointD(0.0 - GraphProps.extent.Width / 2.0 - 4.0, 0.0), ComponentGraphics._f273a_.Right, ComponentGraphics._f273b_.Center, Color.Transparent, true, false);
					}
					// The condition sits right of the shape and follows the same description rule
					// as the action condition.
					string condition = _f2633_._f2a22_("condition");
					bool showDescription = gfc_display == FTCircuit._f202a_.Description && !string.IsNullOrEmpty(_f2633_._f2a22_("cond-descr"));
					if (gfc_display != FTCircuit._f202a_._e7e_ && _f2633_._f2a1f_("show-cond-descr"))
					{
						showDescription = true;
					}
					if (showDescription)
					{
						condition = _f2633_._f2a22_("cond-descr");
					}
					if (!string.IsNullOrEmpty(condition))
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, condition, new PointD(GraphProps.extent.Width / 2.0 + 4.0, 0.0), ComponentGraphics._f273a_.Left, ComponentGraphics._f273b_.Center, Color.Transparent, true, true);
					}
					// Target info is top-aligned and drawn 8 units below the bottom edge.
					string targetInfo = _f2633_._f2a22_("target-info");
					if (!string.IsNullOrEmpty(targetInfo))
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, targetInfo, new PointD(0.0, GraphProps.extent.Height / 2.0 + 8.0), ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Top, Color.Transparent, false, false);
					}
				}
				if (_f26f0_)
				{
					string grafcetName = _f2633_._f2a22_("name");
					if (!string.IsNullOrEmpty(grafcetName))
					{
						// Both Grafcet labels use a white background, so they mask the frame line
						// they sit on. The name goes on the bottom edge and the activating step on
						// the top edge.
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, " G" + grafcetName + " ", new PointD(0.0 - GraphProps.extent.Width / 2.0 + 10.0, GraphProps.extent.Height / 2.0), ComponentGraphics._f273a_.Left, ComponentGraphics._f273b_.Center, Color.White);
					}
					string activatingStep = _f2adf_("ActivatedByStep");
					if (!string.IsNullOrEmpty(activatingStep))
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, _f2f2_, activatingStep + " ", new PointD(0.0 - GraphProps.extent.Width / 2.0 + 10.0, 0.0 - GraphProps.extent.Height / 2.0), ComponentGraphics._f273a_.Left, ComponentGraphics._f273b_.Center, Color.White);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Counts 16-bit characters up to a zero terminator by stepping 2 bytes at a time. The
		/// caller must pass a pointer into a zero-terminated buffer.
		/// </summary>
		private static unsafe int CountChars(char* p)
		{
			int count = 0;
			while (*p != 0)
			{
				count++;
				p = (char*)((byte*)p + 2);
			}
			return count;
		}

		/// <summary>
		/// Accepts only ASCII letters and digits plus '@', '$', '_' and '.'. Any non-ASCII letter
		/// returns false.
		/// </summary>
		private static bool IsIdentifierChar(char c)
		{
			if (c >= 'a' && c <= 'z')
			{
				return true;
			}
			if (c >= 'A' && c <= 'Z')
			{
				return true;
			}
			if (c >= '0' && c <= '9')
			{
				return true;
			}
			switch (c)
			{
			case '@':
			case '$':
			case '_':
				return true;
			}
			return c == '.';
		}

		/// <summary>
		/// Returns true only for a standalone two-character token: the text is longer than one
		/// character, the first char is 'R' or 'F', the second equals code 69, and the third is not
		/// an identifier character. When the length is exactly 2, p[2] reads the terminator.
		/// </summary>
		private static unsafe bool is_key_word(char* p)
		{
			if (CountChars(p) > 1)
			{
				if (*p == 'R' && *(ushort*)(p + 1) == 69 && !IsIdentifierChar((char)p[2]))
				{
					return true;
				}
				if (*p == 'F' && *(ushort*)(p + 1) == 69 && !IsIdentifierChar((char)p[2]))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Turns a byte distance between two pointers into the same buffer into a character count.
		/// Example: pointers 10 bytes apart give 5.
		/// </summary>
		private static unsafe int char_diff(char* q, char* new_start)
		{
			return (int)((byte*)q - (byte*)new_start) / 2;
		}

		/// <summary>
		/// Draws each value label listed in _f76f_._f2d3a_ that passes the visibility filters.
		/// </summary>
		public void _f28fe_(Graphics g, _c166_._c167_ _f76f_, _c14b_ _f33e_, double zoom, double _f1389_, Point _f2f2_, bool is_screen, FTCircuit._f2039_ _f203a_)
		{
			try
			{
				bool bCompany = _f203a_ != FTCircuit._f2039_.None;
				if (_f76f_ == null || _f76f_._f2d3a_ == null)
				{
					return;
				}
				foreach (_c166_._c167_._c168_ item in _f76f_._f2d3a_)
				{
					// An item is skipped if it has no param or lacks the visibility flag for the
					// current mode. That flag is _f203a_ when _f203a_ is not None, and _f296_
					// otherwise. When drawing off-screen, items also need the printer flag.
					if (string.IsNullOrEmpty(item.param) || (bCompany && !item._f203a_) || (!bCompany && !item._f296_) || (!is_screen && !item.printer))
					{
						continue;
					}
					// An optional condition names a boolean parameter, and the item is drawn only
					// when that parameter is true.
					if (!(string.IsNullOrEmpty(item.condition) || _f2633_._f2a1f_(item.condition)))
					{
						continue;
					}
					string text = _f2633_._f9bb_(item.param).GetMeasuringInstrumentValueString(item.decimals);
					// Unit placement applies only when SharedResources._f2570_ is set. Explanation
					// appends the unit, UnitOnlyUnder puts it before the value, and UnitOnlyBottom
					// and UnitOnlyTop draw it as a separate label further down.
					if (SharedResources._f2570_ && item._f2d26_ == _c166_._c167_._c168_._c169_.Explanation)
					{
						text = text + " " + _f2633_._f9bb_(item.param).unit.GetUnitString();
					}
					if (SharedResources._f2570_ && item._f2d26_ == _c166_._c167_._c168_._c169_.UnitOnlyUnder)
					{
						text = _f2633_._f9bb_(item.param).unit.GetUnitString() + " " + text;
					}
					if (string.IsNullOrEmpty(text))
					{
						continue;
					}
					// _f26aa_ removes leading minus signs and turns '<' into '>'. Example: "-<5"
					// becomes ">5".
					if (item._f26aa_)
					{
						text = text.TrimStart('-');
						text = text.Replace("<", ">");
					}
					text += item.suffix;
					Color back_color = (!item._f2d25_) ? Color.Transparent : SharedResources._f2535_.Color;
					double rotation = GraphProps.rotation;
					// Steep rotations are set to 0 so the text stays horizontal. Example: 90
					// becomes 0, while 10 or 170 keep their angle. The saved rotation is put back
					// after each item.
					if (Math.Abs(rotation) % 180.0 > 15.0 && Math.Abs(rotation) % 180.0 < 165.0)
					{
						GraphProps.rotation = 0.0;
					}
					_f28e3_(g, _f33e_, zoom, _f1389_, item.size * zoom, _f2f2_, text, new PointD(item._f2ac0_, item._f2ac1_), item._f278c_, item._f278d_, back_color, Color.Black, false, false, item._f2d25_);
					if (SharedResources._f2570_ && item._f2d26_ == _c166_._c167_._c168_._c169_.UnitOnlyBottom)
					{
						// The separate unit label is placed 2.75 * size below the value; the Top
						// variant mirrors this above.
						_f28e3_(g, _f33e_, zoom, _f1389_, item.size * zoom, _f2f2_, _f2633_._f9bb_(item.param).unit.GetUnitString(), new PointD(item._f2ac0_, item._f2ac1_ + item.size * 2.75), item._f278c_, item._f278d_, back_color, Color.Black, false, false, item._f2d25_);
					}
					if (SharedResources._f2570_ && item._f2d26_ == _c166_._c167_._c168_._c169_.UnitOnlyTop)
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, item.size * zoom, _f2f2_, _f2633_._f9bb_(item.param).unit.GetUnitString(), new PointD(item._f2ac0_, item._f2ac1_ - item.size * 2.75), item._f278c_, item._f278d_, back_color, Color.Black, false, false, item._f2d25_);
					}
					GraphProps.rotation = rotation;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets up the measuring instrument on first use, updates the flow-sign flags, then either
		/// measures or draws the reading. It returns the label width, which starts at 90 *
		/// |scaleY|. The measuring pass stores the read value in _f3bf_ and a drawing pass reuses
		/// it, so a draw shows the value from the latest measuring call.
		/// </summary>
		public double _f2909_(Dictionary<long, FTConnector> all_connectors, _c166_._c167_._c168_ vd, Graphics g, _c14b_ _f33e_, double zoom, double _f1389_, Point _f2f2_, bool is_screen, FTCircuit._f2039_ _f203a_, _c1d4_._c1da_ _f74d_, bool only_calc_str_width, ref double _f3bf_)
		{
			double width = 90;
			width *= Math.Abs(GraphProps._f1_);

			try
			{
				bool bCompany = _f203a_ != FTCircuit._f2039_.None;
				// Setup runs only while _f2900_ is below 1. _f2900_ is set to this ID before the
				// connector loop, so an early return inside the loop still stops setup from
				// running again on later calls.
				if (_f74d_ != null && _e13c_._f2900_ < 1)
				{
					_e13c_._f2900_ = (int)ID;
					int[] potentialIds = new int[3];
					int[] flowIds = new int[3];
					// For each connector slot, this finds the parameter ids of the potential and
					// flow quantities. Those are v and i for electric, p and m_dot for pneumatic,
					// and p and q for hydraulic. An id of 0 means none was found.
					for (int i = 0; i < _e13c_._f2ad2_.Length; i++)
					{
						if (_e13c_._f2ad2_[i] <= 0)
						{
							continue;
						}
						if (!all_connectors.ContainsKey(_e13c_._f2ad2_[i]))
						{
							return width;
						}
						FTConnector connector = all_connectors[_e13c_._f2ad2_[i]];
						try
						{
							if (connector.component != null)
							{
								// A connector on a LineEnd with _f2af0_ > 1 is replaced by
								// whatever its first layer item connects to, so the lookup reaches
								// the connected part. Any exception keeps the original connector.
								if (connector.component._f26c6_ == FTObject.ObjectType.LineEnd && connector.component._f2af0_ > 1 && connector.component.GraphProps.Layers[0]._f2884_[0].connection != null)
								{
									connector = connector.component.GraphProps.Layers[0]._f2884_[0].connection;
								}
							}
						}
						catch
						{
						}
						if (connector.Parameter == null)
						{
							continue;
						}
						foreach (long key in _f74d_.parameters.Keys)
						{
							int paramId = (int)key;
							for (int j = 0; j < connector.Parameter.Length; j++)
							{
								if (connector._f1d68_ == FTObject._c297_.Electric)
								{
									// The cast to object makes this a reference comparison, so
									// only the very same parameter instance matches, not an equal
									// value.
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "v")
									{
										potentialIds[i] = paramId;
									}
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "i")
									{
										flowIds[i] = paramId;
									}
								}
								else if (connector._f1d68_ == FTObject._c297_.Pneumatic)
								{
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "p")
									{
										potentialIds[i] = paramId;
									}
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "m_dot")
									{
										flowIds[i] = paramId;
									}
								}
								else if (connector._f1d68_ == FTObject._c297_.Hydraulic)
								{
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "p")
									{
										potentialIds[i] = paramId;
									}
									if ((object)_f74d_.parameters[key] == (object)connector.Parameter[j] && connector.Parameter[j].name == "q")
									{
										flowIds[i] = paramId;
									}
								}
							}
						}
					}
					_e13c_.ErrorText = null;
					if (initMeasuringInstrument(_f74d_._f28ff_, _e13c_._f2900_, (int)_e13c_._f2901_, _e13c_._f2902_, potentialIds[0], flowIds[0], potentialIds[1], flowIds[1], potentialIds[2], flowIds[2]) != 0)
					{
						// A non-zero init result stores a resource key that is translated later.
						// The key depends on whether _f2ad4_ is below _f2adc_.
						_e13c_.ErrorText = (_e13c_._f2ad4_ < _e13c_._f2adc_) ? "~SetMeasuringTip" : "~MessageWarningMeasurementNotPossible";
					}
				}
				// _f2ad9_ is cleared on every call and set again only for flow or quantity
				// measurement types whose first connector exists.
				_e13c_._f2ad9_ = false;
				if (_e13c_._f2adb_)
				{
					_e13c_._f2ada_ = false;
				}
				try
				{
					if (_e13c_._f2901_ == FTComponent._c143_._ce7_.AverageCurrent || _e13c_._f2901_ == FTComponent._c143_._ce7_.CurrentCurrent || _e13c_._f2901_ == FTComponent._c143_._ce7_.RMSCurrentWithDC || _e13c_._f2901_ == FTComponent._c143_._ce7_.RMSCurrentWithoutDC || _e13c_._f2901_ == FTComponent._c143_._ce7_.PneumaticMass || _e13c_._f2901_ == FTComponent._c143_._ce7_.PneumaticMassFlow || _e13c_._f2901_ == FTComponent._c143_._ce7_.HydraulicFlow || _e13c_._f2901_ == FTComponent._c143_._ce7_.HydraulicVolume)
					{
						if (_e13c_._f2ad2_.Length > 0 && _e13c_._f2ad2_[0] > 0)
						{
							if (all_connectors.ContainsKey(_e13c_._f2ad2_[0]))
							{
								FTConnector firstConnector = all_connectors[_e13c_._f2ad2_[0]];
								_e13c_._f2ad9_ = true;
								if (_e13c_._f2adb_)
								{
									FTConnector.Pos pos = firstConnector._f2b38_();
									if (firstConnector.connection != null)
									{
										// The sign flag _f2ada_ is set when the connected first
										// connector faces Bottom or Right. It makes the reading
										// negative further down.
										if (pos == FTConnector.Pos.Bottom || pos == FTConnector.Pos.Right)
										{
											_e13c_._f2ada_ = true;
										}
										else
										{
											_e13c_._f2ada_ = false;
										}
									}
								}
							}
						}
					}
				}
				catch
				{
				}
				// Off-screen output, an empty param, or a missing visibility flag returns the
				// default width without drawing.
				if (!is_screen)
				{
					return width;
				}
				if (string.IsNullOrEmpty(vd.param))
				{
					return width;
				}
				if (bCompany && !vd._f203a_)
				{
					return width;
				}
				if (!bCompany && !vd._f296_)
				{
					return width;
				}
				int failed = 0;
				double value = _f3bf_;
				// The instrument is read only on a measuring pass with no pending error. Without
				// an instrument, or before setup, the cached value is reset to 0.
				if (only_calc_str_width && string.IsNullOrEmpty(_e13c_.ErrorText))
				{
					if (_f74d_ == null || _e13c_._f2900_ < 1)
					{
						_f3bf_ = (value = 0.0);
					}
					else
					{
						value = getMeasuringInstrumentValue(_f74d_._f28ff_, _e13c_._f2900_, out failed);
						// Absolute and relative pressure are converted through FTConvert._f2ffc_,
						// with the mode passed as bRelative.
						if (_e13c_._f2901_ == FTComponent._c143_._ce7_.AbsolutePressure)
						{
							value = FTConvert._f2ffc_(value, bRelative: false);
						}
						if (_e13c_._f2901_ == FTComponent._c143_._ce7_.RelativePressure)
						{
							value = FTConvert._f2ffc_(value, bRelative: true);
						}
						if (_e13c_._f2ada_)
						{
							value = 0.0 - value;
						}
						_f3bf_ = value;
					}
					// A failed read sets the error text, but the value has already been stored in
					// _f3bf_.
					if (failed != 0)
					{
						_e13c_.ErrorText = "~MessageWarningMeasurementNotPossible";
					}
				}
				string text;
				if (!string.IsNullOrEmpty(_e13c_.ErrorText))
				{
					text = SharedResources.TransProg(_e13c_.ErrorText);
				}
				else
				{
					_e13c_.param.SetValue(value);
					// When _f203a_ is None, the placeholder "- -" is shown instead of the value.
					text = (bCompany ? _e13c_.param.GetQVValueString(vd.decimals) : "- -");
					if (vd._f26aa_)
					{
						text = text.TrimStart('-');
						text = text.Replace("<", ">");
					}
					text += vd.suffix;
					if (_e13c_._f2ad7_)
					{
						// _f2ad7_ adds the parameter's _f2d7e_ text and " = " in front of the
						// value.
						text = _e13c_.param._f2d7e_ + " = " + text;
					}
					if (_e13c_.ShowUnit)
					{
						text = text + " " + _e13c_.param.unit.GetUnitString();
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					Color back_color = (!vd._f2d25_) ? Color.Transparent : SharedResources._f2535_.Color;
					double rotation = GraphProps.rotation;
					double offsetY = 0.0;
					// The font scales with |scaleY|. With _f2ad6_, a caption of vd.param is drawn
					// at 0.8 size, 0.7 * size higher, and the value moves down by 0.5 * size.
					// Without it, the value font is 1.2 times larger. Example: size 10 gives an 8
					// pt caption and a 10 pt value, or a 12 pt value alone.
					double fontSize = vd.size;
					fontSize *= Math.Abs(GraphProps._f1_);
					if (_e13c_._f2ad6_)
					{
						if (only_calc_str_width)
						{
							// With a caption, the width becomes the caption width instead of the
							// default 90. Max then compares it with the value width. Example:
							// caption 60 and value 50 give 60.
							width = g.MeasureString(vd.param, SharedResources._f25d3_(g, "Arial", fontSize * 0.8, FontStyle.Regular), 1000).Width;
						}
						else
						{
							_f28e3_(g, _f33e_, zoom, _f1389_, fontSize * 0.8 * zoom, _f2f2_, vd.param, new PointD(vd._f2ac0_, vd._f2ac1_ - vd.size * 0.7), vd._f278c_, vd._f278d_, back_color, Color.Black, false, false, vd._f2d25_);
						}
						offsetY = vd.size * 0.5;
					}
					else
					{
						fontSize *= 1.2;
					}
					if (only_calc_str_width)
					{
						SizeF size = g.MeasureString(text, SharedResources._f25d3_(g, "Arial", fontSize, FontStyle.Regular), 1000);
						width = Math.Max(width, size.Width);
					}
					else
					{
						_f28e3_(g, _f33e_, zoom, _f1389_, fontSize * zoom, _f2f2_, text, new PointD(vd._f2ac0_, vd._f2ac1_ + offsetY), vd._f278c_, vd._f278d_, back_color, Color.Black, false, false, vd._f2d25_);
					}
					GraphProps.rotation = rotation;
				}
			}
			catch
			{
			}
			return width;
		}

		/// <summary>
		/// Takes the arrow geometry from _f290d_ in unrotated local space, rotates each point
		/// around GraphProps.center, and maps it to device space. It then draws the shaft as a line
		/// and the head as a filled triangle.
		/// </summary>
		public void _f290c_(Graphics g, _c166_._c167_ _f76f_, _c14b_ _f33e_, double zoom, double _f1389_, Point _f2f2_, bool is_screen, FTCircuit._f2039_ _f203a_)
		{
			try
			{
				if (_f76f_ == null || _f76f_._f2d3b_ == null)
				{
					return;
				}
				_s17_ line;
				PointD[] head;
				if (!_f290d_(_f76f_, out line, out head))
				{
					return;
				}
				PointD lineStart = FTObject._f26cc_(GraphProps.rotation, line.p1, GraphProps.center);
				PointD lineEnd = FTObject._f26cc_(GraphProps.rotation, line.p2, GraphProps.center);
				PointD headTip = FTObject._f26cc_(GraphProps.rotation, head[0], GraphProps.center);
				PointD headLeft = FTObject._f26cc_(GraphProps.rotation, head[1], GraphProps.center);
				PointD headRight = FTObject._f26cc_(GraphProps.rotation, head[2], GraphProps.center);
				lineStart = new PointD(lineStart.X * zoom + (double)_f2f2_.X, lineStart.Y * zoom + (double)_f2f2_.Y);
				lineEnd = new PointD(lineEnd.X * zoom + (double)_f2f2_.X, lineEnd.Y * zoom + (double)_f2f2_.Y);
				headTip = new PointD(headTip.X * zoom + (double)_f2f2_.X, headTip.Y * zoom + (double)_f2f2_.Y);
				headLeft = new PointD(headLeft.X * zoom + (double)_f2f2_.X, headLeft.Y * zoom + (double)_f2f2_.Y);
				headRight = new PointD(headRight.X * zoom + (double)_f2f2_.X, headRight.Y * zoom + (double)_f2f2_.Y);
				ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(Color.Black, SharedResources._f2545_ * zoom), lineStart, lineEnd);
				ComponentGraphics._c12c_._s23_.FillPolygon(g, SharedResources._f25d9_(Color.Black), new System.Drawing.PointF[3]
				{
					headTip._f24e2_(),
					headLeft._f24e2_(),
					headRight._f24e2_()
				});
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds a direction arrow parallel to the line between the first two enumerated
		/// connectors, shifted sideways from their midpoint. With fewer than two connectors it
		/// returns false, leaving a zero line and a default head.
		/// </summary>
		public bool _f290d_(_c166_._c167_ _f76f_, out _s17_ line, out PointD[] head)
		{
			line = new _s17_(new PointD(0.0, 0.0), new PointD(0.0, 0.0));
			head = new PointD[3];
			try
			{
				if (_f76f_ != null && _f76f_._f2d3b_ != null)
				{
					_c166_._c167_._c169_ arrow = _f76f_._f2d3b_;
					double scaleX = GraphProps._f0_;
					double scaleY = GraphProps._f1_;
					double rotation = GraphProps.rotation;
					// Scale and rotation are reset while the geometry is built and restored when
					// the geometry code is left, whether it succeeds, finds too few connectors or
					// throws.
					GraphProps._f0_ = 1.0;
					GraphProps._f1_ = 1.0;
					GraphProps.rotation = 0.0;
					// The sideways shift includes half the extent times arrow.pos. Example: width
					// 40 and pos 1 give 20.
					double offsetX = GraphProps.extent.Width / 2.0 * arrow.pos;
					double offsetY = GraphProps.extent.Height / 2.0 * arrow.pos;
					try
					{
						PointD first = default(PointD);
						PointD second = default(PointD);
						int index = 0;
						foreach (FTConnector item in this)
						{
							if (index == 0)
							{
								first = item.Center;
							}
							else if (index == 1)
							{
								second = item.Center;
								first = new PointD(first.X, first.Y);
								second = new PointD(second.X, second.Y);
								double absScaleX = Math.Abs(scaleX);
								double absScaleY = Math.Abs(scaleY);
								PointD middle = new PointD((first.X + second.X) / 2.0, (first.Y + second.Y) / 2.0);
								PointD delta = new PointD(first.X - second.X, first.Y - second.Y);
								double distance = FTCompare._f2fec_(first, second);
								// The unit normal is delta turned 90 degrees. Example: first (0,0)
								// and second (10,0) give delta (-10,0), distance 10 and normal
								// (0,-1).
								PointD normal = new PointD(0.0 - delta.Y / distance, delta.X / distance);
								PointD anchor = new PointD(middle.X + (arrow.dist / absScaleX + offsetX) * normal.X * scaleX, middle.Y + (arrow.dist / absScaleY + offsetY) * normal.Y * scaleY);
								PointD lineStart = new PointD(anchor.X + delta.X / distance * arrow.length / 2.0 * scaleX, anchor.Y + delta.Y / distance * arrow.length / 2.0 * scaleY);
								// The shaft runs length/2 each way from the anchor, and its end
								// points toward the second connector. Example: anchor x 5 and
								// length 20 give x -5 to 15.
								PointD lineEnd = new PointD(anchor.X - delta.X / distance * arrow.length / 2.0 * scaleX, anchor.Y - delta.Y / distance * arrow.length / 2.0 * scaleY);
								// The wings sit length/3 back along the shaft and length/8 to each
								// side. Only the sign of the scale is used, so mirroring flips the
								// head without stretching it.
								double signX = Math.Sign(scaleX);
								double signY = Math.Sign(scaleY);
								PointD wingLeft = new PointD(lineEnd.X + (delta.X / distance * arrow.length / 3.0 - normal.X * arrow.length / 8.0) * signX, lineEnd.Y + (delta.Y / distance * arrow.length / 3.0 - normal.Y * arrow.length / 8.0) * signY);
								PointD wingRight = new PointD(lineEnd.X + (delta.X / distance * arrow.length / 3.0 + normal.X * arrow.length / 8.0) * signX, lineEnd.Y + (delta.Y / distance * arrow.length / 3.0 + normal.Y * arrow.length / 8.0) * signY);
								// The saved scale and rotation are put back before the early
								// return; the finally block puts them back again on every exit.
								GraphProps._f0_ = scaleX;
								GraphProps._f1_ = scaleY;
								GraphProps.rotation = rotation;
								line = new _s17_(lineStart, lineEnd);
								head[0] = lineEnd;
								head[1] = wingLeft;
								head[2] = wingRight;
								return true;
							}
							index++;
						}
					}
					catch
					{
					}
					finally
					{
						GraphProps._f0_ = scaleX;
						GraphProps._f1_ = scaleY;
						GraphProps.rotation = rotation;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		public void _f290e_(Graphics g, _c14b_ _f33e_, Point _f2f2_, double zoom, bool _f2221_, Dictionary<Point, bool> pos_was_printed)
		{
			try
			{
				FTComponent component = this;
				// Draws a label only when _f56b_ is set and the anchor X is not double.MinValue.
				// The label sits at the component center plus _f2722_.
				if (component._f56b_ != null && component.GraphProps._f2722_.X > double.MinValue)
				{
					PointD anchor = component.GraphProps.center + component.GraphProps._f2722_;
					PointD screenPos = new PointD(anchor.X * zoom + (double)_f2f2_.X, anchor.Y * zoom + (double)_f2f2_.Y);
					// pos_was_printed is keyed by the rounded device position, so components
					// sharing a spot print their label only once per shared dictionary.
					if (!pos_was_printed.ContainsKey(screenPos.ToInt()))
					{
						pos_was_printed.Add(screenPos.ToInt(), value: true);
						string[] parts = component._f56b_.Split('\t');
						// Text with exactly one tab is drawn, and only the part before the tab is
						// shown.
						if (parts.Length == 2)
						{
							Font font = SharedResources._f25d3_(g, "Arial", 8.0 * zoom, FontStyle.Regular);
							SolidBrush brush = SharedResources._f373_;
							StringFormat format = new StringFormat();
							format.Alignment = StringAlignment.Center;
							// When _f2221_ is set, the text hangs 8 * zoom below the point (Near).
							// Otherwise it sits 8 * zoom above (Far).
							format.LineAlignment = ((!_f2221_) ? StringAlignment.Far : StringAlignment.Near);
							double offset = (!_f2221_) ? (-8) : 8;
							if (_f33e_ != null)
							{
								_f33e_.AddText(parts[0], font, brush, screenPos.X, screenPos.Y + offset * zoom, format, new System.Drawing.Drawing2D.Matrix(), false);
							}
							else
							{
								g.DrawString(parts[0], font, brush, (float)screenPos.X, (float)(screenPos.Y + offset * zoom), format);
							}
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}

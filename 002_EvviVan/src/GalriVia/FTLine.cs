using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace GalriVia
{
	#region class FTLine
	public class FTLine : FTObject, IEnumerable
	{
		#region class _c123_
		public class _c123_
		{
			public bool _f1d88_;
			public string _f2648_;
			public long _f2649_;
			public string _f264a_;
			public string _f264b_;
			public string _f264c_;
			public long[] _f264d_;
			public string _f264e_;
			public long _f264f_;
			public string _f2650_;
			public string _f2651_;
			public string _f2652_;
			public long[] _f2653_;
			public int position;

			/// <summary>Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <remarks>
			/// Corresponds to .NET standard IClonable interface
			/// </remarks>
			public _c123_ Clone()
			{
				_c123_ clone = (_c123_)MemberwiseClone();

				// The long arrays are cloned explicitly because MemberwiseClone would otherwise
				// share them between the copies.
				if (_f264d_ != null)
					clone._f264d_ = (long[])_f264d_.Clone();
				if (_f2653_ != null)
					clone._f2653_ = (long[])_f2653_.Clone();

				return clone;
			} // end Clone()
		} // end class _c123_
		#endregion

		public bool _f64e_;

		public bool display_in_tube_or_wiring_lists;
		#region class _c124_
		public class _c124_
		{
			#region enum State
			public enum State
			{
				Normal = 0,
				Selected = 1,
				_f6c6_ = 2,
				_f6c5_ = 3
			} // end enum State
			#endregion

			public State _f266c_;
			public int _f104b_ = -1;
			public int _f266e_ = -1;
			public bool _f266d_;
			public State _f266f_;
			public int layer = 1;
			public LineStyle style = LineStyle.STY_STDLINE;
			public Color color = Color.Black;
			public double thickness = SharedResources._f2545_;
			public _f2e9c_ _f2675_ = _f2e9c_.CAP_NONE;
			public _f2e9c_ _f2676_ = _f2e9c_.CAP_NONE;
			public double _f2672_;
			public bool _f2673_;
			public List<PointD> point;
			public PointD[] _f2674_;
			/// <summary>
			/// (None, CompIntersect, ConIntersect, DigitalOutputsConnected, DigitalLoop, IncompatibleConnection, Repaired, IncorrectDefect)
			/// </summary>
			private int state_flags;
			public long _f2678_ = -1;
			public int _f2679_;
			#region enum _f2670_
			public enum _f2670_
			{
				None = 0x0000,
				CompIntersect = 0x0001,
				ConIntersect = 0x0002,
				_f2fef_ = 0x0004,
				AnimatedHighlighted = 0x0008,
				DigitalOutputsConnected = 0x0010,
				DigitalLoop = 0x0020,
				IncompatibleConnection = 0x0040,
				_e9f_ = 0x0080,
				Repaired = 0x0100,
				IncorrectDefect = 0x0200,
				_f2c1f_ = 0x0400,
				_f2c9f_ = 0x0800
			}
			#endregion
			/// <summary>
			/// Mask 0x0030 combines DigitalOutputsConnected (0x0010) and DigitalLoop (0x0020).
			/// </summary>
			public static int _f2671_ = 0x0030;

			public State state
			{
				get { return _f266c_; }
				set
				{
					_f266c_ = value;
					// Changing the state resets the stored segment index to -1, so a previously
					// marked segment is not redrawn after a state change.
					_f104b_ = -1;
				}
			} // end state

			/// <summary>Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <remarks>
			/// Corresponds to .NET standard IClonable interface
			/// </remarks>
			public _c124_ Clone()
			{
				_c124_ clone = (_c124_)MemberwiseClone();

				// The point list is copied into a new list so that editing the clone's route
				// leaves this line's route untouched.
				if (point != null)
					clone.point = new List<PointD>(point);
				// The snapshot array is not copied, so the clone starts with no stored points and
				// must take its own snapshot.
				clone._f2674_ = null;

				return clone;

			} // end Clone()

			public bool _f267a_
			{
				get
				{
					// An empty flag set counts as false, otherwise the subset test below would
					// report true for zero.
					if (state_flags == 0)
						return false;
					// True only when every set flag lies inside the mask 0x0030; e.g. flags 0x0010
					// gives true, 0x0011 gives false because of the extra bit.
					return (state_flags & _f2671_) == state_flags;
				}
			}

			public bool _f267b_(_f2670_ state)
			{
				// All bits of the argument must be set; passing None (0) always yields true.
				return (state_flags & (int)state) == (int)state;
			}
			public bool _f267b_(_f2670_[] states)
			{
				foreach (_f2670_ state in states)
					if (_f267b_(state))
						return true;
				return false;
			}
			public void _f267c_(_f2670_ state)
			{
				state_flags |= (int)state;
			}
			public void _f267c_(_f2670_ state, int line_segment, long expiry_ticks)
			{
				// A zero expiry is treated as "no timed mark" and the flag is not set at all.
				if (expiry_ticks == 0)
					return;
				_f2678_ = expiry_ticks;
				_f2679_ = line_segment;
				state_flags |= (int)state;
			}
			public void _f267d_(_f2670_ state)
			{
				state_flags &= ~((int)state);
			}
			public void _f267e_(int mask)
			{
				state_flags &= mask;
			}
			public void _f267f_()
			{
				// Once the expiry tick set by the timed overload has passed, all flags are dropped
				// at once, including the persistent bits.
				if (_f2678_ > 0 && DateTime.Now.Ticks > _f2678_)
				{
					_f2678_ = -1;
					state_flags = 0;
					return;
				}
				// Clears every flag except the two bits in 0x300 (Repaired and IncorrectDefect),
				// which persist until an expiry resets everything.
				state_flags ^= (state_flags & ~0x300);
			}
		} // end class _c124_
		#endregion

		#region class _c125_
		public class _c125_
		{
			public bool _f2686_;
			#region enum _f2685_
			public enum _f2685_
			{
				_e132_,
				Wire
			}
			#endregion
			public int level = 1;
			public _f2685_ type
			{
				get
				{
					// Any level of 1 or more maps to the first kind; only zero or negative levels
					// map to Wire.
					if (level >= 1)
						return _f2685_._e132_;
					// else
					return _f2685_.Wire;
				}
			} // end type

			/// <summary>Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <remarks>
			/// Corresponds to .NET standard IClonable interface
			/// </remarks>
			public _c125_ Clone()
			{
				return (_c125_)MemberwiseClone();
			} // end Clone()
		} // end class _c125_
		#endregion

		#region Copy Constructor Data
		public string _f2631_
		{
			get
			{
				if (_f2633_ != null && !string.IsNullOrEmpty(_f2633_.MoName))
					return "O" + ID.ToString() + "_" + _f2633_.MoName.Replace(".", "_").Replace("+", "_");
				else
					return "O" + ID.ToString();
			} // end get
		} // end _f2631_
		private string designation_cache;

		#region model
		public FTComponent._c132_ _f2633_;
		public bool _f21e4_;
		#endregion
		public bool _f2634_;
		public string _f2635_ = "";
		public string _f2636_ = "";
		public string _f2637_ = "";
		public string _f2638_ = "";
		public _c123_ Wire = new _c123_();
		public _c124_ GraphProps = new _c124_();
		public List<FTComponent.ComponentAttribute> _f2ae9_ = null;
		public FTComponent._c142_ DKI = null;
		/// <summary>
		/// optional text object that displays all line properties
		/// </summary>
		public FTComponent _f2645_ = null;
		public _c125_ _f2687_ = null;
		#endregion

		#region constructor/destructor
		public FTLine()
		{
			// A placeholder designation starting with "?" is cached at construction; the getter
			// returns it and never builds the from/to name until the cache is set to null.
			designation_cache = "?" + ID.ToString();

			this._f26c6_ = ObjectType.Line;
			DKI = new FTComponent._c142_();
		} // end constructor

		#endregion

		public string designation
		{
			get
			{
				if (designation_cache != null)
					return designation_cache;

				if (connector != null && connector.connection != null)
				{
					FTConnector conFrom = connector;
					FTConnector conTo = connector.connection;
					FTComponent CompFrom = conFrom.component;
					FTComponent CompTo = conTo.component;
					string str_FROM;

					// Falls back to the connector's alternative label when the connector has no
					// designation of its own.
					if (!string.IsNullOrEmpty(conFrom.designation))
						str_FROM = CompFrom.designation + "." + conFrom.designation;
					else
						str_FROM = CompFrom.designation + "." + conFrom._f2b21_;
					// else
					string str_TO;
					if (!string.IsNullOrEmpty(conTo.designation))
						str_TO = CompTo.designation + "." + conTo.designation;
					else
						str_TO = CompTo.designation + "." + conTo._f2b21_;

					// The computed name is cached, so it does not follow later renames of the
					// connected components until the cache is cleared.
					return designation_cache = str_FROM + "_" + str_TO;
				}
				return null;
			} // end get
			set
			{
				designation_cache = value;
			} // end set
		} // end designation

		public bool _f2639_(FTConnector src_con, FTConnector dst_con, ref bool changed)
		{
			try
			{
				FTConnector con1 = src_con;
				FTConnector con2 = dst_con;
				FTComponent CompFrom = con1.component;
				if (con2 != null && con2.component != null)
				{
					FTComponent CompTo = con2.component;
					// Components with this flag are replaced by the component returned from
					// _f2a52_ before their designations are read.
					if (CompFrom._f2a57_)
						CompFrom = CompFrom._f2a52_();
					if (CompTo._f2a57_)
						CompTo = CompTo._f2a52_();

					string str_FROM_Component = CompFrom.designation;
					string str_TO_Component = CompTo.designation;
					string str_FROM_Connector = con1.designation;
					string str_TO_Connector = con2.designation;
					if (CompFrom._f26e3_)
						str_FROM_Component = CompFrom.GetAttributeValue(FTConst._f2fa9_);
					if (CompTo._f26e3_)
						str_TO_Component = CompTo.GetAttributeValue(FTConst._f2fa9_);

					var from_comp_old = _f2635_;
					var from_con_old = _f2636_;
					var to_comp_old = _f2637_;
					var to_con_old = _f2638_;

					// From and to are swapped when either the graphics flag or the wire flag is
					// set, so the stored labels then run against the connector direction.
					if (!GraphProps._f266d_ && (Wire == null || !Wire._f1d88_))
					{
						_f2635_ = str_FROM_Component ?? "";
						_f2636_ = str_FROM_Connector ?? "";

						_f2637_ = str_TO_Component ?? "";
						_f2638_ = str_TO_Connector ?? "";
					} // end if ..
					else
					{
						_f2635_ = str_TO_Component ?? "";
						_f2636_ = str_TO_Connector ?? "";

						_f2637_ = str_FROM_Component ?? "";
						_f2638_ = str_FROM_Connector ?? "";
					} // end else

					// The changed flag is only ever raised here, never cleared, so a caller can
					// collect changes over several lines.
					if (from_comp_old != _f2635_ || from_con_old != _f2636_ || to_comp_old != _f2637_ || to_con_old != _f2638_)
						changed = true;

					return true;

				} // end if
			} // end try
			catch
			{
			} // end try..catch
			// Also reached when the destination has no component, or when any lookup throws.
			return false;
		} // end _f2639_()

		public string _f2642_()
		{
			try
			{
				var from_comp = this._f2635_;
				// The colon is only added when a component name precedes the connector name; e.g.
				// "V1" and "P" give "V1:P", while "" and "P" give "P".
				string str_FROM_Connector = (!string.IsNullOrEmpty(from_comp) ? ":" : "") + this._f2636_;
				if (string.IsNullOrEmpty(this._f2636_))
					str_FROM_Connector = "";
				var to_comp = this._f2637_;
				string str_TO_Connector = (!string.IsNullOrEmpty(to_comp) ? ":" : "") + this._f2638_;
				if (string.IsNullOrEmpty(this._f2638_))
					str_TO_Connector = "";
				// With every field empty the result is just "/".
				string result = from_comp + str_FROM_Connector + "/" + to_comp + str_TO_Connector;
				return result;
			} // end try
			catch
			{
			} // end try..catch

			return designation;
		} // end _f2642_()

		public bool _f2643_(_c166_ library)
		{
			try
			{
				var line = this;
				string mo_name = line._f2633_ != null ? line._f2633_.MoName : null;
				var model = mo_name != null ? library._f2e07_(mo_name) : null;
				// The model parameters are only copied when the catalogue entry exists and its
				// model-type is anything but "0".
				if (model != null && model.Parameter.ContainsKey("model-type") && model.Parameter["model-type"]._f2def_() != "0")
				{
					line._f2633_.Parameter = model._f3936_();
					return true;
				} // end if
			} // end try
			catch
			{
			} // end try..catch
			return false;
		} // end _f2643_()

		#region SetTitle
		/// <summary>
		/// set a title text object for the line
		/// </summary>
		/// <param name="name_str"></param>
		/// <param name="text_comp"></param>
		/// <returns></returns>
		public bool _f2644_(string name_str, FTComponent text_comp)
		{
			if (_f2ae9_ != null)
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
					if (attr.name == name_str)
					{
						attr._f2a30_ = text_comp;
						// The text object is linked back to this line so that it can follow it.
						text_comp._f2a75_ = this;

						return true;
					} // end foreach
			return false;
		} // end _f2644_()
		#endregion

		public void _f2133_(Hashtable map, FTCircuit containing_circ)
		{
			// The line is stored under its ID and its circuit under the negated ID, so both keys
			// must stay distinct; an ID of 0 would make the second overwrite the first.
			map[ID] = this;
			// mark this line as being in a particular circuit
			// since a connector may live in more than one circuit
			// on copy and paste only if all its connections are in the same circuit
			map[-ID] = containing_circ;

			// in case there is a text component attached
			foreach (FTComponent.ComponentAttribute attr in _f2a76_)
				attr._f2133_(map, this);
		}  // end _f2133_()

		#region _f2646_() (update TubeText)
		/// <summary>
		/// Updates the attribute values of this tube with those in the attached model
		/// </summary>
		/// <returns>whether any changes have occurred</returns>
		public bool _f2646_()
		{
			bool changed_values = false;

			try
			{
				if (_f2633_ == null || _f2ae9_ == null)
					return false;

				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
					if (attr._f2a32_)
					{
						// get the param name by stripping the prefix
						string param_name = attr.name.Substring(FTConst._f2f67_.Length);

						// query the model for that param name
						_c166_._c167_._c194_ param = _f2633_._f9bb_(param_name);
						if (param != null)
						{
							string str = "";

							// Markers in the attribute comment choose the parts of the text:
							// display name, short name and unit, in that order.
							if (!string.IsNullOrEmpty(param.display_name) && attr.comment.Contains(FTConst._f2f6a_))
								str = SharedResources.TransProg(param.display_name, true);

							if (attr.comment.Contains(FTConst._f2f6b_))
								str += (str.Length > 0 ? " " : "") + param._f2d80_;

							// The " = " separator is only written when a name precedes the value;
							// otherwise the value stands alone.
							if (str.Length > 0)
								str += " = ";
							str += param._f2def_();
							
							if (attr.comment.Contains(FTConst._f2f69_))
								str += " " + param.unit.GetUnitString();

							// Only real changes are counted, so repeated updates with the same
							// model report false.
							if (attr.value != str)
							{
								attr.value = str;
								changed_values = true;
							} // end if ..
						} // end if
					} // end if ..

			} // end try
			catch
			{
			} // end try..catch

			return changed_values;
		} // end _f2646_()
		#endregion

		#region _f2647_()  SetComponentTitle
		/// <summary>
		/// sets up a new text object attached to this line that monitors it
		/// </summary>
		/// <param name="circ"></param>
		/// <param name="text_flag"></param>
		/// <param name="font_size"></param>
		/// <returns></returns>
		public FTComponent _f2647_(FTCircuit circ, bool text_flag, double font_size)
		{
			try
			{
				FTComponent comp = new FTComponent(ObjectType.Text, connector.component._f2a3b_);
				double rotation;
				FTComponent.ComponentGraphics._f273a_ text_align;

				// The position is computed with the line's marked segment or else its longest
				// segment, 10 units away; the alignment it returns is then overridden to Center
				// below.
				comp.GraphProps.origin = _f2689_(out text_align, out rotation, GraphProps._f104b_, 10);

				#region set text details here
				text_align = FTComponent.ComponentGraphics._f273a_.Center;
				comp.GraphProps.extent.Width = 10;
				comp.GraphProps.extent.Height = 10;
				// Uses the line's own layer only when the circuit flag asks for it, otherwise the
				// circuit's text layer.
				comp.GraphProps.layer = circ._f2098_ ? GraphProps.layer : circ._f2097_;

				comp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox
					(
					new String[] { designation + "." + FTConst._f2f9c_ },
					"Arial", font_size, FontStyle.Regular, 0, Color.Black,
					text_align,
					FTComponent.ComponentGraphics._f273b_.Top,	// FREE Text Multiline
					FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_
					);

				comp.GraphProps.text_box._f652_ = text_flag;
				// The text object records this line's ID so that it can be matched again after a
				// copy or load.
				comp.GraphProps.text_box._f2785_ = new long[] { ID };
				circ.Components.Add(comp);
				_f2645_ = comp;
				comp._f2a75_ = this;
				comp.GraphProps.rotation = rotation;
				#endregion

				return comp;
			} // end try
			catch
			{
			} // end try..catch

			return null;
		} // end _f2647_()
		#endregion

		#region attribute(Add/Set/Get)
		#region SetAttribute()
		public FTComponent.ComponentAttribute SetAttribute(string name_str, string value_str, string comment_str)
		{
			// A new list is only created on first use; names are unique because an existing entry
			// is updated instead of added.
			if (_f2ae9_ == null)
				_f2ae9_ = new List<FTComponent.ComponentAttribute>(1);
			else
			{
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
				{
					if (attr.name == name_str)
					{
						attr.value = value_str;
						attr.comment = comment_str;
						return attr;
					} // end if ..
				} // end foreach ..
			} // end else ..

			FTComponent.ComponentAttribute new_attr = new FTComponent.ComponentAttribute(name_str, value_str, comment_str);
			_f2ae9_.Add(new_attr);

			return new_attr;
		} // end SetAttribute()

		public FTComponent.ComponentAttribute SetAttribute(string name_str, string value_str, string comment_str, bool temporary)
		{
			FTComponent.ComponentAttribute attr = SetAttribute(name_str, value_str, comment_str);
			if (attr != null)
				attr._f2a31_ = temporary;
			return attr;
		}
		#endregion
		#region RemoveAttribute()
		public bool _f2666_(string name_str)
		{
			if (_f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
				{
					if (attr.name == name_str)
					{
						// Only the first matching attribute is removed; returning straight after
						// Remove keeps the enumeration from being used after the list changed.
						_f2ae9_.Remove(attr);
						return true;
					} // end if
				} // end foreach ..
			} // end if ..
			return false;
		} // end RemoveAttribute()

		public bool _f2667_()
		{
			bool removed_any = false;

			if (_f2ae9_ != null)
			{
				bool removed_one = false;

				// removing invalidates the enumeration, so restart the loop after each removal
				do
				{
					removed_one = false;

					// check the whole list for attributes that should be removed
					foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
					{
						// Attributes flagged as temporary are the ones removed here.
						if (attr._f2a31_)
						{
							// found one to remove, do the removal and restart the loop by setting
							// removed_one to true, which causes an outer loop to reiterate
							_f2ae9_.Remove(attr);
							removed_any = removed_one = true;
							break;
						} // end if ..
					} // end foreach ..
				} while (removed_one);
			} // end if ..

			return removed_any;

		} // end _f2667_()
		#endregion
		#region GetAttribute()
		/// <summary>
		/// Gets the attribute value given its name
		/// </summary>
		/// <param name="name_str"></param>
		/// <returns></returns>
		public string GetAttributeValue(string name_str)
		{
			if (_f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
				{
					if (attr.name == name_str)
						return attr.value;
				} // end foreach ..
			} // end if ..
			return null;
		} // end GetAttributeValue()

		/// <summary>
		/// Gets the attribute comment (additional comment) given its name.
		/// </summary>
		/// <param name="name_str"></param>
		/// <returns></returns>
		public string _f2669_(string name_str)
		{
			if (_f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
				{
					if (attr.name == name_str)
						return attr.comment;
				} // end foreach ..
			} // end if ..
			return null;
		} // end _f2669_()

		public FTComponent _f266a_(string name_str)
		{
			if (_f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
				{
					if (attr.name == name_str)
						return attr._f2a30_;
				} // end foreach ..
			} // end if ..
			return null;
		} // end _f266a_()
		#endregion
		#region GetAttributeID()
		public long _f266b_(string name_str)
		{
			foreach (FTComponent.ComponentAttribute attr in _f2a76_)
				if (attr.name == name_str || (attr.id != null && attr.id == name_str))
					return attr.ID;

			return -1;
		} // end _f266b_()
		#endregion
		#region etc
		#region IEnumerable<ComponentAttribute> _f2a76_
		/// <summary>
		/// Iterates through the catalogue attributes and the attributes of the line
		/// </summary>
		public IEnumerable<FTComponent.ComponentAttribute> _f2a76_
		{
			get
			{
				// Catalogue attributes come first, so a name present in both sets resolves to the
				// catalogue value in lookups that use this sequence.
				if (DKI != null)
					foreach (FTComponent.ComponentAttribute attr in DKI)
						yield return attr;
				if (_f2ae9_ != null)
					foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
						yield return attr;
			} // end get
		} // end _f2a76_
		#endregion
		#endregion
		#endregion attrbute

		#region _f2680_
		public string _f2680_(_c166_._c167_ model, int source, bool failure_model)
		{
			return FTComponent._f2680_(model, _f2633_, designation, new FTComponent.GetAttributeDisplayObjectDelegate(_f266a_), source, failure_model);
		} // end _f2680_()
		#endregion

		#region _f2681_
		/// <summary>
		/// 
		/// </summary>
		/// <param name="line_segment">
		/// Specified which line segment throws. 1: line segment between the first two points
		/// </param>
		/// <param name="tri_done"></param>
		/// <returns></returns>
		public FTComponent _f2681_(int line_segment, Dictionary<FTComponent, bool> tri_done)
		{
			// one component per line segment can throw. only consider line connectors

			try
			{
				// need at least 1 point in the line and that line point not to be the circuit origin
				if (line_segment < 1)
					return null;

				// Segment numbering is 1-based: segment n runs from point n-1 to point n.
				bool is_hor = _f2692_(line_segment).IsHorizontal;

				List<FTConnector> cons = new List<FTConnector>(2);

				// first line segment and one component connects to the beginning of the line
				if (connector.component._f26c6_ == ObjectType._e133_ && line_segment == 1 && !tri_done.ContainsKey(connector.component))
				{
					// A junction only takes part when its centre lies within 4 units of the
					// segment line, i.e. it sits on the straight run.
					if (is_hor && System.Math.Abs(connector.component.GraphProps.center.Y - _f2691_(line_segment - 1).Y) < 4)
					{
						cons.Add(connector);
					} // end if
					else
						if (!is_hor && System.Math.Abs(connector.component.GraphProps.center.X - _f2691_(line_segment - 1).X) < 4)
					{
						cons.Add(connector);
					} // end if
				} // end if ..

				// and this is the last line segment and the last connector is tri
				if (connector.connection.component._f26c6_ == ObjectType._e133_ && line_segment == (GraphProps.point.Count - 1) && !tri_done.ContainsKey(connector.connection.component))
				{
					if (is_hor && System.Math.Abs(connector.connection.component.GraphProps.center.Y - _f2691_(line_segment - 1).Y) < 4)
					{
						cons.Add(connector.connection);
					} // end if
					else
						if (!is_hor && System.Math.Abs(connector.connection.component.GraphProps.center.X - _f2691_(line_segment - 1).X) < 4)
					{
						cons.Add(connector.connection);
					} // end if
				} // end if ..

				if (cons.Count > 0)
				{
					foreach (FTConnector con in cons)
					{
						FTComponent tri = con.component;

						tri.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
						// Entries set to true mark junctions already handled; false marks
						// junctions reached by a segment at right angles, which are not followed.
						if (tri_done.ContainsKey(tri))
							tri_done[tri] = true;
						else
							tri_done.Add(tri, true);

						// go right and left if at all possible
						foreach (FTConnector ConTri in tri)
							if (ConTri.connection != null && ConTri.connection.component._f26c6_ == ObjectType._e133_ && !tri_done.ContainsKey(ConTri.connection.component))
							{
								_s17_ next_seg;
								next_seg = new _s17_();

								int seg_index = 0;
								FTLine next_line = ConTri.line;
								if (next_line != null)
									next_seg = next_line._f2692_(seg_index = 1);

								if (next_line == null)
								{
									next_line = ConTri.connection.line;
									next_seg = next_line._f2692_(seg_index = next_line.GraphProps.point.Count - 1);
								} // end if ..

								// The recursion continues only through segments with the same
								// orientation, and never back into this line.
								if (next_line != null && next_line != this)
								{
									bool next_is_hor = next_seg.IsHorizontal;
									if (is_hor == next_is_hor)
										next_line._f2681_(seg_index, tri_done);
									else
										tri_done.Add(ConTri.connection.component, false);

								} // end if
							} // end for ConTri
					} // end foreach ..

					// Only the first collected junction is returned, although all of them have
					// been marked as selected.
					return cons[0].component;
				} // end if ..

			} // end try
			catch
			{
			} // end try..catch

			return null;

		} // end _f2681_
		#endregion

		#region _f2688_
		public void _f2688_(FTLine._c124_.State new_state)
		{
			GraphProps.state = new_state;

			FTComponent.ComponentGraphics.State comp_state;
			if (new_state == FTLine._c124_.State.Selected)
				comp_state = FTComponent.ComponentGraphics.State.Selected;
			else
				comp_state = FTComponent.ComponentGraphics.State.Normal;

			if (_f2645_ != null)
				// also change state on the attached text object
				_f2645_.GraphProps.state = comp_state;

			// and any text objects associated with this line
			foreach (FTComponent.ComponentAttribute attr in _f2a76_)
				if (attr._f2a30_ != null)
					attr._f2a30_.GraphProps.state = comp_state;

		} // end _f2688_()
		#endregion
		#region _f2689_  Getting line text object position

		/// <summary>
		/// Looks for the given line segment (or else the longest one) and returns
		/// a text position next to its midpoint.
		/// </summary>
		/// <returns></returns>
		public PointD _f2689_(out FTComponent.ComponentGraphics._f273a_ adj, out double rotation, int segment_index, double distance)
		{
			_s17_ longest_seg = new _s17_();
			double longest_length = -1.0;
			adj = FTComponent.ComponentGraphics._f273a_.Center;
			rotation = 0;

			#region find the largest segment
			// A valid segment index is used directly; 0, negative or out-of-range values fall back
			// to the longest segment.
			if (segment_index > 0 && segment_index < GraphProps.point.Count)
			{
				longest_seg = this._f2692_(segment_index);
				longest_length = longest_seg.Length;
			} // end if
			else
			{
				// find the largest line segment
				for (int i = 1; i < this.GraphProps.point.Count; ++i)
				{
					_s17_ cur_seg = this._f2692_(i);
					// Ties keep the first segment found, because only a strictly longer one
					// replaces it.
					if (longest_length < 0 || cur_seg.Length > longest_length)
					{
						longest_length = cur_seg.Length;
						longest_seg = cur_seg;
					} // end if
				} // end for
			} // end else
			#endregion

			// use the connector origin as default, i.e. left
			double x = connector.Origin.X;
			double y = connector.Origin.Y;

			// With no segment of positive length, the text stays at the connector origin.
			if (longest_length > 0)
			{
				// regardless of whether it's vertical or horizontal, the mid point is the same:
				x = (longest_seg.p1.X + longest_seg.p2.X) / 2;
				y = (longest_seg.p1.Y + longest_seg.p2.Y) / 2;

				if (longest_seg.IsVertical)
				{
					rotation = 90;
					adj = FTComponent.ComponentGraphics._f273a_.Left;
					// move the text to the right a little
					x = x + distance;

					// adjust for overlaps with the attached text object
					bool placed = false;
					// The text moves past every overlapping text box, and the loop repeats until
					// one whole pass finds no overlap; this ends because each move only ever
					// increases x.
					while (placed == false)
					{
						placed = true;

						if (_f2645_ != null)
						{
							RectangleD title_rect = _f2645_.GraphProps.GetRealExtent();
							// The trial area is 30 units wide and 100 tall, centred vertically on
							// the midpoint.
							if (title_rect.IntersectsWith(new RectangleD(x, y - 50, 30, 100)))
							{
								x = title_rect.X + title_rect.Width + 10;
								placed = false;
							} // end if ..
						} // end if ..

						// adjust for overlaps with text object
						foreach (FTComponent.ComponentAttribute attr in _f2a76_)
							if (attr._f2a30_ != null)
							{
								RectangleD text_rect = attr._f2a30_.GraphProps.GetRealExtent();
								if (text_rect.IntersectsWith(new RectangleD(x, y - 50, 30, 100)))
								{
									x = text_rect.X + text_rect.Width + 10;
									placed = false;
								} // end if ..
							} // end foreach ..
					} // end while ..

				} // end if
				  // its a horizontal line segment
				else
				{
					// move the text down a little
					y = y + distance;

					bool placed = false;
					while (placed == false)
					{
						placed = true;

						// adjust for overlaps with the attached text object
						if (_f2645_ != null)
						{
							RectangleD title_rect = _f2645_.GraphProps.GetRealExtent();
							// For horizontal segments the trial area is 100 wide and 30 tall,
							// centred horizontally, and the text moves down.
							if (title_rect.IntersectsWith(new RectangleD(x - 50, y, 100, 30)))
							{
								y = title_rect.Y + title_rect.Height + 10;
								placed = false;
							} // end if ..
						} // end if ..

						// adjust for overlaps with text object
						foreach (FTComponent.ComponentAttribute attr in _f2a76_)
							if (attr._f2a30_ != null)
							{
								RectangleD text_rect = attr._f2a30_.GraphProps.GetRealExtent();
								if (text_rect.IntersectsWith(new RectangleD(x - 50, y, 100, 30)))
								{
									y = text_rect.Y + text_rect.Height + 10;
									placed = false;
								} // end if ..
							} // end foreach ..
					} // end while ..

				} // end else
			} // end if ..

			return new PointD(x, y);

		} // end _f2689_()
		#endregion

		#region SelectObject()
		public void SelectObject()
		{
			GraphProps.state = _c124_.State.Selected;
		} // end SelectObject()
		#endregion

		#region IEnumerable
		IEnumerator IEnumerable.GetEnumerator()
		{
			// line points
			if (GraphProps.point != null && GraphProps.point.Count > 1)
				for (int i = 1; i < GraphProps.point.Count; i++)
				{
					PointD p1 = Point(i - 1);
					PointD p2 = Point(i);
					yield return new _s17_(p1, p2);
				} // end for ..
		} // end IEnumerator
		#endregion

		#region _f268b_ (line)
		/// <summary>
		/// Does the line have at least two points?
		/// </summary>
		public bool _f268b_
		{
			get
			{
				try
				{
					return GraphProps.point != null && GraphProps.point.Count > 1;
				} // end try
				catch
				{
				} // end try..catch
				return false;
			} // end get
		} // end _f268b_
		#endregion

		#region _f268c_  line 
		/// <summary>
		/// number of points
		/// </summary>
		public int _f268c_
		{
			get
			{
				try
				{
					// Returns 0, not 1, for a single-point line, so callers treat it as having no
					// route.
					return (GraphProps.point != null && GraphProps.point.Count > 1 ? GraphProps.point.Count : 0);
				} // end try
				catch
				{
				} // end try..catch
				return 0;
			} // end get
		} // end _f268c_
		#endregion

		#region Point
		/// <summary>
		/// point of the line relative to the line origin, which is anchored to the con
		/// </summary>
		public PointD Point(int index)
		{
			return GraphProps.point[index];
		} // end Point()

		/// <summary>
		/// stored snapshot point of the line
		/// </summary>
		public PointD _f268d_(int index)
		{
			return GraphProps._f2674_[index];
		} // end _f268d_()

		public PointD[] _f268e_()
		{
			PointD[] new_points = new PointD[GraphProps._f2674_.Length];
			for (int j = 0; j < new_points.Length; j++)
				new_points[j] = _f2693_(j);
			return new_points;
		} // end _f268e_()

		public static _s17_ _f268f_(PointD obj_center, PointD[] points_array)
		{
			try
			{
				if (points_array != null && points_array.Length > 0)
				{
					_s17_ closest_line = new _s17_();
					double closest_dist = -1.0;
					for (int j = 1; j < points_array.Length; j++)
					{
						PointD pre_origin_point = points_array[j - 1];
						PointD origin_point = points_array[j];
						_s17_ prospective_line = new _s17_(pre_origin_point, origin_point);
						double disp_to_line_dist;
						// The perpendicular distance is used only when the centre projects onto an
						// axis-aligned segment; otherwise the nearer endpoint distance is used.
						if (prospective_line.IsVertical && obj_center.Y >= Math.Min(pre_origin_point.Y, origin_point.Y) && obj_center.Y <= Math.Max(pre_origin_point.Y, origin_point.Y))
							disp_to_line_dist = FTCompare._f2fec_(obj_center, prospective_line);
						else if (prospective_line.IsHorizontal && obj_center.X >= Math.Min(pre_origin_point.X, origin_point.X) && obj_center.X <= Math.Max(pre_origin_point.X, origin_point.X))
							disp_to_line_dist = FTCompare._f2fec_(obj_center, prospective_line);
						else
							disp_to_line_dist = Math.Min(FTCompare._f2fec_(pre_origin_point, obj_center), FTCompare._f2fec_(origin_point, obj_center));
						if (closest_dist < 0 || disp_to_line_dist < closest_dist)
						{
							closest_dist = disp_to_line_dist;
							closest_line = prospective_line;
						} // end if
					} // end for
					return closest_line;

				} // end if
			} // end try
			catch
			{
			} // end try..catch
			// An empty or null array gives a default segment instead of throwing.
			return new _s17_();
		} // end _f268f_()
		#endregion

		#region _f2690_
		/// <summary>
		/// returns the point offset by the connector origin
		/// </summary>
		public PointD _f2690_(int index)
		{
			PointD point = GraphProps.point[index];
			// PointD is a value type here, so offsetting the local copy leaves the stored point
			// unchanged.
			point.Offset(connector.Origin);
			return point;
		} // end _f2690_()
		#endregion

		#region _f2691_  absolute line point
		public PointD _f2691_(int index)
		{
			PointD point = GraphProps.point[index];
			point.Offset(connector.Origin);

			// Adding half the connector extent moves the point from the connector's corner to its
			// centre; e.g. extent 10×10 adds 5,5.
			point.Offset(connector.GraphProps.extent.Width / 2, connector.GraphProps.extent.Height / 2);
			return point;
		} // end _f2691_

		public _s17_ _f2692_(int index)
		{
			PointD p1 = _f2691_(index - 1);
			PointD p2 = _f2691_(index);
			return new _s17_(p1, p2);
		} // end _f2692_()

		public PointD _f2693_(int index)
		{
			PointD point = GraphProps._f2674_[index];
			// Snapshot points are offset by a separate stored connector origin, so they stay valid
			// after the connector has moved.
			point.Offset(this.connector._f2b37_);
			point.Offset(connector.GraphProps.extent.Width / 2, connector.GraphProps.extent.Height / 2);
			return point;
		} // end _f2693_
		#endregion

		#region _f2694_
		/// <summary>
		/// does a vertical segment of the stored line lie at x?
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public bool _f2694_(double x)
		{
			if (GraphProps._f2674_ == null)
				return true;

			for (int i = 1; i < GraphProps._f2674_.Length; i++)
			{
				PointD pre_origin_point = this._f2693_(i - 1);
				PointD origin_point = this._f2693_(i);

				if (FTCompare._f2c54_(x, pre_origin_point.X) && FTCompare._f2c54_(x, origin_point.X))
					return true;
			} // end for
			return false;
		} // end _f2694_()
		#endregion

		#region _f2695_
		/// <summary>
		/// does a horizontal segment of the stored line lie at y?
		/// </summary>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool _f2695_(double y)
		{
			if (GraphProps._f2674_ == null)
				return true;
			for (int i = 1; i < GraphProps._f2674_.Length; i++)
			{
				PointD pre_origin_point = this._f2693_(i - 1);
				PointD origin_point = this._f2693_(i);

				if (FTCompare._f2c54_(y, pre_origin_point.Y) && FTCompare._f2c54_(y, origin_point.Y))
					return true;
			} // end for
			return false;
		} // end _f2695_()
		#endregion

		#region Scale (SetAbsScale, AddRelScale)
		/// <summary>
		/// scales each point by the specified X and Y scaling factors 
		/// </summary>
		public void _f2696_(double scale_x, double scale_y)
		{
			List<PointD> new_points = new List<PointD>(GraphProps.point.Count);
			foreach (PointD point in GraphProps.point)
			{
				// recompute in relation to new scale
				new_points.Add(new PointD(point.X * scale_x, point.Y * scale_y));
			} // end foreach ..

			GraphProps.point = new_points;

		} // end _f2696_()

		public void _f2696_(double scale)
		{
			_f2696_(scale, scale);
		}
		#endregion

		#region _f2698_
		/// <summary>
		///  scales each point by the specified X and Y scaling factors 
		/// </summary>
		public void _f2698_(double factor_x, double factor_y)
		{
			List<PointD> new_points = new List<PointD>(GraphProps.point.Count);
			foreach (PointD point in GraphProps.point)
			{
				new_points.Add(new PointD(point.X * factor_x, point.Y * factor_y));
			} // end foreach ..

			GraphProps.point = new_points;

		} // end _f2698_()
		#endregion

		#region _f2699_
		/// <summary>
		/// rotate points.
		/// </summary>
		public void _f2699_(double deg)
		{
			List<PointD> new_points = new List<PointD>(GraphProps.point.Count);
			foreach (PointD point in GraphProps.point)
			{
				// point is relative to the line's origin; just rotate the point.
				double new_x = FTObject._f26ca_(1, deg, point.X, point.Y);
				double new_y = FTObject._f26ca_(0, deg, point.X, point.Y);

				new_points.Add(new PointD(new_x, new_y));
			} // end foreach
			GraphProps.point = new_points;
		} // end _f2699_()
		#endregion

		#region Clone (duplicate)
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <remarks>
		/// Corresponds to .NET standard IClonable interface
		/// </remarks>
		public FTLine Clone(bool new_id, bool deep_copy)
		{
			// The shallow copy still shares the catalogue data, model and attribute list unless
			// deep_copy is set.
			FTLine clone = (FTLine)MemberwiseClone();

			if (new_id)
				clone.ID = SharedResources._f25c1_;

			clone.GraphProps = GraphProps.Clone();

			if (deep_copy)
			{
				if (DKI != null)
					clone.DKI = DKI.Clone(new_id);

				if (_f2633_ != null)
					clone._f2633_ = _f2633_.Clone();
				if (_f2ae9_ != null)
				{
					clone._f2ae9_ = new List<FTComponent.ComponentAttribute>(_f2ae9_.Count);
					foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
						clone._f2ae9_.Add(attr.Clone(new_id));
				} // end if ..
			} // end if ..

			// caller should take care of this
			clone.connector = null;
			if (_f2687_ != null)
				clone._f2687_ = _f2687_.Clone();
			if (Wire != null)
				clone.Wire = Wire.Clone();

			// Original and clone are cross-linked so that the copy can be mapped back to its
			// source.
			this._f26c4_ = clone;
			clone._f26c4_ = this;

			return clone;
		} // end Clone()
		#endregion

		#region _f269a_
		/// <summary>
		/// adds the bounding rectangles of all line segments
		/// </summary>
		/// <param name="rects">list that receives the rectangles</param>
		public void _f269a_(List<RectangleD> rects)
		{
			if (rects == null) return;

			PointD origin1 = connector.Origin;
			// The 5-unit offset together with the 2-unit padding gives boxes 4 units larger than
			// each segment, in circuit coordinates.
			double dx = origin1.X + 5;
			PointD origin2 = connector.Origin;
			double dy = origin2.Y + 5;

			for (int i = 1; i < GraphProps.point.Count; i++)
			{
				PointD p1 = Point(i - 1);
				PointD p2 = Point(i);
				double min_X = Math.Min(p1.X, p2.X);
				double min_Y = Math.Min(p1.Y, p2.Y);
				double Width = Math.Abs(p1.X - p2.X);
				double Height = Math.Abs(p1.Y - p2.Y);
				rects.Add(
					new RectangleD(
					dx + min_X - 2,
					dy + min_Y - 2,
					Width + 4, Height + 4)
					);
			} // end for ..
		} // end _f269a_
		#endregion

		#region _f269b_
		/// <summary>
		/// Has the line been changed since its points were stored?
		/// </summary>
		/// <returns></returns>
		public bool _f269b_()
		{
			// Throws when no snapshot has been taken; callers must call _f26c3_ first.
			if (GraphProps.point.Count != GraphProps._f2674_.Length)
				return true;

			for (int i = 0; i < GraphProps._f2674_.Length; i++)
			{
				if (!FTCompare._f2c54_(Point(i), GraphProps._f2674_[i]))
					return true;
			} // end for ..

			return false;
		} // end _f269b_()
		#endregion

		#region _f269c_
		// does the vertical segment n meet the horizontal segment m (within padding)?
		private bool _f269c_(PointD pn0, PointD pn1, PointD pm0, PointD pm1)
		{
			double padding = 8;

			// Segment n must be vertical and m horizontal; the 8-unit padding counts near misses
			// as meeting.
			if (FTCompare._f2c54_(pn0.X, pn1.X) && FTCompare._f2c54_(pm0.Y, pm1.Y))
				if ((pm0.X - padding <= pn0.X && pm1.X >= pn0.X - padding)
					|| (pm0.X >= pn0.X - padding && pm1.X - padding <= pn0.X))
					if ((pn0.Y - padding <= pm0.Y && pn1.Y >= pm0.Y - padding)
					|| (pn0.Y >= pm0.Y - padding && pn1.Y - padding <= pm0.Y))
						return true;
			return false;
		} // end _f269c_()
		#endregion

		#region connector
		// setting the connector also creates the default model for its domain
		private FTConnector con = null;
		public FTConnector connector
		{
			get
			{
				return con;
			} // end get
			set
			{
				con = value;

				// A default model is only created when none exists yet, so reassigning the
				// connector never replaces a chosen model; unlisted domains get none.
				if (this._f2633_ == null && con != null)
				{
					if (con._f1d68_ == _c297_.Hydraulic)
					{
						this._f2633_ = new FTComponent._c132_();
						this._f2633_.MoName = "Hyd.Supply.StraightPipe";
					} // end if
					else
						if (con._f1d68_ == _c297_.Pneumatic)
					{
						this._f2633_ = new FTComponent._c132_();
						this._f2633_.MoName = "Pneu.Supply.LongLine";
					} // end if
					else
							if (con._f1d68_ == _c297_.Electric)
					{
						this._f2633_ = new FTComponent._c132_();
						this._f2633_.MoName = "ET.Basic.Wire";
					} // end if
					else
							  if (con._f1d68_ == _c297_.Rotational)
					{
						this._f2633_ = new FTComponent._c132_();
						this._f2633_.MoName = "Mech.RotationalComponent2Flanges";
					} // end if
				} // end if ..
			} // end set
		} // end con
		#endregion

		#region type info queries
		public bool _f2654_ { get { return connector != null && connector._f1d68_ == _c297_.Electric; } }
		public bool _f2655_ { get { return connector != null && connector._f1d68_ == _c297_.Pneumatic; } }
		public bool _f2656_ { get { return connector != null && connector._f1d68_ == _c297_.Hydraulic; } }
		public bool _f2657_ { get { return _f2655_ || _f2656_; } }
		public bool _f2658_ { get { return connector != null && connector._f1d68_ == _c297_.Digital; } }
		public bool _f2659_ { get { return connector != null && connector._f1d68_ == _c297_.Grafcet; } }
		public bool _f265a_ { get { return connector != null && connector._f1d68_ == _c297_.Rotational; } }
		#endregion

		private bool _f265b_(FTConnector con, Dictionary<long, bool> visited)
		{
			try
			{
				// Marking a connector visited before recursing stops cycles through junctions from
				// looping forever.
				visited[con.ID] = true;
				if (con.component != null)
				{
					if (con.component._f26ec_)
						return true;
					if (con.connection != null && !visited.ContainsKey(con.connection.ID) && _f265b_(con.connection, visited))
						return true;
					// Only junctions pass the search on through their other connectors; any other
					// component ends this branch.
					if (con.component._f26c6_ == ObjectType._e133_)
						foreach (FTConnector con2 in con.component)
							if (con2 != con && con2.connection != null && !visited.ContainsKey(con2.connection.ID) && _f265b_(con2.connection, visited))
								return true;
				} // end if
			} // end try
			catch
			{
			} // end try..catch
			return false;
		} // end _f265b_()

		private bool _f265b_(FTConnector con)
		{
			return _f265b_(con, new Dictionary<long, bool>());
		} // end _f265b_()

		private bool _f265c_(FTConnector con, Dictionary<long, bool> visited)
		{
			try
			{
				visited[con.ID] = true;
				if (con.component != null)
				{
					if (con.component._f26ee_ || con.component._f26ef_)
						return true;
					if (con.connection != null && !visited.ContainsKey(con.connection.ID) && _f265c_(con.connection, visited))
						return true;
					if (con.component._f26c6_ == ObjectType._e133_)
						foreach (FTConnector con2 in con.component)
							if (con2 != con && con2.connection != null && !visited.ContainsKey(con2.connection.ID) && _f265c_(con2.connection, visited))
								return true;
				} // end if
			} // end try
			catch
			{
			} // end try..catch
			return false;
		} // end _f265c_()
		
		private bool _f265c_(FTConnector con)
		{
			return _f265c_(con, new Dictionary<long, bool>());
		} // end _f265c_()

		public bool _f265d_
		{
			get
			{
				try
				{
					if (connector == null || connector.connection == null || connector.component == null)
						return false;

					if (connector.component._f26c6_ == ObjectType._e133_ && connector.component._f26e9_)
						return false;
					if (connector.connection.component._f26c6_ == ObjectType._e133_ && connector.connection.component._f26e9_)
						return false;

					// EnvForms: make sure that connectors checked are Initial steps
					if (connector.component._f26ec_ && connector.connection.component._f26ec_)
						return false;

					// EnvForms: make sure that connectors checked are Final steps
					if (connector.component._f26ee_ && connector.connection.component._f26ee_)
						return false;

					// Direction is tested both ways: a downward link needs the source above the
					// target and a path to a component with the checked flags.
					bool bFromIsStepLike = connector._f1d68_ == _c297_.Grafcet && (connector.component._f26e6_ ||
						connector.component._f26c6_ == ObjectType._e133_);
					bool bToIsStepLike = connector.connection._f1d68_ == _c297_.Grafcet && (connector.connection.component._f26e7_
						|| connector.connection.component._f26c6_ == ObjectType._e133_);
					bool stepToStep = (connector._f2b2c_() != 2 || connector.component._f26c6_ == ObjectType._e133_)
						&& (connector.connection._f2b2c_() != 8 || connector.connection.component._f26c6_ == ObjectType._e133_);

					if (bFromIsStepLike && stepToStep && bToIsStepLike && connector.component.GraphProps.center.Y < connector.connection.component.GraphProps.center.Y)
						return _f265c_(connector);

				} // end try..
				catch
				{
				} // end try..catch

				return false;
			} // end get ..
		} // end _f265d_

		#region _f2662_
		/// <summary>
		/// from Step to Transition. From line can go to beginning or end of the line and not matter
		/// Vertical line only
		/// </summary>
		public bool _f2662_
		{
			get
			{
				try
				{
					if (connector == null || connector.connection == null || connector.component == null)
						return false;

					if (connector.component._f26c6_ == ObjectType._e133_ && connector.component._f26e9_)
						return false;
					if (connector.connection.component._f26c6_ == ObjectType._e133_ && connector.connection.component._f26e9_)
						return false;

					// EnvForms: make sure that connectors checked are Initial steps
					if (connector.component._f26ec_ && connector.connection.component._f26ec_)
						return false;

					// EnvForms: make sure that connectors checked are Final steps
					if (connector.component._f26ee_ && connector.connection.component._f26ee_)
						return false;

					bool bFromIsStepLike = connector._f1d68_ == _c297_.Grafcet && (connector.component._f26e7_ ||
						connector.component._f26c6_ == ObjectType._e133_);
					bool bToIsStepLike = connector.connection._f1d68_ == _c297_.Grafcet && (connector.connection.component._f26e6_
						|| connector.connection.component._f26c6_ == ObjectType._e133_);
					bool stepToStep = (connector._f2b2c_() != 8 || connector.component._f26c6_ == ObjectType._e133_)
						&& (connector.connection._f2b2c_() != 2 || connector.connection.component._f26c6_ == ObjectType._e133_);

					// The mirror of _f265d_: the source lies below the target and the search looks
					// for the other kind of end.
					if (bFromIsStepLike && stepToStep && bToIsStepLike && connector.component.GraphProps.center.Y > connector.connection.component.GraphProps.center.Y)
						return _f265b_(connector);

				} // end try..
				catch
				{
				} // end try..catch

				return false;
			} // end get ..
		} // end _f2662_()
		#endregion

		#region FillDKI
		/// <summary>
		/// Fills DKI values from FTLine
		/// </summary>
		/// <param name="dbs"></param>
		/// <param name="lang"></param>
		/// <param name="with_prices">wether or not pricing is available</param>
		public void _f2665_(_c1eb_._c1f1_ dbs, string lang, bool with_prices)
		{
			FTLine line = this;

			#region set DKI
			line.DKI._f1344_ = dbs._f2aab_;
			line.DKI.part_nr = dbs.partno;
			line.DKI.SetAttribute(FTConst._f2f74_, SharedResources._f25b8_(FTConst._f2f74_, lang), dbs.partno, "");
			// The variant attribute is only written when exactly one value exists, since several
			// values cannot be shown in one field.
			if (dbs._fbf9_ != null && dbs._fbf9_.Count == 1)
				line.DKI.SetAttribute(FTConst._f2f75_, SharedResources._f25b8_(FTConst._f2f75_, lang), dbs._fbf9_[0].ToString(), "");
			if (!dbs._f14c4_)
				line.DKI.SetAttribute("~DKIAmountOfItems", SharedResources._f25b8_("~DKIAmountOfItems", lang), dbs.count.ToString(), "");
			if (dbs._f942_ != null && dbs._f942_.Length > 0)
				line.DKI.SetAttribute(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, lang), dbs._f942_, "");

			if (with_prices)
				line.DKI.SetAttribute(FTConst._f2f96_, SharedResources._f25b8_(FTConst._f2f96_, lang), _c1a8_.Price(dbs._f37fd_, SharedResources._f25b8_("~DKIOnRequest", lang)), "");

			line.DKI.SetAttribute(FTConst._f2f76_, SharedResources._f25b8_(FTConst._f2f76_, lang), dbs.type, "");
			line.DKI.SetAttribute(FTConst._f2f7a_, SharedResources._f25b8_(FTConst._f2f7a_, lang), dbs._f380b_, "");
			line.DKI.SetAttribute(FTConst._f2f7b_, SharedResources._f25b8_(FTConst._f2f7b_, lang), dbs._f14c9_, "");
			line.DKI.SetAttribute(FTConst._f2f7c_, SharedResources._f25b8_(FTConst._f2f7c_, lang), dbs._f14ca_, "");
			line.DKI.SetAttribute(FTConst._f2f7d_, SharedResources._f25b8_(FTConst._f2f7d_, lang), dbs._f14cc_, "");
			if (dbs._ffd6_ != null && dbs._ffd6_.Length > 0)
				line.DKI.SetAttribute(FTConst._f2f80_, SharedResources._f25b8_(FTConst._f2f80_, lang), dbs._ffd6_, "");

			// manufacturer
			if (line.DKI._f1344_ == null)
				line.SetAttribute(FTConst._f2f71_, "Zallevia", "");
			if (dbs._f14cd_ != null && dbs._f14cd_.Count > 0)
			{
				foreach (string[] attr in dbs._f14cd_)
				{
					if (attr != null && attr.Length > 1)
					{
						// Every extra attribute except the manufacturer is marked temporary, so
						// _f2667_ removes them again while the manufacturer stays.
						line.SetAttribute(attr[0], attr[1], "", attr[0] != FTConst._f2f71_);
					} // end if ..
				} // end foreach ..
			} // end if ..
			#endregion set DKI
		} // end _f2665_()
		#endregion

		#region Draw
		/// <summary>
		/// Draws the line, its caps, selection marks and flow direction arrows
		/// </summary>
		public bool Draw(Graphics g, Pen pen, _s19_ offset, double scale_x, double scale_y, double zoom, double cap_scale, SizeF shift, int highlight_segment, SolidBrush select_brush, bool interrupt_first_line_segment, bool interrupt_last_line_segment, bool supprerss_flow_dir)
		{
			// Segment 0, negative and out-of-range indices all mean no highlight.
			if (highlight_segment <= 0 || highlight_segment >= GraphProps.point.Count)
				highlight_segment = -1;

			PointF[] pts = new PointF[GraphProps.point.Count];
			int idx = 0;
			double start_inset = 0;
			double end_inset = 0;

			// shorten the line where it ends at a circular junction
			try
			{
				if (con.component != null && con.component._f26c6_ == ObjectType._e133_ && con.component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.Circle)
					start_inset = con.GraphProps.extent.Width / 4 + 0.75;
				if (con.connection != null && con.connection.component != null && con.connection.component._f26c6_ == ObjectType._e133_ && con.connection.component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.Circle)
					end_inset = con.GraphProps.extent.Width / 4 + 0.75;
			} // end try
			catch
			{
			} // end try..catch

			foreach (PointD point in GraphProps.point)
				pts[idx++] = new PointF(
					(float)Math.Round((offset.Width + point.X) * scale_x * zoom + shift.Width),
					(float)Math.Round((offset.Height + point.Y) * scale_y * zoom + shift.Height));

			if (pts.Length > 1)
			{
				int last = pts.Length - 1;

				if (start_inset > 0)
				{
					double angle;
					// A straightened line is drawn from the first to the last point, so the cut
					// follows that direction and not the first segment.
					if (GraphProps._f2673_)
						angle = Math.Atan2(pts[last].Y - pts[0].Y, pts[last].X - pts[0].X);
					else
						angle = Math.Atan2(pts[1].Y - pts[0].Y, pts[1].X - pts[0].X);
					double inset_x = Math.Cos(angle) * start_inset;
					double inset_y = Math.Sin(angle) * start_inset;
					pts[0].X += (float)Math.Round(inset_x * scale_x * zoom);
					pts[0].Y += (float)Math.Round(inset_y * scale_y * zoom);
				} // end if

				if (end_inset > 0)
				{
					double angle;
					if (GraphProps._f2673_)
						angle = Math.Atan2(-pts[0].Y + pts[last].Y, -pts[0].X + pts[last].X);
					else
						angle = Math.Atan2(pts[last].Y - pts[last - 1].Y, pts[last].X - pts[last - 1].X);
					double inset_x = Math.Cos(angle) * end_inset;
					double inset_y = Math.Sin(angle) * end_inset;
					pts[last].X -= (float)Math.Round(inset_x * scale_x * zoom);
					pts[last].Y -= (float)Math.Round(inset_y * scale_y * zoom);
				} // end if

				// animated diagonal style
				Brush old_brush = null;
				if (GraphProps._f2672_ != 0 && GraphProps.style == LineStyle.STY_DIAGONAL)
				{
					double anim = GraphProps._f2672_;
					// The phase repeats every 100 animation units and spans 0 to 10, matching the
					// 10-unit gradient period.
					float phase = (float)(anim % 100) / 10f;
					old_brush = pen.Brush;
					pen.Brush = new LinearGradientBrush(new PointD(phase * zoom, phase * zoom)._f24e2_(), new PointD((10f + phase) * zoom, (10f + phase) * zoom)._f24e2_(), pen.Color, Color.LightGray);
				} // end if

				// animated dash pattern
				if (pen.DashStyle == DashStyle.Custom && GraphProps._f2672_ != 0)
				{
					double pattern_length = 0;
					foreach (float dash in pen.DashPattern)
						pattern_length += dash;
					// Using the offset modulo the pattern length keeps the dash moving smoothly
					// without growing without limit.
					double dash_offset = (float)GraphProps._f2672_ % pattern_length;
					try
					{
						pen.DashOffset = (float)dash_offset;
					} // end try
					catch
					{
					} // end try..catch
				} // end if

				if (interrupt_first_line_segment || interrupt_last_line_segment)
				{
					PointF start_p, end_p;
					// Interrupted ends are applied after the junction cut, so both shortenings
					// apply to the same end points.
					_f26af_(zoom, interrupt_first_line_segment, interrupt_last_line_segment, pts, out start_p, out end_p);
					pts[0] = start_p;
					pts[last] = end_p;
				} // end if

				#region straight line from the first to the last point
				if (GraphProps._f2673_)
				{
					if (SharedResources._f252d_ != null)
					{
						Pen draw_pen = highlight_segment > 0 ? SharedResources._f379_ : pen;
						SharedResources._f252d_._f2b86_(draw_pen, new PointF[] { pts[0], pts[last] });
					} // end if
					else
					{
						try
						{
							g.DrawLines(highlight_segment > 0 ? SharedResources._f379_ : pen, new PointF[] { pts[0], pts[last] });
						} // end try
						catch
						{
						} // end try..catch
					} // end else

					if (select_brush != null)
					{
						int half = (int)(GraphProps.thickness * zoom / 2) + 2;
						Pen select_pen = SharedResources._f25d7_(Color.FromArgb(120, 50, 105, 200), (double)(2 * half));
						if (SharedResources._f252d_ != null)
							SharedResources._f252d_.AddLine(select_pen, pts[0], pts[last]);
						else
						{
							try
							{
								g.DrawLine(select_pen, pts[0], pts[last]);
							} // end try
							catch
							{
							} // end try..catch
						} // end else
					} // end if

					try
					{
						// The dash offset is reset after drawing because the pen is shared with
						// other drawing calls.
						if (pen.DashStyle == DashStyle.Custom)
							pen.DashOffset = 0f;
					} // end try
					catch
					{
					} // end try..catch

					try
					{
						if (old_brush != null)
						{
							Brush anim_brush = pen.Brush;
							pen.Brush = old_brush;
							// The temporary gradient brush is disposed only after the original
							// brush has been put back on the pen.
							anim_brush.Dispose();
						} // end if
					} // end try
					catch
					{
					} // end try..catch

					if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6) && pts.Length > 1)
					{
						if (GraphProps._f2675_ != _f2e9c_.CAP_NONE)
						{
							double cap_angle = -Math.Atan2(pts[0].Y - pts[last].Y, pts[0].X - pts[last].X) * 180 / Math.PI;
							FTComponent.ComponentGraphics._c12c_._s23_._f15c5_(g, pen, pen.Color, new PointD(pts[0]), GraphProps._f2675_, 1, 1, 1, 1, pen.Width, zoom, cap_angle, 0, 0, false, false, cap_scale);
						} // end if
						if (GraphProps._f2676_ != _f2e9c_.CAP_NONE)
						{
							double cap_angle = -Math.Atan2(pts[last].Y - pts[0].Y, pts[last].X - pts[0].X) * 180 / Math.PI;
							FTComponent.ComponentGraphics._c12c_._s23_._f15c5_(g, pen, pen.Color, new PointD(pts[last]), GraphProps._f2676_, 1, 1, 1, 1, pen.Width, zoom, cap_angle, 0, 0, false, false, cap_scale);
						} // end if
					} // end if

					// Straightened lines return here, so they never draw direction arrows, flow
					// arrows or segment selection marks.
					return true;
				} // end if
				#endregion

				if (SharedResources._f252d_ != null)
					SharedResources._f252d_._f2b86_(highlight_segment > 0 ? SharedResources._f379_ : pen, pts);
				else
				{
					try
					{
						g.DrawLines(highlight_segment > 0 ? SharedResources._f379_ : pen, pts);
					} // end try
					catch
					{
					} // end try..catch
				} // end else

				try
				{
					if (pen.DashStyle == DashStyle.Custom)
						pen.DashOffset = 0f;
				} // end try
				catch
				{
				} // end try..catch

				try
				{
					if (old_brush != null)
					{
						Brush anim_brush = pen.Brush;
						pen.Brush = old_brush;
						anim_brush.Dispose();
					} // end if
				} // end try
				catch
				{
				} // end try..catch

				#region Grafcet direction arrows
				if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
				{
					try
					{
						bool down = _f265d_;
						bool up = _f2662_;
						if (down || up)
						{
							// Grafcet arrows are drawn on vertical segments running against dir,
							// pointing up for an upward link and down for a downward one.
							int dir = up ? 1 : -1;
							SolidBrush arrow_brush = SharedResources._f25d9_(pen.Color);
							int size = (int)((GraphProps.thickness + 2) * zoom) + 2;
							for (idx = 1; idx < GraphProps.point.Count; idx++)
							{
								PointD p1 = Point(idx - 1);
								PointD p2 = Point(idx);
								if (FTCompare._f2c54_(p1.X, p2.X) && p1.Y * dir > p2.Y * dir)
								{
									float ax = (float)Math.Round(p1.X, 1);
									ax = (float)((offset.Width + ax) * scale_x * zoom + shift.Width);
									float ay = (float)Math.Round((p1.Y + p2.Y) / 2, 1);
									ay = (float)((offset.Height + ay) * scale_y * zoom + shift.Height) - size;
									PointF[] arrow = new PointF[4];
									arrow[0] = new PointF(ax, ay);
									arrow[1] = new PointF(ax - size, ay + 2 * size);
									arrow[2] = new PointF(ax + size, ay + 2 * size);
									arrow[3] = arrow[0];
									if (SharedResources._f252d_ != null)
										SharedResources._f252d_._f2b92_(arrow_brush, arrow);
									else
										g.FillPolygon(arrow_brush, arrow);
								} // end if
							} // end for
						} // end if
					} // end try
					catch
					{
					} // end try..catch
				} // end if
				#endregion

				if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6) && pts.Length > 1)
				{
					if (GraphProps._f2675_ != _f2e9c_.CAP_NONE)
					{
						double cap_angle = -Math.Atan2(pts[0].Y - pts[1].Y, pts[0].X - pts[1].X) * 180 / Math.PI;
						FTComponent.ComponentGraphics._c12c_._s23_._f15c5_(g, pen, pen.Color, new PointD(pts[0]), GraphProps._f2675_, 1, 1, 1, 1, pen.Width, zoom, cap_angle, 0, 0, false, false, cap_scale);
					} // end if
					if (GraphProps._f2676_ != _f2e9c_.CAP_NONE)
					{
						double cap_angle = -Math.Atan2(pts[last].Y - pts[last - 1].Y, pts[last].X - pts[last - 1].X) * 180 / Math.PI;
						FTComponent.ComponentGraphics._c12c_._s23_._f15c5_(g, pen, pen.Color, new PointD(pts[last]), GraphProps._f2676_, 1, 1, 1, 1, pen.Width, zoom, cap_angle, 0, 0, false, false, cap_scale);
					} // end if
				} // end if

				#region flow direction arrows
				if (SharedResources._f256d_ && !supprerss_flow_dir)
				{
					try
					{
						FTConnector flow_con = connector;
						double sign = 1;
						// When the line starts at a junction or terminal, flow is read from the
						// far connector with its sign reversed, since those ends carry no useful
						// flow value.
						if ((flow_con.component._f26c6_ == ObjectType._e133_ || flow_con.component._f26c6_ == ObjectType.Terminal) && connector.connection != null)
						{
							flow_con = connector.connection;
							sign = -1;
						} // end if

						if (flow_con.Parameter != null)
						{
							foreach (_c166_._c167_._c194_ param in flow_con.Parameter)
							{
								bool hydraulic = flow_con._f1d68_ == _c297_.Hydraulic;
								bool pneumatic = flow_con._f1d68_ == _c297_.Pneumatic;
								if (param is _c166_._c167_.FTParameterReal && param.name == (hydraulic ? "q" : pneumatic ? "m_dot" : "i"))
								{
									double flow = param.GetValue(hydraulic ? "l/min" : pneumatic ? "g/s" : "A") * sign;
									// Thresholds scale per domain: 1 l/min hydraulic, 5 g/s
									// pneumatic, 0.025 A electric; e.g. 3 l/min gives size 3.
									double unit = hydraulic ? 1 : pneumatic ? 5 : 0.025;
									double abs_flow = Math.Abs(flow);
									// The negated test also skips NaN values; flows at or below
									// 0.5 % of the unit draw no arrows.
									if (!(abs_flow > 0.005 * unit))
										break;

									int dir = flow < 0 ? 1 : -1;
									double size = 5;
									if (abs_flow < 4.01 * unit) size = 4;
									if (abs_flow < 2.01 * unit) size = 3;
									if (abs_flow < 1.01 * unit) size = 2;
									if (abs_flow < 0.11 * unit) size = 1;

									SolidBrush arrow_brush = (SolidBrush)Brushes.Black;
									Pen outline_pen = SharedResources._f25d7_(Color.FromKnownColor(KnownColor.Window));
									float arrow_size = (float)(size * zoom) + 2f;
									for (idx = 1; idx < GraphProps.point.Count; idx++)
									{
										PointD p1 = Point(idx - 1);
										PointD p2 = Point(idx);
										// Only segments longer than 20 units get an arrow;
										// vertical is checked first, so a diagonal segment counts
										// as vertical.
										if (Math.Abs(p1.Y - p2.Y) > 20)
										{
											int seg_dir = dir;
											if (p1.Y < p2.Y)
												seg_dir *= -1;
											float ax = (float)Math.Round((p1.X + p2.X) / 2, 1);
											ax = (float)((offset.Width + ax) * scale_x * zoom + shift.Width);
											float ay = (float)Math.Round((p1.Y + p2.Y) / 2, 1);
											ay = (float)((offset.Height + ay) * scale_y * zoom + shift.Height) - arrow_size * seg_dir;
											PointF[] arrow = new PointF[4];
											arrow[0] = new PointF(ax, ay);
											arrow[1] = new PointF(ax - arrow_size, ay + 2f * arrow_size * seg_dir);
											arrow[2] = new PointF(ax + arrow_size, ay + 2f * arrow_size * seg_dir);
											arrow[3] = arrow[0];
											if (SharedResources._f252d_ != null)
												SharedResources._f252d_._f2b92_(arrow_brush, arrow);
											else
												g.FillPolygon(arrow_brush, arrow);
											// A second outline, 2 pixels larger, is drawn in the
											// window colour so the arrow stays visible over the
											// line.
											arrow[0].Y -= 2 * seg_dir;
											arrow[1].X -= 2f;
											arrow[2].X += 2f;
											arrow[3] = arrow[0];
											if (SharedResources._f252d_ != null)
												SharedResources._f252d_._f2b88_(outline_pen, arrow);
											else
												g.DrawPolygon(outline_pen, arrow);
										} // end if
										else if (Math.Abs(p1.X - p2.X) > 20)
										{
											int seg_dir = dir;
											if (p1.X < p2.X)
												seg_dir *= -1;
											float ax = (float)Math.Round((p1.X + p2.X) / 2, 1);
											ax = (float)((offset.Width + ax) * scale_x * zoom + shift.Width) - arrow_size * seg_dir;
											float ay = (float)Math.Round((p1.Y + p2.Y) / 2, 1);
											ay = (float)((offset.Height + ay) * scale_y * zoom + shift.Height);
											PointF[] arrow = new PointF[4];
											arrow[0] = new PointF(ax, ay);
											arrow[1] = new PointF(ax + 2f * arrow_size * seg_dir, ay - arrow_size);
											arrow[2] = new PointF(ax + 2f * arrow_size * seg_dir, ay + arrow_size);
											arrow[3] = arrow[0];
											if (SharedResources._f252d_ != null)
												SharedResources._f252d_._f2b92_(arrow_brush, arrow);
											else
												g.FillPolygon(arrow_brush, arrow);
											arrow[0].X -= 2 * seg_dir;
											arrow[1].Y -= 2f;
											arrow[2].Y += 2f;
											arrow[3] = arrow[0];
											if (SharedResources._f252d_ != null)
												SharedResources._f252d_._f2b88_(outline_pen, arrow);
											else
												g.DrawPolygon(outline_pen, arrow);
										} // end else if
									} // end for
									// Only the first matching flow parameter is used.
									break;
								} // end if
							} // end foreach
						} // end if
					} // end try
					catch
					{
					} // end try..catch
				} // end if
				#endregion

				#region selection marks
				if (select_brush != null)
				{
					Rectangle[] rects = new Rectangle[GraphProps.point.Count];
					int half = (int)(GraphProps.thickness * zoom / 2) + 2;
					for (idx = 1; idx < GraphProps.point.Count; idx++)
					{
						double rx = Math.Min(pts[idx - 1].X, pts[idx].X);
						double ry = Math.Min(pts[idx - 1].Y, pts[idx].Y);
						double rw = Math.Abs(pts[idx - 1].X - pts[idx].X);
						double rh = Math.Abs(pts[idx - 1].Y - pts[idx].Y);
						// One rectangle per segment; the array holds one slot more than needed,
						// and the last slot stays empty.
						rects[idx - 1] = new Rectangle((int)rx - half, (int)ry - half, (int)rw + half * 2, (int)rh + half * 2);
					} // end for

					if (SharedResources._f252d_ != null)
					{
						foreach (Rectangle rect in rects)
							SharedResources._f252d_._f2b8e_(select_brush, rect);
					} // end if
					else
						g.FillRectangles(select_brush, rects);

					// The marked segment is highlighted from the unrounded points, so it can
					// differ from the drawn line by a pixel.
					if (GraphProps._f104b_ > 0 && GraphProps._f104b_ < GraphProps.point.Count)
					{
						select_brush = SharedResources._f25d9_(Color.FromArgb(120, 50, 105, 200));
						PointD p1 = Point(GraphProps._f104b_ - 1);
						PointD p2 = Point(GraphProps._f104b_);
						double rx = Math.Min(p1.X, p2.X);
						double ry = Math.Min(p1.Y, p2.Y);
						double rw = Math.Abs(p1.X - p2.X);
						double rh = Math.Abs(p1.Y - p2.Y);
						Rectangle seg_rect = new Rectangle(
							(int)((offset.Width + rx) * scale_x * zoom + shift.Width) - half,
							(int)((offset.Height + ry) * scale_y * zoom + shift.Height) - half,
							(int)(rw * scale_x * zoom) + half * 2,
							(int)(rh * scale_y * zoom) + half * 2);
						if (SharedResources._f252d_ != null)
							SharedResources._f252d_._f2b8e_(select_brush, seg_rect);
						else
							g.FillRectangle(select_brush, seg_rect);
					} // end if
				} // end if
				#endregion

				if (highlight_segment > 0)
				{
					if (SharedResources._f252d_ != null)
						SharedResources._f252d_.AddLine(SharedResources._f2531_, pts[highlight_segment - 1], pts[highlight_segment]);
					else
					{
						try
						{
							g.DrawLine(SharedResources._f2531_, pts[highlight_segment - 1], pts[highlight_segment]);
						} // end try
						catch
						{
						} // end try..catch
					} // end else
				} // end if
			} // end if

			return true;
		} // end Draw()
		#endregion

		#region _f26af_
		public static void _f26af_(double zoom, bool interrupt_first_line_segment, bool interrupt_last_line_segment, PointF[] points, out PointF start_p, out PointF end_p)
		{
			start_p = points[0];
			end_p = points[points.Length - 1];

			// offset the beginning of the line by bevel pixels and location of selection label
			if (interrupt_first_line_segment && points.Length > 1)
			{
				// The first segment's direction sets the axis; the 1-pixel tolerance ignores
				// nearly zero-length moves, and the end is never pushed past the next point.
				if (points[0].X < points[1].X - 1)
					start_p.X = (float)Math.Min(points[0].X + 12 * zoom * SharedResources.dpi_scale, points[1].X);
				else if (points[0].X > points[1].X + 1)
					start_p.X = (float)Math.Max(points[0].X - 12 * zoom * SharedResources.dpi_scale, points[1].X);
				else if (points[0].Y < points[1].Y - 1)
					start_p.Y = (float)Math.Min(points[0].Y + 12 * zoom * SharedResources.dpi_scale, points[1].Y);
				else if (points[0].Y > points[1].Y + 1)
					start_p.Y = (float)Math.Max(points[0].Y - 12 * zoom * SharedResources.dpi_scale, points[1].Y);
			}// end if

			if (interrupt_last_line_segment && points.Length > 1)
			{
				int last = points.Length - 1;
				// The last end is shortened back toward the point before it, 12 zoomed and
				// dpi-scaled pixels at most.
				if (points[last - 1].X < points[last].X - 1)
				{
					end_p.X = (float)Math.Max(points[last].X - 12 * zoom * SharedResources.dpi_scale, points[last - 1].X);
				}// end if
				else if (points[last - 1].X > points[last].X + 1)
				{
					end_p.X = (float)Math.Min(points[last].X + 12 * zoom * SharedResources.dpi_scale, points[last - 1].X);
				}// end else if
				else if (points[last - 1].Y < points[last].Y - 1)
				{
					end_p.Y = (float)Math.Max(points[last].Y - 12 * zoom * SharedResources.dpi_scale, points[last - 1].Y);
				}// end if
				else if (points[last - 1].Y > points[last].Y + 1)
				{
					end_p.Y = (float)Math.Min(points[last].Y + 12 * zoom * SharedResources.dpi_scale, points[last - 1].Y);
				}// end if
			}// end if
		} // end _f26af_()
		#endregion

		#region _f26b0_()
		/// <summary>
		/// This function gets rid of lines that double back over each other and constructs
		/// polygonal data structure
		/// </summary>
		public bool _f26b0_()
		{
			bool changes_made = false;
			int iterations = 0;

			try
			{
				bool end_extended;
				bool removed_points;
				bool extended;
				do
				{
					end_extended = false;

					// construct a new polygonal coordinate system that excludes colinear segments
					List<PointD> new_points = new List<PointD>(GraphProps.point.Count);

					// The first point is kept unchanged because it anchors the line to its
					// connector.
					new_points.Add(GraphProps.point[0]);

					// This code fixes lines put onto the canvas and enforces horizontal and vertical lines
					// for lines that are not horizontal or vertical it finds out whathe longer distance is
					// between the x or y coordinates and sets one equal to the other in the direction of the
					// longer distance
					for (int i = 0; i < GraphProps.point.Count - 1; i++)
					{
						PointD p1 = new_points[i];
						PointD p2 = this.Point(i + 1);

						// if it is not horizontal or vertical
						if (p1.X != p2.X && p1.Y != p2.Y)
						{
							// Diagonal segments are forced onto the axis of their larger extent;
							// e.g. from (0,0) to (3,10) becomes (0,10).
							if ((Math.Abs(p1.X - p2.X)) < (Math.Abs(p1.Y - p2.Y)))
								p2.X = p1.X;
							else
								p2.Y = p1.Y;
						}// end if
						new_points.Add(p2);
					}// end for

					// eliminate colinear lines
					for (int i = new_points.Count - 1; i > 1; i--)
					{
						// nearly vertical: align the x coordinates
						if (new_points[i].X != new_points[i - 1].X)
						{
							if (Math.Abs(new_points[i].X - new_points[i - 1].X) < .01)
							{
								new_points[i - 1] = new PointD(new_points[i].X, new_points[i - 1].Y);

								// test for repairs on next iteration
								continue;
							} // end if ..
						} // end if ..

						// it's horizontal
						if (new_points[i].Y == new_points[i - 1].Y)
							break;
						// else
						if (!(Math.Abs(new_points[i].Y - new_points[i - 1].Y) < .01))
							break;
						new_points[i - 1] = new PointD(new_points[i - 1].X, new_points[i].Y);
					} // end for ..

					PointD last_pt = new_points[new_points.Count - 1];
					// If the route no longer ends at the partner connector, a vertical then
					// horizontal leg is added to reach it; this forces another pass.
					if (connector.connection != null && !FTCompare._f2c54_(connector.Center + new _s19_(last_pt), connector.connection.Center))
					{
						double dy = connector.connection.Center.Y - connector.Center.Y;
						new_points.Add(new PointD(last_pt.X, dy));
						new_points.Add(new PointD(connector.connection.Center.X - connector.Center.X, dy));
						changes_made = end_extended = true;
					} // end if ..

					// update the line and repeat the process
					GraphProps.point = new_points;

					// re-init
					new_points = new List<PointD>(GraphProps.point.Count);

					new_points.Add(GraphProps.point[0]);

					PointD prev_pt = this.Point(0);
					removed_points = false;

					// drop points in the middle of straight runs
					for (int i = 1; i < GraphProps.point.Count - 1; i++)
					{
						PointD cur_pt = this.Point(i);
						PointD next_pt = this.Point(i + 1);

						// A middle point is dropped when both its neighbours share its x or its y,
						// within 0.1.
						if (Math.Abs(prev_pt.X - cur_pt.X) < .1 && Math.Abs(cur_pt.X - next_pt.X) < .1)
							continue;

						if (Math.Abs(prev_pt.Y - cur_pt.Y) < .1 && Math.Abs(cur_pt.Y - next_pt.Y) < .1)
							continue;

						new_points.Add(prev_pt = cur_pt);
					} // end for

					// add the last point
					new_points.Add(GraphProps.point[GraphProps.point.Count - 1]);

					if (GraphProps.point.Count != new_points.Count)
						changes_made = removed_points = true;

					// update the line and repeat the process once more
					GraphProps.point = new_points;

					// shortcut segments that meet a later segment
					extended = false;
					for (int i = 1; i < GraphProps.point.Count; i++)
						for (int j = i + 2; j < GraphProps.point.Count; j++)
						{
							PointD a0 = this.Point(i - 1);
							PointD a1 = this.Point(i);
							PointD b0 = this.Point(j - 1);
							PointD b1 = this.Point(j);

							// When an earlier segment meets a later one, the points between them
							// are replaced by the crossing point, cutting out the loop.
							if (_f269c_(a0, a1, b0, b1))
							{
								PointD extended_point = new PointD(a0.X, b0.Y);
								GraphProps.point.RemoveRange(i, j - i);
								GraphProps.point.Insert(i, extended_point);
								changes_made = extended = true;
							} // end if
							else
								if (_f269c_(b0, b1, a0, a1))
							{
								PointD extended_point = new PointD(b0.X, a0.Y);
								GraphProps.point.RemoveRange(i, j - i);
								GraphProps.point.Insert(i, extended_point);
								changes_made = extended = true;
							} // end if
						} // end for

					// if connector is attached, update the connector directions
					if (connector.connection != null)
					{
						// set the direction in which connectors point
						connector._f2b38_();
						connector.connection._f2b38_();
					} // end if ..

					// Stops after 101 passes and returns what has changed so far, in case the
					// steps keep undoing each other.
					if (iterations++ > 100)	// too many iterations
						return changes_made;
				}
				while (removed_points || extended || end_extended);
			} // end try
			catch
			{
				// Any failure reports no change, even if the points were already partly rewritten.
				changes_made = false;
			} // end try..catch
			return changes_made;
		} // end _f26b0_
		#endregion

		#region _f26b7_
		/// <summary>
		/// Inserts a junction at the specified line segment index
		/// </summary>
		/// <param name="circ"></param>
		/// <param name="segment"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="color"></param>
		/// <param name="thickness"></param>
		/// <param name="line_style"></param>
		/// <param name="shape"></param>
		/// <returns></returns>
		public FTComponent _f26b7_(FTCircuit circ, int segment, double x, double y, Color color, double thickness, LineStyle line_style,
			FTComponent.ComponentGraphics._f2749_ shape)
		{
			try
			{
				// can't insert a junction in a rotational line
				if (_f265a_)
					return null;

				// visible line segment the user clicked on
				PointD p1 = Point(segment - 1);
				PointD p2 = Point(segment);

				// test for orientation
				bool vertical_line = Math.Abs(p1.X - p2.X) < Math.Abs(p1.Y - p2.Y);

				FTConnector con_from = connector;
				FTConnector con_to = con_from.connection;
				_c297_ ComponentType = con_from._f1d68_;

				// unspecified connectors can't carry fluids (arrows) and it should be safe to
				// just copy the other connection type
				if (ComponentType == _c297_.Unspecified)
					ComponentType = con_to._f1d68_;

				FTComponent junction = new FTComponent(ObjectType._e133_, connector.component._f2a3b_);
				junction._f2633_.MoName = FTObject._f26c8_(junction._f26c6_, ComponentType);
				junction._f64e_ = false;
				circ.Components.Add(junction);

				if (vertical_line)
					junction.GraphProps.origin = new PointD(con_from.Origin.X - 1 + p1.X, y - 6);
				else
					junction.GraphProps.origin = new PointD(x - 6, con_from.Origin.Y - 1 + p1.Y);
				junction.GraphProps.extent = new _s19_(12, 12);

				FTConnector con_a = new FTConnector(ComponentType);
				FTConnector con_b = new FTConnector(ComponentType);
				FTConnector con_c = new FTConnector(ComponentType);
				FTConnector con_d = new FTConnector(ComponentType);

				// A junction without layers gets one first, because its connectors are added to
				// the first layer.
				if (junction.GraphProps.Layers.Length < 1)
					junction.GraphProps._f275e_("connectors");
				junction.AddConnector(junction.GraphProps.Layers[0], con_a);
				junction.AddConnector(junction.GraphProps.Layers[0], con_b);
				junction.AddConnector(junction.GraphProps.Layers[0], con_c);
				junction.AddConnector(junction.GraphProps.Layers[0], con_d);

				if (circ._f809_ != null)
				{
					con_a._f2b21_ = circ._f215e_(ComponentType, 0);
					con_b._f2b21_ = circ._f215e_(ComponentType, 1);
					con_c._f2b21_ = circ._f215e_(ComponentType, 2);
					con_d._f2b21_ = circ._f215e_(ComponentType, 3);
				} // end if

				con_a.GraphProps._f2b0c_ = con_b.GraphProps._f2b0c_ = con_c.GraphProps._f2b0c_ = con_d.GraphProps._f2b0c_ = new PointD(0, 0);
				con_a.GraphProps.extent = con_b.GraphProps.extent = con_c.GraphProps.extent = con_d.GraphProps.extent = new _s19_(10, 10);

				// make a copy of the line's current collection of polygon points
				PointD[] old_pts = new PointD[GraphProps.point.Count];
				GraphProps.point.CopyTo(old_pts);

				// trim the line such that the last point is the junction
				GraphProps.point.RemoveRange(segment, GraphProps.point.Count - segment);
				GraphProps.point.Add(new PointD(con_a.Origin.X - con_from.Origin.X, con_a.Origin.Y - con_from.Origin.Y));

				// hook up the first part of the line
				con_from.connection = con_b;
				con_b.connection = con_from;

				// optimize line segments
				_f26b0_();

				// new line from the junction
				con_c.line = new FTLine();
				con_c.line.connector = con_c;
				con_c.line.GraphProps.point = new List<PointD>(old_pts.Length - segment + 1);
				con_c.line.GraphProps.point.Add(new PointD(0, 0));
				con_c.line.GraphProps.color = GraphProps.color;
				con_c.line.GraphProps.thickness = GraphProps.thickness;
				con_c.line.GraphProps.style = GraphProps.style;
				if (_f2687_ != null)
					con_c.line._f2687_ = _f2687_.Clone();

				// remaining points relative to the new line's origin
				double dx = con_from.Origin.X - con_c.Origin.X;
				double dy = con_from.Origin.Y - con_c.Origin.Y;

				for (int i = segment; i < old_pts.Length; i++)
					con_c.line.GraphProps.point.Add(new PointD(old_pts[i].X + dx, old_pts[i].Y + dy));

				con_to.connection = con_c;
				con_c.connection = con_to;

				// optimize line
				con_c.line._f26b0_();

				junction.GraphProps._f1100_ = shape;

				// A designation the user gave is copied to the new second line; placeholder names
				// starting with "?" are not.
				if (!string.IsNullOrEmpty(designation) && !designation.StartsWith("?"))
					con_c.line.designation = designation;

				return junction;
			} // end try
			catch
			{
				return null;
			} // end try..catch

		} // end _f26b7_()
		#endregion

		#region _f26b9_  insert component in line
		/// <summary>
		/// Inserts a valve at the specified line segment index
		/// Inserts a service unit at the specified line segment index
		/// Inserts an electric component at the specified line segment index
		/// </summary>
		/// <param name="circ"></param>
		/// <param name="segment"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="color"></param>
		/// <param name="thickness"></param>
		/// <param name="style"></param>
		/// <param name="template"></param>
		/// <returns></returns>
		public FTComponent _f26b9_(FTCircuit circ, int segment, double x, double y, Color color, double thickness, LineStyle style, FTComponent template)
		{
			try
			{
				// check for valid insert; a too short segment is shifted once
				bool shifted = false;
				PointD p1, p2;
				bool vertical_line;
				while (true)
				{
					// visible line segment the user clicked on
					p1 = this.Point(segment - 1);
					p2 = this.Point(segment);

					// test for orientation
					vertical_line = Math.Abs(p1.X - p2.X) < Math.Abs(p1.Y - p2.Y);

					if (shifted)
						break;

					// Segments shorter than 6 units are too short to hold a component, so the
					// neighbouring segment is used once and the point is shifted.
					if (!vertical_line && Math.Abs(p1.X - p2.X) < 6)	// horizontal line
					{
						if (segment > 1)
							segment--;
						else
							segment++;

						double px = _f2691_(segment - 1).X;
						if (px > x && px - x > 6)
							x += 6;		// shift to avoid overlap
						else
							if (px < x && x - px > 6)
								x -= 6;	// shift to avoid overlap
							else
								x = px;
						shifted = true;
					} // end if ..
					else if (vertical_line && Math.Abs(p1.Y - p2.Y) < 6)	// vertical line
					{
						if (segment > 1)
							segment--;
						else
							segment++;

						double py = _f2691_(segment - 1).Y;
						if (py > y && py - y > 6)
							y += 6;
						else
							if (py < y && y - py > 6)
							y -= 6;
						else
							y = py;
						shifted = true;
					} // end if ..
					else
						break;
				} // end while

				FTConnector con_from = connector;
				FTConnector con_to = con_from.connection;
				_c297_ ComponentType = con_from._f1d68_;

				// unspecified connectors can't carry fluids (arrows) and it should be safe to
				// just copy the other connection type
				if (ComponentType == _c297_.Unspecified)
					ComponentType = con_to._f1d68_;

				double orientation = 0;
				double comp_x, comp_y;

				if (vertical_line)
				{
					// The component sits on the clicked segment; horizontal lines rotate it by 90
					// degrees.
					comp_x = con_from.Origin.X - 1 + p1.X + 6;
					comp_y = y;
				}
				else
				{
					comp_x = x + 6;
					comp_y = con_from.Origin.Y - 1 + p1.Y;
					orientation = 90;
				}

				FTComponent new_comp = circ._f206c_(ComponentType, comp_x, comp_y, orientation, template);

				FTConnector comp_con1 = new_comp.GraphProps.Layers[0]._f2884_[0];
				FTConnector comp_con2 = new_comp.GraphProps.Layers[0]._f2884_[1];
				FTConnector con_in = comp_con1;
				FTConnector con_out = comp_con2;

				// Input and output are swapped when the segment runs left or upward, so flow keeps
				// following the line's direction.
				if (p1.X > p2.X || p1.Y > p2.Y)
				{
					con_in = comp_con2;
					con_out = comp_con1;
				} // end if

				// make a copy of the line's current collection of polygon points
				PointD[] old_pts = GraphProps.point.ToArray();

				// trim the line such that the last point is the user-specified insert valve coordinate
				GraphProps.point.RemoveRange(segment, GraphProps.point.Count - segment);

				// new last line point; should correspond to valve origin
				PointD end_pt = new PointD(con_in.Origin.X - con_from.Origin.X, con_in.Origin.Y - con_from.Origin.Y);
				GraphProps.point.Add(end_pt);

				// optimize line segments
				if (GraphProps.point.Count > 3)
				{
					int dir = -1;
					switch (con_in._f2b38_())
					{
						case FTConnector.Pos.Top:
						case FTConnector.Pos.Left:
							dir = 1;
							break;
					} // end switch

					double sign = dir;
					int actual_pos = GraphProps.point.Count - 1;

					// starting at con_in, subsequent line segment is vertical
					if (FTCompare._f2c54_(GraphProps.point[actual_pos].X, GraphProps.point[actual_pos - 1].X))
					{
						// line is going counter to direction in which connector points
						if (sign * GraphProps.point[actual_pos].Y < sign * GraphProps.point[actual_pos - 1].Y)
						{
							// subsequent line segment is horizontal
							if (GraphProps.point[actual_pos - 1].Y == GraphProps.point[actual_pos - 2].Y)
							{
								PointD pt1 = GraphProps.point[actual_pos - 1];
								PointD pt2 = GraphProps.point[actual_pos - 2];

								GraphProps.point.RemoveRange(actual_pos - 2, 3);

								double val;
								pt2.Y = val = end_pt.Y;
								pt1.Y = val;
								GraphProps.point.Add(pt2);
								GraphProps.point.Add(pt1);
								GraphProps.point.Add(end_pt);
							} // end if
						} // end if
					} // end if ..

					// starting at con_in, subsequent line segment is horizontal
					if (FTCompare._f2c54_(GraphProps.point[actual_pos].Y, GraphProps.point[actual_pos - 1].Y))
					{
						// line is going counter to direction in which connector points
						if (sign * GraphProps.point[actual_pos].X < sign * GraphProps.point[actual_pos - 1].X)
							// subsequent line segment is vertical
							if (GraphProps.point[actual_pos - 1].X == GraphProps.point[actual_pos - 2].X)
							{
								PointD pt1 = GraphProps.point[actual_pos - 1];
								PointD pt2 = GraphProps.point[actual_pos - 2];

								GraphProps.point.RemoveRange(actual_pos - 2, 3);

								pt2.X = pt1.X = end_pt.X;
								GraphProps.point.Add(pt2);
								GraphProps.point.Add(pt1);
								GraphProps.point.Add(end_pt);
							} // end if
					} // end if ..
				} // end if ..

				// hook up both sides of the connector
				con_from.connection = con_in;
				con_in.connection = con_from;

				_f26b0_();

				// line connection to valve
				con_out.line = new FTLine();
				con_out.line.connector = con_out;
				con_out.line.GraphProps.point = new List<PointD>(old_pts.Length - segment + 1);
				con_out.line.GraphProps.point.Add(new PointD(0, 0));
				con_out.line.GraphProps.color = GraphProps.color;
				con_out.line.GraphProps.thickness = GraphProps.thickness;
				con_out.line.GraphProps.style = GraphProps.style;

				// initialize valve's line segment reference points
				double dx = con_from.Origin.X - con_out.Origin.X;
				double dy = con_from.Origin.Y - con_out.Origin.Y;

				for (int i = segment; i < old_pts.Length; i++)
					con_out.line.GraphProps.point.Add
						(new PointD
						(
						old_pts[i].X + dx,
						old_pts[i].Y + dy)
						);

				// optimize line segments again since this new line may also be improperly routed
				if (con_out.line.GraphProps.point.Count > 3)
				{
					int dir = -1;
					switch (con_out._f2b38_())
					{
						case FTConnector.Pos.Top:
						case FTConnector.Pos.Left:
							dir = 1;
							break;
					} // end switch

					double sign = dir;

					// starting at con_out, subsequent line segment is vertical
					if (FTCompare._f2c54_(con_out.line.GraphProps.point[0].X, con_out.line.GraphProps.point[1].X))
					{
						// line is going counter to direction in which connector points
						if (sign * con_out.line.GraphProps.point[0].Y < sign * con_out.line.GraphProps.point[1].Y)
						{
							// subsequent line segment is horizontal
							if (con_out.line.GraphProps.point[1].Y == con_out.line.GraphProps.point[2].Y)
							{
								PointD pt1 = con_out.line.GraphProps.point[1];
								PointD pt2 = con_out.line.GraphProps.point[2];

								// remove existing points in polygon
								con_out.line.GraphProps.point.RemoveRange(1, 2);

								// these points have to be relative to the line's origin
								double val;
								pt2.Y = val = 0;
								pt1.Y = val;

								// insert the new points
								con_out.line.GraphProps.point.Insert(1, pt1);
								con_out.line.GraphProps.point.Insert(2, pt2);
							} // end if
						} // end if
					} // end if ..

					// starting at con_out, subsequent line segment is horizontal
					if (FTCompare._f2c54_(con_out.line.GraphProps.point[0].Y, con_out.line.GraphProps.point[1].Y))
					{
						// line is going counter to direction in which connector points
						if (sign * con_out.line.GraphProps.point[0].X < sign * con_out.line.GraphProps.point[1].X)
						{
							// subsequent line segment is vertical
							if (con_out.line.GraphProps.point[1].X == con_out.line.GraphProps.point[2].X)
							{
								PointD pt1 = con_out.line.GraphProps.point[1];
								PointD pt2 = con_out.line.GraphProps.point[2];

								// remove existing points in polygon
								con_out.line.GraphProps.point.RemoveRange(1, 2);

								// these points have to be relative to the line's origin
								pt2.X = pt1.X = 0;

								// insert the new points
								con_out.line.GraphProps.point.Insert(1, pt1);
								con_out.line.GraphProps.point.Insert(2, pt2);
							} // end if
						} // end if

					} // end if ..
				} // end if

				con_to.connection = con_out;
				con_out.connection = con_to;

				// optimize line
				con_out.line._f26b0_();

				if (!string.IsNullOrEmpty(designation) && !designation.StartsWith("?"))
					con_out.line.designation = designation;

				return new_comp;
			} // end try
			catch
			{
				return null;
			} // end try..catch

		} // end _f26b9_()
		#endregion

		#region _f26be_  insert component in line between
		/// <summary>
		/// 
		/// </summary>
		/// <param name="circ"></param>
		/// <param name="comp"></param>
		/// <param name="con1"></param>
		/// <param name="con2"></param>
		/// <param name="segment_index1"></param>
		/// <param name="segment_index2"></param>
		/// <param name="color"></param>
		/// <param name="thickness"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		public bool _f26be_(FTCircuit circ, FTComponent comp, FTConnector con1, FTConnector con2, int segment_index1, int segment_index2, Color color, double thickness, LineStyle style)
		{
			try
			{
				// Segment indices are sorted first so the line is always cut from the lower one.
				if (segment_index1 > segment_index2)
				{
					int tmp_index = segment_index1;
					segment_index1 = segment_index2;
					segment_index2 = tmp_index;
					FTConnector tmp_con = con1;
					con1 = con2;
					con2 = tmp_con;
				} // end if ..

				// visible line segment the user clicked on
				PointD first_p1 = this.Point(segment_index1 - 1);
				PointD first_p2 = this.Point(segment_index1);

				// test for orientation
				bool vert_1 = Math.Abs(first_p1.X - first_p2.X) < Math.Abs(first_p1.Y - first_p2.Y);

				PointD sec_p1 = this.Point(segment_index2 - 1);
				PointD sec_p2 = this.Point(segment_index2);

				// test for orientation
				bool vert_2 = Math.Abs(sec_p1.X - sec_p2.X) < Math.Abs(sec_p1.Y - sec_p2.Y);

				if (vert_1 == true && vert_2 == true)		// vertical line
				{
					// connectors in reverse order of the line direction
					if (first_p1.Y > first_p2.Y && con1.Origin.Y < con2.Origin.Y || first_p1.Y < first_p2.Y && con1.Origin.Y > con2.Origin.Y)
					{
						FTConnector tmp_con = con1;
						con1 = con2;
						con2 = tmp_con;
					} // end if ..
				}
				else
					if (vert_1 == false && vert_2 == false)		// horizontal line
				{
					// connectors in reverse order of the line direction
					if (first_p1.X > first_p2.X && con1.Origin.X < con2.Origin.X || first_p1.X < first_p2.X && con1.Origin.X > con2.Origin.X)
					{
						FTConnector tmp_con = con1;
						con1 = con2;
						con2 = tmp_con;
					} // end if ..
				} // end else

				FTConnector con_from = connector;
				FTConnector con_to = con_from.connection;

				// make a copy of the line's current collection of polygon points
				PointD[] old_pts = GraphProps.point.ToArray();

				// trim the line such that the last point is the user-specified insert valve coordinate
				GraphProps.point.RemoveRange(segment_index1, GraphProps.point.Count - segment_index1);

				// new last line point; should correspond to valve origin
				GraphProps.point.Add(new PointD(con1.Origin.X - con_from.Origin.X, con1.Origin.Y - con_from.Origin.Y));

				// hook up both sides of the connector
				con_from.connection = con1;
				con1.connection = con_from;

				// optimize line
				_f26b0_();

				// take a snapshot of the line points
				_f26c3_();

				// line connection to valve
				con2.line = new FTLine();
				con2.line.connector = con2;
				con2.line.GraphProps.point = new List<PointD>(old_pts.Length - segment_index2 + 1);
				con2.line.GraphProps.point.Add(new PointD(0, 0));
				con2.line.GraphProps.color = GraphProps.color;
				con2.line.GraphProps.thickness = GraphProps.thickness;
				con2.line.GraphProps.style = GraphProps.style;

				// initialize valve's line segment reference points
				double dx = con_from.Origin.X - con2.Origin.X;
				double dy = con_from.Origin.Y - con2.Origin.Y;

				for (int i = segment_index2; i < old_pts.Length; i++)
					con2.line.GraphProps.point.Add
						(new PointD
						(
						old_pts[i].X + dx,
						old_pts[i].Y + dy)
						);

				con_to.connection = con2;
				con2.connection = con_to;

				// optimize line
				con2.line._f26b0_();
				// take a snapshot of the new line points
				con2.line._f26c3_();

				return true;
			} // end try
			catch
			{
			} // end try..catch
			return false;
		} // end _f26be_()
		#endregion

		#region _f26c2_  restore line points
		/// <summary>
		/// restores the stored line points
		/// </summary>
		/// <returns></returns>
		public bool _f26c2_()
		{
			if (GraphProps._f2674_ != null)
			{
				// Restores in place, so other references to the point list see the restored route.
				GraphProps.point.Clear();
				GraphProps.point.AddRange(GraphProps._f2674_);

				return true;
			} // end if
			return false;
		} // end _f26c2_()
		#endregion

		/// <summary>
		/// Take a snapshot of user-drawn line coordinates
		/// </summary>
		public bool _f26c3_()
		{
			if (GraphProps.point != null)
			{
				// A single point is doubled so the snapshot always holds a segment of at least
				// zero length.
				if (GraphProps.point.Count == 1)
					GraphProps.point.Add(GraphProps.point[0]);

				// The array is reused when the size matches, so it is shared with GraphProps and
				// not copied.
				if (GraphProps._f2674_ == null || GraphProps._f2674_.Length != GraphProps.point.Count)
					GraphProps._f2674_ = new PointD[GraphProps.point.Count];
				GraphProps.point.CopyTo(GraphProps._f2674_);
				return true;
			} // end if

			return false;

		}  // end _f26c3_()
	} // end class FTLine
	#endregion
} // end namespace FTLib

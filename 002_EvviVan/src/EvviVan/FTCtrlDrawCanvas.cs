/*
 * Keeps the parameter fields of two optional editors, _f818_ and _f81a_, in step with the canvas
 * _f879_ and its point control _f250_. Coordinates reported by the canvas are shown in text boxes,
 * and values typed in the fields move the single point of _f250_. Changing an axis limit sets the
 * new limit on the curve controls and rescales their bear points. The shared flag _f59_ makes the
 * guarded handlers return while another one is rewriting fields. Helpers parse brace-wrapped value
 * lists into point lists with rounded y limits, and a switch component is rebuilt by reading its
 * configuration text back as a circuit.
 */
using Canvas;

using FluidSIMUserControls;

using GalriVia;
using static GalriVia._c166_._c167_;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvviVan
{
	public partial class _c22_ : Form
	{

		#region cont parameter control
		/// <summary>
		/// Shows the coordinates carried by e in the text boxes of each editor present, rounded
		/// through decimal to four places and formatted with _f3a_; for example 1.234567 is shown
		/// as 1.2346, and a midpoint rounds to the even digit.
		/// </summary>
		private void _f87f_(object sender, global::Canvas.Canvas._c13_ e)
		{
			if (_f818_ != null)
			{
				_f818_._fbac_.Text = Math.Round(
					(decimal)(double)e._f1ee_, 4).ToString(
					(System.IFormatProvider)_f3a_);
				_f818_._fbab_.Text = Math.Round(
					(decimal)(double)e._f1ef_, 4).ToString(
					(System.IFormatProvider)_f3a_);
			}

			if (_f81a_ != null)
			{
				_f81a_._fbac_.Text = Math.Round(
					(decimal)(double)e._f1ee_, 4).ToString(
					(System.IFormatProvider)_f3a_);
				_f81a_._fbab_.Text = Math.Round(
					(decimal)(double)e._f1ef_, 4).ToString(
					(System.IFormatProvider)_f3a_);
			}
		}

		/// <summary>
		/// Clears the _f1f68_ flag on both parameter fields of each editor present.
		/// </summary>
		private void _f880_(object sender, global::Canvas.Canvas._c10_ e)
		{
			if (_f818_ != null)
			{
				_f818_._fe4a_._f1f68_ = _f818_._fbae_._f1f68_ = false;
			}

			if (_f81a_ != null)
			{
				_f81a_._f1fba_._f1f68_ = _f81a_._f1fb9_._f1f68_ = false;
			}
		}

		/// <summary>
		/// Moves the single point of _f250_ to the values in the parameter fields, each value read
		/// in the unit its own parameter shows.
		/// </summary>
		private void _f881_(object sender, EventArgs e)
		{
			// While _f59_ is set another handler is rewriting fields, so this change is ignored
			// and does not feed back into the canvas.
			if (_f59_) return;
			try
			{
				if (_f818_ != null && _f818_._fe47_.Checked)
				{
					string unit_str = _f818_._fe4a_.Parameter.unit.GetUnitString();
					double par_x = _f818_._fe4a_.Parameter.GetValue(unit_str);
					unit_str = _f818_._fbae_.Parameter.unit.GetUnitString();
					double par_y = _f818_._fbae_.Parameter.GetValue(unit_str);

					global::Canvas._c14_[] l = _f879_._f250_._f1c6_();
					// Only a list with exactly one point is moved; a null list or any other count
					// leaves the canvas as it is.
					if (l != null && l.Length == 1)
					{
						l[0].X = par_x;
						l[0].Y = par_y;
						_f879_._f250_._f1ca_();
					}
				}

				// No check box is tested for _f81a_, so its values are applied whenever that
				// editor exists.
				if (_f81a_ != null)
				{
					string unit_str2 = _f81a_._f1fba_.Parameter.unit.GetUnitString();
					double r = _f81a_._f1fba_.Parameter.GetValue(unit_str2);
					string unit_str3 = _f81a_._f1fb9_.Parameter.unit.GetUnitString();
					double r3 = _f81a_._f1fb9_.Parameter.GetValue(unit_str3);

					global::Canvas._c14_[] l = _f879_._f250_._f1c6_();
					if (l != null && l.Length == 1)
					{
						l[0].X = r;
						l[0].Y = r3;
						_f879_._f250_._f1ca_();
					}
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Sets a new x maximum on the curve controls and stretches their bear points by the ratio
		/// of the new maximum to the current one of _f879_, so each point keeps its place relative
		/// to the axis; a current maximum of 10 and a new one of 25 give 2.5, moving X = 4 to X =
		/// 10.
		/// </summary>
		private void _f882_(object sender, EventArgs e)
		{
			if (_f59_) return;
			try
			{
				// Holding _f59_ makes _f881_ and the other guarded handlers return at once while
				// limits and points change.
				_f59_ = true;
				if (_f818_ != null)
				{
					string unit_str = _f818_._fe4a_.Parameter.unit.GetUnitString();
					double new_max_x = _f818_._fe4a_.Parameter.GetMaxValue(unit_str);
					// The factor uses _f879_._f12f_ before any maximum is assigned; a zero there
					// gives an infinite or NaN factor, not an exception.
					double scale_factor = new_max_x / _f879_._f12f_;
					_f818_._fe4b_._f12f_ = new_max_x;
					_f818_._fe4b_.UpdateImageSections();
					_f818_._fe4c_._f12f_ = new_max_x;
					_f818_._fe4c_.UpdateImageSections();
					global::Canvas._c14_[] bp;
					bp = _f818_._fe4b_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor;
					bp = _f818_._fe4c_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor;
				}

				if (_f81a_ != null)
				{
					string unit_str2 =
						_f81a_._f1fba_.Parameter.unit.GetUnitString();
					double new_max_x2 =
						_f81a_._f1fba_.Parameter.GetMaxValue(unit_str2);
					double scale_factor2 = new_max_x2 / _f879_._f12f_;
					_f81a_._f1fb8_._f12f_ = new_max_x2;
					_f81a_._f1fb8_.UpdateImageSections();
					global::Canvas._c14_[] bp;
					bp = _f81a_._f1fb8_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor2;
				}
				_f879_._f250_._f1ca_();
			}
			catch
			{ }
			// Cleared after the catch, so the guard is released even when a step throws.
			_f59_ = false;
		}

		/// <summary>
		/// Handles the y range the same way: both limits are assigned, but points are scaled only
		/// by new maximum over _f879_._f131_, so a maximum going from 200 to 100 halves every Y
		/// whatever the minimum does.
		/// </summary>
		private void _f884_(object sender, EventArgs e)
		{
			if (_f59_) return;
			try
			{
				_f59_ = true;
				if (_f818_ != null)
				{
					string unit_str3 = _f818_._fbae_.Parameter.unit.GetUnitString();
					double new_min_y3 = _f818_._fbae_.Parameter.GetMinValue(
						unit_str3);
					double new_max_y3 = _f818_._fbae_.Parameter.GetMaxValue(
						unit_str3);
					double scale_factor3 = new_max_y3 / _f879_._f131_;
					_f818_._fe4b_._f130_ = new_min_y3;
					_f818_._fe4b_._f131_ = new_max_y3;
					_f818_._fe4b_.UpdateImageSections();
					_f818_._fe4c_._f130_ = new_min_y3;
					_f818_._fe4c_._f131_ = new_max_y3;
					_f818_._fe4c_.UpdateImageSections();
					global::Canvas._c14_[] bp;
					bp = _f818_._fe4b_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.Y *= scale_factor3;
					bp = _f818_._fe4c_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.Y *= scale_factor3;
				}

				if (_f81a_ != null)
				{
					string unit_str2 =
						_f81a_._f1fb9_.Parameter.unit.GetUnitString();
					double new_min_y2 =
						_f81a_._f1fb9_.Parameter.GetMinValue(unit_str2);
					double new_max_y2 =
						_f81a_._f1fb9_.Parameter.GetMaxValue(unit_str2);
					double scale_factor2 = new_max_y2 / _f879_._f131_;
					_f81a_._f1fb8_._f130_ = new_min_y2;
					_f81a_._f1fb8_._f131_ = new_max_y2;
					_f81a_._f1fb8_.UpdateImageSections();
					global::Canvas._c14_[] bp;
					bp = _f81a_._f1fb8_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.Y *= scale_factor2;
				}
				_f879_._f250_._f1ca_();
			}
			catch
			{ }
			_f59_ = false;
		}

		/// <summary>
		/// _fe45_ takes the inverse of the _fe4e_ check box.
		/// </summary>
		private void _f887_(object sender, EventArgs e)
		{
			try
			{
				if (_f818_ != null)
					_f818_._fe45_ = !_f818_._fe4e_.Checked;
			}
			catch
			{ }
		}

		/// <summary>
		/// Enables or disables point editing from the _fe47_ check box; the same flag drives
		/// _f250_, four more controls of _f879_ and _fe4e_.
		/// </summary>
		private void _f888_(object sender, EventArgs e)
		{
			try
			{
				if (_f818_ != null)
				{
					bool enabled = _f818_._fe47_.Checked;
					_f879_._f250_.Enabled = enabled;
					_f879_._f220_.Enabled =
					_f879_._f21e_.Enabled = enabled;
					_f879_._f221_.Enabled =
					_f879_._f21f_.Enabled = enabled;
					_f818_._fe4e_.Enabled = enabled;
					if (enabled)
					{
						// The guard is held while _fbae_ gets f_var_tmp and the point is read, so
						// the guarded handlers stay inactive.
						_f59_ = true;
						try
						{
							global::Canvas._c14_[] l = _f879_._f250_._f1c6_();
							_f818_._fbae_.Parameter = f_var_tmp;
							// With exactly one point both fields are flagged and
							// MeasureRndSignalChanged is given _f250_; otherwise both flags are
							// cleared.
							if (l != null && l.Length == 1)
							{
								_f818_._fe4a_._f1f68_ =
									_f818_._fbae_._f1f68_ = true;
								MeasureRndSignalChanged(_f879_._f250_);
							}
							else
							{
								_f818_._fe4a_._f1f68_ = _f818_._fbae_._f1f68_ =
									false;
							}
						}
						catch
						{ }

						_f59_ = false;
					}
					else
					{
						// When disabled, the coordinate texts are blanked, _fe4a_ is disabled and
						// _fbae_ switches to f_const_tmp.
						_f818_._fbac_.Text = "";
						_f818_._fbab_.Text = "";
						_f818_._fe4a_.Enabled = false;
						_f818_._fbae_._f1f68_ = true;
						_f818_._fbae_.Parameter = f_const_tmp;
					}
				}
			}
			catch
			{ }
		}

		private void _f88a_(object sender, EventArgs e)
		{
			try
			{
				// Reruns _f888_ with _f879_ as sender, so the enabled state follows the current
				// check box.
				if (_f818_ != null)
					_f888_(_f879_, new EventArgs());
			}
			catch
			{ }
		}
		#endregion

		/// <summary>
		/// Applies a given x maximum like _f882_, first converting new_max_x with FTConvert into
		/// the unit each editor's x parameter shows before taking the ratio.
		/// </summary>
		private void _f88b_(double new_max_x, string unit_name)
		{
			if (_f59_) return;
			try
			{
				_f59_ = true;
				if (_f818_ != null)
				{
					string unit_str = _f818_._fe4a_.Parameter.unit.GetUnitString();
					// The two editors use different conversions: _f3001_ with GetFTUnitLength
					// here, _f3008_ with _f3006_ for _f81a_.
					double new_max_xt = FTConvert._f3001_(new_max_x,
					FTConvert.GetFTUnitLength(unit_str));
					double scale_factor = new_max_xt / _f879_._f12f_;
					_f818_._fe4b_._f12f_ = new_max_xt;

					_f818_._fe4c_._f12f_ = new_max_xt;
					global::Canvas._c14_[] bp;
					bp = _f818_._fe4b_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor;
					bp = _f818_._fe4c_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor;
				}

				if (_f81a_ != null)
				{
					string unit_str2 =
						_f81a_._f1fba_.Parameter.unit.GetUnitString();
					double new_max_x2 =
						FTConvert._f3008_(new_max_x,
						FTConvert._f3006_(unit_str2));
					double scale_factor2 = new_max_x2 / _f879_._f12f_;
					_f81a_._f1fb8_._f12f_ = new_max_x2;
					global::Canvas._c14_[] bp;
					bp = _f81a_._f1fb8_.GetBearPoints();
					foreach (global::Canvas._c14_ p in bp)
						p.X *= scale_factor2;
				}
				_f879_._f250_._f1ca_();
			}
			catch
			{ }
			_f59_ = false;
		}

		// target value curve
		#region target value calcs
		private List<global::Canvas._c14_> GetCylinderForceProfile(FTComponent c,
			string param_name, out double min_y, out double max_y)
		{
			// Both limits start beyond any expected value, so the first parsed y replaces them.
			min_y = 1e+10;
			max_y = -1e+10;
			List<global::Canvas._c14_> points = new List<global::Canvas._c14_>();
			try
			{
				// This unit is read before the list; if the lookup throws, the catch returns an
				// empty list and the limits keep their start values.
				string unitstr_F = c._f2633_._f9bb_("F_extern_const").unit.GetUnitString();
				string values_str = c._f2633_._f2a22_(param_name);
				if (!string.IsNullOrEmpty(values_str))
				{
					// The text is a brace-wrapped comma list of alternating x and y, so
					// "{0,10,50,20}" gives the points (0,10) and (50,20) before conversion.
					string[] values = values_str.Trim("{}".ToCharArray()).
						Split(new char[] { ',' });
					// More than three entries, so at least two pairs, are needed; an odd last
					// entry falls outside the halved loop count, and a pair that fails to parse is
					// skipped.
					if (values != null && values.Length > 3)
					{
						string unitstr_xStart = c._f2633_._f9bb_("xStart").unit.GetUnitString();
						for (int i = 0; i < values.Length / 2; i++)
						{
							double x, y;
							if (double.TryParse(values[2 * i],
								System.Globalization.NumberStyles.Float,
								_f3a_, out x) &&
								double.TryParse(values[2 * i + 1],
								System.Globalization.NumberStyles.Float,
								_f3a_, out y))
							{
								// x is converted with the unit of xStart, y with the unit of
								// F_extern_const.
								x = global::GalriVia.FTConvert._f3001_(
								x, FTConvert.GetFTUnitLength(unitstr_xStart));
								y = global::GalriVia.FTConvert._f302c_(
								y, FTConvert._f302a_(unitstr_F));
								if (y < min_y) min_y = y;
								if (y > max_y) max_y = y;
								points.Add(new global::Canvas._c14_(x, y));
							}
						}
					}
				}

				// The limits are rounded outward to multiples of 5. For example, a maximum of 23.7
				// becomes 25, and a minimum of -7.9 becomes -10.
				min_y = Math.Floor(min_y / 5) * 5;
				max_y = Math.Ceiling(max_y / 5) * 5;
				// The y range must reach the value 100 converted to the force unit; a narrower
				// range is widened by half of it on each side, so if that gives 100, limits 0 and
				// 10 become -50 and 60.
				double min_value = GalriVia.FTConvert._f302c_(100,
					GalriVia.FTConvert._f302a_(unitstr_F));
				if (max_y - min_y < min_value)
				{
					min_y = min_y - min_value / 2;
					max_y = max_y + min_value / 2;
				}
			}
			catch
			{ }
			return points;
		}

		/// <summary>
		/// Pairs two brace-wrapped comma lists by index into points, x converted with the unit of
		/// tp and y with the unit of up, and also reports the largest x with rounded y limits.
		/// </summary>
		private List<global::Canvas._c14_> GetWaveformGeneratorVoltageProfile(
			FTComponent c, string param_name_x, string param_name_y,
			out double max_x, out double min_y, out double max_y)
		{
			min_y = 1e+10;
			max_x = max_y = -1e+10;
			List<global::Canvas._c14_> points = new List<global::Canvas._c14_>();
			try
			{
				string unitstr_tp = c._f2633_._f9bb_("tp").unit.GetUnitString();
				string unitstr_up = c._f2633_._f9bb_("up").unit.GetUnitString();
				string values_str_x = c._f2633_._f2a22_(param_name_x);
				string values_str_y = c._f2633_._f2a22_(param_name_y);
				if (!string.IsNullOrEmpty(values_str_x) && !string.IsNullOrEmpty(values_str_y))
				{
					string[] values_x = values_str_x.Trim("{}".ToCharArray()).
						Split(new char[] { ',' });
					string[] values_y = values_str_y.Trim("{}".ToCharArray()).
						Split(new char[] { ',' });
					// Both lists need the same length and at least two entries; otherwise no point
					// is made, but the limit steps below still run.
					if (values_x != null && values_x.Length > 1 &&
						values_y != null && values_y.Length == values_x.Length)
					{
						for (int i = 0; i < values_x.Length; i++)
						{
							double x, y;
							if (double.TryParse(values_x[i],
								System.Globalization.NumberStyles.Float, _f3a_, out x) &&
								double.TryParse(values_y[i],
								System.Globalization.NumberStyles.Float, _f3a_, out y))
							{
								x = global::GalriVia.FTConvert._f3008_(x,
								FTConvert._f3006_(unitstr_tp));
								if (x > max_x) max_x = x;
								y = global::GalriVia.FTConvert._f3050_(
								y, FTConvert._f304e_(unitstr_up));
								if (y < min_y) min_y = y;
								if (y > max_y) max_y = y;
								points.Add(new global::Canvas._c14_(x, y));
							}
						}
					}
				}

				// max_x is raised to at least 0.001 converted with the tp unit, so an empty or
				// all-zero list still gives a positive x range.
				double min_x = FTConvert._f3008_(0.001,
					FTConvert._f3006_(unitstr_tp));
				if (max_x < min_x) max_x = min_x;

				// The same outward rounding as for the force profile. For example, a maximum of
				// 12.4 becomes 15.
				min_y = Math.Floor(min_y / 5) * 5;
				max_y = Math.Ceiling(max_y / 5) * 5;
				// Widens a narrow y range as the force profile does, with 100 converted into the
				// up unit as the threshold.
				double min_value = GalriVia.FTConvert._f3050_(100,
					GalriVia.FTConvert._f304e_(unitstr_up));
				if (max_y - min_y < min_value)
				{
					min_y = min_y - min_value / 2;
					max_y = max_y + min_value / 2;
				}
			}
			catch
			{ }
			return points;
		}

		/// <summary>
		/// Returns the single point (tq, tp), each read in the unit of its own parameter; if either
		/// cannot be read the list is empty.
		/// </summary>
		public static List<global::Canvas._c14_> GetHydResistancePointProfile(FTComponent c)
		{
			List<global::Canvas._c14_> points = new List<global::Canvas._c14_>();
			try
			{
				_c194_ parq = c._f2633_._f9bb_("tq");
				string unitstr_q = parq.unit.GetUnitString();
				double q = parq.GetValue(unitstr_q);
				_c194_ parp = c._f2633_._f9bb_("tp");
				string unitstr_p = parp.unit.GetUnitString();
				double p = parp.GetValue(unitstr_p);
				points.Add(new global::Canvas._c14_(q, p));
			}
			catch
			{ }
			return points;
		}
		#endregion

		#region switch characteristic curve update
		/// <summary>
		/// Passes a freshly built switch component to _f83d_; nothing is passed when _f899_ returns
		/// null.
		/// </summary>
		private void _f898_(object sender, FluidSIMUserControls._c43_ e)
		{
			try
			{
				FTComponent tmp_c = _f899_();
				if (tmp_c != null)
					_f83d_(tmp_c);
			}
			catch
			{ }
		}

		/// <summary>
		/// Gives _c291_ to _f81f_._f4596_, takes the text from _c291_._f4615_, reads it as a
		/// circuit with the reader name SwitchConfigurator and clones its first component; returns
		/// null when either field is null, the reader rejects the stream or a step throws.
		/// </summary>
		private FTComponent _f899_()
		{
			try
			{
				if (_f81f_ != null && _c291_ != null)
				{
					_f81f_._f4596_(_c291_);
					string data = _c291_._f4615_();
					// The text is encoded as UTF-8 so the reader can take it as a stream.
					using (MemoryStream ms = new MemoryStream(
						Encoding.UTF8.GetBytes(data)))
					{
						if (ms != null)
						{
							_c1eb_ reader = new _c1eb_(null);
							reader._f254a_ = "SwitchConfigurator";
							if (reader._f3740_(ms))
							{
								GalriVia.FTCircuit c = reader._f384a_((string)null, (string)null);
								// An empty component list throws here, and the method then returns
								// null.
								FTComponent tmp_c = c.Components[0].Clone(true, true, true);

								return tmp_c;
							}
						}
					}
				}
			}
			catch
			{ }
			return null;
		}
		#endregion
	}
}

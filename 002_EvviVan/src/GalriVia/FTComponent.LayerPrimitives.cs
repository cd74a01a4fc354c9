/*
 * Hit-tests, adjusts and deletes entries of the `_f2882_` primitive array of a `_c12c_` layer, and
 * defines the `_s23_` struct that stores one primitive. Each search method shifts the caller's
 * origin by `reference_x`/`reference_y` and passes the layer's rotation and scale fields to the
 * primitive's own test `_f2841_`. It then calls a second primitive method that rewrites the hit
 * point, and keeps only the primitive closest to the query within the `_f21ae_` tolerance. The
 * delete methods copy the array into a list, remove entries, then call `_f28a9_` followed by
 * `_f28aa_` with the remaining array. `_s23_` reuses the same private double slots with different
 * meanings per primitive type, so its Add methods set the type first and its property getters
 * branch on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GalriVia
{
public partial class FTComponent : FTObject, System.Collections.IEnumerable
{
	public partial class ComponentGraphics
	{
		public partial class _c12c_
		{
			/// <summary>
			/// Returns at most one primitive, the one whose rewritten hit point lies strictly
			/// closer to point than `_f21ae_` and than every other candidate. `hit_point` receives
			/// that point; when nothing qualifies, the method returns `default(PointD)` and an
			/// empty list. `_f21c6_` is appended to only after the loop, and only if `points_found`
			/// was set.
			/// </summary>
			public List<_s23_> _f28cd_(PointD point, PointD o, out PointD hit_point, List<PointD> _f21c6_, double _f21ae_, _c12f_ options)
			{
				int segment = 0;
				// A null array or a hidden layer falls through to the empty result.
				if (_f2882_ != null && visible)
				{
					List<PointD> prim_points = new List<PointD>();
					List<PointD> best_points = new List<PointD>();
					bool points_found = false;
					PointD best_hit = default(PointD);
					// `min_dist` starts at the tolerance and only decreases, so a primitive must
					// be strictly nearer than `_f21ae_` to be kept.
					double min_dist = _f21ae_;
					// `hits` is cleared before every Add, so it never holds more than one
					// primitive.
					List<_s23_> hits = new List<_s23_>(2);
					for (int i = 0; i < _f2882_.Length; i++)
					{
						_s23_ prim = _f2882_[i];
						prim_points.Clear();
						bool inside;
						// The origin given to each primitive is o shifted by the layer's reference
						// point. The segment index written here is passed on to the second call
						// below.
						bool is_hit = prim._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out inside, out segment, _f21ae_, options);
						// Primitives of type `_e15e_` take part only when hit. Every other type
						// still gets the second call, which starts from the raw query point when
						// the first test missed.
						if (is_hit || prim._f27ba_ != _s23_._f27b7_._e15e_)
						{
							if (!is_hit)
								hit_point = point;
							prim._f2856_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, prim_points, segment, _f21ae_, options);
							// While no primitive has yet beaten the tolerance, points from every
							// hit primitive accumulate. Once a closer one is found, `best_points`
							// is reset to that primitive's points alone.
							if (is_hit && min_dist >= _f21ae_)
							{
								best_points.AddRange(prim_points);
								points_found = true;
							}
							// Distance is measured from the original query point to the rewritten
							// hit point, not to the first test's result.
							double dist = FTCompare._f2fec_(point, hit_point);
							if (dist < min_dist)
							{
								best_points.Clear();
								best_points.AddRange(prim_points);
								points_found = true;
								min_dist = dist;
								hits.Clear();
								hits.Add(prim);
								best_hit = hit_point;
							}
						}
					}
					if (points_found)
						_f21c6_.AddRange(best_points);
					if (hits.Count > 0)
					{
						hit_point = best_hit;
						return hits;
					}
				}
				hit_point = default(PointD);
				return new List<_s23_>();
			}

			/// <summary>
			/// Same search as `_f28cd_`, except that `_f2841_` receives true as its eighth argument
			/// and the second step calls `_f2859_`, which takes no such flag.
			/// </summary>
			public List<_s23_> _f28d1_(PointD point, PointD o, out PointD hit_point, List<PointD> _f21c6_, double _f21ae_, _c12f_ options)
			{
				int segment = 0;
				if (_f2882_ != null && visible)
				{
					List<PointD> prim_points = new List<PointD>();
					List<PointD> best_points = new List<PointD>();
					bool points_found = false;
					PointD best_hit = default(PointD);
					double min_dist = _f21ae_;
					List<_s23_> hits = new List<_s23_>(2);
					for (int i = 0; i < _f2882_.Length; i++)
					{
						_s23_ prim = _f2882_[i];
						prim_points.Clear();
						bool inside;
						bool is_hit = prim._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, true, out hit_point, out inside, out segment, _f21ae_, options);
						if (is_hit || prim._f27ba_ != _s23_._f27b7_._e15e_)
						{
							if (!is_hit)
								hit_point = point;
							prim._f2859_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, out hit_point, prim_points, segment, _f21ae_, options);
							if (is_hit && min_dist >= _f21ae_)
							{
								best_points.AddRange(prim_points);
								points_found = true;
							}
							double dist = FTCompare._f2fec_(point, hit_point);
							if (dist < min_dist)
							{
								best_points.Clear();
								best_points.AddRange(prim_points);
								points_found = true;
								min_dist = dist;
								hits.Clear();
								hits.Add(prim);
								best_hit = hit_point;
							}
						}
					}
					if (points_found)
						_f21c6_.AddRange(best_points);
					if (hits.Count > 0)
					{
						hit_point = best_hit;
						return hits;
					}
				}
				hit_point = default(PointD);
				return new List<_s23_>();
			}

			/// <summary>
			/// Only primitives passing the first test are considered, and `_f285a_` also receives
			/// `_f1861_`. Because `_f285a_` writes into `_f21c6_` directly, points from every hit
			/// primitive are added, not just from the winner.
			/// </summary>
			public List<_s23_> _f28d2_(PointD point, PointD _f1861_, PointD o, out PointD hit_point, List<PointD> _f21c6_, double _f21ae_, _c12f_ options)
			{
				int segment = 0;
				if (_f2882_ != null && visible)
				{
					PointD best_hit = default(PointD);
					double min_dist = _f21ae_;
					List<_s23_> hits = new List<_s23_>(2);
					for (int i = 0; i < _f2882_.Length; i++)
					{
						_s23_ prim = _f2882_[i];
						bool inside;
						if (prim._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out inside, out segment, _f21ae_, options))
						{
							prim._f285a_(hit_point, _f1861_, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, _f21c6_, segment, _f21ae_, options);
							PointD check_point;
							// Re-tests the rewritten point on the same primitive. The point is
							// kept only if that test succeeds and returns a point
							// `FTCompare._f2c54_` reports equal to it, so a rewritten point that
							// falls off the primitive is discarded.
							if (prim._f2841_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out check_point, out inside, out segment, _f21ae_, options)
								&& FTCompare._f2c54_(hit_point, check_point))
							{
								// Same nearest-within-tolerance rule as `_f28cd_`: ties keep the
								// earlier primitive, since the comparison is strict.
								double dist = FTCompare._f2fec_(point, hit_point);
								if (dist < min_dist)
								{
									min_dist = dist;
									hits.Clear();
									hits.Add(prim);
									best_hit = hit_point;
								}
							}
						}
					}
					if (hits.Count > 0)
					{
						hit_point = best_hit;
						return hits;
					}
				}
				hit_point = default(PointD);
				return new List<_s23_>();
			}

			/// <summary>
			/// Identical to `_f28d2_` except that the rewriting step calls `_f285f_`.
			/// </summary>
			public List<_s23_> _f28d3_(PointD point, PointD _f1861_, PointD o, out PointD hit_point, List<PointD> _f21c6_, double _f21ae_, _c12f_ options)
			{
				int segment = 0;
				if (_f2882_ != null && visible)
				{
					PointD best_hit = default(PointD);
					double min_dist = _f21ae_;
					List<_s23_> hits = new List<_s23_>(2);
					for (int i = 0; i < _f2882_.Length; i++)
					{
						_s23_ prim = _f2882_[i];
						bool inside;
						if (prim._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out inside, out segment, _f21ae_, options))
						{
							prim._f285f_(hit_point, _f1861_, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, _f21c6_, segment, _f21ae_, options);
							PointD check_point;
							if (prim._f2841_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out check_point, out inside, out segment, _f21ae_, options)
								&& FTCompare._f2c54_(hit_point, check_point))
							{
								double dist = FTCompare._f2fec_(point, hit_point);
								if (dist < min_dist)
								{
									min_dist = dist;
									hits.Clear();
									hits.Add(prim);
									best_hit = hit_point;
								}
							}
						}
					}
					if (hits.Count > 0)
					{
						hit_point = best_hit;
						return hits;
					}
				}
				hit_point = default(PointD);
				return new List<_s23_>();
			}

			/// <summary>
			/// List.Remove drops only the first element equal under the default comparer; if none
			/// matches, the array is rebuilt unchanged. Returns true in every case, including when
			/// the array is null.
			/// </summary>
			public bool _f28d4_(_s23_ _f3d96_)
			{
				if (_f2882_ != null)
				{
					List<_s23_> prims = new List<_s23_>(get_prim_count);
					prims.AddRange(_f2882_);
					prims.Remove(_f3d96_);
					_s23_[] remaining = new _s23_[prims.Count];
					prims.CopyTo(remaining);
					// The remaining array is built before `_f28a9_` runs and is then handed to
					// `_f28aa_` as the new content.
					_f28a9_();
					_f28aa_(remaining);
				}
				return true;
			}

			/// <summary>
			/// Each entry of `del_prims` removes one matching primitive, so listing a primitive
			/// twice removes two equal copies if both exist.
			/// </summary>
			public bool _f28d6_(List<_s23_> del_prims)
			{
				if (_f2882_ != null)
				{
					List<_s23_> prims = new List<_s23_>(get_prim_count);
					prims.AddRange(_f2882_);
					foreach (_s23_ del_prim in del_prims)
						prims.Remove(del_prim);
					_s23_[] remaining = new _s23_[prims.Count];
					prims.CopyTo(remaining);
					_f28a9_();
					_f28aa_(remaining);
				}
				return true;
			}

			public bool _f28d7_()
			{
				if (_f2882_ != null)
				{
					List<_s23_> prims = new List<_s23_>(get_prim_count);
					prims.AddRange(_f2882_);
					// Enumerates `_f28a7_` rather than the list being edited, so removing from
					// prims inside the loop does not disturb the enumeration. Only Line primitives
					// whose hatch flag `_f27bb_` is set are dropped.
					foreach (_s23_ prim in _f28a7_)
						if (prim._f27ba_ == _s23_._f27b7_.Line && prim._f27bb_)
							prims.Remove(prim);
					_s23_[] remaining = new _s23_[prims.Count];
					prims.CopyTo(remaining);
					_f28a9_();
					_f28aa_(remaining);
				}
				return true;
			}

			/// <summary>
			/// Created only when `SharedResources._f2525_` is true at construction time; otherwise
			/// it stays null.
			/// </summary>
			private _c14b_ _f33e_ = SharedResources._f2525_ ? new _c14b_() : null;
			public string description = "";
			public RectangleD _f36b_ = default(RectangleD);
			public bool visible = true;
			private double _f2887_ = 1.0;
			private double my_scale_y = 1.0;
			private double _f288b_ = 1.0;
			private double _f288c_ = 1.0;

			public _c12c_()
			{
			}

			/// <summary>
			/// Shared static options instance with the first six flags true and the last false.
			/// </summary>
			public static _c12f_ _f28a4_ = new _c12f_(true, true, true, true, true, true, false);
			public class _c12d_
			{
				public _c12c_._s22_ ScaleX;
				public _c12c_._s22_ ScaleY;
				public _c12c_._s22_ Rotation;
				public _c12c_._s22_ _f27b4_;
				public _c12c_._s22_ _f27b5_;
				public _c12d_()
				{
				}
			}
			public class _c12e_
			{
				public System.Drawing.Color col;
                /// <summary>
                /// Spacing is multiplied by `_f1389_`, while angle, color, style and thickness are
                /// copied unchanged; with spacing 5 and a factor of 2, `_f2e82_` becomes 10.
                /// </summary>
                public _c1a3_ _f27b6_(double _f1389_) { return new _c1a3_() { Angle = angle, _f2e7c_ = col, _f2e82_ = spacing * _f1389_, LineStyle = style, _f2e7f_ = thickness }; }
				/// <summary>
				/// MemberwiseClone copies every field as it stands.
				/// </summary>
				public _c12e_ Clone(){ return (_c12e_)(MemberwiseClone());}

                public double spacing = 5;
                public double angle = 45;
                public LineStyle style = LineStyle.STY_STDLINE;
                public double thickness = SharedResources._f2545_;
				public _c12e_()
				{}
			}
			public partial struct _s23_
			{
				public static bool _f2524_ { get { return SharedResources._f2524_; } }


				/// <summary>
				/// `text` is element 0 of `_f2230_`, so reading or writing it with a null or empty
				/// array throws.
				/// </summary>
				public string text { get { return _f2230_[0]; } set { _f2230_[0] = value; } }
				/// <summary>
				/// `comment` shares storage with `font_name`, so setting one changes the other.
				/// </summary>
				public string comment { get { return font_name; } set { font_name = value; } }
				/// <summary>
				/// With `_f90f_` set, the path lives in `_f2230_`[0] and the setter replaces
				/// `_f2230_` with a one-element array. Otherwise the path comes from the `_f27b9_`
				/// resource's `file_name` (null if there is none), and the setter obtains a
				/// resource from `SharedResources._f25dc_`.
				/// </summary>
				public string image_link { get { if (!_f90f_) { if (_f27b9_ != null) return _f27b9_.file_name; else return null; } else return text; } set { if (_f90f_) { _f2230_ = new string[] { value }; } else { _f27b9_ = SharedResources._f25dc_(value, true); } } }

				public _s23_._f27b7_ _f27ba_ { get { return type; } }
				public double x1 { get { return _f23c9_; } set { _f23c9_ = value; } }
				public double y1 { get { return _f230b_; } set { _f230b_ = value; } }
				/// <summary>
				/// For Rectangle, Text and `_e15f_`, `_f230c_` and `f4` hold width and height, so
				/// `x2` and `y2` are computed. For example, `x1`=10 and `_f230c_`=20 give `x2`=30.
				/// For other types the slots hold the end coordinates directly.
				/// </summary>
				public double x2 { get { if (type != _c12c_._s23_._f27b7_.Rectangle && type != _c12c_._s23_._f27b7_.Text && type != _c12c_._s23_._f27b7_._e15f_) return _f230c_; else return _f23c9_ + _f230c_; } set { _f230c_ = value; } }
				public double y2 { get { if (type != _c12c_._s23_._f27b7_.Rectangle && type != _c12c_._s23_._f27b7_.Text && type != _c12c_._s23_._f27b7_._e15f_) return f4; else return _f230b_ + f4; } set { f4 = value; } }
				/// <summary>
				/// For non-sized types, width is derived from the stored end coordinate: `x1`=10
				/// and `_f230c_`=25 give `w`=15.
				/// </summary>
				public double w { get { if (type != _c12c_._s23_._f27b7_.Rectangle && type != _c12c_._s23_._f27b7_.Text && type != _c12c_._s23_._f27b7_._e15f_) return _f230c_ - _f23c9_; else return _f230c_; } set { _f230c_ = value; } }
				public double h { get { return f4; } set { f4 = value; } }
				/// <summary>
				/// Text anchor x depends on alignment, mirrored when `_f279e_` is negative. With
				/// `x1`=10 and `w`=20: Right with `_f279e_`&gt;=0 gives 30, Right with
				/// `_f279e_`&lt;0 gives 10, and Center gives 20.
				/// </summary>
				public double _f5dc_ { get { double tx1 = x1; if (type == _c12c_._s23_._f27b7_.Text) { if (_f279e_ >= 0 && _f278c_ == FTComponent.ComponentGraphics._f273a_.Left || _f279e_ < 0 && _f278c_ == FTComponent.ComponentGraphics._f273a_.Right) tx1 = x1; else if (_f279e_ >= 0 && _f278c_ == FTComponent.ComponentGraphics._f273a_.Right || _f279e_ < 0 && _f278c_ == FTComponent.ComponentGraphics._f273a_.Left) tx1 = x2; else if (_f278c_ == FTComponent.ComponentGraphics._f273a_.Center) tx1 = x1 + w / 2.0; } return tx1; } }
				/// <summary>
				/// Text anchor y: with `y1`=0 and `h`=8, Top gives 0, Bottom 8, Center 4 and
				/// Baseline 6.
				/// </summary>
				public double _f5eb_ { get { double ty1 = y1; if (type == _c12c_._s23_._f27b7_.Text) { if (_f278d_ == FTComponent.ComponentGraphics._f273b_.Top) ty1 = y1; else if (_f278d_ == FTComponent.ComponentGraphics._f273b_.Bottom) ty1 = y2; else if (_f278d_ == FTComponent.ComponentGraphics._f273b_.Center) ty1 = y1 + h / 2.0; else if (_f278d_ == FTComponent.ComponentGraphics._f273b_.Baseline) ty1 = y1 + h * 0.75; } return ty1; } }
				/// <summary>
				/// Only a Line reports the flag, as `f5` rounded to nonzero. The setter writes `f5`
				/// for any type.
				/// </summary>
				public bool _f27bb_ { get { if (type == _c12c_._s23_._f27b7_.Line) { return (Math.Round(f5) != 0); } else return false; } set { f5 = value ? 1.0 : 0.0; } }
				public _s23_.GratientDirection _f27bc_
				{
					// For rectangles, the rounded value of `f5` selects the direction: 6 E, 9 NE,
					// 8 N, 7 NW, 4 W, 1 SW, 2 S, 3 SE. Any other value, or any other type, gives
					// None.
					get { if (type == _c12c_._s23_._f27b7_.Rectangle) { if (Math.Round(f5) == 6) return GratientDirection.E; if (Math.Round(f5) == 9) return GratientDirection.NE; if (Math.Round(f5) == 8) return GratientDirection.N; if (Math.Round(f5) == 7) return GratientDirection.NW; if (Math.Round(f5) == 4) return GratientDirection.W;
							if (Math.Round(f5) == 1) return GratientDirection.SW; if (Math.Round(f5) == 2) return GratientDirection.S; if (Math.Round(f5) == 3) return GratientDirection.SE; }
						return GratientDirection.None;
					}
					// Assigning None writes nothing, so `f5` keeps its earlier value and the
					// getter shows None only if that value matches no code.
					set { if (value == GratientDirection.E) f5 = 6; if (value == GratientDirection.NE) f5 = 9; if (value == GratientDirection.N) f5 = 8; if (value == GratientDirection.NW) f5 = 7; if (value == GratientDirection.W) f5 = 4;
						if (value == GratientDirection.SW) f5 = 1; if (value == GratientDirection.S) f5 = 2; if (value == GratientDirection.SE) f5 = 3; }
				}
				/// <summary>
				/// `r1` and `_f97_` are further names for `f5`, the same slot that holds the hatch
				/// flag and the gradient code.
				/// </summary>
				public double r1 { get { return f5; } set { f5 = value; } }
				public double _f97_ { get { return f5; } set { f5 = value; } }
				/// <summary>
				/// `_f27b0_`, `_f279e_`, `_f90f_` and `_f27bd_` all share slot `f6`.
				/// </summary>
				public double _f27b0_ { get { return f6; } set { f6 = value; } }
				public double _f279e_ { get { return f6; } set { f6 = value; } }
				/// <summary>
				/// True when `FTCompare._f2fe1_` rejects `f6`; the setter stores 1.0 or 0.0.
				/// </summary>
				public bool _f90f_ { get { return (!FTCompare._f2fe1_(f6)); } set { f6 = value ? 1.0 : 0.0; } }
				public bool _f27bd_ { get { if (type == _c12c_._s23_._f27b7_.Line) { return (Math.Round(f6) != 0); } else return false; } set { f6 = value ? 1.0 : 0.0; } }
				/// <summary>
				/// The setter wraps into the range 0 to 360 inclusive: -30 becomes 330, 450 becomes
				/// 90, and 360 stays 360. The getter returns the slot as stored.
				/// </summary>
				public double _f21bf_ { get { return _f230c_; } set { _f230c_ = value; while (_f230c_ < 0) _f230c_ = 360 + _f230c_; while (_f230c_ > 360) _f230c_ -= 360; } }
				public double end { get { return f4; } set { f4 = value; while (f4 < 0) f4 = 360 + f4; while (f4 > 360) f4 -= 360; } }
				/// <summary>
				/// `_f27be_` wraps into 0 to 360 like the angles above, while `_f27c0_` reads and
				/// writes `f7` unchanged.
				/// </summary>
				public double _f27be_ { get { return f7; } set { f7 = value; while (f7 < 0) f7 = 360 + f7; while (f7 > 360) f7 -= 360; } }
				public double _f27c0_ { get { return f7; } set { f7 = value; } }
				public bool _f27c1_ { get { return (!FTCompare._f2fe1_(f8)); } set { f8 = value ? 1.0 : 0.0; } }
				public double _f27c2_ { get { return f9; } set { f9 = value; } }
				public System.Drawing.Color color { get { return _f2503_; } set { _f2503_ = value; } }
				public double[] _f27c3_ { get { return _f27b8_; } set { _f27b8_ = value; } }
				public double[] _f27c4_ { get { return _f8d9_; } set { _f8d9_ = value; } }

				private double _f23c9_;
				private double _f230b_;
				private double _f230c_;
				private double f4, f5, f6, f7, f8, f9;

				private double[] _f27b8_;
				private double[] _f8d9_;
				public System.Drawing.Color _f2503_;
				public System.Drawing.Color _f20c7_;
				public System.Drawing.Color bg_color2;
				private _s23_._f27b7_ type;
				public LineStyle style;
				public _f2e9c_ _f2675_;

				public _f2e9c_ _f2676_;

				public _f273a_ _f278c_;

				public _f273b_ _f278d_;

				public string[] _f2230_;
				public double[] _f1034_;
				public string font_name;
				public System.Drawing.FontStyle _fae0_;
				public long _fac6_;

                private SharedResources._c121_ _f27b9_;

				public bool _f27bf_;
				public double thickness;

				/// <summary>
				/// The struct assignment copies every field, then the four arrays are duplicated
				/// when non-empty so the copy can be edited alone. `_f27b9_` and the other
				/// reference fields stay shared.
				/// </summary>
				public _s23_ Clone()
				{
					_s23_ copy;
					copy = new _s23_();
					copy = this;
					if (_f27c3_ != null && _f27c3_.Length > 0)
						copy._f27c3_ = (double[])(_f27c3_.Clone());
					if (_f27c4_ != null && _f27c4_.Length > 0)
						copy._f27c4_ = (double[])(_f27c4_.Clone());
					if (_f2230_ != null && _f2230_.Length > 0)
						copy._f2230_ = (string[])(_f2230_.Clone());
					if (_f1034_ != null && _f1034_.Length > 0)
						copy._f1034_ = (double[])(_f1034_.Clone());
					return copy;
				}


				/// <summary>
				/// Turns start and end angles in degrees into the parametric angles in radians of
				/// an ellipse with radii `rx` and `ry`, returned as X and Y of a PointD. Multiples
				/// of 90 are mapped exactly, avoiding the tangent's singularity.
				/// </summary>
				public static PointD _f27c5_(double rx, double ry, double _f21bf_, double end)
				{
					double start_1 = 0;
					if (FTCompare._f2c54_(_f21bf_, 0))
						start_1 = 0.0;
					if (FTCompare._f2c54_(_f21bf_, 90f))
						start_1 = Math.PI / 2.0;
					else
						if (FTCompare._f2c54_(_f21bf_, 180f))
							start_1 = Math.PI;
						else
							if (FTCompare._f2c54_(_f21bf_, 270f))
								start_1 = Math.PI * 3.0 / 2.0;
							else
							{
								// Solves tan(t) = tan(a)·`rx`/`ry`. With `rx`=2, `ry`=1 and 45°,
								// atan(2) gives about 1.107 rad.
								double tan_angle = Math.Tan(_f21bf_ * Math.PI / 180);
								start_1 = Math.Atan(tan_angle * rx / ry);
								// Atan only covers one half-turn, so π is added when sin(t) has
								// the wrong sign for the angle's half. With `rx`=2, `ry`=1: 135°
								// gives atan(-2)+π ≈ 2.034, 225° gives atan(2)+π ≈ 4.249, and 315°
								// stays at about -1.107.
								if (_f21bf_ >= 0 && _f21bf_ <= 180)
								{
									if (ry * Math.Sin(start_1) < 0)
										start_1 = start_1 + Math.PI;
								}
								else
									if (ry * Math.Sin(start_1) > 0)
										start_1 = start_1 + Math.PI;
							}
					// The end angle goes through the same mapping as the start angle.
					double end_1 = 0.0;
					if (FTCompare._f2c54_(end, 0f))
						end_1 = 0.0;
					if (FTCompare._f2c54_(end, 90f))
						end_1 = Math.PI / 2.0;
					else
						if (FTCompare._f2c54_(end, 180f))
							end_1 = Math.PI;
						else
							if (FTCompare._f2c54_(end, 270f))
								end_1 = Math.PI * 3.0 / 2.0;
							else
							{
								double tan_angle = Math.Tan(end * Math.PI / 180);
								end_1 = Math.Atan(tan_angle * rx / ry);
								if (end >= 0 && end <= 180)
								{
									if (ry * Math.Sin(end_1) < 0)
										end_1 = end_1 + Math.PI;
								}
								else
									if (ry * Math.Sin(end_1) > 0)
										end_1 = end_1 + Math.PI;
							}
					return new PointD(start_1, end_1);
				}

				/// <summary>Add line</summary>
				/// <param name="hatch_line">Hatch line for range filling</param>
				public bool AddLine(PointD p1, PointD p2, double _f3de_, System.Drawing.Color col, LineStyle sty, _f2e9c_ start, _f2e9c_ end, bool hatch_line)
				{
					// The type is set first because the getters of `x2`, `y2` and `w` branch on
					// it.
					type = _c12c_._s23_._f27b7_.Line;
					x1 = p1.X;
					y1 = p1.Y;
					x2 = p2.X;
					y2 = p2.Y;
					thickness = _f3de_;
					// Thickness outside 0 to 10 is replaced by 0, so 12 and -1 both become 0.
					if (thickness < 0 || thickness > 10)
						thickness = 0;
					color = col;
					style = sty;
					_f2675_ = start;
					_f2676_ = end;
					// The hatch flag is stored in `f5` as 1.0 or 0.0.
					_f27bb_ = hatch_line;
					return true;
				}

				/// <summary>Add line</summary>
				public bool AddLine(PointD p1, PointD p2, double _f3de_, System.Drawing.Color col, LineStyle sty, _f2e9c_ start, _f2e9c_ end)
				{
					return AddLine(p1, p2, _f3de_, col, sty, start, end, false);
				}

				/// <summary>Add line</summary>
				/// <param name="hatch_line">Hatch line for range filling</param>
				public bool AddLine(double _fb07_, double _fb08_, double _fb09_, double _fb0a_,
					double _f3de_, System.Drawing.Color col, LineStyle sty, _f2e9c_ start, _f2e9c_ end, bool hatch_line)
				{
					type = _c12c_._s23_._f27b7_.Line;
					x1 = _fb07_;
					y1 = _fb08_;
					x2 = _fb09_;
					y2 = _fb0a_;
					thickness = _f3de_;
					if (thickness < 0 || thickness > 10)
						thickness = 0;
					color = col;
					style = sty;
					_f2675_ = start;
					_f2676_ = end;
					_f27bb_ = hatch_line;
					return true;
				}

				/// <summary>Add line</summary>
				public bool AddLine(double _fb07_, double _fb08_, double _fb09_, double _fb0a_,
					double _f3de_, System.Drawing.Color col, LineStyle sty, _f2e9c_ start, _f2e9c_ end)
				{
					return AddLine(_fb07_, _fb08_, _fb09_, _fb0a_, _f3de_, col, sty, start, end, false);
				}

				/// <summary>Add polygon</summary>
				public bool _f27c8_(PointD[] points, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, LineStyle sty, _f2e9c_ start, _f2e9c_ end)
				{
					// Copies the points into two parallel coordinate arrays of equal length; a
					// null array throws.
					type = _c12c_._s23_._f27b7_._e15e_;
					int count = points.Length;
					_f27c3_ = new double[count];
					_f27c4_ = new double[count];
					for (int i = 0; i < count; i++)
					{
						_f27c3_[i] = points[i].X;
						_f27c4_[i] = points[i].Y;
					}
					thickness = _f3de_;
					_f2503_ = _f38fd_;
					// The fill color is passed through `SharedResources._f25d4_` before being
					// stored, while the line color is stored as given.
					_f20c7_ = SharedResources._f25d4_(_f38ff_);
					style = sty;
					_f2675_ = start;
					_f2676_ = end;
					return true;
				}

				/// <summary>Add polygon</summary>
				public bool _f27c8_(double[] x, double[] y, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, LineStyle sty, _f2e9c_ start, _f2e9c_ end)
				{
					type = _c12c_._s23_._f27b7_._e15e_;
					// The caller's arrays are stored by reference, not copied, and their lengths
					// are not checked against each other.
					_f27c3_ = x;
					_f27c4_ = y;
					thickness = _f3de_;
					_f2503_ = _f38fd_;
					_f20c7_ = SharedResources._f25d4_(_f38ff_);
					style = sty;
					_f2675_ = start;
					_f2676_ = end;
					return true;
				}

				/// <summary>Add rectangle</summary>
				public bool _f27c9_(PointD p, _s19_ s, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, LineStyle sty)
				{
					// Uses the fill color again as the second background color, with no gradient.
					return _f27c9_(p, s, _f3de_, _f38fd_, _f38ff_, _f38ff_, sty, GratientDirection.None);
				}

				/// <summary>Add rectangle</summary>
				public bool _f27c9_(PointD p, _s19_ s, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, System.Drawing.Color bg_col2, LineStyle sty, GratientDirection lin_grad = GratientDirection.None)
				{
					// The type must be set before `w` is read below; otherwise the getter would
					// return `_f230c_` minus `x1`.
					type = _c12c_._s23_._f27b7_.Rectangle;
					x1 = p.X;
					y1 = p.Y;

					w = s.Width;
					// A negative size moves the origin so width stays positive: p=(10,5) with
					// width -4 gives `x1`=6 and `w`=4.
					if (w < 0)
					{
						x1 += w;
						w = -w;
					}
					h = s.Height;
					if (h < 0)
					{
						y1 += h;
						h = -h;
					}
					thickness = _f3de_;
					_f2503_ = _f38fd_;
					_f20c7_ = SharedResources._f25d4_(_f38ff_);
					bg_color2 = SharedResources._f25d4_(bg_col2);
					style = sty;
					// Passing None leaves `f5` as it was; see the setter of `_f27bc_`.
					_f27bc_ = lin_grad;
					return true;
				}

				/// <summary>Add rectangle</summary>
				public bool _f27c9_(PointD p1, PointD p2, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, LineStyle sty)
				{
					// The size is p2 minus p1, so corners in any order produce the same normalized
					// rectangle.
					return _f27c9_(p1, new _s19_(p2.X - p1.X, p2.Y - p1.Y), _f3de_, _f38fd_, _f38ff_, _f38ff_, sty, GratientDirection.None);
				}

				/// <summary>Add rectangle</summary>
				public bool _f27c9_(RectangleD r, double _f3de_, System.Drawing.Color _f38fd_, System.Drawing.Color _f38ff_, LineStyle sty)
				{
					return _f27c9_(r.Origin, r.Extent, _f3de_, _f38fd_, _f38ff_, _f38ff_, sty, GratientDirection.None);
				}

				/// <summary>Add image</summary>
				public bool _f27ca_(string image_file, PointD p, GalriVia._s19_ s, bool link)
				{
					// Uses the same origin and size normalization as the rectangle method.
					type = _c12c_._s23_._f27b7_._e15f_;
					x1 = p.X;
					y1 = p.Y;

					w = s.Width;
					if (w < 0)
					{
						x1 += w;
						w = -w;
					}
					h = s.Height;
					if (h < 0)
					{
						y1 += h;
						h = -h;
					}
					// `_f90f_` must be set before `image_link`, because the `image_link` setter
					// branches on it to choose between storing the path and loading a resource.
					_f90f_ = link; //link to image file
					image_link = image_file;
					// The color is set to Transparent.
					_f2503_ = System.Drawing.Color.Transparent;

					return true;
				}

				/// <summary>Add image</summary>
				public bool _f27ca_(string image_file, PointD p1, PointD p2, bool link)
				{
					// The size is p2 minus p1, normalized as above.
					return _f27ca_(image_file, p1, new GalriVia._s19_(p2.X - p1.X, p2.Y - p1.Y), link);
				}
			}
		}
	}
}

}

/*
 * Defines the drawing vocabulary nested in FTComponent: flag and ordinal enums for selection,
 * layering, snapping, alignment, junction shape and marker conditions; a graphics-primitive struct
 * that can be shifted in place and measured; and a set of render switches. The primitive's
 * bounding box is built by scaling its stored coordinates, applying the shape's own rotation and
 * then an outer rotation about the origin, all through FTObject._f26ca_. A small record type and a
 * comparer for _s26_ values sit beside these. A model-element attribute class holds a dotted
 * MoName and a named parameter dictionary. It can match a name segment and deep-copy its
 * parameters, and for each motor kind, picked by MoName prefix, it reads a fixed set of reference
 * parameters and joins them into one colon-separated string.
 */
using System;

using System.Collections;

using System.Collections.Generic;



using System.Drawing;

using System.Drawing.Drawing2D;



using GalriVia;

namespace GalriVia

{
	public partial class FTComponent : FTObject, IEnumerable
	{

		#region ComponentGraphic assembly

		/// <summary>
		/// Graphic-related assembly of methods.
		/// </summary>
		public partial class ComponentGraphics
		{
			/// <summary>
			/// Members are bit values, so states can be combined and tested with bitwise AND; NA is
			/// the same value as Normal, 0.
			/// </summary>
			public enum State
			{
				Normal			= 0,
				Selected		= (1 << 0),
				_f6c5_			= (1 << 1),
				/// <summary>
				/// The value 3 equals Selected | _f6c5_, so a bit test for either of those two bits
				/// also matches _f6c6_ and its alias SelectedSecond.
				/// </summary>
				_f6c6_			= 3,
				// the circuit window's rubber band marks with these names what its mouse-up reads as _f6c5_/_f6c6_
				SelectedFirst	= _f6c5_,
				SelectedSecond	= _f6c6_,
				NA				= Normal
			}

			/// <summary>
			/// Values rise from 0 to 3 in the order listed, so these layers can be compared as
			/// integers.
			/// </summary>
			public enum ZLocation
			{
				Background		= 0,
				Symbols			= 1,
				Foreground		= 2,
				AboveAll		= 3
			}

			public enum SnapMode
			{
				Normal,
				Align_To_Grid,
				Align_To_Objects
			}

			public enum HorizontalAlign
			{
				None,
				Left,
				Right,
				Center
			}

			public enum VerticalAlign
			{
				None,
				Top,
				Bottom,
				Center,
				Baseline
			}

			/// <summary>
			/// Each named member is a distinct bit, so several can be OR-ed into one value, with
			/// None as the empty set.
			/// </summary>
			public enum _f273c_
			{
				None			= 0,
				Static			= (1 << 0),
				NoZoom			= (1 << 1),
				NoScroll        = (1 << 2),
				Dynamic			= (1 << 3)
			}

			/// <summary>
			/// Only Normal has an explicit value (0); every later member takes the next integer, so
			/// inserting a member renumbers all members after it.
			/// </summary>
			public enum JunctionStyle
			{
				Normal			= 0,
				Undefined,
				Small,
				None,
				Circle,
				INTL,
				INTR,
				INTT,
				INTB,
				BRS,
				BRN,
				BRE,
				BRW,
				SNW,
				SNE,
				SWE,
				SEW,
				NSW,
				NSE,
				NWE,
				NEW,
				WES,
				WEN,
				WSN,
				WNS,
				EWS,
				EWN,
				ESN,
				ENS
			}
			/// <summary>
			/// Every member except None is a single bit, from bit 0 up to bit 26, so any mix of
			/// them fits in one int; with the default int backing, a flag on bit 31 would make the
			/// value negative.
			/// </summary>
			public enum _f2670_
			{
				None				= 0,
				Intersect			= (1 << 0),
				DoubleIds			= (1 << 1),
				LostLink			= (1 << 2),
				AnimatedHighlighted = (1 << 3),
				DoubleReferenceLabels=(1 << 4),
				Flagged				= (1 << 5),
				Outside				= (1 << 6),
				UnassignedTerminal  = (1 << 7),
                DoubleTerminalReferences=(1 << 8),
				CyclicObjectReferences=(1 << 9),
				UnassignedCable     = (1 << 10),
				MissingTranslation	= (1 << 11),
				DigitalOutputsConnected = (1 << 12),
				DigitalLoop			= (1 << 13),
			    GrafcetFalseTransitionAction=(1 << 14),
				UnlicensedDomainComponent = (1 << 15),
				NoCamConfiguration = (1 << 16),
				UnsupportedComponent = (1 << 17),
				InvalidParameterSet = (1 << 18),
				CorrectedParameterSet = (1 << 19),
				GrafcetSyntaxError = (1 << 20),
				TranslatedNumbers = (1 << 21),
				Repaired = (1 << 22),
				IncorrectDefect = (1 << 23),
				_e9f_ = (1 << 24),
				_f2c1f_ = (1 << 25),
				_f2c9f_ = (1 << 26)
			}

			public partial class _c12c_
			{
				/// <summary>
				/// Sigle piece of geometry.
				/// </summary>
				public struct _s22_
				{
					public string _f27b3_;
					public double Multiplier;

				}

				/// <summary>
				/// Single piece of graphics.
				/// </summary>
				public partial struct _s23_
				{
					public enum ShapeType
					{
						None			= 0,
						Line,
						Polygon,
						Rectangle,
						RoundedRectangle,
						Circle,
						Arc,
						Ellipse,
						Sector,
						Text,
						Marker
					}

					/// <summary>
					/// The eight directions run counter-clockwise from E in eighth-turn steps, so
					/// value k names the direction (k - 1) * 45 degrees counter-clockwise from
					/// east, and None is 0.
					/// </summary>
					public enum GratientDirection
					{
						None	= 0,
						E		= 1,
						NE		= 2,
						N		= 3,
						NW		= 4,
						W		= 5,
						SW		= 6,
						S		= 7,
						SE		= 8
					}

					/// <summary>
					/// These six statics are computed once, when the struct's static fields are
					/// first initialised, by calling _c15f_._c160_._f2c78_ with the arguments 0 to
					/// 5.
					/// </summary>
					private static double Constant0 = _c15f_._c160_._f2c78_(0);
					private static double Constant1 = _c15f_._c160_._f2c78_(1);
					private static double Constant2 = _c15f_._c160_._f2c78_(2);
					private static double Constant3 = _c15f_._c160_._f2c78_(3);
					private static double Constant4 = _c15f_._c160_._f2c78_(4);
					private static double Constant5 = _c15f_._c160_._f2c78_(5);

					// translate the graphics, returns true if there is something to translate
					public bool Translate(double x, double y)
					{
						// nothing to translate?
						if(FTCompare._f2c54_(x, 0f) && FTCompare._f2c54_(y, 0f))
							return false;

						// Offsets are added to this struct's own fields; because _s23_ is a
						// struct, calling Translate on a copy, such as a value read from a list
						// indexer, leaves the stored element unchanged.
						switch(this.type)
						{
							// A marker has one anchor point, so only x1/y1 move.
							case _f27b7_.Marker:
								this.x1 += x;
								this.y1 += y;
								return true;

							// Both endpoints move by the same offset, so the line keeps its length
							// and direction.
							case _f27b7_.Line:
								this.x1 += x; 
								this.x2 += x;
								this.y1 += y; 
								this.y2 += y;
								return true;

							// The vertices are held in two parallel arrays, x in _f27c3_ and y in
							// _f27c4_; the loop is bounded by _f27c3_.Length, so _f27c4_ must be
							// at least as long. An empty vertex list still returns true.
							case _f27b7_._e15e_:
								for(int i = 0; i < this._f27c3_.Length; i++)
								{
									this._f27c3_[i] += x;
									this._f27c4_[i] += y;
								}
								return true;

							// For these kinds only the x1/y1 anchor is shifted.
							case _f27b7_.Rectangle:
							case _f27b7_._e15f_:
							case _f27b7_.Circle:
							case _f27b7_.Arc:
							case _f27b7_.Ellipse:
							case _f27b7_._e160_:
								this.x1 += x; this.y1 += y;
								return true;

							// Text is shifted by its x1/y1 anchor, just as the kinds above are.
							case _f27b7_.Text:
								this.x1 += x; this.y1 += y;
								return true;

							// Any other kind is left untouched and reports false, as if there were
							// nothing to translate.
							default:
								return false;
						}
					}	

				    /// <summary>
				    /// Returns the axis-aligned box of the shape after multiplying stored
				    /// coordinates by scaleX/scaleY and rotating them about the origin by rotation;
				    /// as its results are used here, FTObject._f26ca_ with first argument 1 gives
				    /// the rotated x and with 0 the rotated y. A rotation counts only when
				    /// (int)(rotation * _f271d_) is non-zero, so a product smaller than 1 in
				    /// magnitude truncates to 0 and takes the unrotated path.
				    /// </summary>
				    public RectangleD GetRealExtent(double rotation, double scaleX, double scaleY, bool hatching)
					{
						switch(type)
						{
							case _f27b7_.Marker:
								// A marker is measured as a 1 by 1 box at its scaled, and possibly
								// rotated, point.
								double _mX= x1 * scaleX;
								double _mY= y1 * scaleY;
								// consider rotation
								if((int)(rotation*_f271d_) != 0)
								{
									double _X2= FTObject._f26ca_(1, rotation, _mX, _mY);
									double _Y2= FTObject._f26ca_(0, rotation, _mX, _mY);
									return new RectangleD(_X2, _Y2, 1, 1);
								}
								else
								{
									return new RectangleD(_mX, _mY, 1, 1);
								}
							case _f27b7_.Line:
								// Both endpoints are scaled first; with rotation the box spans the
								// min and max of the two rotated endpoints.
								double X1 = x1 * scaleX;
								double Y1 = y1 * scaleY;
								double X2 = x2 * scaleX;
								double Y2 = y2 * scaleY;

								if((int)(rotation*_f271d_) != 0)
								{
									double _X1= FTObject._f26ca_(1, rotation, X1, Y1);
									double _Y1= FTObject._f26ca_(0, rotation, X1, Y1);
									double _X2= FTObject._f26ca_(1, rotation, X2, Y2);
									double _Y2= FTObject._f26ca_(0, rotation, X2, Y2);

									double _X=Math.Min(_X1,_X2);
									double _W=Math.Max(_X1,_X2)-_X;

									double _Y=Math.Min(_Y1,_Y2);
									double _H=Math.Max(_Y1,_Y2)-_Y;

									return new RectangleD(_X, _Y, _W, _H);
								}
								else
								{
									// Example: scaled endpoints (4,1) and (1,5) give x 1, y 1,
									// width 3, height 4.
									return new RectangleD(Math.Min(X1, X2), Math.Min(Y1, Y2), Math.Abs(X2 - X1), Math.Abs(Y2 - Y1));
								}
							case _f27b7_._e15e_:
								// The first vertex seeds min and max, so the vertex arrays must
								// hold at least one entry or indexing [0] throws
								// IndexOutOfRangeException.
								X1 = _f27c3_[0] * scaleX;
								Y1 = _f27c4_[0] * scaleY;

								if((int)(rotation*_f271d_) != 0)
								{
									X1= FTObject._f26ca_(1, rotation, _f27c3_[0] * scaleX, _f27c4_[0] * scaleY);
									Y1= FTObject._f26ca_(0, rotation, _f27c3_[0] * scaleX, _f27c4_[0] * scaleY);
								}
								double _minX = X1; 
								double _maxX = X1;
								double _minY = Y1; 
								double _maxY = Y1;

								for(int i = 1; i < _f27c3_.Length; i++)
								{
									double X = _f27c3_[i] * scaleX;
									double Y = _f27c4_[i] * scaleY;
									if((int)(rotation*_f271d_) != 0)
									{
										X = FTObject._f26ca_(1, rotation, _f27c3_[i] * scaleX, _f27c4_[i] * scaleY);
										Y = FTObject._f26ca_(0, rotation, _f27c3_[i] * scaleX, _f27c4_[i] * scaleY);
									}
									// The else-if is enough because min never exceeds max: a point
									// below the current min cannot also lie above the current max.
									if(X < _minX)
										_minX = X;
									else if(X > _maxX)
										_maxX = X;
									if(Y < _minY)
										_minY = Y;
									else if(Y > _maxY)
										_maxY = Y;
								}
								return new RectangleD(_minX, _minY, _maxX-_minX, _maxY-_minY);

							case _f27b7_.Rectangle:
							case _f27b7_._e15f_:
							case _f27b7_.Text:
								// These kinds are boxes from (x1,y1) to (x2,y2); the box is first
								// rotated by its own angle _f27be_ about (_f5dc_, _f5eb_) and then
								// by the outer rotation about the origin.
								X1 = x1 * scaleX;
								Y1 = y1 * scaleY;
								double X2p = x2 * scaleX;
								double Y2p = y2 * scaleY;
								// All four corners are rotated because a rotated rectangle reaches
								// its extremes at its corners; the min and max of the four replace
								// X1, Y1, X2p and Y2p.
								if((int)(_f27be_*_f271d_) != 0)
								{
									double _X1= FTObject._f26ca_(1, _f27be_, X1-_f5dc_, Y1-_f5eb_)+_f5dc_;
									double _Y1= FTObject._f26ca_(0, _f27be_, X1-_f5dc_, Y1-_f5eb_)+_f5eb_;
									double _X2= FTObject._f26ca_(1, _f27be_, X2p-_f5dc_, Y2p-_f5eb_)+_f5dc_;
									double _Y2= FTObject._f26ca_(0, _f27be_, X2p-_f5dc_, Y2p-_f5eb_)+_f5eb_;
									double _X2p= FTObject._f26ca_(1, _f27be_, X2p-_f5dc_, Y1-_f5eb_)+_f5dc_;
									double _Y2p= FTObject._f26ca_(0, _f27be_, X2p-_f5dc_, Y1-_f5eb_)+_f5eb_;
									double _X1p= FTObject._f26ca_(1, _f27be_, X1-_f5dc_, Y2p-_f5eb_)+_f5dc_;
									double _Y1p= FTObject._f26ca_(0, _f27be_, X1-_f5dc_, Y2p-_f5eb_)+_f5eb_;
									X1=Math.Min(Math.Min(_X1, _X2), Math.Min (_X2p, _X1p)); 
									X2p=Math.Max(Math.Max(_X1, _X2), Math.Max (_X2p, _X1p));
									Y1=Math.Min(Math.Min(_Y1, _Y2), Math.Min (_Y2p, _Y1p)); 
									Y2p=Math.Max(Math.Max(_Y1, _Y2), Math.Max (_Y2p, _Y1p));
								}

								// consider rotation
								if((int)(rotation*_f271d_) != 0)
								{
									double _X1= FTObject._f26ca_(1, rotation, X1, Y1);
									double _Y1= FTObject._f26ca_(0, rotation, X1, Y1);
									double _X2= FTObject._f26ca_(1, rotation, X2p, Y2p);
									double _Y2= FTObject._f26ca_(0, rotation, X2p, Y2p);
									double _X2p= FTObject._f26ca_(1, rotation, X2p, Y1);
									double _Y2p= FTObject._f26ca_(0, rotation, X2p, Y1);
									double _X1p= FTObject._f26ca_(1, rotation, X1, Y2p);
									double _Y1p= FTObject._f26ca_(0, rotation, X1, Y2p);
									double _Xm=Math.Min(Math.Min(_X1, _X2), Math.Min (_X2p, _X1p));
									double _XM=Math.Max(Math.Max(_X1, _X2), Math.Max (_X2p, _X1p));
									double _Ym=Math.Min(Math.Min(_Y1, _Y2), Math.Min (_Y2p, _Y1p));
									double _YM=Math.Max(Math.Max(_Y1, _Y2), Math.Max (_Y2p, _Y1p));
									return new RectangleD(_Xm, _Ym, _XM-_Xm, _YM-_Ym);
								}
								else
								{
									// Without outer rotation the corners are ordered with Min and
									// Abs, so a box stored with x2 < x1 still gets a non-negative
									// width.
									return new RectangleD(Math.Min(X1, X2p), Math.Min(Y1, Y2p), Math.Abs(X2p - X1), Math.Abs(Y2p - Y1));
								}
							case _f27b7_.Circle:
							case _f27b7_.Ellipse:
								// Circle and ellipse use (x1,y1) as centre, r1 as the x radius and
								// _f27b0_ as the y radius.
								X1 = x1 * scaleX;
								Y1 = y1 * scaleY;

								// with rotation
								if((int)(rotation*_f271d_) != 0 || (int)(_f27be_*_f271d_) != 0)
								{
									// The box is seeded with the rotated centre, which lies inside
									// the outline, so seeding cannot widen the result and the
									// else-if updates stay correct.
									double X1m = FTObject._f26ca_(1, rotation, X1, Y1);
									double Y1m = FTObject._f26ca_(0, rotation, X1, Y1);
									double X1M = X1m;
									double Y1M = Y1m;
									for(double _ax=0; _ax<2*Math.PI; _ax+= 0.0031415926535897933)
									{
										double _repr_x = r1 * Math.Cos(_ax);
										// The sine term is negated, so positive angles give
										// negative y offsets; radii are rotated by _f27be_ before
										// scaleX/scaleY are applied, then the outer rotation
										// follows.
										double _repr_y = -_f27b0_ * Math.Sin(_ax);
										double x = X1 + FTObject._f26ca_(1, _f27be_, _repr_x, _repr_y) * scaleX;
										double y = Y1 + FTObject._f26ca_(0, _f27be_, _repr_x, _repr_y) * scaleY ;
										double _X= FTObject._f26ca_(1, rotation, x, y);
										double _Y= FTObject._f26ca_(0, rotation, x, y);

										if(_X<X1m) X1m= _X;
										else if(_X>X1M) X1M= _X;
										if(_Y<Y1m) Y1m = _Y;
										else if(_Y>Y1M) Y1M = _Y;
									}
									return new RectangleD(X1m, Y1m, X1M-X1m, Y1M-Y1m);
								}
								else
								{
									// Example: centre (10,10), r1 3, _f27b0_ 2, scale 1 gives the
									// box (7, 8, 6, 4); Abs keeps the size positive for negative
									// radii or scales.
									double _repr_x = this.r1 * scaleX;
									double _repr_y = this._f27b0_ * scaleY;
									return new RectangleD(X1-Math.Abs(r1 * scaleX), Y1-Math.Abs(_f27b0_ * scaleY),
										Math.Abs(2.0 * _repr_x), Math.Abs(2.0 * _repr_y) );
								}
							case _f27b7_.Arc:
							case _f27b7_._e160_:
								// Arcs and _e160_ shapes span from angle _f21bf_ to angle end in
								// degrees; their endpoint offsets from the centre come from
								// _f2830_ when the scaled radii are equal and from _f2827_
								// otherwise.
								X1 = x1 * scaleX;
								Y1 = y1 * scaleY;
								double _Xr = this.r1 * scaleX;
								double _Yr = this._f27b0_ * scaleY;

								PointD _start = FTCompare._f2c54_(_Xr, _Yr)? this._f2830_(this._f21bf_, 1.0, 1.0):
									this._f2827_(this._f21bf_, 1.0, 1.0, false);
								PointD _end = FTCompare._f2c54_(_Xr, _Yr)? this._f2830_(this.end, 1.0, 1.0):
									this._f2827_(this.end, 1.0, 1.0, false);

								double min_angle,max_angle,Xm,XM,Ym,YM;
								// Rotation of either kind, or a negative scale, sends the shape to
								// the sampled path; only the unrotated, unmirrored case is solved
								// from the quadrant tests below.
								if((int)(rotation*_f271d_) != 0 || (int)(_f27be_*_f271d_) != 0 || scaleX <0 || scaleY<0)
								{
									// Acos yields 0 to pi, so angles past 180 degrees are mirrored
									// to 2*pi minus the result; if the sweep then ends below its
									// start, 2*pi is added. Example: start 300 and end 30 give
									// 5pi/3 and pi/6, and the end becomes 13pi/6, a forward sweep
									// through 0.
									min_angle = Math.Acos(_start.X / Math.Abs(r1));
									max_angle = Math.Acos(_end.X / Math.Abs(r1));
									if(this._f21bf_  >180.0) min_angle = 2.0*Math.PI -min_angle;
									if(this.end >180.0) max_angle = 2.0*Math.PI -max_angle;
									if(min_angle > max_angle) max_angle += 2.0*Math.PI;

									// When the shape has a non-transparent fill colour, or
									// hatching is requested, and _f27bf_ is false, the box is
									// seeded with the rotated centre so that the filled wedge is
									// covered; otherwise it starts from the ±100000 sentinels and
									// only arc samples count.
									if(!FTCompare._f2fe3_(_f20c7_, Color.Transparent) || hatching)
									{
										if(!_f27bf_) 
										{
											Xm = XM = FTObject._f26ca_(1, rotation, X1, Y1);
											YM = Ym = FTObject._f26ca_(0, rotation, X1, Y1);
										}
										else 
										{
											// These sentinels are replaced by the first sample.
											Xm = Ym = 100000.0;
											XM = YM = -100000.0;
										}
									}
									else
									{
										Xm = Ym = 100000.0;
										XM = YM = -100000.0;
									}
									for (double _ax=min_angle; _ax<=max_angle; _ax+= 0.0031415926535897933)
									{

										double _repr_x = this.r1 * Math.Cos(_ax);
										double _repr_y = -this._f27b0_ * Math.Sin(_ax);
										double x = X1 + FTObject._f26ca_(1, _f27be_, _repr_x, _repr_y) * scaleX;
										double y = Y1 + FTObject._f26ca_(0, _f27be_, _repr_x, _repr_y) * scaleY ;
										double _X= FTObject._f26ca_(1, rotation, x, y);
										double _Y= FTObject._f26ca_(0, rotation, x, y);
										// Separate ifs are used here, not else-if, because when
										// the box starts from the sentinels the first sample must
										// set both min and max.
										if(_X<Xm) Xm= _X;
										if(_X>XM) XM= _X;
										if(_Y<Ym) Ym = _Y;
										if(_Y>YM) YM = _Y;
									}
									return new RectangleD(Xm, Ym, XM-Xm, YM-Ym);
								}
								else
								{
									// The endpoints are recomputed with the real scale factors,
									// and each edge is taken from them unless the sweep crosses
									// the 90, 180 or 270 degree extreme, where the radius bounds
									// the box instead.
									_start = FTCompare._f2c54_(_Xr, _Yr)? this._f2830_(this._f21bf_, scaleX, scaleY):
										this._f2827_(this._f21bf_, scaleX, scaleY, false);
									_end = FTCompare._f2c54_(_Xr, _Yr)? this._f2830_(this.end, scaleX, scaleY):
										this._f2827_(this.end, scaleX, scaleY, false);
									// With start at or below end, and both angles within 0 to 360,
									// the sweep does not pass 0 degrees, so the right edge comes
									// from the endpoints.
									if(this._f21bf_ <= this.end)
									{
										// Crossing 180 reaches the leftmost point (X1 - _Xr);
										// crossing 90 reaches the top (Y1 - _Yr), and crossing 270
										// reaches the bottom (Y1 + _Yr), in line with the negated
										// sine above.
										if(this._f21bf_ <= 180.0 && this.end >= 180.0)
											Xm = X1 - _Xr; 
										else
											Xm = X1+ Math.Min(_start.X, _end.X);
										XM = X1+ Math.Max(_start.X, _end.X);
										if(this._f21bf_ <= 90.0 && this.end >= 90.0)
											Ym = Y1 - _Yr; 
										else
											Ym = Y1+ Math.Min(_start.Y, _end.Y);
										if(this._f21bf_ <= 270.0 && this.end >= 270.0)
											YM = Y1+ _Yr; 
										else
											YM = Y1+ Math.Max(_start.Y, _end.Y);
									}
									else
									{
										// A start above end means the sweep wraps through 0
										// degrees, so the right edge is always X1 + _Xr. Example:
										// start 300 and end 30 fail every other test, so left, top
										// and bottom come from the endpoints.
										if(this._f21bf_ <= 180.0 || this.end >= 180.0)
											Xm = X1 - _Xr; 
										else
											Xm = X1+ Math.Min(_start.X, _end.X);
										XM = X1+ _Xr;
										if(this._f21bf_ <= 90.0 || this.end >= 90.0)
											Ym = Y1 - _Yr; 
										else
											Ym = Y1+ Math.Min(_start.Y, _end.Y);
										if(this._f21bf_ <= 270.0 || this.end >= 270.0)
											YM = Y1+ _Yr; 
										else
											YM = Y1+Math.Max(_start.Y, _end.Y);
									}

									// Filled or hatched arcs with _f27bf_ false also take in the
									// centre, as in the sampled branch.
									if(!FTCompare._f2fe3_(_f20c7_, Color.Transparent) || hatching)
									{
										if(!_f27bf_) 
										{
											Xm = Math.Min(Xm, X1);
											Ym = Math.Min(Ym, Y1);
											XM = Math.Max(XM, X1);
											YM = Math.Max(YM, Y1);
										}
									}
									return new RectangleD(Xm, Ym, XM-Xm, YM-Ym);
								}
							// Unlisted kinds report an empty box at the origin.
							default:
								return new RectangleD(0, 0,0,0);
						}
					}
				}

				/// <summary>
				/// The render switches are public fields. The constructor sets only seven of them;
				/// the rest keep their initialisers: Visible, Antialiasing, Hatching and Clipping
				/// are true, LineWidth is -1, Zoom is 1, BackColor is transparent, the two caches
				/// are null until assigned, and all other flags are false.
				/// </summary>
				public class RenderOptions
				{
					public bool Highlighted;
					public bool Visible = true;
					public bool Printing;
					public bool Preview;
					public bool Fill=true;
					public bool Outline=true;
					public bool LineCaps=true;
					public bool Scale=true;
					public bool Rotation=true;
					public bool Offset=true;
					public bool Export;
					public bool Antialiasing=true;
					public bool OffscreenContext;
					public bool Monochrome;
					public Hashtable PenCache;
					public Hashtable BrushCache;
					public double LineWidth = -1;
					public bool ShowHidden;
					public double Zoom =1;
					public Color BackColor = Color.Transparent;
					public bool Hatching=true;
					public bool Inverted;
					public bool ShowLabels;
					public bool ShowTerminals;
					public bool Clipping=true;

					public double Angle;

	                public RenderOptions(bool fill, bool outline, bool line_caps, bool scale, bool rotation, bool offset, bool offscreen_context)
					{
						this.Fill = fill;
						this.Outline = outline;
						this.LineCaps = line_caps;
						this.Scale = scale;
						this.Rotation = rotation;
						this.Offset = offset;
						this.OffscreenContext = offscreen_context;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// A plain record built only through its constructor, which copies the start, end and
		/// _f29cd_ values, a colour and a LineStyle without checking them.
		/// </summary>
		private class _c130_
		{
			public long _f21bf_;
			public long end;
			public long _f29cd_;
			public Color color; 
			public LineStyle style;
			public _c130_(long b, long e, long w, Color c, LineStyle s)
			{
				this._f21bf_ = b;
				this.end = e;
				this._f29cd_ = w;
				this.color = c;
				this.style = s;
			}
		}

		/// <summary>
		/// Orders by left + right, twice the horizontal centre, which avoids a division. Example: a
		/// spanning 0 to 10 (sum 10) and b spanning 4 to 8 (sum 12) give -1, so a sorts first.
		/// </summary>
		public class HorizontalCenterComparer : IComparer<_s26_>
		{
			public int Compare(_s26_ a, _s26_ b)
				=> Math.Sign((a.left + a.right) - (b.left + b.right));
        }

		/// <summary>
		/// Contains ModelElement attributes.
		/// </summary>
		public partial class _c132_
		{
			public string MoName;
			public bool _f91e_;

			/// <summary>
			/// Parameter values are keyed by parameter name and are deep-copied by Clone.
			/// </summary>
			public Dictionary<string, _c166_._c167_._c194_> Parameter;
			public _c133_ _f29fa_;


			/// <summary>
			/// Returns true when cls equals one whole dot-separated segment of MoName, compared
			/// with ordinal == so case counts. Example: "Actuator" matches
			/// "ET.Actuator.DC_SeriesMotor" but "Act" does not; a null or empty MoName, or any
			/// exception, yields false.
			/// </summary>
			public bool _f29f4_(string cls)
			{
				try
				{
					if(!string.IsNullOrEmpty(this.MoName))
					{
						string[] items = this.MoName.Split(new char[1] { '.'});
						if(items != null)
							foreach(string r in items)
								if(r == cls)
									return true;
					}
				}
				catch{}

				return false;
			}

			/// <summary>
			/// MemberwiseClone gives a shallow copy, so the parameter dictionary is rebuilt with
			/// each value's own Clone and edits on the copy do not reach the original; _f29fa_ and
			/// other reference fields stay shared. Every dictionary value must be non-null, or
			/// calling Clone on it throws.
			/// </summary>
			public _c132_ Clone()
			{
				_c132_ element = (_c132_)MemberwiseClone();
				if(this.Parameter != null)
				{
					Dictionary<string, _c166_._c167_._c194_> parameter = new Dictionary<string, _c166_._c167_._c194_>(this.Parameter.Count);
					foreach(string s in this.Parameter.Keys)
						parameter.Add(s, this.Parameter[s].Clone());
					element.Parameter = parameter;
				}
				return element;
			}

			/// <summary>
			/// StartsWith also matches any longer name with this prefix, and the one-argument
			/// string overload compares with the current culture.
			/// </summary>
			public bool _f29fb_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.CapacitorMotor");}
			}

			/// <summary>
			/// The getter yields the stored "params-calculation" integer only for this motor kind
			/// and only when _f2a21_ reports success, and 1 otherwise. The setter writes only when
			/// the entry can already be read, so it never creates the entry.
			/// </summary>
			private int _f29fc_
			{
				set
				{
					int val;
					if(this._f29fb_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f29fb_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// Reads six parameters in a fixed order; because &amp;&amp; short-circuits, the first
			/// failed read stops the rest. Those unread values keep the 0 set below, and the result
			/// is true only when all six are read.
			/// </summary>
			public bool _f29fd_(out double P_out_ref, out double rpm_ref, out double U_ref,
				out double freq, out double i_ref, out double C_B)
			{
				P_out_ref = rpm_ref = U_ref = freq = i_ref = C_B = 0;
				bool f = _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("U_ref", out U_ref);
				f = f && _f2a20_("freq", out freq);
				f = f && _f2a20_("i_ref", out i_ref);
				f = f && _f2a20_("C_B", out C_B);
				return f;
			}

			/// <summary>
			/// Joins the six values with colons for a capacitor motor whose values can all be read,
			/// and returns "" in every other case, including on any exception. string.Format uses
			/// the current culture, so 0.5 becomes "0,5" where the decimal separator is a comma.
			/// </summary>
			private string _f29fe_()
			{
				try
				{
					if(this._f29fb_)
					{
						double P_out_ref = 0, rpm_ref = 0, U_ref = 0, freq = 0, i_ref = 0, C_B = 0;
						if(_f29fd_(out P_out_ref, out rpm_ref, out U_ref, out freq, out i_ref, out C_B))
							return string.Format("{0}:{1}:{2}:{3}:{4}:{5}",
								P_out_ref, 
								rpm_ref, 
								U_ref, 
								freq,
								i_ref,
								C_B);
					}
				}
				catch{}
				return "";
			}

			public bool _f29ff_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.UniversalMotor");}
			}

			/// <summary>
			/// Same rule as the capacitor-motor property, but guarded by the UniversalMotor prefix
			/// check.
			/// </summary>
			private int _f2a00_
			{
				set
				{
					int val;
					if(this._f29ff_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return _f29ff_ && this._f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// voltageType is read first as an integer through _f2a21_; if that read fails, none of
			/// the seven doubles are read and all stay 0.
			/// </summary>
			public bool _f2a01_(out int voltageType, out double P_out_ref, out double rpm_ref, out double n0_nN,
				out double U_ref, out double i_ref, out double freq, out double UAC_UDC)
			{
				voltageType = 0; P_out_ref = rpm_ref = n0_nN = U_ref = i_ref = freq = UAC_UDC = 0;
				bool f = _f2a21_("voltageType", out voltageType);
				f = f && _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("n0_nN", out n0_nN);
				f = f && _f2a20_("U_ref", out U_ref);
				f = f && _f2a20_("i_ref", out i_ref);
				f = f && _f2a20_("freq", out freq);
				f = f && _f2a20_("UAC_UDC", out UAC_UDC);
				return f;
			}

			/// <summary>
			/// Eight colon-separated fields with voltageType first, or "" when this is not a
			/// universal motor, a value cannot be read or anything throws.
			/// </summary>
			private string _f2a02_()
			{
				try
				{
					if(this._f29ff_)
					{
						double P_out_ref = 0, rpm_ref = 0, n0_nN = 0, U_ref = 0, i_ref = 0, freq = 0, UAC_UDC = 0;
						int voltageType;
						if(_f2a01_(out voltageType, out P_out_ref, out rpm_ref, out n0_nN, out U_ref, out i_ref, out freq, out UAC_UDC))
							return string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}",
								voltageType, 
								P_out_ref, 
								rpm_ref, 
								n0_nN,
								U_ref, 
								i_ref, 
								freq, 
								UAC_UDC);
					}
				}
				catch{}
				return "";
			}

			public bool _f2a03_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.DC_Motor_PermanentMagnet");}
			}

			/// <summary>
			/// The params-calculation integer is read and written only for MoName values with the
			/// DC_Motor_PermanentMagnet prefix, and the getter falls back to 1 otherwise.
			/// </summary>
			private int _f2a04_
			{
				set
				{
					int val;
					if(this._f2a03_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f2a03_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// Five doubles are read in order and the chain stops at the first failure, as in the
			/// reader for the six capacitor-motor values.
			/// </summary>
			public bool _f2a05_(out double P_out_ref, out double rpm_ref, out double n0_nN, out double U_ref, out double i_ref)
			{
				P_out_ref = rpm_ref = n0_nN = U_ref = i_ref = 0;
				bool f = _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("n0_nN", out n0_nN);
				f = f && _f2a20_("U_ref", out U_ref);
				f = f && _f2a20_("i_ref", out i_ref);
				return f;
			}

			/// <summary>
			/// Five fields, or "" on any failed read or exception.
			/// </summary>
			private string _f2a06_()
			{
				try
				{
					if(this._f2a03_)
					{
						double P_out_ref = 0, rpm_ref = 0, n0_nN = 0, U_ref = 0, i_ref = 0;
						if(_f2a05_(out P_out_ref, out rpm_ref, out n0_nN, out U_ref, out i_ref))
							return string.Format("{0}:{1}:{2}:{3}:{4}",
								P_out_ref, 
								rpm_ref, 
								n0_nN, 
								U_ref,
								i_ref);
					}
				}
				catch{}
				return "";
			}

			public bool _f2a07_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.DC_ShuntMotor");}
			}

			/// <summary>
			/// Shunt-motor version of the same guarded params-calculation access, with the same
			/// default of 1.
			/// </summary>
			private int _f2a08_
			{
				set
				{
					int val;
					if(this._f2a07_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f2a07_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// Seven doubles; the two groups with _a_ and _f_ in their keys are read after the
			/// three shared values.
			/// </summary>
			public bool _f2a09_(out double P_out_ref, out double rpm_ref, out double n0_nN, out double U_a_ref,
				out double i_a_ref, out double U_f_ref, out double i_f_ref)
			{
				P_out_ref = rpm_ref = n0_nN = U_a_ref = i_a_ref = U_f_ref = i_f_ref = 0;
				bool f = _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("n0_nN", out n0_nN);
				f = f && _f2a20_("U_a_ref", out U_a_ref);
				f = f && _f2a20_("i_a_ref", out i_a_ref);
				f = f && _f2a20_("U_f_ref", out U_f_ref);
				f = f && _f2a20_("i_f_ref", out i_f_ref);
				return f;
			}

			/// <summary>
			/// Seven colon-separated fields in the order read, or "" on failure.
			/// </summary>
			private string _f2a0a_()
			{
				try
				{
					if(this._f2a07_)
					{
						double P_out_ref = 0, rpm_ref = 0, n0_nN = 0, U_a_ref = 0, i_a_ref = 0, U_f_ref = 0, i_f_ref = 0;
						if(_f2a09_(out P_out_ref, out rpm_ref, out n0_nN, out U_a_ref, out i_a_ref, out U_f_ref, out i_f_ref))
							return string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}",
								P_out_ref, rpm_ref, n0_nN,
								U_a_ref, i_a_ref, U_f_ref,
								i_f_ref);
					}
				}
				catch{}
				return "";
			}

			public bool _f2a0b_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.DC_Motor_SeparatelyExcited");}
			}

			/// <summary>
			/// Separately-excited version of the guarded params-calculation access.
			/// </summary>
			private int _f2a0c_
			{
				set
				{
					int val;
					if(this._f2a0b_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f2a0b_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// Unlike the universal-motor and induction-motor readers, the integer excitation is
			/// read last, so it is read only after all seven doubles have been read.
			/// </summary>
			public bool _f2a0d_(out double P_out_ref, out double rpm_ref, out double n0_nN, out double U_a_ref,
				out double i_a_ref, out double U_f_ref, out double i_f_ref, out int excitation)
			{
				P_out_ref = rpm_ref = n0_nN = U_a_ref = i_a_ref = U_f_ref = i_f_ref = 0;
				excitation = 0;
				bool f = _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("n0_nN", out n0_nN);
				f = f && _f2a20_("U_a_ref", out U_a_ref);
				f = f && _f2a20_("i_a_ref", out i_a_ref);
				f = f && _f2a20_("U_f_ref", out U_f_ref);
				f = f && _f2a20_("i_f_ref", out i_f_ref);
				f = f && _f2a21_("excitation", out excitation);
				return f;
			}

			/// <summary>
			/// Eight fields ending with excitation, or "" when anything fails.
			/// </summary>
			private string _f2a0e_()
			{
				try
				{
					if(this._f2a0b_)
					{
						double P_out_ref = 0, rpm_ref = 0, n0_nN = 0, U_a_ref = 0, i_a_ref = 0, U_f_ref = 0, i_f_ref = 0;
						int excitation = 0;
						if(_f2a0d_(out P_out_ref, out rpm_ref, out n0_nN, out U_a_ref, out i_a_ref, out U_f_ref, out i_f_ref, out excitation))
							return string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}",
								P_out_ref, rpm_ref, n0_nN,
								U_a_ref, i_a_ref, U_f_ref,
								i_f_ref, excitation);
					}
				}
				catch{}
				return "";
			}

			public bool _f2a0f_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.DC_SeriesMotor");}
			}

			/// <summary>
			/// Series-motor version of the guarded params-calculation access.
			/// </summary>
			private int _f2a10_
			{
				set
				{
					int val;
					if(this._f2a0f_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f2a0f_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// Five doubles, chained as in the other readers.
			/// </summary>
			public bool _f2a11_(out double P_out_ref, out double rpm_ref, out double n0_nN, out double U_a_ref, out double i_a_ref)
			{
				P_out_ref = rpm_ref = n0_nN = U_a_ref = i_a_ref = 0;
				bool f = _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("n0_nN", out n0_nN);
				f = f && _f2a20_("U_a_ref", out U_a_ref);
				f = f && _f2a20_("i_a_ref", out i_a_ref);
				return f;
			}

			/// <summary>
			/// Five fields, or "" when this is not a series motor, a read fails or anything throws.
			/// </summary>
			private string _f2a12_()
			{
				try
				{
					if(this._f2a0f_)
					{
						double P_out_ref = 0, rpm_ref = 0, n0_nN = 0, U_a_ref = 0, i_a_ref = 0;
						if(_f2a11_(out P_out_ref, out rpm_ref, out n0_nN, out U_a_ref, out i_a_ref))
							return string.Format("{0}:{1}:{2}:{3}:{4}",
								P_out_ref, 
								rpm_ref, 
								n0_nN, 
								U_a_ref,
								i_a_ref);
					}
				}
				catch{}
				return "";
			}

			public bool _f2a13_
			{
				get{ return this.MoName!=null && this.MoName.StartsWith("ET.Actuator.ThreePhaseSquirrelCageInductionMotor");}
			}

			/// <summary>
			/// Guarded params-calculation access for the three-phase induction motor prefix.
			/// </summary>
			private int _f2a14_
			{
				set
				{
					int val;
					if(this._f2a13_ && _f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
				}
				get{ int val; return this._f2a13_ && _f2a21_("params-calculation", out val)? val:1;}
			}

			/// <summary>
			/// connectionType is left out of the zeroing below; the first _f2a21_ call always runs
			/// and must assign it. If that read fails, none of the eight doubles are read and all
			/// stay 0.
			/// </summary>
			public bool _f2a15_(out double P_out_ref, out double rpm_ref, out double cos_phi_ref, out double U_ref,
				out double freq, out double i_ref, out double T0_TN, out double TB_TN, out int connectionType)
			{
				P_out_ref = rpm_ref = cos_phi_ref = U_ref = freq = i_ref = T0_TN = TB_TN = 0;
				bool f = _f2a21_("connectionType", out connectionType);
				f = f && _f2a20_("P_out_ref", out P_out_ref);
				f = f && _f2a20_("rpm_ref", out rpm_ref);
				f = f && _f2a20_("cos_phi_ref", out cos_phi_ref);
				f = f && _f2a20_("U_ref", out U_ref);
				f = f && _f2a20_("freq", out freq);
				f = f && _f2a20_("i_ref", out i_ref);
				f = f && _f2a20_("T0_TN", out T0_TN);
				f = f && _f2a20_("TB_TN", out TB_TN);
				return f;
			}
		}
	}
}

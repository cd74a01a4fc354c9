using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GalriVia
{
  /// <summary>
  /// Component is a primary design logical element, i.e. Potential Transformer, Cable, Switchboard etc.
  /// </summary>
  public partial class FTComponent : _c84_, System.Collections.IEnumerable
  {
    /// <summary>
    /// Style of items within symbol.
    /// </summary>
    public partial class _c87_
    {
      /// <summary>
      /// Style of an item within a symbol
      /// </summary>
      public partial class _c89_
      {
        /// <summary>
        /// Item within a symbol
        /// </summary>
        public partial struct _s1f_
        {
          private static double _f1465_ = 1.5;
          private static double _f1466_ = 5;
          private static double _f1467_ = 0.5;
          private static double _f1468_ = 6;
          private static double _f1469_ = 8;
          private static double _f146a_ = 4;

          /// <summary>
          /// line/poly type
          /// </summary>
          public enum _f144e_
          {
            None = 0,
            Line = 1,
            _e82_ = 2,
            Rectangle = 3,
            _e83_ = 4,
            Circle = 5,
            Arc = 6,
            Ellipse = 7,
            _e84_ = 8,
            Text = 9,
            Marker = 10
          }
          /// <summary>
          /// bounding box that captures extreme points when item is rotated
          /// </summary>
          /// <param name="rotation"></param>
          /// <param name="_f18f_"></param>
          /// <param name="_f190_"></param>
          /// <returns></returns>
          public _se_ _f11d2_(double rotation, double _f18f_, double _f190_)
          {
            // Each item type is fitted differently: endpoints for markers and lines, vertices for
            // polygons, four corners for rectangles and text, and sampling of the curve for
            // circles, ellipses and arcs.
            switch(type)
            {
              case _f144e_.Marker:
              {
                double x = x1 * _f18f_;
                double y = y1 * _f190_;
                // Rotation is compared in hundredths truncated to int, so any magnitude below 0.01
                // counts as no rotation. For example, 0.004 * 100 = 0.4 truncates to 0 and takes
                // the unrotated branch.
                if((int)(rotation * 100) != 0)
                {
                  // rotate(sin,cos) marker point
                  double rotX = _c84_._f13d4_(1,rotation,x,y);
                  double rotY = _c84_._f13d4_(0,rotation,x,y);
                  // A marker is treated as a single point, so its box always has width and height
                  // 1 regardless of scale.
                  return new _se_(rotX,rotY,1,1);
                }
                else
                {
                  return new _se_(x,y,1,1);
                }
              }

              case _f144e_.Line:
              {
                double startX = x1 * _f18f_;
                double startY = y1 * _f190_;
                double endX = x2 * _f18f_;
                double endY = y2 * _f190_;

                if((int)(rotation * 100) != 0)
                {
                  // rotate(sin,cos) line points
                  double rotStartX = _c84_._f13d4_(1,rotation,startX,startY);
                  double rotStartY = _c84_._f13d4_(0,rotation,startX,startY);
                  double rotEndX = _c84_._f13d4_(1,rotation,endX,endY);
                  double rotEndY = _c84_._f13d4_(0,rotation,endX,endY);

                  // now compute new extremities
                  double minX = Math.Min(rotStartX,rotEndX);
                  double maxX = Math.Max(rotStartX,rotEndX);
                  double minY = Math.Min(rotStartY,rotEndY);
                  double maxY = Math.Max(rotStartY,rotEndY);

                  return new _se_(minX,minY,maxX-minX,maxY-minY);
                }
                else
                {
                  // Scale factors may be negative, which mirrors the item, so the minimum corner
                  // and absolute extents are taken rather than assuming start lies below end.
                  return new _se_(Math.Min(startX,endX),Math.Min(startY,endY),Math.Abs(endX-startX),Math.Abs(endY-startY));
                }
              }

              // The polygon case indexes the first element of both coordinate arrays, so it throws
              // on an empty polygon. It assumes the y array is at least as long as the x array.
              case _f144e_._e82_: // Polygon
              {
                // start with first x, y coords (they wrap)
                double minX = _f1458_[0] * _f18f_; // x min
                double minY = _f1459_[0] * _f190_; // y min
                if((int)(rotation * 100) != 0)
                {
                  // rotate(sin,cos)
                  minX = _c84_._f13d4_(1,rotation,_f1458_[0] * _f18f_,_f1459_[0] * _f190_);
                  minY = _c84_._f13d4_(0,rotation,_f1458_[0] * _f18f_,_f1459_[0] * _f190_);
                }
                double maxX = minX; // x max
                double maxY = minY; // y max

                for(int i = 1; i < _f1458_.Length; i++)
                {
                  double nextX = _f1458_[i] * _f18f_; // x next
                  double nextY = _f1459_[i] * _f190_; // y next
                  if((int)(rotation * 100) != 0)
                  {
                    // rotate(sin,cos)
                    nextX = _c84_._f13d4_(1,rotation,_f1458_[i] * _f18f_,_f1459_[i] * _f190_);
                    nextY = _c84_._f13d4_(0,rotation,_f1458_[i] * _f18f_,_f1459_[i] * _f190_);
                  }
                  // The else-if is safe here because min and max both start at the first vertex,
                  // so a point cannot be both a new minimum and a new maximum.
                  if(nextX < minX) // new x min
                  {
                    minX = nextX;
                  }
                  else if(nextX > maxX) // new x max
                  {
                    maxX = nextX;
                  }
                  if(nextY < minY) // new y min
                  {
                    minY = nextY;
                  }
                  else if(nextY > maxY) // new y max
                  {
                    maxY = nextY;
                  }
                }
                return new _se_(minX,minY,maxX - minX, maxY - minY);
              }

              case _f144e_.Rectangle:
              case _f144e_._e83_:
              case _f144e_.Text:
              {
                // determine (bounding box) extremities of unrotated rect
                double left = x1 * _f18f_;
                double bottom = y1 * _f190_;
                double right = x2 * _f18f_;
                double top = y2 * _f190_;

                // The item's own angle is applied first, about its pivot, and the symbol rotation
                // second, about the origin. Swapping the two steps would give a different box
                // whenever both are nonzero.
                if((int)(_f1457_ * 100) != 0)
                {
                  // rotate by the item's own angle around its pivot to get 4 corner points
                  double blX = _c84_._f13d4_(1,_f1457_,left - _f31f_,bottom - _f32e_) + _f31f_; // x1,y1 (bottom left)
                  double blY = _c84_._f13d4_(0,_f1457_,left - _f31f_,bottom - _f32e_) + _f32e_;
                  double trX = _c84_._f13d4_(1,_f1457_,right - _f31f_,top - _f32e_) + _f31f_; // x2,y2 (top right)
                  double trY = _c84_._f13d4_(0,_f1457_,right - _f31f_,top - _f32e_) + _f32e_;
                  double brX = _c84_._f13d4_(1,_f1457_,right - _f31f_,bottom - _f32e_) + _f31f_ ;// x3,y3 (bottom right)
                  double brY = _c84_._f13d4_(0,_f1457_,right - _f31f_,bottom - _f32e_) + _f32e_;
                  double tlX = _c84_._f13d4_(1,_f1457_,left - _f31f_,top - _f32e_) + _f31f_; // x4,y4 (top left)
                  double tlY = _c84_._f13d4_(0,_f1457_,left - _f31f_,top - _f32e_) + _f32e_;

                  // get new extremities for this rotation
                  left = Math.Min(Math.Min(blX,trX),Math.Min(brX,tlX));
                  right = Math.Max(Math.Max(blX,trX),Math.Max(brX,tlX));
                  bottom = Math.Min(Math.Min(blY,trY),Math.Min(brY,tlY));
                  top = Math.Max(Math.Max(blY,trY),Math.Max(brY,tlY));
                }

                // The symbol rotation acts on the axis-aligned box from the previous step, not on
                // the original corners. A rotated text or rectangle therefore gets the box of a
                // box, which can be larger than the tight bound.
                if((int)(rotation * 100) != 0)
                {
                  double blX = _c84_._f13d4_(1,rotation,left,bottom); // x1,y1 (bottom left)
                  double blY = _c84_._f13d4_(0,rotation,left,bottom);
                  double trX = _c84_._f13d4_(1,rotation,right,top); // x2,y2 (top right)
                  double trY = _c84_._f13d4_(0,rotation,right,top);
                  double brX = _c84_._f13d4_(1,rotation,right,bottom); // x3,y3 (bottom right)
                  double brY = _c84_._f13d4_(0,rotation,right,bottom);
                  double tlX = _c84_._f13d4_(1,rotation,left,top); // x4,y4 (top left)
                  double tlY = _c84_._f13d4_(0,rotation,left,top);

                  // get extremities for this rotation
                  double minX = Math.Min(Math.Min(blX,trX),Math.Min(brX,tlX));
                  double maxX = Math.Max(Math.Max(blX,trX),Math.Max(brX,tlX));
                  double minY = Math.Min(Math.Min(blY,trY),Math.Min(brY,tlY));
                  double maxY = Math.Max(Math.Max(blY,trY),Math.Max(brY,tlY));

                  return new _se_(minX,minY,maxX-minX,maxY-minY);
                }
                else
                {
                  return new _se_(Math.Min(left,right),Math.Min(bottom,top),Math.Abs(right-left),Math.Abs(top-bottom));
                }
              }

              case _f144e_.Circle:
              case _f144e_.Ellipse:
              {
                double centerX = x1 * _f18f_;
                double centerY = y1 * _f190_;

                // Once either angle is nonzero the extremes are sampled rather than solved in
                // closed form.
                if((int)(rotation * 100) != 0 || (int)(_f1457_ * 100) != 0)
                {
                  // init
                  double minX = _c84_._f13d4_(1,rotation,centerX,centerY);
                  double minY = _c84_._f13d4_(0,rotation,centerX,centerY);
                  double maxX = minX;
                  double maxY = minY;

                  // make 2000 points for an ellipse, to get extremities
                  // since there is no easy way to find extremities of ellipse
                  for(double angle = 0; angle < Math.PI * 2; angle += Math.PI / 1000)
                  {
                    double dx = r1 * Math.Cos(angle);
                    // The sine term is negated, which puts positive angles in the negative y
                    // direction on the drawing. The simple arc branch below relies on the same
                    // convention when it treats 90 degrees as the minimum y.
                    double dy = -_f1456_ * Math.Sin(angle);

                    // rotate each coord by the item's own angle
                    double px = centerX + _c84_._f13d4_(1,_f1457_,dx,dy) * _f18f_;
                    double py = centerY + _c84_._f13d4_(0,_f1457_,dx,dy) * _f190_;

                    // rotate(sin,cos) itself
                    double rx = _c84_._f13d4_(1,rotation,px,py);
                    double ry = _c84_._f13d4_(0,rotation,px,py);

                    // get new extremities
                    if(rx < minX) // new x min
                    {
                      minX = rx;
                    }
                    else if(rx > maxX) // new x max
                    {
                      maxX = rx;
                    }
                    if(ry < minY) // new y min
                    {
                      minY = ry;
                    }
                    else if(ry > maxY) // new y max
                    {
                      maxY = ry;
                    }
                  }
                  return new _se_(minX,minY,maxX-minX,maxY-minY);
                }
                else
                {
                  double radiusX = r1 * _f18f_;
                  double radiusY = _f1456_ * _f190_;

                  // regular
                  return new _se_(centerX - r1 * Math.Abs(_f18f_),centerY - _f1456_ * Math.Abs(_f190_),Math.Abs(2*radiusX),Math.Abs(2 * radiusY));
                }
              }

              case _f144e_.Arc:
              case _f144e_._e84_:
              {
                double minX;
                double maxX;
                double minY;
                double maxY;

                double centerX = x1 * _f18f_;
                double centerY = y1 * _f190_;

                // to set up more complex rotations for ellipses
                double radiusX = r1 * _f18f_;
                double radiusY = _f1456_ * _f190_;

                // get start and end points
                PointD startPoint = (_cc1_._f1854_(radiusX,radiusY) ?
                                 _f14b4_(_ffef_,1,1) : // circular
                                 _f14ab_(_ffef_,1,1,false)); // elliptical

                PointD endPoint = (_cc1_._f1854_(radiusX,radiusY) ?
                                 _f14b4_(end,1,1) : // circular
                                 _f14ab_(end,1,1,false)); // elliptical

                // Negative scales also force the sampled path, because the quadrant tests in the
                // simple branch assume an unmirrored arc.
                if((int)(rotation * 100) != 0 || (int)(_f1457_ * 100) != 0 || _f18f_ < 0 || _f190_ < 0)
                {
                  // for complex rotations or mirrored scales walk along the arc path
                  // and collect the extremities of each rotated point

                  // get ordered start/end points
                  double startAngle = Math.Acos(startPoint.X / Math.Abs(r1));
                  double endAngle = Math.Acos(endPoint.X / Math.Abs(r1));
                  if(_ffef_ > 180)
                  {
                    startAngle = Math.PI * 2 - startAngle;
                  }
                  if(end > 180)
                  {
                    endAngle = Math.PI * 2 - endAngle;
                  }
                  // If the start angle is past the end angle, the arc wraps through zero, so the
                  // end is moved on by a full turn to keep the loop increasing. For example, start
                  // 300 and end 30 degrees becomes 300 to 390.
                  if(startAngle > endAngle)
                  {
                    endAngle += Math.PI * 2;
                  }

                  // A filled arc is drawn as a pie and so reaches the center, which is why the box
                  // is seeded with the rotated center. A transparent arc is seeded with sentinels
                  // instead, so that only the curve counts.
                  if(_cc1_._f1857_(bg_color,Color.Transparent) == false)
                  { // pie background includes the arc center
                    maxX = minX = _c84_._f13d4_(1,rotation,centerX,centerY); // x max and x min
                    maxY = minY = _c84_._f13d4_(0,rotation,centerX,centerY);   // y max and y min
                  }
                  else
                  {
                    // The ±100000 sentinels assume that all coordinates lie well inside that
                    // range. If no sample were taken, the box would come out inverted with a
                    // negative width.
                    minX = minY = 100000;
                    maxX = maxY = -100000;
                  }

                  // now circle through arc and check for extremities
                  for(double angle = startAngle; angle <= endAngle; angle += Math.PI / 1000)
                  {
                    double dx = r1 * Math.Cos(angle);
                    double dy = -_f1456_ * Math.Sin(angle);

                    // rotate coords by the item's own angle
                    double px = centerX + _c84_._f13d4_(1,_f1457_,dx,dy) * _f18f_;
                    double py = centerY + _c84_._f13d4_(0,_f1457_,dx,dy) * _f190_;

                    // rotate(sin,cos)
                    double rx = _c84_._f13d4_(1,rotation,px,py);
                    double ry = _c84_._f13d4_(0,rotation,px,py);

                    // Independent if statements are used, not else-if, because with the sentinel
                    // seed the first sample must set both the minimum and the maximum.
                    if(rx < minX)// new x min
                    {
                      minX = rx;
                    }
                    if(rx > maxX) // new x max
                    {
                      maxX = rx;
                    }
                    if(ry < minY) // new y min
                    {
                      minY = ry;
                    }
                    if(ry > maxY) // new y max
                    {
                      maxY = ry;
                    }
                  }
                  return new _se_(minX,minY,maxX-minX,maxY-minY);
                }
                else
                {
                  // simple
                  startPoint = (_cc1_._f1854_(radiusX,radiusY) ?
                                 _f14b4_(_ffef_,_f18f_,_f190_) : // circular
                                 _f14ab_(_ffef_,_f18f_,_f190_,false)); // elliptical
                  endPoint = (_cc1_._f1854_(radiusX,radiusY) ?
                                 _f14b4_(end,_f18f_,_f190_) : // circular
                                 _f14ab_(end,_f18f_,_f190_,false)); // elliptical
                  if(_ffef_ <= end)
                  {
                    // non wrap around arc

                    // get minimum x extremity
                    if(_ffef_ <= 180 && end >= 180)
                    {
                      // arc passes 180 degrees on the left
                      minX = (centerX - radiusX);
                    }
                    else
                    {
                      minX = centerX + Math.Min(startPoint.X,endPoint.X);
                    }

                    // get maximum x extremity
                    maxX = (centerX + Math.Max(startPoint.X,endPoint.X));

                    // get minimum y extremity
                    if(_ffef_ <= 90 && end >= 90)
                    {
                      // arc passes 90 degrees
                      minY = (centerY - radiusY);
                    }
                    else
                    {
                      minY = centerY + Math.Min(startPoint.Y,endPoint.Y);
                    }

                    // get maximum y extremity
                    if(_ffef_ <= 270 && end >= 270)
                    {
                      // arc passes 270 degrees
                      maxY = (centerY + radiusY);
                    }
                    else
                    {
                      maxY = centerY + Math.Max(startPoint.Y,endPoint.Y);
                    }
                  }
                  else
                  {
                    // wrap around arc

                    // get minimum x extremity
                    if(_ffef_ <= 180 || end >= 180)
                    {
                      // arc passes 180 degrees on the left
                      minX = (centerX - radiusX);
                    }
                    else
                    {
                      minX = centerX + Math.Min(startPoint.X,endPoint.X);
                    }

                    // get maximum x extremity
                    maxX = (centerX + radiusX);

                    // get minimum y extremity
                    if(_ffef_ <= 90 || end >= 90)
                    {
                      // arc passes 90 degrees
                      minY = (centerY - radiusY);
                    }
                    else
                    {
                      minY = centerY + Math.Min(startPoint.Y,endPoint.Y);
                    }

                    // get maximum y extremity
                    if(_ffef_ <= 270 || end >= 270)
                    {
                      // arc passes 270 degrees
                      maxY = (centerY + radiusY);
                    }
                    else
                    {
                      maxY = centerY + Math.Max(startPoint.Y,endPoint.Y);
                    }
                  }

                  // A pie fill reaches the center, so the center is folded into the analytic box
                  // here, just as the sampled branch does by seeding it.
                  if(_cc1_._f1857_(bg_color,Color.Transparent) == false)
                  { // account for pie background boundary
                    minX = Math.Min(minX,centerX);
                    minY = Math.Min(minY,centerY);
                    maxX = Math.Max(maxX,centerX);
                    maxY = Math.Max(maxY,centerY);
                  }

                  return new _se_(minX,minY,maxX-minX,maxY-minY);
                }
              }

              default:
              {
                // Unhandled types, None included, are reported to the error log and yield an empty
                // box at the origin rather than an exception.
                _cc4_.Error("_f11d2_");
                return new _se_(0,0,0,0);
              }
            }
          }
        }
        /// <summary>
        /// Drawing options for symbol items
        /// </summary>
        public class _c8a_
        {
          public bool _f1513_;
          public bool _f1514_;
          public bool _f151b_;
          public bool _f151d_;
          public bool _f151e_;
          public Hashtable _f113a_;
          public Hashtable _f151f_;
          public bool _f148_;
          public bool _f1515_ = true;
          public bool _f1516_ = true;
          public bool _f1517_ = true;
          public bool _f1518_ = true;
          public bool _f1519_ = true;
          public bool _f151a_ = true;
          public bool _f151c_ = true;
          public double _f1520_ = -1;
          public double _f1098_ = 1;
          public Color _f897_ = Color.Transparent;
          public bool _f1521_ = true;

          /// <summary>
          /// Constructs drawing options
          /// </summary>
          public _c8a_(bool _f82b_, bool _f82a_, bool line_caps, bool scale, bool rotation, bool offset, bool offscreen_context)
          {
            _f1515_ = _f82b_;
            _f1516_ = _f82a_;
            _f1517_ = line_caps;
            _f1518_ = scale;
            _f1519_ = rotation;
            _f151a_ = offset;
            _f151d_ = offscreen_context;
          }
        }
      } // end of _c89_ class
      /// <summary>
      /// State of a component
      /// </summary>
      public enum State
      {
        /// <summary>
        /// normal state
        /// </summary>
        Normal = 0,
        /// <summary>
        /// selected
        /// </summary>
        Selected = 1,
        _f38f_ = 2,
        _f38e_ = 3
      }
      /// <summary>
      /// Component flag type
      /// </summary>
      public enum _f1381_
      {
        /// <summary>
        /// no flag
        /// </summary>
        None = 0,
        /// <summary>
        /// intersect posn of symbols
        /// </summary>
        Intersect = 1,
        /// <summary>
        /// ids of two (or more) components are the same
        /// </summary>
        DoubleIds = 2,
        /// <summary>
        /// off page references can't link
        /// </summary>
        LostLink = 4,
        /// <summary>
        /// animated highlight
        /// </summary>
        AnimatedHighlighted = 8,
        /// <summary>
        /// double reference ids on component terminal labels, i.e. ids of pins are not unique
        /// </summary>
        DoubleReferenceLabels = 16,
        /// <summary>
        /// flagged by project
        /// </summary>
        Flagged = 32,
        /// <summary>
        /// outside of boundary
        /// </summary>
        Outside = 64,
        /// <summary>
        /// breaker to terminal has no connection point
        /// </summary>
        UnassignedTerminal = 128,
        /// <summary>
        /// two or more terminals of a component have the same value for reference id
        /// </summary>
        DoubleTerminalReferences = 256,
        /// <summary>
        /// object references create a cycle thus we can't compute non-operating zone for protection relays correctly (and thus bails solving).
        /// </summary>
        CyclicObjectReferences = 512,
        /// <summary>
        /// has attached cable that has no end
        /// </summary>
        UnassignedCable = 1024
      }
      /// <summary>
      /// Horizontal symbol text (label) alignment
      /// </summary>
      public enum _f13ee_
      {
        /// <summary>
        /// no alignment
        /// </summary>
        None = 0,
        /// <summary>
        /// aligned to left
        /// </summary>
        Left = 1,
        /// <summary>
        /// aligned to right
        /// </summary>
        Right = 2,
        /// <summary>
        /// aligned to center
        /// </summary>
        Center = 3
      }
      /// <summary>
      /// Vertical symbol text (label) alignment
      /// </summary>
      public enum _f13ef_
      {
        /// <summary>
        /// no align
        /// </summary>
        None = 0,
        /// <summary>
        /// aligned to top
        /// </summary>
        Top = 1,
        /// <summary>
        /// aligned to bottom
        /// </summary>
        Bottom = 2,
        /// <summary>
        /// aligned to center
        /// </summary>
        Center = 3,
        /// <summary>
        /// aligned to text baseline
        /// </summary>
        Baseline = 4
      }
      /// <summary>
      /// Determines colour symbol items are drawn in
      /// </summary>
      public enum _f13f0_
      {
        /// <summary>
        /// use background colour
        /// </summary>
        Background = 0,
        /// <summary>
        /// use symbol colour
        /// </summary>
        Symbols = 1,
        /// <summary>
        /// use foreground colour
        /// </summary>
        Foreground = 2
      }
      /// <summary>
      /// interpolation type
      /// </summary>
      public enum _f13f2_
      {
        Normal = 0,
        Undefined = 1,
        Small = 2,
        /// <summary>
        /// does not interpolate
        /// </summary>
        None = 3,
        /// <summary>
        /// interpolate left point
        /// </summary>
        INTL = 4,
        /// <summary>
        /// interpolate right point
        /// </summary>
        INTR = 5,
        /// <summary>
        /// interpolate top point
        /// </summary>
        INTT = 6,
        /// <summary>
        /// interpolate bottom point
        /// </summary>
        INTB = 7,
        /// <summary>
        /// branch start continues all
        /// </summary>
        BRS = 8,
        /// <summary>
        /// branch start continues north
        /// </summary>
        BRN = 9,
        /// <summary>
        /// branch start continues east
        /// </summary>
        BRE = 10,
        /// <summary>
        /// branch start continues west
        /// </summary>
        BRW = 11,
        SNW = 12,
        SNE = 13,
        SWE = 14,
        SEW = 15,
        NSW = 16,
        NSE = 17,
        NWE = 18,
        NEW = 19,
        WES = 20,
        WEN = 21,
        WSN = 22,
        WNS = 23,
        EWS = 24,
        EWN = 25,
        ESN = 26,
        ENS = 27
      }
    }
    private class _c8b_
    {
      public long _ffef_, end, _f156d_;
      public Color color;
      public LineStyle style;
      public _c8b_(long b, long e, long w, Color c, LineStyle s)
      {
        _ffef_ = b;
        end = e;
        _f156d_ = w;
        color = c;
        style = s;
      }
    };
    /// <summary>
    /// Terminal attachment record
    /// </summary>
    public class _c8c_
    {
      /// <summary>
      /// Name of symbol this record defines attachment points for
      /// </summary>
      public string MoName;
      /// <summary>
      /// Attachment points for this specific symbol
      /// </summary>
      public _cb3_._cb4_._cb5_[] _f5cd_;
      /// <summary>
      /// Copies a _c8c_ object
      /// </summary>
      /// <returns></returns>
      public _c8c_ Clone()
      {
        // MemberwiseClone shares references. Only the attachment-point array is rebuilt, with each
        // point cloned, so edits to points on the copy do not reach the original.
        _c8c_ copy = (_c8c_)this.MemberwiseClone();
        
        if(_f5cd_ != null)
        {
          _cb3_._cb4_._cb5_[] points = new _cb3_._cb4_._cb5_[_f5cd_.Length];
          for(int i = 0; i < _f5cd_.Length; i++)
          {
            points[i] = _f5cd_[i].Clone();
          }
          copy._f5cd_ = points;
        }
        return copy;
      }
      /// <summary>
      /// Returns attachment point by name, useful for master file loading
      /// </summary>
      /// <param name="name">name of point to return</param>
      /// <returns></returns>
      public _cb3_._cb4_._cb5_ _f1588_(string name)
      {
        if(_f5cd_ != null)
        {
          // Names are compared with ordinal, case-sensitive equality. The first match wins, and a
          // null array or no match returns null.
          foreach(_cb3_._cb4_._cb5_ point in _f5cd_)
          {
            if(point.name == name)
            {
              return point;
            }
          }
        }
        return null;
      }
    }
    /// <summary>
    /// Component symbol rendering details
    /// </summary>
    public class _c8d_
    {
      /// <summary>
      /// Tag name of symbol (not actual symbol name in library though probably the same)
      /// </summary>
      public string _f1589_;
      /// <summary>
      /// True if symbol drawn in 3d
      /// </summary>
      public bool _f158a_;
      /// <summary>
      /// True if symbol info taken at runtime
      /// </summary>
      public bool _f158b_;
      /// <summary>
      /// Returns true if symbol is user defined
      /// </summary>
      public bool _f158c_
      {
        get
        {
          try
          {
            // SymbolSpecification is keyed by upper-cased tag names, so this lookup ignores the
            // case of the tag. Any exception is swallowed and reported as false.
            if(_f1589_ != null && _c5b_.SymbolSpecification.ContainsKey(_f1589_.ToUpper()))
            {
              if(_c5b_.SymbolSpecification[_f1589_.ToUpper()]._f17a1_ != null)
              {
                return true;
              }
              else
              {
                return false;
              }
            }
          }
          catch{}
          
          return false;
        }
      }
      /// <summary>
      /// Returns true if symbol is coil for computations and analysis
      /// </summary>
      public bool _f158d_
      {
        get
        {
          try
          {
            // The tag comparison is exact and case-sensitive, unlike the upper-cased lookup above.
            return (_f158a_ || (_f1589_ != null && _f1589_ == "solenoid-coil"));
          }
          catch{}
          return false;
        }
      }
      /// <summary>
      /// Makes copy of symbol info
      /// </summary>
      /// <returns>Copy of symbol info</returns>
      public _c8d_ Clone()
      {
        _c8d_ copy = (_c8d_)this.MemberwiseClone();
        return copy;
      }
    }
    /// <summary>
    /// Goto reference record
    /// </summary>
    public class _c8e_
    {
      /// <summary>
      /// Type of object referenced
      /// </summary>
      public enum _f158e_
      {
        /// <summary>
        /// No reference
        /// </summary>
        None = 0,
        /// <summary>
        /// Object
        /// </summary>
        _e85_ = 1,
        /// <summary>
        /// Page
        /// </summary>
        _e86_ = 2,
        /// <summary>
        /// Tool tip
        /// </summary>
        _e87_ = 3,
        /// <summary>
        /// Attn switch position
        /// </summary>
        _e88_ = 4,
        /// <summary>
        /// Switch position tag
        /// </summary>
        _e89_ = 5
      };
      /// <summary>
      /// The type of command this record has
      /// </summary>
      public enum _f158f_
      {
        /// <summary>
        /// No command
        /// </summary>
        None = 0,
        /// <summary>
        /// Goto object
        /// </summary>
        _e8a_ = 1,
        /// <summary>
        /// Goto page
        /// </summary>
        _e8b_ = 2,
        /// <summary>
        /// Object properties
        /// </summary>
        _e8c_ = 3,
        /// <summary>
        /// Page properties
        /// </summary>
        _e8d_ = 4,
        /// <summary>
        /// Display tool tip
        /// </summary>
        _e8e_ = 5
      };
      /// <summary>
      /// Type of reference, i.e abstraction of object being referenced
      /// </summary>
      public _c8e_._f158e_ _f1590_;
      /// <summary>
      /// The command to perform on the referenced object
      /// </summary>
      public _c8e_._f158f_ _f1591_;
      /// <summary>
      /// Name of object, tag, position etc.
      /// </summary>
      public string obj;
      /// <summary>
      /// Constructs a new goto record
      /// </summary>
      /// <param name="t">Type of reference</param>
      /// <param name="o">Name of object, tag etc.</param>
      /// <param name="a">Action to perform on component</param>
      public _c8e_(FTComponent._c8e_._f158e_ t, string o, FTComponent._c8e_._f158f_ a)
      {
        _f1590_ = t;
        _f1591_ = a;
        obj = o;
      }
      /// <summary>
      /// Converts record to a goto string menu item
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
        switch(_f1591_)
        {
          case FTComponent._c8e_._f158f_._e8a_:
            return "Goto Object";
          case FTComponent._c8e_._f158f_._e8b_:
            return "Goto Page";
          case FTComponent._c8e_._f158f_._e8c_:
            return "Object Properties...";
          case FTComponent._c8e_._f158f_._e8d_:
            return "Page Properties...";
          case FTComponent._c8e_._f158f_._e8e_:
            return "Display Tool Tip";
          default:
            return "";
        }
      }
    }
    /// <summary>
    /// Component symbol info.
    /// </summary>
    public class _c8f_
    {
      /// <summary>
      /// Number of instances
      /// </summary>
      public int count;
      /// <summary>
      /// Symbol name
      /// </summary>
      public string sym_name;
      /// <summary>
      /// Symbol tag name
      /// </summary>
      public string _f1593_;
    }
    /// <summary>
    /// Component attn class
    /// </summary>
    public class _c90_
    {
      /// <summary>
      /// Unique id for this attribute, not transferred in import or export files.
      /// </summary>
      private string _f4ab_;
      /// <summary>
      /// Name, unique within component
      /// </summary>
      public string name;
      /// <summary>
      /// Attn unit, computer/user interface type
      /// </summary>
      public string _f1594_;
      /// <summary>
      /// Value for attn
      /// </summary>
      public string value;
      /// <summary>
      /// Description text, visible in attributes dialog
      /// </summary>
      public string comment;
      /// <summary>
      /// True if inherited
      /// </summary>
      public bool inherited;
      /// <summary>
      /// Component that this record represents attributes for
      /// </summary>
      public FTComponent _f1595_;
      /// <summary>
      /// Used during match/update/fill to map attributes to their copies
      /// </summary>
      public _c90_ _f13ca_;
      /// <summary>
      /// Gets unique id for this attn
      /// </summary>
      public string id
      {
        get
        {
          return this._f4ab_;
        }
      }
      /// <summary>
      /// Makes copy of attn
      /// </summary>
      /// <param name="new_id">True to assign fresh unique id, false for copy</param>
      /// <returns>Copied attn</returns>
      public _c90_ Clone(bool new_id)
      {
        // The copy shares its string references and owner with the original. By default it also
        // keeps the same ID, and the private string id is never changed here.
        _c90_ copy = (_c90_)this.MemberwiseClone();
        
        // fix id
        if (new_id)
        {
          copy.ID = _c5b_._f1067_;
        }

        // link for mapping in fill, update, match
        _f13ca_ = copy;
        copy._f13ca_ = this;

        return copy;
      }
      /// <summary>
      /// Unique id, stored in master lib, and for mapping at runtime.
      /// </summary>
      public long ID = _c5b_._f1067_;

      /// <summary>
      /// Constructs a new component attn.
      /// </summary>
      /// <param name="name_str">Name of attn</param>
      /// <param name="_f1601_">Value of attn</param>
      /// <param name="_f2037_">Comment string for attn</param>
      public _c90_(string name_str, string _f1601_, string _f2037_)
      {
        this.name = name_str;
        this.value = _f1601_;
        this.comment = _f2037_;
      }
      /// <summary>
      /// Constructs a new component attn.
      /// </summary>
      /// <param name="_ffb9_">Unique id of attn</param>
      /// <param name="name_str">Name of attn</param>
      /// <param name="_f1601_">Value of attn</param>
      /// <param name="_f2037_">Comment string for attn</param>
      public _c90_(string _ffb9_, string name_str, string _f1601_, string _f2037_)
      {
        _f4ab_ = _ffb9_;
        this.name = name_str;
        this.value = _f1601_;
        this.comment = _f2037_;
      }
      /// <summary>
      /// Associates a specific attn with its component and maps this to its unique id
      /// </summary>
      /// <param name="_fa67_">mapping hash</param>
      /// <param name="containing_comp">component we are using</param>
      public void _f109e_(Hashtable _fa67_, FTComponent containing_comp)
      {
        // The attribute is stored under ID and its owner under -ID in the same table, so an ID of
        // zero would collide with itself. Hashtable.Add throws on a duplicate ID.
        _fa67_.Add(ID,this);
        _fa67_.Add(-ID,containing_comp);
      }
      /// <summary>
      /// Associates a specific attn with the line it belongs to and maps this to its unique id
      /// </summary>
      /// <param name="_fa67_">mapping hash</param>
      /// <param name="containing_line">line we are mapping attn for</param>
      public void _f109e_(Hashtable _fa67_, _c80_ containing_line)
      {
        _fa67_.Add(ID,this);
        _fa67_.Add(-ID,containing_line);
      }
      /// <summary>
      /// Associates a specific attn with Node it belongs to and maps this to its unique id
      /// </summary>
      /// <param name="_fa67_">mapping hash</param>
      /// <param name="containing_node">Node we are using</param>
      public void _f109e_(Hashtable _fa67_, _c60_ containing_node)
      {
        _fa67_.Add(ID,this);
        _fa67_.Add(-ID,containing_node);
      }
      /// <summary>
      /// Associates a specific attn with circuit we are using and maps this to its unique id
      /// </summary>
      /// <param name="_fa67_">mapping hash</param>
      /// <param name="containing_circ">circuit we are using</param>
      public void _f109e_(Hashtable _fa67_, _c64_ containing_circ)
      {
        _fa67_.Add(ID,this);
        _fa67_.Add(-ID,containing_circ);
      }
      /// <summary>
      /// Copies selected attn rows to the clipboard and optionally removes them
      /// </summary>
      /// <param name="dataGridAttribs">grid of attributes</param>
      /// <param name="do_copy">True to do copy</param>
      /// <param name="do_cut">True to remove selected rows, false to leave rows</param>
      public static void _f1596_(DataGridView dataGridAttribs, bool do_copy, bool do_cut)
      {
        try
        {
          // copy
          if(do_copy)
          {
            // 1st copy the rows into an array in grid order
            string[,] cells = new string[dataGridAttribs.RowCount, dataGridAttribs.ColumnCount];
            foreach(DataGridViewRow r in dataGridAttribs.SelectedRows)
            {
              if(r.Tag != null && r.Tag is _c90_)
              {
                _c90_ attrib = (_c90_)r.Tag;
                for(int col = 0; col < r.Cells.Count; col++)
                {
                  DataGridViewCell cell = r.Cells[col];

                  // name is a special case, pull from tag cos might be lingual replacement
                  if(col == 0 && cell.ReadOnly == true)
                  {
                    // no label set, use id
                    if(attrib.id != null)
                    {
                      cells[r.Index, col] = attrib.id;
                    }
                    else // no label or id, use name
                    {
                      cells[r.Index, col] = attrib.name; 
                    }
                  }
                  else if(cell.Value != null)
                  {
                    // A string stored in the cell tag takes priority over the displayed value.
                    if(cell.Tag != null && cell.Tag is string)
                    { // get correct tag if it exists as versions of tags may not be grid tags
                      cells[r.Index, col] = cell.Tag.ToString();
                    }
                    else
                    {
                      cells[r.Index, col] =cell.Value.ToString();
                    }
                  }
                }
              }
            }

            // Then copy the cells into a string and then copy it to the clipboard
            StringBuilder Sb = new StringBuilder();
            for (int r = 0; r < dataGridAttribs.RowCount; r++)
            {
              // Only rows whose every cell was filled are written. A selected row with any null
              // value, and every unselected row, is skipped. Each field is followed by a tab,
              // including the last one.
              bool complete = true;
              for (int c = 0; c < dataGridAttribs.ColumnCount; c++)
              {
                if (cells[r, c] == null)
                {
                  complete = false;
                  break;
                }
              }
              if(complete)
              {
                for (int c = 0; c < dataGridAttribs.ColumnCount; c++)
                {
                  if (cells[r, c] != null)
                  {
                    Sb.Append(cells[r, c]);
                  }
                  Sb.Append("\t");
                }
                Sb.Append(Environment.NewLine);
              }
            }

            // Set text to clipboard
            if (Sb.Length > 0)
            {
              DataObject o = new DataObject();
              o.SetText(Sb.ToString());
              Clipboard.Clear();
              // Passing true keeps the text on the clipboard after the application exits.
              Clipboard.SetDataObject(o, true);
            }
          }
          if(do_cut && dataGridAttribs.SelectedRows.Count > 0)
          {
            // The selection is copied to an array first, because removing rows while iterating
            // SelectedRows would change the collection.
            DataGridViewRow[] rows = new DataGridViewRow[dataGridAttribs.SelectedRows.Count];
            dataGridAttribs.SelectedRows.CopyTo(rows, 0);
            foreach(DataGridViewRow r in rows)
            {
              // The new-row placeholder cannot be removed from a grid, so it is skipped.
              if(r.IsNewRow == false)
              {
                dataGridAttribs.Rows.Remove(r);
              }
            }
          }
        }
        catch{}
      }
      /// <summary>
      /// Paste text into grid from clipboard
      /// </summary>
      /// <param name="_f599_">grid to paste into</param>
      public static void _f1597_(DataGridView _f599_)
      {
        try
        {
          if (Clipboard.ContainsText())
          {
            // small grid has no inherited column
            bool smallGrid = (_f599_.ColumnCount < 4);

            string str = Clipboard.GetText();
            // Blank lines are dropped, and lines split on the platform newline only. Text using
            // bare \n stays as one line.
            string[] lines = str.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
            if (str.Length > 0)
            {
              foreach (string line in lines)
              {
                // Leading tabs are trimmed. Because copy writes a trailing tab, the split always
                // yields a trailing empty field, so a name and value line has three fields.
                string[] fields = line.TrimStart(new char[] { '\t' }).Split(new char[] {'\t'});
                // A line needs at least a name and a value. A single field is ignored.
                if (fields.Length > 1)
                {
                  bool found = false;
                  foreach(DataGridViewRow row in _f599_.Rows)
                  {
                    if(row.Cells[0].Value is string)
                    {
                      string rowName = row.Cells[0].Value.ToString();
                      // Matching is by exact, case-sensitive first-column text, and only the first
                      // matching row is updated.
                      if(fields[0] == rowName) // if names are equal
                      {
                        found = true;

                        row.Cells[1].Value = fields[1];

                        // if is small grid, we are at end
                        if(fields.Length <= 2)
                        {
                          break;
                        }

                        if(smallGrid)
                        {
                          if(fields.Length <= 3)
                          {
                            break;
                          }
                          row.Cells[2].Value = fields[2];
                          break;

                        }
                        else if(fields[2].ToLower() == "true")
                        {
                          row.Cells[2].Value = true;
                        }
                        else if(fields[2].ToLower() == "false")
                        {
                          row.Cells[2].Value = false;
                        }

                        // if not small grid, check for comment field
                        if(fields.Length <= 3)
                        {
                          break;
                        }
                        row.Cells[3].Value = fields[3];
                        break;
                      }
                    }
                  }

                  // add new row if not yet found
                  if(found == false)
                  {
                    DataGridViewRow newRow = new DataGridViewRow();
                    // A pasted row that matches no existing name becomes a new attribute with an
                    // empty value and comment. The grid's own handling must pick up the pasted
                    // cells from this row.
                    newRow.Tag = new _c90_(fields[0],"","");

                    if(smallGrid)
                    {
                      DataGridViewCell[] cells = new DataGridViewCell[3];
                      cells[0] = new DataGridViewTextBoxCell();
                      cells[1] = new DataGridViewTextBoxCell();
                      cells[2] = new DataGridViewTextBoxCell();
                      newRow.Cells.AddRange(cells);
                      cells[0].Tag = fields[0]; // name
                      cells[0].Value = fields[0];
                      cells[1].Tag = fields[1]; // value
                      cells[1].Value = fields[1];
                      if(fields.Length > 3)
                      {
                        cells[2].Value = fields[2];
                      }
                    }
                    else
                    {
                      DataGridViewCell[] cells = new DataGridViewCell[4];
                      cells[0] = new DataGridViewTextBoxCell();
                      cells[1] = new DataGridViewTextBoxCell();
                      cells[2] = new DataGridViewCheckBoxCell();
                      cells[3] = new DataGridViewTextBoxCell();
                      newRow.Cells.AddRange(cells);
                      cells[0].Tag = fields[0]; // name
                      cells[0].Value = fields[0];
                      cells[1].Tag = fields[1]; // value
                      cells[1].Value = fields[1];
                      if(fields.Length > 2)
                      {
                        // Unlike the update path above, this test is case-sensitive. Only the
                        // exact text "True" sets the checkbox.
                        if(fields[2] == "True")
                        {
                          cells[2].Value = true;
                        }
                        if(fields.Length > 3)
                        {
                          cells[3].Value = fields[3]; // comment
                        }
                      }
                    }

                    // add new row
                    _f599_.Rows.Add(newRow);
                  }
                }
              }
            }
          }
        }
        catch{}   
      }
    }
    /// <summary>
    /// Attribute label display record
    /// </summary>
    public partial class _c91_
    {
      /// <summary>
      /// Linked id
      /// </summary>
      public long _f49f_;
      /// <summary>
      /// Value of attn, i.e. 30.7, 120 or "Hello" or "19:23:48"
      /// </summary>
      public string _f15bf_;
      /// <summary>
      /// Text visualized
      /// </summary>
      public string _f109a_;
      /// <summary>
      /// Text label for attn, i.e. IBase
      /// </summary>
      public string _f109c_;
      /// <summary>
      /// Leading format tags in label, i.e. values formatting from master library
      /// </summary>
      public string _f15c0_;
      /// <summary>
      /// Trailing format tags in label, i.e. values formatting from master library
      /// </summary>
      public string _f15c2_;
      /// <summary>
      /// just the value without its label and leading format, i.e "19:23:48"
      /// </summary>
      public string _f109b_;
      /// <summary>
      /// Whether this attn hidden
      /// </summary>
      public bool _f15c6_;
      public bool _f15c8_;
      /// <summary>
      /// Make copy of a _c91_ object
      /// </summary>
      /// <returns>Copied _c91_</returns>
      public _c91_ Clone()
      {
        // The new object created here is discarded; the shallow copy that follows is the result.
        _c91_ result = new _c91_();
        result = (_c91_)this.MemberwiseClone();
        return result;
      }

      /// <summary>
      /// Combines the given format with the label and value, also has place holders for %IN%, %CT%, %CM%, %LC% and %CN%
      /// </summary>
      /// <param name="format_str">Format for the label</param>
      /// <param name="_f1133_">Value to be put in for %IN%, i.e "IBase"</param>
      /// <param name="_f1134_">Value to be put in for %CT%, i.e "120"</param>
      /// <param name="_f1135_">Prefix put in front of the result, tabs and nulls removed</param>
      /// <param name="cm_pre">Prefix for comment, "\0" to keep the format's own prefix</param>
      /// <param name="_f1136_">Comment string</param>
      /// <param name="cm_post">Suffix for comment, "\0" to keep the format's own suffix</param>
      /// <param name="_f1137_">Value to be put in for %LC%</param>
      /// <param name="cn_id">Value to be put in for %CN%, i.e "CB7"</param>
      /// <returns></returns>
      public static string _f15c9_(string format_str, string _f1133_, string _f1134_, string _f1135_, string cm_pre, string _f1136_, string cm_post, string _f1137_, string cn_id)
      {
        try
        {
          // An empty or null format falls through to the comment fallback below.
          if(format_str != null && format_str.Length > 0)
          {
            // Each placeholder lives in a square-bracket group. If its value is empty, the whole
            // group, with its surrounding literal text, is removed; otherwise only the brackets
            // go, keeping the text around the value. For example, with IN = "IBase", "[I=%IN%A]"
            // becomes "I=IBaseA".
            if(_f1133_ == null || _f1133_.Length < 1)
            {
              format_str = Regex.Replace(format_str,@"\[[^\[\]]*?%IN%[^\[\]]*?\]","");
            }
            else
            {
              // The value is inserted directly into the replacement pattern, so a "$" sequence
              // inside it would be read as a group reference. Groups cannot contain brackets, so
              // nested brackets are not matched.
              format_str = Regex.Replace(format_str,@"\[(?<pre>[^\[\]]*?)%IN%(?<post>[^\[\]]*?)\]","${pre}" + _f1133_+ "${post}");
            }

            if(_f1134_ == null || _f1134_.Length < 1)
            {
              format_str = Regex.Replace(format_str,@"\[[^\[\]]*?%CT%[^\[\]]*?\]","");
            }
            else
            {
              format_str = Regex.Replace(format_str,@"\[(?<pre>[^\[\]]*?)%CT%(?<post>[^\[\]]*?)\]","${pre}" + _f1134_+ "${post}");
            }

            if(_f1136_ == null || _f1136_.Length < 1)
            {
              format_str = Regex.Replace(format_str,@"\[[^\[\]]*?%CM%[^\[\]]*?\]","");
            }
            else
            {
              // only if comment specified
              format_str = Regex.Replace(format_str,@"\[(?<pre>[^\[\]]*?)%CM%(?<post>[^\[\]]*?)\]",
                                          (cm_pre == "\0" ? "${pre}" : cm_pre)+ _f1136_ + (cm_post == "\0" ? "${post}" : cm_post));
            }

            if(_f1137_ == null || _f1137_.Length < 1)
            {
              format_str = Regex.Replace(format_str,@"\[[^\[\]]*?%LC%[^\[\]]*?\]","");
            }
            else
            {
              format_str = Regex.Replace(format_str,@"\[(?<pre>[^\[\]]*?)%LC%(?<post>[^\[\]]*?)\]","${pre}" + _f1137_+ "${post}");
            }

            if(cn_id == null || cn_id.Length < 1)
            {
              format_str = Regex.Replace(format_str,@"\[[^\[\]]*?%CN%[^\[\]]*?\]","");
            }
            else
            {
              format_str = Regex.Replace(format_str,@"\[(?<pre>[^\[\]]*?)%CN%(?<post>[^\[\]]*?)\]","${pre}" + cn_id + "${post}");
            }

            // The prefix is added after all substitutions, with tabs and NUL characters removed,
            // so brackets in the prefix are never treated as groups.
            if(!String.IsNullOrEmpty(_f1135_))
            {
              format_str = _f1135_.Replace("\t","").Replace("\0","") + format_str;
            }
            return format_str;
          }
        }
        catch {}

        // no format, fall back to the comment
        if(_f1136_ != null && _f1136_.Length >= 1)
        {
          return _f1136_;
        }

        return "<?>";
      }

      /// <summary>
      /// Combines using _c91_ object as info for item.
      /// </summary>
      /// <param name="format_str">Format for the label</param>
      /// <param name="d">_c91_ record to use</param>
      /// <returns>combined label</returns>
      public static string _f15c9_(string format_str, _c91_ d)
      {
        // Fields are passed positionally in the order of the method's parameters, and the last
        // placeholder value is always null, so any group containing it is removed.
        return _c91_._f15c9_(format_str, d._f109a_, d._f109c_, d._f15c0_, d._f15c1_, d._f15c2_, d._f15c3_,d._f109b_, null);
      }
    
    }
  }

}

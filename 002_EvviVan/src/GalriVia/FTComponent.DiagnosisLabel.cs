/*
 * Paints a component's diagnosis label onto the circuit canvas while the diagnosis display option
 * is on. The component's diagnosis text is translated first. Its outline is then filled and
 * stroked at the current zoom and offset. The label is measured in one pass of _f2909_ and drawn
 * in a second pass. Between the two passes, if the measured text no longer fits, the component's
 * extent and first layer rectangle are resized around the same center, so the drawing pass uses
 * the new size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static GalriVia.FTObject;

namespace GalriVia
{
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        #region Paint

        /// <summary>
        /// Draws this component's diagnosis box and label into g; R is the area to repaint, zoom
        /// scales model coordinates and _f2f2_ is added afterwards as a screen offset.
        /// </summary>
        public void _f2910_(
            FTCircuit _f288_, Rectangle R, Graphics g,
            _c14b_ _f33e_,
            Point _f2f2_, 
            double zoom, 
            Dictionary<long, FTConnector> all_connectors,
            _c1d4_._c1da_ _f74d_,
            SolidBrush _f378_)
        {
            // Any exception raised while painting is caught and discarded, so the label is skipped
            // for this paint without stopping the caller.
            try
            {
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                {
                    var comp = this;

                    // Components with no diagnosis text draw nothing.
                    if (!String.IsNullOrEmpty(comp._e13c_._f2ad8_))
                    {

                        var param = SharedResources.TransProg(comp._e13c_._f2ad8_, true);

                        //Draw the object if its visible range intersects with the damaged rectangle
                        //or the damaged rectangle hasn't been computed.

                        _c166_._c167_._c168_ info = new _c166_._c167_._c168_();

                        Rectangle visualBounds = comp.GraphProps._f276b_(0, 0, zoom);
                        visualBounds.Inflate(100, 100);   //100 = rough estimate of look ahead for visual properties label, arrows, etc

                        // An empty repaint area (both sides under 1) counts as "not yet computed"
                        // and always draws; otherwise the component must intersect R, unless
                        // _f2747_ is anything but None.
                        if (!((R.Width >= 1 || R.Height >= 1) && !R.IntersectsWith(visualBounds)) 
                            
                            || !(comp.GraphProps._f2747_ == ComponentGraphics._f273c_.None))
                        {
                            //Use the 'extent,' and draw a rectangle around it.
                            var transform = new RectangleD(
                                    comp.GraphProps.origin.X,
                                    comp.GraphProps.origin.Y,
                                    comp.GraphProps.extent.Width,
                                    comp.GraphProps.extent.Height
                            );

                            transform = GraphProps._f2767_();

                            // Scaling comes before the offset so that _f2f2_ stays in screen
                            // pixels and is not multiplied by zoom.
                            transform.X *= zoom;
                            transform.Y *= zoom;
                            transform.Width *= zoom;
                            transform.Height *= zoom;
                            transform.Offset(_f2f2_.X, _f2f2_.Y);

                            PointD[] hull;
                            // This branch fills and outlines the rectangle directly. Every other
                            // rotation goes through the polygon branch below.
                            if (FTCompare._f2fe1_(GraphProps.rotation) || FTCompare._f2fe0_(GraphProps.rotation, 180))
                            {
                                ComponentGraphics._c12c_._s23_.FillRectangle(g, SharedResources._f2535_, transform);
                                if (comp.GraphProps.state == ComponentGraphics.State.Selected || comp.GraphProps.state == ComponentGraphics.State._f6c5_)
                                    ComponentGraphics._c12c_._s23_.FillRectangle(g, _f378_, transform);
                                ComponentGraphics._c12c_._s23_.DrawRectangle(g, SharedResources._f25d7_(Color.Black, 1 * zoom), transform);
                            }
                            else
                            {
                                // The scaled rectangle is turned into a polygon using the
                                // component's rotation. It is filled with the same brushes as the
                                // rectangle case.
                                hull = _f26ce_(transform, GraphProps.rotation);
                                ComponentGraphics._c12c_._s23_.FillPolygon(g, SharedResources._f2535_, hull);
                                if (comp.GraphProps.state == ComponentGraphics.State.Selected || comp.GraphProps.state == ComponentGraphics.State._f6c5_)
                                    ComponentGraphics._c12c_._s23_.FillPolygon(g, _f378_, hull);

                                // The first point is copied to the end so that DrawLines closes
                                // the outline back to its start.
                                var rect_envolvente = new PointD[hull.Length + 1];
                                for (int j = 0; j < hull.Length; j++)
                                    rect_envolvente[j] = hull[j];
                                rect_envolvente[hull.Length] = hull[0];
                                ComponentGraphics._c12c_._s23_.DrawLines(g, SharedResources._f25d7_(Color.Black, 1 * zoom), rect_envolvente);
                            }

                            //temporarily store the tranlated string
                            info.param = param;

                            // _f296_ is always the opposite of _f203a_, which is true whenever the
                            // circuit's mode is anything but None.
                            info._f203a_ = (!(_f288_._f203a_ == FTCircuit._f2039_.None));
                            info._f296_ = !info._f203a_;

                            info.decimals = SharedResources._f2571_;

                            double widthHint = 0;

                            comp.GraphProps._f0_ = 1;

                            // In this first call the second-to-last argument is true. Its returned
                            // width is used only to decide whether the component must be resized.
                            double NumStringWidth = comp._f2909_(all_connectors, info, g, _f33e_, zoom, _f288_._f1ddc_, _f2f2_, true, _f288_._f203a_, _f74d_, true, ref widthHint);
                            // Example with extent width 100: a width of 110 exceeds 104, so the
                            // extent grows to 118. A width of 50 is below 60, so it shrinks to 58.
                            // A width of 80 leaves it unchanged.
                            if (NumStringWidth > comp.GraphProps.extent.Width + 4 || NumStringWidth < comp.GraphProps.extent.Width - 40)
                            {
                                var oldCenter = comp.GraphProps.center;
                                comp.GraphProps.extent = new _s19_(NumStringWidth + 8, comp.GraphProps.extent.Height);
                                // The new origin is taken from the center saved before the resize,
                                // so the box grows or shrinks evenly on both sides.
                                comp.GraphProps.origin.X = oldCenter.X - comp.GraphProps.extent.Width / 2;
                                var rect = comp.GraphProps.Layers[0]._f28a7_[0];
                                var extentWidth = NumStringWidth + 8;
                                var extentHeight = rect.h;
                                
                                // Layer 0's first shape is rebuilt centered on the component's
                                // local origin at the new size, keeping its thickness, colors and
                                // style.
                                rect._f27c9_(new PointD(-extentWidth / 2, -extentHeight / 2), new _s19_(extentWidth, extentHeight), rect.thickness, rect._f2503_, rect._f20c7_, rect.style);
                                comp.GraphProps._f28aa_(new ComponentGraphics._c12c_._s23_[] { rect }, 0);
                                comp._f20a1_();
                            }

                            // The second call passes false in the same position and draws the
                            // label against the possibly resized graphics.
                            comp._f2909_(all_connectors, info, g, _f33e_, zoom, _f288_._f1ddc_, _f2f2_, true, _f288_._f203a_, _f74d_, false, ref widthHint);
                        }
                    }


                }
            }
            catch
            {

            }
        }

        #endregion Paint
    }
}

/*
 * Finds components, connectors, lines and attributes in Components by cable, designation or id,
 * and renders the circuit into a new Bitmap. Each lookup walks Components in order. Single-result
 * lookups return the first match or null, and array lookups return null instead of an empty array.
 * The GetBitmap overloads all funnel into the eight-argument version. That version measures the
 * extent with GetRealExtent, works out zoom and offsets, and draws through _f21f4_, which forwards
 * to DrawCircuit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Only components of type _e139_ with a non-null _e139_ and cables list are examined, and
        /// the first one owning a cable whose _f7c_ equals cableId is returned.
        /// </summary>
        public FTComponent FindComponentByCable(long cableId)
        {
            foreach (FTComponent v in Components)
            {
                if (v._f26c6_ == FTObject.ObjectType._e139_)
                {
                    if (v._e139_ != null
                     && v._e139_.cables != null)
                    {
                        foreach (FTComponent._c140_._c141_ c in v._e139_.cables)
                        {
                            if (c._f7c_ == cableId) return v;
                        }
                    }
                }
            }
            return null;
        }

        public FTComponent FindByDesignation(string designation, FTProject prj)
        {
            // The format is computed once before the loop, so every candidate is compared against
            // the same format.
            DesignationFormat format = _f213d_(prj);
            foreach (FTComponent v in Components)
            {
                if (v._f26c6_ == FTObject.ObjectType.Component)
                {
                    // When _f2a86_._f2a7f_ is set, a component matches on either its raw
                    // designation or the string _f2a8d_ builds from the format with empty-string
                    // arguments; otherwise only the raw designation counts.
                    if (v._f2a86_._f2a7f_)
                    {
                        if (v.designation == designation) return v;
                        if (v._f2a8d_(format, true, "", "", "", "", "", "")
                            == designation)
                        {
                            return v;
                        }
                    }
                    else
                    {
                        if (v.designation == designation) return v;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every component whose _f2a3b_ has this ID; callers must null-check, since no
        /// match gives null rather than an empty array.
        /// </summary>
        public FTComponent[] _f21f0_(long id)
        {
            List<FTComponent> arr = new List<FTComponent>();
            foreach (FTComponent v in Components)
            {
                if (v._f2a3b_ != null && v._f2a3b_.ID == id) arr.Add(v);
            }
            if (arr.Count > 0) return arr.ToArray();
            else return null;
        }

        public FTConnector[] _f21f2_(long id)
        {
            List<FTConnector> arr = new List<FTConnector>();
            foreach (FTComponent v in Components)
            {
                // Enumerating a component yields its connectors; only connectors with a non-null
                // _f2b19_ whose _f82_ equals id are collected.
                foreach (FTConnector p in v)
                {
                    if (p._f2b19_ != null)
                    {
                        if (p._f2b19_._f82_ == id)
                        {
                            arr.Add(p);
                        }
                    }
                }
            }
            if (arr.Count > 0) return arr.ToArray();
            else return null;
        }

        /// <summary>
        /// Checks the component before its connectors and a connector before its line, so if ids
        /// collide the earlier object in that order is returned.
        /// </summary>
        public FTObject _f21f3_(long id)
        {
            foreach (FTComponent v in Components)
            {
                if (v.ID == id) return v;
                foreach (FTConnector p in v)
                {
                    if (p.ID == id) return p;
                    if (p.line != null)
                        if (p.line.ID == id) return p.line;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches a component's own attributes before the attributes of lines on its connectors;
        /// ref_obj receives the owning component or line, or null when nothing matches.
        /// </summary>
        public FTComponent.ComponentAttribute FindAttributeById(long id, out FTObject ref_obj)
        {
            foreach (FTComponent v in Components)
            {
                foreach (FTComponent.ComponentAttribute f in v._f2ae9_)
                {
                    if (f.ID == id)
                    {
                        ref_obj = v;
                        return f;
                    }
                }
                foreach (FTConnector p in v)
                {
                    if (p.line != null)
                    {
                        foreach (FTComponent.ComponentAttribute f in p.line._f2ae9_)
                        {
                            if (f.ID == id)
                            {
                                ref_obj = p.line;
                                return f;
                            }
                        }
                    }
                }
            }
            ref_obj = null;
            return null;
        }

        public Bitmap GetBitmap(Graphics g, int w, int h, double zoom)
        {
            return GetBitmap(g, w, h, zoom, false, 0, null);
        }

        public Bitmap GetBitmap(int w, int h, int restype)
        {
            // With no Graphics, w and h must be positive, because a zero size reads
            // g.VisibleClipBounds on null; the resulting exception is caught and null is returned.
            return GetBitmap(null, w, h, 0.0, false, restype, null);
        }

        public Bitmap GetBitmap(Graphics g, int w, int h, double zoom, bool force_width, int restype, BackgroundWorker bw)
        {
            // Passes -1 as z_index, the same value then given to GetRealExtent and _f21f4_.
            return GetBitmap(g, w, h, -1L, zoom, force_width, restype, bw);
        }

        public Bitmap GetBitmap(Graphics g, int w, int h, long z_index, double zoom, bool force_width, int restype,
            BackgroundWorker bw)
        {
            // An empty circuit yields null without allocating a bitmap.
            if (Components.Count > 0)
            {
                try
                {
                    // Get maximum size of the circuit's canvas
                    int width = w > 0 ? w : (int)g.VisibleClipBounds.Width;
                    int height = h > 0 ? h : (int)g.VisibleClipBounds.Height;
                    FTComponent.ComponentGraphics._c12c_._c12f_ arg = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true,
                        true, true, true, true);
                    arg._f2892_ = true;
                    //Arguments for getting circuit sizes
                    RectangleD r = GetRealExtent(z_index, arg);

                    // Height is recomputed from the extent's aspect ratio, e.g. width 800 with a
                    // 400x100 extent gives height 200.
                    if (force_width)
                        height = (int)(width * r.Height / r.Width);

                    //Zoom factor
                    double rcl_zoom = 1.0;
                    double zoom2 = 0.0; // zoom inside image
                    Rectangle cl = new Rectangle(0, 0, width, height);

                    //Zoom calculations
                    if (zoom > 0) // predefined zoom
                    {
                        rcl_zoom = zoom;
                    }
                    else
                    {
                        // Fit mode shrinks cl by 1 pixel per side, e.g. 800x600 becomes 798x598.
                        // rcl_zoom is then min(598/r.Height, 798/r.Width), or 1 when the extent is
                        // under one unit in either direction.
                        zoom2 = 1;
                        cl.Inflate((int)(-zoom2), (int)(-zoom2));
                        if (r.Height < 1 || r.Width < 1)
                            rcl_zoom = 1;
                        else
                            rcl_zoom = Math.Min(cl.Height / r.Height, cl.Width / r.Width);
                    }

                    Bitmap rcl;
                    // A restype below 1 uses the default pixel format; otherwise
                    // SharedResources._f25b3_ supplies it.
                    if (restype < 1)
                        rcl = new Bitmap(width, height);
                    else
                        rcl = new Bitmap(width, height, SharedResources._f25b3_(restype));

                    using (Graphics g2 = Graphics.FromImage(rcl))
                    {
                        g2.Clear(Color.White);
                        // Centres the extent. For r.X=10, r.Width=100, cl.Width=798, rcl_zoom=5
                        // and zoom2=1: (798-500)/5/2=29.8 and 1/5=0.2, so x_offset =
                        // -(0.2-10+29.8) = -20.
                        double x_offset = -(((zoom2 / rcl_zoom) - r.X) + (((double)cl.Width) - r.Width*rcl_zoom)/rcl_zoom/2);
                        double y_offset = -(((zoom2 / rcl_zoom) - r.Y) + (((double)cl.Height) - r.Height*rcl_zoom)/rcl_zoom/2);

                        _s19_ offset = new _s19_(x_offset, y_offset);

                        // Drawing uses 99% of the computed zoom, with no selection and no cache; a
                        // false result disposes the bitmap and returns null.
                        if (!_f21f4_(g2, z_index, offset, rcl_zoom*0.99, false, false, bw))
                        {
                            rcl.Dispose();
                            return null;
                        }
                    }
                    return rcl;
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Invisible components never match. A positive z_index matches components whose _f2a3b_.ID
        /// equals it; otherwise only components with a null _f2a3b_ match.
        /// </summary>
        private static bool _f367_(FTComponent comp, long z_index)
        {
            if (z_index > 0)
            {
                if (comp._f2a3b_ != null
                        && comp.GraphProps.visible)
                    return comp._f2a3b_.ID == z_index;
            }
            else
            {
                if (comp.GraphProps.visible)
                    return comp._f2a3b_ == null;
            }
            return false;
        }

        public bool _f21f4_(Graphics g, long z_index, _s19_ offset, double zoom, bool show_selection,
            bool use_drawing_cache,
            BackgroundWorker bw)
        {
            // Forwards with no project and null for DrawCircuit's eighth argument.
            return DrawCircuit(g, z_index, offset, zoom, show_selection, use_drawing_cache, null, null, bw);
        }

        public bool _f21f4_(Graphics g, long z_index, _s19_ offset, double zoom, bool show_selection, 
            bool use_drawing_cache, FTProject prj, BackgroundWorker bw)
        {
            return DrawCircuit(g, z_index, offset, zoom, show_selection, use_drawing_cache, prj, null, bw);
        }
    }
}

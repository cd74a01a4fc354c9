using System;
using System.Xml.Serialization;
using static System.Math;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTComponent : FTManipulationBox, System.Collections.IEnumerable
    {
        #region Component elements
        public partial class _c87_
        {
            public partial class _c89_
            {
                /// <summary>
                /// An individual component element. Component elements are the
                /// drawable pieces that comprise an individual component.
                /// </summary>
                public partial struct _s1f_
                {
                    /// <summary>
                    /// The fields below are shared between element types. x_ext holds x2 for lines,
                    /// the width for boxes and the start angle for arcs. y_ext holds y2, the height
                    /// or the end angle. rad_x holds r1 or the text height. rad_y holds r2, the
                    /// text stretch or the image link flag.
                    /// </summary>
                    private double x;
                    /// <summary>
                    /// For circles, ellipses, arcs and sectors, x and y are the centre rather than
                    /// a corner.
                    /// </summary>
                    private double y;
                    private double x_ext;
                    private double y_ext;
                    private double rad_x;
                    private double rad_y;
                    private double angle;
                    private double[] x_arr;
                    private double[] y_arr;
                    public Color line_color;
                    public Color bg_color;
                    private _f144e_ type;
                    public LineStyle style;
                    /// <summary>
                    /// Symbols for the beginning and ending of the line.
                    /// </summary>
                    public _f17b6_ start;
                    /// <summary>
                    /// Circles and ellipses always get Arrow here and in start, whatever the caller
                    /// wants.
                    /// </summary>
                    public _f17b6_ end_sym;
                    public _f13ee_ h_align;
                    public _f13ef_ v_align;
                    /// <summary>
                    /// The text property reads and writes index 0, so this array must hold at least
                    /// one entry before it is used.
                    /// </summary>
                    public string[] text_lines;
                    public double[] values;
                    /// <summary>
                    /// This field also backs the comment property, so markers keep their comment
                    /// here.
                    /// </summary>
                    public string font_name;
                    public FontStyle f_attrib;
                    public long idd;
                    /// <summary>
                    /// Clone does not copy this reference, so a clone shares the same image object.
                    /// </summary>
                    private _c5b_._c5d_ image;
                    public double thickness;

                    public static bool global_flag
                    {
                        get
                        {
                            return _c5b_._f101d_;
                        }
                    }

                    /// <summary>
                    /// Get or set the first line of the text.
                    /// </summary>
                    public string text
                    {
                        get
                        {
                            // This throws if text_lines is null or empty.
                            return text_lines[0];
                        }
                        set
                        {
                            text_lines[0] = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the comment (stored in the font name).
                    /// </summary>
                    public string comment
                    {
                        get
                        {
                            return font_name;
                        }
                        set
                        {
                            font_name = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the file_name (imagfile or linked file).
                    /// </summary>
                    public string file_name
                    {
                        // For a linked element the file name comes from the first text line.
                        // Otherwise it comes from the loaded image, or is null when there is none.
                        get
                        {
                            if (!linked) 
                            {
                                if (image != null) return image.file_name;
                                else return null;
                            }
                            else return text;
                        }
                        // The branch depends on linked, so linked must be set before this.
                        // AddImage does it in that order.
                        set
                        {
                            if (linked)
                            {
                                // This replaces the whole text_lines array, so any extra lines are
                                // dropped.
                                text_lines = new string[] { value };
                            }
                            else
                            {
                                image = _c5b_._f107b_(value, true);
                            }
                        }
                    }

                    /// <summary>
                    /// The element type.  Each element type causes the component
                    /// to draw a different object.
                    /// </summary>
                    public _f144e_ elem_type
                    {
                        get
                        {
                            return type;
                        }
                    }

                    /// <summary>
                    /// Get or set the x the top left corner.
                    /// </summary>
                    public double x1
                    {
                        get
                        {
                            return x;
                        }
                        set
                        {
                            x = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the y at the top left corner.
                    /// </summary>
                    public double y1
                    {
                        get
                        {
                            return y;
                        }
                        set
                        {
                            y = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the x at the lower right hand corner.
                    /// </summary>
                    public double x2
                    {
                        // Boxes (Rectangle, Text, Image) store a width, so x2 is x + x_ext. For
                        // example, x=10 and x_ext=5 give 15. Other types store the absolute end in
                        // x_ext.
                        get
                        {
                            if (type == _f144e_.Rectangle || type == _f144e_.Text || type == _f144e_.Image)
                            {
                                return x + x_ext;
                            }
                            else
                            {
                                return x_ext;
                            }
                        }
                        // This stores the raw value with no conversion. For boxes it sets the
                        // width, not the right edge.
                        set
                        {
                            x_ext = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the y at the lower right hand corner.
                    /// </summary>
                    public double y2
                    {
                        // This works the same way as x2. For boxes y2 = y + y_ext, and for other
                        // types it is y_ext as stored.
                        get
                        {
                            if (type == _f144e_.Rectangle || type == _f144e_.Text || type == _f144e_.Image)
                            {
                                return y + y_ext;
                            }
                            else
                            {
                                return y_ext;
                            }
                        }
                        // For boxes this sets the height, not the bottom edge.
                        set
                        {
                            y_ext = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the width of the area inscribed by the component.
                    /// </summary>
                    public double w
                    {
                        get
                        {
                            // Boxes store the width directly. For lines the width is derived, so
                            // x=10 and x_ext=15 give 5.
                            if (type == _f144e_.Rectangle || type == _f144e_.Text || type == _f144e_.Image)
                            {
                                return x_ext;
                            }
                            else
                            {
                                return x_ext - x;
                            }
                        }
                        // For lines this overwrites the end x, not a width.
                        set
                        {
                            x_ext = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the height of the area inscribed by the component.
                    /// </summary>
                    public double h
                    {
                        get
                        {
                            // This returns y_ext unchanged for every type, including lines where
                            // y_ext is an end coordinate.
                            return y_ext;
                        }
                        set
                        {
                            y_ext = value;
                        }
                    }

                    /// <summary>
                    /// Used as the x-origin for text, depending on the horizontal
                    /// alignment.  For other elements it is identical to x1.
                    /// </summary>
                    public double os_x
                    {
                        get
                        {
                            double os = x1;
                            if (type == _f144e_.Text)
                            {
                                // A negative stretch mirrors the text, so Left and Right swap
                                // edges.
                                if ((stretch >= 0 && h_align == _f13ee_.Left) ||
                                    (stretch < 0 && h_align == _f13ee_.Right))
                                {
                                    os = x1;
                                }
                                else if ((stretch >= 0 && h_align == _f13ee_.Right) ||
                                        (stretch < 0 && h_align == _f13ee_.Left))
                                {
                                    os = x2;
                                }
                                else if (h_align == _f13ee_.Center)
                                {
                                    // With x1=10 and w=20 the centre origin is 20. A Right origin
                                    // with positive stretch would be x2=30.
                                    os = x1 + w / 2;
                                }
                            }
                            return os;
                        }
                    }

                    /// <summary>
                    /// Used as the y-origin for text, depending on the vertical
                    /// alignment.  For other elements it is identical to y1.
                    /// </summary>
                    public double os_y
                    {
                        get
                        {
                            double os = y1;
                            if (type == _f144e_.Text)
                            {
                                if (v_align == _f13ef_.Top)
                                {
                                    os = y1; ;
                                }
                                else if (v_align == _f13ef_.Bottom)
                                {
                                    os = y2;
                                }
                                else if (v_align == _f13ef_.Center)
                                {
                                    os = y1 + h / 2;
                                }
                                else if (v_align == _f13ef_.Baseline)
                                {
                                    // The baseline is taken as three quarters of the box height.
                                    // With y1=0 and h=20 that is 15.
                                    os = y1 + h * .75;
                                }
                            }
                            return os;
                        }
                    }

                    /// <summary>
                    /// Get or set the radius in the x-direction.
                    /// </summary>
                    public double r1
                    {
                        get
                        {
                            return rad_x;
                        }
                        set
                        {
                            rad_x = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the text height (shares its value with r1).
                    /// </summary>
                    public double height
                    {
                        // This shares rad_x with r1, so setting a text height changes r1 as well.
                        get
                        {
                            return rad_x;
                        }
                        set
                        {
                            rad_x = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the radius in the y-direction.
                    /// </summary>
                    public double r2
                    {
                        get
                        {
                            return rad_y;
                        }
                        set
                        {
                            rad_y = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the horizontal stretch factor for text.
                    /// </summary>
                    public double stretch
                    {
                        // This shares rad_y with r2 and linked. Changing one changes the others.
                        get
                        {
                            return rad_y;
                        }
                        set
                        {
                            rad_y = value;
                        }
                    }

                    /// <summary>
                    /// Get or Set the state of the image's link property.
                    /// </summary>
                    public bool linked
                    {
                        get
                        {
                            // Any value of rad_y that the helper does not treat as zero counts as
                            // linked. That includes text stretch values and radii.
                            return !_cc1_._f1855_(rad_y);
                        }
                        set
                        {
                            // Setting the link flag overwrites r2 and stretch with 1 or 0.
                            rad_y = (value) ? (1) : (0);
                        }
                    }

                    /// <summary>
                    /// Get or set the beginning of the arc (in degrees).
                    /// </summary>
                    public double begin
                    {
                        get
                        {
                            return x_ext;
                        }
                        set
                        {
                            // The angle is wrapped into 0 to 360. For example, -90 becomes 270 and
                            // 450 becomes 90. The value 360 itself is kept. This field is shared
                            // with x2 and w.
                            x_ext = value;
                            while (x_ext < 0) x_ext = 360 + x_ext;
                            while (x_ext > 360) x_ext -= 360;
                        }
                    }

                    /// <summary>
                    /// Get or set the end of the arc (in degrees).
                    /// </summary>
                    public double end
                    {
                        get
                        {
                            return y_ext;
                        }
                        set
                        {
                            // The angle is wrapped into 0 to 360 like begin. This field is shared
                            // with y2 and h.
                            y_ext = value;
                            while (y_ext < 0) y_ext = 360 + y_ext;
                            while (y_ext > 360) y_ext -= 360;
                        }
                    }

                    /// <summary>
                    /// Get or set the rotation angle (in degrees).
                    /// </summary>
                    public double rot_ang
                    {
                        get
                        {
                            return angle;
                        }
                        set
                        {
                            // The rotation is wrapped into 0 to 360. An input of -30 is stored as
                            // 330.
                            angle = value;
                            while (angle < 0) angle = 360 + angle;
                            while (angle > 360) angle -= 360;
                        }
                    }

                    /// <summary>
                    /// Get or Set the color of the object.
                    /// </summary>
                    public Color color
                    {
                        get
                        {
                            return line_color;
                        }
                        set
                        {
                            line_color = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the x-values required to draw a drawing.
                    /// </summary>
                    public double[] x_list
                    {
                        get
                        {
                            return x_arr;
                        }
                        set
                        {
                            x_arr = value;
                        }
                    }

                    /// <summary>
                    /// Get or set the y-values required to draw a drawing.
                    /// </summary>
                    public double[] y_list
                    {
                        get
                        {
                            return y_arr;
                        }
                        set
                        {
                            y_arr = value;
                        }
                    }

                    /// <summary>
                    /// <para>Returns a deep copy of the component structure.</para>
                    /// </summary>
                    public _s1f_ Clone()
                    {
                        // MemberwiseClone copies the value fields. The arrays below are then
                        // replaced with copies so the clone does not share their contents.
                        _s1f_ clne = (_s1f_)(this.MemberwiseClone());

                        // Null or empty arrays are left as the same reference. An empty array
                        // holds no data that could be changed through it.
                        if (x_arr != null && x_arr.Length > 0)
                        {
                            clne.x_arr = (double[])(x_arr.Clone());
                        }

                        if (y_arr != null && y_arr.Length > 0)
                        {
                            clne.y_arr = (double[])(y_arr.Clone());
                        }

                        if (text_lines != null && text_lines.Length > 0)
                        {
                            clne.text_lines = (string[])(text_lines.Clone());
                        }

                        if (values != null && values.Length > 0)
                        {
                            clne.values = (double[])(values.Clone());
                        }
                        return clne;
                    }

                    /// <summary>
                    /// Used to compute the intersection of the rays comprising an arc with an ellipse.
                    /// </summary>
                    /// <param name="rx">The x-radius.</param>
                    /// <param name="ry">The y-radius.</param>
                    /// <param name="start">The starting angle (in degrees).</param>
                    /// <param name="end">The ending angle (in degrees).</param>
                    public static PointD EllipseAngles(double rx, double ry, double start, double end)
                    {
                        // This converts a polar angle in degrees into the ellipse's parametric
                        // angle in radians. For a point (rx cos t, ry sin t), tan t = tan(theta) *
                        // rx / ry.
                        double t1 = 0;
                        // This test is not part of the else chain. An angle of 0 therefore also
                        // reaches the general branch, which still yields t1 = 0.
                        if (_cc1_._f1854_(start, 0)) t1 = 0;
                        // The quarter angles are handled directly because Tan is unbounded near 90
                        // and 270 degrees.
                        if (_cc1_._f1854_(start, 90)) t1 = PI / 2;
                        else if (_cc1_._f1854_(start, 180)) t1 = PI;
                        else if (_cc1_._f1854_(start, 270)) t1 = 3 * PI / 2;
                        else
                        {
                            double tmp = Tan(start * PI / 180);
                            // Atan returns a value in (-pi/2, pi/2). For example, rx=2, ry=1 and
                            // 45 degrees give atan(2), about 1.107 rad.
                            t1 = Atan(tmp * rx / ry);
                            // This puts t1 in the half-plane of the original angle. Angles from 0
                            // to 180 need a non-negative sine and the others a non-positive one.
                            // The result can still be negative: 300 degrees with rx=ry gives
                            // -pi/3.
                            if (start >= 0 && start <= 180)
                            {
                                if (ry * Sin(t1) < 0) t1 += PI;
                            }
                            else
                            {
                                if (ry * Sin(t1) > 0) t1 += PI;
                            }
                        }
                        // The end angle is converted the same way as the start angle, including
                        // the 0 case that falls through to the general branch.
                        double t2 = 0;
                        if (_cc1_._f1854_(end, 0)) t2 = 0;
                        if (_cc1_._f1854_(end, 90)) t2 = PI / 2;
                        else if (_cc1_._f1854_(end, 180)) t2 = PI;
                        else if (_cc1_._f1854_(end, 270)) t2 = 3 * PI / 2;
                        else
                        {
                            double tmp = Tan(end * PI / 180);
                            t2 = Atan(tmp * rx / ry);
                            if (end >= 0 && end <= 180)
                            {
                                if (ry * Sin(t2) < 0) t2 += PI;
                            }
                            else
                            {
                                if (ry * Sin(t2) > 0) t2 += PI;
                            }
                        }
                        // X holds the start and Y holds the end parametric angle, both in radians.
                        return new PointD(t1, t2);
                    }

                    /// <summary>
                    /// <para>Constructs a line with the specified p1 as the starting point and p2 as the ending point.</para>
                    /// </summary>
                    /// <param name="p1">The starting point of the line.</param>
                    /// <param name="p2">The ending point of the line.</param>
                    public bool AddLine(PointD p1, PointD p2, double newthick, Color col, LineStyle sty, _f17b6_ start, _f17b6_ end)
                    {
                        type = _f144e_.Line;
                        x1 = p1.X;
                        y1 = p1.Y;
                        // For lines, x2 and y2 store absolute end coordinates in x_ext and y_ext.
                        x2 = p2.X;
                        y2 = p2.Y;
                        thickness = newthick;
                        // A thickness outside 0 to 10 is replaced by 0.
                        if (thickness < 0 || thickness > 10) thickness = 0;
                        color = col;
                        style = sty;
                        this.start = start;
                        this.end_sym = end;
                        return true;
                    }

                    /// <summary>
                    /// <para>Constructs a line with the specified p1 as the starting point and p2 as the ending point.</para>
                    /// </summary>
                    public bool AddLine(double p1x, double p1y, double p2x, double p2y, double newthick, Color col, LineStyle sty, _f17b6_ start, _f17b6_ end)
                    {
                        type = _f144e_.Line;
                        x1 = p1x;
                        y1 = p1y;
                        x2 = p2x;
                        y2 = p2y;
                        thickness = newthick;
                        // This clamps thickness the same way as the PointD overload.
                        if (thickness < 0 || thickness > 10) thickness = 0;
                        color = col;
                        style = sty;
                        this.start = start;
                        this.end_sym = end;
                        return true;
                    }

                    /// <summary>
                    /// Adds a drawing through the specified points.
                    /// </summary>
                    public bool AddDrawing(PointD[] points, double newthick, Color outline_col, Color fill_col, LineStyle sty, _f17b6_ start, _f17b6_ end)
                    {
                        // A null points array throws here, before any fields are copied.
                        type = _f144e_.Drawing;
                        int len = points.Length;
                        // The coordinates are copied into new arrays, so later changes to points
                        // do not affect the element.
                        x_arr = new double[len];
                        y_arr = new double[len];
                        for (int i = 0; i < len; i++)
                        {
                            x_arr[i] = points[i].X;
                            y_arr[i] = points[i].Y;
                        }
                        // Unlike AddLine, this overload does not limit thickness.
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        this.start = start;
                        this.end_sym = end;
                        return true;
                    }

                    /// <summary>
                    /// Adds a drawing through the specified coordinates.
                    /// </summary>
                    public bool AddDrawing(double[] x, double[] y, double newthick, Color outline_col, Color fill_col, LineStyle sty, _f17b6_ start, _f17b6_ end)
                    {
                        type = _f144e_.Drawing;
                        int len = x.Length;
                        // The caller's arrays are stored, not copied, so later changes to them
                        // show up in the drawing. Their lengths are not compared.
                        x_arr = x;
                        y_arr = y;
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        this.start = start;
                        this.end_sym = end;
                        return true;
                    }

                    /// <summary>
                    /// <para>Constructs a rectangle at the specified point and dimensions.</para>
                    /// </summary>
                    public bool AddRectangle(PointD p, _sd_ s, double newthick, Color outline_col, Color fill_col, LineStyle sty)
                    {
                        type = _f144e_.Rectangle;
                        x1 = p.X;
                        y1 = p.Y;
                        w = s.Width;
                        // A negative width is made positive by moving the origin. For example,
                        // x=10 and width -4 give x1=6 and w=4.
                        if (w < 0)
                        {
                            x1 = x1 + w;
                            w = -w;
                        }
                        h = s.Height;
                        // A negative height is made positive by moving the origin in the same way.
                        if (h < 0)
                        {
                            y1 = y1 + h;
                            h = -h;
                        }
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        return true;
                    }

                    /// <summary>
                    /// <para>Constructs a rectangle with the corners at the two specified points.</para>
                    /// </summary>
                    /// <remarks>
                    /// <para>Note that the order points can be given in whatever order.</para> 
                    /// <para>For instance p1 is the upper left corner while p2 is the lower right corner.  Any
                    /// combination of points is accepted provided the correct rectangle will result.</para>
                    /// </remarks>
                    public bool AddRectangle(PointD p1, PointD p2, double newthick, Color outline_col, Color fill_col, LineStyle sty)
                    {
                        // The size is p2 - p1. A negative size is normalised by the overload
                        // called here, so any two opposite corners work.
                        return AddRectangle(p1, new _sd_(p2.X - p1.X, p2.Y - p1.Y), newthick, outline_col, fill_col, sty);
                    }

                    /// <summary>
                    /// Adds a rectangle defined by a _se_.
                    /// </summary>
                    public bool AddRectangle(_se_ r, double newthick, Color outline_col, Color fill_col, LineStyle sty)
                    {
                        return AddRectangle(r.Origin, r._fffd_, newthick, outline_col, fill_col, sty);
                    }

                    /// <summary>
                    /// Adds an image to the specified location of the drawing board with
                    /// display bounds given by s.
                    /// </summary>
                    /// <param name="image_file">Point to the image.</param>
                    /// <param name="p">Coordinates of upper left corner.</param>
                    /// <param name="s">Dimensions of image.</param>
                    /// <param name="link">Whether the image file is linked.</param>
                    public bool AddImage(string image_file, PointD p, _sd_ s, bool link)
                    {
                        type = _f144e_.Image;
                        x1 = p.X;
                        y1 = p.Y;
                        w = s.Width;
                        // A negative size is made positive the same way as for rectangles, so x1
                        // and y1 end up at the top-left corner.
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
                        // This must come before file_name, whose setter branches on linked. It
                        // also overwrites rad_y.
                        linked = link;
                        // When linked, the name goes into the text lines. Otherwise the image is
                        // loaded through _c5b_.
                        file_name = image_file;
                        // Images have no outline colour of their own.
                        color = Color.Transparent;
                        return true;
                    }

                    /// <summary>
                    /// Adds an image to the specified location of the drawing board given by p1 and p2.
                    /// </summary>
                    public bool AddImage(string image_file, PointD p1, PointD p2, bool link)
                    {
                        return AddImage(image_file, p1, new _sd_(p2.X - p1.X, p2.Y - p1.Y), link);
                    }

                    /// <summary>
                    /// Adds a circle at the point p with radius given by rad.
                    /// </summary>
                    /// <param name="p">Coordinates of the center.</param>
                    /// <param name="rad">Radius of the circle.</param>
                    /// <param name="outline_col">Outline color of circle.</param>
                    /// <param name="fill_col">Fill color of circle.</param>
                    public bool AddCircle(PointD p, double rad, double newthick, Color outline_col, Color fill_col, LineStyle sty)
                    {
                        type = _f144e_.Circle;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = Abs(rad);
                        // A circle is an ellipse with equal radii, so r2 mirrors r1.
                        r2 = r1;
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        start = _f17b6_.Arrow;
                        end_sym = _f17b6_.Arrow;
                        return true;
                    }

                    /// <summary>
                    /// Add an ellipse at point p with radii given by rad1 and rad2.
                    /// </summary>
                    /// <param name="p">Coordinates of the center.</param>
                    /// <param name="rad1">X Radius.</param>
                    /// <param name="rad2">Y Radius.</param>
                    /// <param name="rot_ang">Rotation angle of the ellipse.</param>
                    public bool AddEllipse(PointD p, double rad1, double rad2, double rot_ang, double newthick, Color outline_col, Color fill_col, LineStyle sty)
                    {
                        type = _f144e_.Ellipse;
                        x1 = p.X;
                        y1 = p.Y;
                        // Negative radii are made positive. No mirroring of the angles is needed
                        // because an ellipse has no start or end angle.
                        r1 = Abs(rad1);
                        r2 = Abs(rad2);
                        this.rot_ang = rot_ang;
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        start = _f17b6_.Arrow;
                        end_sym = _f17b6_.Arrow;
                        return true;
                    }


                    /// <summary>
                    /// Adds a (partial) arc to the specified point with the given
                    /// radius and arc length.
                    /// </summary>
                    /// <param name="p">Center of the arc.</param>
                    /// <param name="rad">Radius of the arc.</param>
                    /// <param name="beg_ang">Start angle in degrees.</param>
                    /// <param name="end_ang">End angle in degrees.</param>
                    /// <param name="newthick">Thickness (or boldness) of the arc.</param>
                    /// <param name="outline_col">Color of the arc.</param>
                    public bool AddArc(PointD p, double rad, double beg_ang, double end_ang, double newthick, Color outline_col, Color fill_col, LineStyle sty, _f17b6_ start, _f17b6_ end_c)
                    {
                        type = _f144e_.Arc;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = rad;
                        r2 = rad;
                        // Both angles are wrapped into 0 to 360 by their setters. They are
                        // recomputed below when the radius is negative.
                        begin = beg_ang;
                        end = end_ang;
                        // A negative radius rotates the arc by 180 degrees. 360 - (180 - a) equals
                        // a + 180, so 30 becomes 210 and 270 becomes 450, which is stored as 90.
                        if (rad < 0)
                        {
                            r1 = -r1;
                            r2 = -r2;
                            begin = 360 - (180 - beg_ang);
                            end = 360 - (180 - end_ang);
                        }
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        this.start = start;
                        this.end_sym = end_c;
                        return true;
                    }

                    /// <summary>
                    /// Adds an elliptical sector to the specified point with the given
                    /// radii and angles.
                    /// </summary>
                    /// <param name="p">Center of the sector.</param>
                    /// <param name="rad1">x-radius of the sector.</param>
                    /// <param name="rad2">y-radius of the sector.</param>
                    /// <param name="beg_ang">Start angle in degrees.</param>
                    /// <param name="end_ang">End angle in degrees.</param>
                    /// <param name="rot_ang">Rotation angle of the ellipse.</param>
                    /// <param name="newthick">Thickness (or boldness) of the arc.</param>
                    /// <param name="outline_col">Color of the arc.</param>
                    public bool AddSector(PointD p, double rad1, double rad2, double beg_ang, double end_ang, double rot_ang, double newthick, Color outline_col, Color fill_col, LineStyle sty, _f17b6_ start, _f17b6_ end_c)
                    {
                        type = _f144e_.Sector;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = rad1;
                        r2 = rad2;
                        begin = beg_ang;
                        end = end_ang;
                        // A negative x-radius mirrors the sector across the vertical axis. The
                        // angles are swapped to keep their direction, so 30 to 60 becomes 120 to
                        // 150.
                        if (r1 < 0)
                        {
                            r1 = -r1;
                            begin = 180 - end_ang;
                            end = 180 - beg_ang;
                        }
                        // A negative y-radius mirrors across the horizontal axis. It starts from
                        // the values already updated above, so both mirrors combine. For example,
                        // 30 to 60 with both radii negative gives 210 to 240.
                        if (r2 < 0)
                        {
                            // The locals are reloaded so the second mirror uses the result of the
                            // first.
                            beg_ang = begin; end_ang = end;
                            r2 = -r2;
                            begin = 360 - end_ang;
                            end = 360 - beg_ang;
                        }
                        this.rot_ang = rot_ang;
                        thickness = newthick;
                        color = outline_col;
                        bg_color = _c5b_._f1071_(fill_col);
                        style = sty;
                        this.start = start;
                        this.end_sym = end_c;
                        return true;
                    }

                    /// <summary>
                    /// <para>Adds the string to the drawingboard at the specified point.</para>
                    /// </summary>
                    /// <param name="p">The origin of the text.</param>
                    /// <param name="f_name">The name of the font.</param>
                    /// <param name="hadj">Horizontal alignment.
                    /// For example, left justified, or right justified.</param>
                    /// <param name="vadj">Vertical alignment.
                    /// Examples baseline, middle or center, and top.</param>
                    /// <param name="rot_ang">Rotational angle.</param>
                    /// <param name="stretch">Horizontal stretch factor.</param>
                    /// <param name="o_col">Color of the text.</param>
                    public bool AddText(PointD p, string f_name, FontStyle f_attribs, double height,
                                        _f13ee_ hadj, _f13ef_ vadj, double rot_ang, double stretch,
                                        Color o_col, Color f_col, string[] txt, long text_id)
                    {
                        type = _f144e_.Text;
                        this.font_name = f_name;
                        this.f_attrib = f_attribs;
                        // This stores the height in rad_x and stretch in rad_y, so a text element
                        // has no r1 or r2 of its own.
                        this.height = height;
                        h_align = hadj;
                        v_align = vadj;
                        // The caller's array is stored, not copied. It needs at least one line for
                        // the text property.
                        text_lines = txt;
                        this.rot_ang = rot_ang;
                        this.stretch = stretch;
                        color = _c5b_._f1071_(o_col);
                        bg_color = _c5b_._f1071_(f_col);
                        idd = text_id;
                        // This runs last, after the height, alignment, stretch and text are set.
                        _f148f_(p);
                        return true;
                    }

                    /// <summary>
                    /// This is a convenience overload. It converts the alignments and uses stretch
                    /// 1 and text id 0.
                    /// </summary>
                    public bool AddText(PointD p, string f_name, FontStyle attribs, double height,
                                        _f17b7_ hadj, _f17b7_ vadj, double rot_ang, Color o_col, Color f_col, string[] txt)
                    {
                        return AddText(p, f_name, attribs, height, _f13f6_(hadj), _f13f7_(vadj), rot_ang, 1, o_col, f_col, txt, 0);
                    }

                    /// <summary>
                    /// Adds a marker to the object.
                    /// </summary>
                    /// <param name="p">Coordinates of the marker.</param>
                    /// <param name="col">Color of the marker.</param>
                    /// <param name="str">The comment of the marker.</param>
                    public bool AddMarker(PointD p, Color col, string str)
                    {
                        // Only the position, colour and comment are set. Other fields keep
                        // whatever values the struct already held.
                        type = _f144e_.Marker;
                        x1 = p.X;
                        y1 = p.Y;
                        color = col;
                        // The comment is stored in font_name.
                        comment = str;
                        return true;
                    }
                }
            }
        }
        #endregion
    }
}

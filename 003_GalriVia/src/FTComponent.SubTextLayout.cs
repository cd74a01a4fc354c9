/*
 * Measures a text block's lines with GDI+ and anchors the resulting bounding box at a point.
 * SetPosition takes the font size from the absolute value of _f81_ and scales each measured width
 * by the absolute value of _f1440_. It uses the signs of those two fields, together with the
 * alignment settings, to pick which edge or centre of the box sits on the point. It stores the
 * per-line widths in _f82b_ and the box in x1, y1, w and h. The short Draw overload forwards to
 * the fuller overload with fixed values for the extra parameters.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using CUtilities = GalriVia.Utilities;

namespace GalriVia
{
    // ************ Primary Class: FTComponent ************ //
    public partial class FTComponent : IEnumerable
    {	// FTComponent

        public partial class ClassText    
        {   // Text
            public partial class subText
            {	// subText
                public partial struct FourD
                {
                    /// <summary>
                    /// Any exception is swallowed and an empty RectangleD is returned. With no
                    /// form, g is null, and the first MeasureString call throws into that catch.
                    /// </summary>
                    public RectangleD SetPosition(PointD point)
                    {	// SetPosition
                        // With no line array there is nothing to measure, so the stored box is
                        // left untouched.
                        if (_f1232_ == null) return new RectangleD();
                        try
                        {	// try--1
                            // The Graphics is built here only for measuring and is disposed in the
                            // finally block below.
                            Graphics g = (CUtilities._form == null ? null : CUtilities._form.CreateGraphics());
                            try
                            {   // Try--2
                                // Obtain the font.
                                Font _font = CUtilities._GetFont(g, font_name, Math.Abs(this._f81_), this._f67a_);

                                // Obtain font information.
                                this.w = 0.0;
                                // w and h are zeroed first. If the font cannot be obtained, the
                                // result is the previous x1, y1 with zero size.
                                this.h = 0.0;

                                if (_font != null)
                                {   // if

                                    // set stringformat.
                                    StringFormat _stringformat = new StringFormat();
                                    if (_f1431_ == TextHorizontalAlignment.Left)
                                    {	// if
                                        _stringformat.Alignment = StringAlignment.Near;
                                    }	// if
                                    else if (_f1431_ == TextHorizontalAlignment.Right)
                                    {	// if
                                        _stringformat.Alignment = StringAlignment.Far;
                                    }	// if
                                    else
                                    {	// if
                                        _stringformat.Alignment = StringAlignment.Center;
                                    }	// if

                                    if (_f1432_ == TextVerticalAlignment.Top)
                                    {	// if
                                        _stringformat.LineAlignment = StringAlignment.Near;
                                    }	// if
                                    else if (_f1432_ == TextVerticalAlignment.Center)
                                    {	// if
                                        _stringformat.LineAlignment = StringAlignment.Center;
                                    }	// if
                                    else if (_f1432_ == TextVerticalAlignment.Bottom)
                                    {	// if
                                        _stringformat.LineAlignment = StringAlignment.Far;
                                    }	// if

                                    // An empty array leaves w and h at 0, so the box collapses
                                    // onto the anchor point.
                                    int _num_strs = _f1232_.Length;

                                    // _f82b_ is reallocated on each call, so it always matches the
                                    // current line count.
                                    _f82b_ = new double[_num_strs];

                                    for (int index = 0; index < _num_strs; index++)
                                    {	// obtaining texts size.
                                        SizeF _layout = new SizeF((float)Math.Abs(this.x2 - this.x1) * 10.0f, (float)(Math.Abs(this.y2 - this.y1) * 10.0f));

                                        SizeF _size = g.MeasureString(_f1232_[index], _font);
                                        // A negative _f1440_ still yields a positive width here;
                                        // its sign is used only when choosing the anchor below.
                                        _f82b_[index] = _size.Width * Math.Abs(this._f1440_);
                                        // The block is as wide as its widest line and as tall as
                                        // the sum of all line heights. For example, with _f1440_ =
                                        // 2 and lines measuring 30 by 12 and 50 by 12, this gives
                                        // _f82b_ = [60, 100], w = 100 and h = 24.
                                        if (_f82b_[index] > this.w)
                                        {	// if
                                            this.w = _f82b_[index];
                                        }	// if
                                        this.h += _size.Height;
                                    }	// obtaining texts size.

                                    double x = point.X;
                                    double y = point.Y;

                                    // A negative _f1440_ swaps Left and Right, so the point
                                    // becomes the opposite edge of the box.
                                    if ((this._f1440_ >= 0.0 && _f1431_ == TextHorizontalAlignment.Left)
                                        || (this._f1440_ <  0.0 && _f1431_ == TextHorizontalAlignment.Right))
                                    {	// min_x
                                        this.x1 = x;
                                    }	// min_x
                                    else if ((this._f1440_ >= 0.0 && _f1431_ == TextHorizontalAlignment.Right) 
                                        || (this._f1440_ <  0.0 && _f1431_ == TextHorizontalAlignment.Left))
                                    {	// max_x
                                        this.x1 = x - this.w;
                                    }	// max_x
                                    else
                                    {	// mid_x
                                        // Centre alignment, or any other value, centres the box on
                                        // the point. With w = 100 and point.X = 200, x1 = 150.
                                        this.x1 = x - this.w / 2.0;
                                    }	// mid_x

                                    // Vertically the sign of _f81_ plays the same role, swapping
                                    // Top and Bottom when it is negative.
                                    if ((this._f81_ >= 0.0 && _f1432_ == TextVerticalAlignment.Top)
                                        || (this._f81_ < 0.0 && _f1432_ == TextVerticalAlignment.Bottom))
                                    {	// min_y
                                        this.y1 = y;
                                    }	// min_y
                                    else if ((this._f81_ >= 0.0 && _f1432_ == TextVerticalAlignment.Bottom)
                                        || (this._f81_ <  0.0 && _f1432_ == TextVerticalAlignment.Top))
                                    {	// max_y
                                        this.y1 = y - this.h;
                                    }	// max_y
                                    else
                                    {	// mid_y
                                        // Centre, or any value other than Top or Bottom, centres
                                        // the block. With h = 24 and point.Y = 50, y1 = 38.
                                        this.y1 = y - this.h / 2.0;
                                    }	// mid_y
                                }	// if
                                // The returned rectangle mirrors the fields just stored, so
                                // callers can use either.
                                return new RectangleD(this.x1, this.y1, this.w, this.h);	
                            }   // Try--2
                            finally
                            {
                                if (g != null) g.Dispose();
                            }

                        }	// try--1
                        catch 	{	}		// end of catch

                        return new RectangleD();
                    }   // SetPosition


                    // Drawing font for current image buff.
                    public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double _height, double _height_ratio, double rotation,
                        bool hor_flipped, bool ver_flipped, double _conv_size, PointF _center, DrawingOptions options)
                    {	// Draw
                        // This fills the fuller overload's extra parameters with a zero point,
                        // 1.0, 1.0 and 0.0. The caller's values pass through in their matching
                        // positions.
                        return Draw(g, ori_point, ref_point, new PointD(0.0, 0.0), 1.0, _height, 1.0, _height_ratio, 0.0, rotation, hor_flipped, ver_flipped, _conv_size, _center, options);
                    }	// Draw

                };	// FourD
            }   // subText
        }   // Text
    }   // FTComponent
}   // FTLib

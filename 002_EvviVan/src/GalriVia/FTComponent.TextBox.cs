/*
 * Adds text boxes and extent calculation to ComponentGraphics. FTTextBox holds a text box's lines,
 * font, colour, alignment and a TextType; the type decides which settings object a constructor
 * creates and whether the box is measured as a tab-separated table. Changing the lines through
 * _f2230_ clears cached state in _f2798_. Assigning _f2783_ carries each string's long value from
 * the old array to the new one by matching text. GetRealExtent builds a local rectangle from child
 * graphics, the text box or the visible layers, then applies the scale factors, rotation, options
 * and origin. Its text-box case calls _f279a_ to measure the text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalriVia
{
  public partial class FTComponent : FTObject, IEnumerable
  {
    public partial class ComponentGraphics
    {
      public static int max_text_boxes = 1339410;
      public static bool will_always_silently_limit_text_boxes = true;

      /// <summary>
      /// Describes one option group: an id, a description and an array of _c12a_ entries.
      /// </summary>
      public class _c129_
      {
        public string id;
        public string descr;

        public _c12a_[] options;

        public string _f2726_ = "";

        public class _c12a_
        {
          public string id;
          public string descr;
          public string _f2723_;
          public string _f2724_;
          public bool _f2725_;
          /// <summary>
          /// List controls call ToString, so they show descr passed through
          /// SharedResources.TransProg rather than the raw text.
          /// </summary>
          public override string ToString() { return SharedResources.TransProg(descr); }
        };
      };

      public partial class FTTextBox
      {
        public bool _f277d_;
        public bool ellipsis;
        public string _f1113_;
        /// <summary>
        /// Extra per-box strings; Clone copies them element by element when copy_text_strings is
        /// set.
        /// </summary>
        public string[] _f2780_;
        private string[] _f2781_;
        public string[] _f2782_;
        /// <summary>
        /// One long per entry of _f2782_, at the same index; -1 marks a string with no value. The
        /// _f2783_ setter keeps this array aligned and sets it to null when there is nothing to
        /// carry over.
        /// </summary>
        public long[] _f2785_;
        public string[] _f1253_;
        public bool _f2787_;
        public FTCircuit._cf5_ _f2788_;
        public FTCircuit._c100_ PartsListSettings;
        public FTCircuit._cf7_ TerminalAssignmentDiagram;
        public FTCircuit._cf8_ CableMap;
        public FTCircuit._cfd_ CableList;
        public FTCircuit._cfe_ ConnectionList;
        public FTCircuit._cff_ SwitchingElementsTable;
        public FTCircuit._cf6_ _f2789_;
        public _c1ce_ _f278a_;
        public int _f278b_;
        public FontStyle _fae0_;
        public TextType text_type;

        public bool _f652_;
        public bool _f2797_;


        /// <summary>
        /// Clears the _f209d_ flag, so _f277f_ returns false until the flag is set again.
        /// </summary>
        public void _f277e_()
        {
          _f2798_._f209d_ = false;
        }

        /// <summary>
        /// Returns true only if _f209d_ is set and _f33e_ holds the same zoom, the same three
        /// doubles and the same colour as the arguments. The doubles are compared through
        /// FTCompare._f2c54_. When _f33e_ is null the answer is always false.
        /// </summary>
        public bool _f277f_(double zoom, double _f861_, double _f862_, double _f860_, Color color)
        {
          if (_f33e_ != null)
            return _f2798_._f209d_ && FTCompare._f2c54_(_f33e_.zoom, zoom) && FTCompare._f2c54_(_f33e_._f861_, _f861_)
              && FTCompare._f2c54_(_f33e_._f862_, _f862_) && FTCompare._f2fe3_(_f33e_.color, color)
              && FTCompare._f2c54_(_f33e_._f860_, _f860_);
          else
            return false;
        }

        /// <summary>
        /// Created only when SharedResources._f2525_ is true. Clone re-creates it under the same
        /// test, so a deep-copied box never shares it.
        /// </summary>
        private _c14b_ _f33e_ = SharedResources._f2525_ ? new _c14b_() : null;

        public bool _f277c_ = true;
        public string font_name = "Arial";

        /// <summary>
        /// The text lines. The setter disposes _f2798_._f277b_ and clears _f209d_, so _f277f_
        /// reports false after any new assignment. Writing into the returned array skips this step.
        /// </summary>
        public string[] _f2230_
        {
          get { return _f2781_; }
          set
          {
            _f2781_ = value;
            if (_f2798_._f277b_ != null)
            {
              _f2798_._f277b_.Dispose();
              _f2798_._f277b_ = null;
            }
            _f2798_._f209d_ = false;
          }
        }

        /// <summary>
        /// The setter first maps each old string of _f2782_ to its value in _f2785_, keeping the
        /// first occurrence of a duplicate. It then rebuilds _f2785_ for the new strings by text.
        /// For example, old ["A","B"] with [5,7] and new ["B","C"] give [7,-1]. If the old arrays
        /// are null or differ in length, or the new array is null or empty, _f2785_ becomes null.
        /// </summary>
        public string[] _f2783_
        {
          get { return _f2782_; }
          set
          {
            // A failure while building the map is swallowed; whatever hash holds by then is still
            // used below.
            Hashtable hash = null;
            try
            {
              if (_f2785_ != null && _f2782_ != null && _f2785_.Length == _f2782_.Length)
              {
                hash = new Hashtable(_f2785_.Length);
                for (int i = 0; i < _f2785_.Length; i++)
                  if (!hash.ContainsKey(_f2782_[i]))
                    hash.Add(_f2782_[i], _f2785_[i]);
              }
            }
            catch { }

            _f2782_ = value;
            try
            {
              if (_f2782_ != null && _f2782_.Length > 0 && hash != null)
              {
                _f2785_ = new long[_f2782_.Length];
                for (int i = 0; i < _f2782_.Length; i++)
                {
                  string s = _f2782_[i];
                  // The null check keeps Hashtable.ContainsKey from throwing on a null entry; such
                  // an entry gets -1.
                  if (s != null && hash.ContainsKey(s))
                    _f2785_[i] = (long)hash[s];
                  else
                    _f2785_[i] = -1L;
                }
              }
              else
                _f2785_ = null;
            }
            catch
            {
              _f2785_ = null;
            }
          }
        }

        public double height = 12.0;
        public Color color = Color.Black;
        public _f273a_ _f278c_ = _f273a_.Left;
        public _f273b_ _f278d_ = _f273b_.Top;
        
        /// <summary>
        /// Holds the cached state that _f2230_ disposes and clears. A deep Clone gives the copy its
        /// own instance.
        /// </summary>
        private _s21_ _f2798_ = new _s21_();
        

        /// <summary>
        /// True when the text is a single line that starts with the RTF header "{\rtf" and ends
        /// with "}".
        /// </summary>
        public bool _f2786_
        {
          get
          {
            if (_f2230_ != null && _f2230_.Length == 1
              && _f2230_[0].StartsWith(@"{\rtf"))
                return _f2230_[0].EndsWith("}");

            return false;
          }
        }

        /// <summary>
        /// Each of these flag properties maps to one TextType. Setting a flag to false sets
        /// text_type to Normal even when a different type was active, so clearing one flag also
        /// clears any other.
        /// </summary>
        public bool _f278e_
        {
          get { return text_type == TextType._e15a_; }
          set { if (value) { text_type = TextType._e15a_; } else { text_type = TextType.Normal; } }
        }

        public bool _f278f_
        {
          get { return text_type == TextType._ea6_; }
          set { if (value) { text_type = TextType._ea6_; } else { text_type = TextType.Normal; } }
        }

        public bool _f2790_
        {
          get { return text_type == TextType.TerminalAssignmentDiagram; }
          set { if (value) { text_type = TextType.TerminalAssignmentDiagram; } else { text_type = TextType.Normal; } }
        }

        public bool _f2791_
        {
          get { return text_type == TextType.FlexList; }
          set { if (value) { text_type = TextType.FlexList; } else { text_type = TextType.Normal; } }
        }

        public bool _f2792_
        {
          get { return text_type == TextType._e15d_; }
          set { if (value) { text_type = TextType._e15d_; } else { text_type = TextType.Normal; } }
        }

        public bool _f2793_
        {
          get { return text_type == TextType.CableMap; }
          set { if (value) { text_type = TextType.CableMap; } else { text_type = TextType.Normal; } }
        }

        public bool _f2794_
        {
          get { return text_type == TextType.CableList; }
          set { if (value) { text_type = TextType.CableList; } else { text_type = TextType.Normal; } }
        }

        public bool _f2795_
        {
          get { return text_type == TextType._e15c_; }
          set { if (value) { text_type = TextType._e15c_; } else { text_type = TextType.Normal; } }
        }


        public bool _f2796_
        {
          get { return text_type == TextType._e15b_; }
          set { if (value) { text_type = TextType._e15b_; } else { text_type = TextType.Normal; } }
        }

        public bool _f26ea_
        {
          get { return text_type == TextType.SwitchingElementsTable; }
          set { if (value) { text_type = TextType.SwitchingElementsTable; } else { text_type = TextType.Normal; } }
        }


        public FTTextBox()
        {
        }

        /// <summary>
        /// The rot argument is not stored. For a non-Normal type, lines are also assigned to
        /// _f2783_; no earlier strings exist at that point, so _f2785_ ends up null. Only four of
        /// the types get a new settings object here.
        /// </summary>
        public FTTextBox(string[] lines, string _f706_, double h, FontStyle style,
          double rot, Color col, _f273a_ hadj, _f273b_ vadj, TextType type)
        {
          // Field initializers have already created _f2798_, so the _f2230_ setter can use it from
          // inside the constructor.
          _f2230_ = lines;
          if (type != TextType.Normal)
            _f2783_ = lines;
          font_name = _f706_;
          height = h;
          _fae0_ = style;
          color = col;
          _f278c_ = hadj;
          _f278d_ = vadj;
          text_type = type;
          if (type == TextType._ea6_)
          {
            PartsListSettings = new FTCircuit._c100_();
          }
          else if (type == TextType.TerminalAssignmentDiagram)
          {
            TerminalAssignmentDiagram = new FTCircuit._cf7_();
          }
          else if (type == TextType.CableMap)
          {
            CableMap = new FTCircuit._cf8_();
          }
          else if (type == TextType.SwitchingElementsTable)
          {
            SwitchingElementsTable = new FTCircuit._cff_();
          }
        }

        /// <summary>
        /// Same as the first constructor, except that the ADJUSTMENTTYPE values are converted with
        /// _f274d_ and _f274e_. Only the _ea6_ type gets a settings object here.
        /// </summary>
        public FTTextBox(string[] lines, string _f706_, double h, FontStyle style,
          double rot, Color col, ADJUSTMENTTYPE hadj, ADJUSTMENTTYPE vadj, TextType type)
        {
          _f2230_ = lines;
          if (type != TextType.Normal)
            _f2783_ = lines;
          font_name = _f706_;
          height = h;
          _fae0_ = style;
          color = col;
          _f278c_ = _f274d_(hadj);
          _f278d_ = _f274e_(vadj);
          text_type = type;
          if (type == TextType._ea6_)
          {
            PartsListSettings = new FTCircuit._c100_();
          }
        }

        public void _f2799_(ADJUSTMENTTYPE adj)
        {
          _f278c_ = _f274d_(adj);
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy. Without copy_text_strings the copy shares the
        /// arrays, the settings objects, _f2798_ and _f33e_ with this box. With it, the arrays and
        /// settings are copied, _f278a_ is reset to null, and the cache objects are replaced.
        /// </summary>
        public FTTextBox Clone(bool copy_text_strings)
        {
          FTTextBox fttb = (FTTextBox)MemberwiseClone();
          if ( copy_text_strings )
          {
            fttb._f278a_ = null;
            // Replaced before the lines are assigned, because the _f2230_ setter disposes
            // _f2798_._f277b_; on the shared instance that would also dispose the original's
            // object.
            fttb._f2798_ = new _s21_();
            fttb.font_name = this.font_name;
            if (_f2230_ != null)
            {
              fttb._f2230_ = new string[_f2230_.Length];
              for (int i = 0; i < _f2230_.Length; i++)
                fttb._f2230_[i] = _f2230_[i];
            }
            if (_f2783_ != null)
            {
              fttb._f2783_ = new string[_f2783_.Length];
              for (int i = 0; i < _f2783_.Length; i++)
                fttb._f2783_[i] = _f2783_[i];

              // The setter call above already rebuilt _f2785_ from the matching strings. Copying
              // the source array directly also keeps values at positions where strings repeat.
              if (this._f2785_ != null)
              {
                fttb._f2785_ = new long[this._f2785_.Length];
                for (int i = 0; i < _f2785_.Length; i++)
                  fttb._f2785_[i] = this._f2785_[i];
              }
            }
            if (this._f2780_ != null)
            {
              fttb._f2780_ = new string[_f2780_.Length];
              for (int i = 0; i < _f2780_.Length; i++)
                fttb._f2780_[i] = _f2780_[i];
            }
            if (this.PartsListSettings != null)
              fttb.PartsListSettings = this.PartsListSettings.Clone();
            if (this.TerminalAssignmentDiagram != null)
              fttb.TerminalAssignmentDiagram = this.TerminalAssignmentDiagram.Clone();
            if (this.CableMap != null)
              fttb.CableMap = this.CableMap.Clone();
            if (this.CableList != null)
              fttb.CableList = this.CableList.Clone();
            if (this.ConnectionList != null)
              fttb.ConnectionList = this.ConnectionList.Clone();
            if (this.SwitchingElementsTable != null)
              fttb.SwitchingElementsTable = SwitchingElementsTable.Clone();
            if (this._f2789_ != null)
              fttb._f2789_ = this._f2789_.Clone();
            if (this._f2788_ != null)
              fttb._f2788_ = this._f2788_.Clone();

            fttb._f33e_ = SharedResources._f2525_ ? new _c14b_() : null;
            // Replaced again after the setters have run, so the copy starts with fresh cache
            // state.
            fttb._f2798_ = new _s21_();
          }
          return fttb;
        }

        /// <summary>
        /// Returns the rectangle the text covers when anchored at point, in reference-device units.
        /// It returns an empty rectangle when there are no lines or when anything inside throws;
        /// with no reference device, g is null and the first MeasureString call throws.
        /// </summary>
        public RectangleD _f279a_(PointD point)
        {
          if (_f2230_ == null)
            return new RectangleD();

          try
          {
            using (Graphics g = (SharedResources.reference_device == null) ? null : SharedResources.reference_device.CreateGraphics())
            {
              double x = point.X;
              double y = point.Y;

              Font font = SharedResources._f25d3_(g, font_name, Math.Abs(height), _fae0_);
              double width = 0.0;
              double total_height = 0.0;
              if (font != null)
              {
                StringFormat fmt = new StringFormat();
                if (_f278c_ == _f273a_.Left)
                  fmt.Alignment = StringAlignment.Near;
                else if (_f278c_ == _f273a_.Right)
                  fmt.Alignment = StringAlignment.Far;
                else
                  fmt.Alignment = StringAlignment.Center;
                if (_f278d_ == _f273b_.Top)
                  fmt.LineAlignment = StringAlignment.Near;
                else if (_f278d_ == _f273b_.Center)
                  fmt.LineAlignment = StringAlignment.Center;
                else if (_f278d_ == _f273b_.Bottom)
                  fmt.LineAlignment = StringAlignment.Far;

                int length = _f2230_.Length;
                // The _ea6_ type is measured as a table: each line is split on tabs. A column is
                // as wide as its widest cell, and a row is as tall as its tallest cell.
                if (_f278f_)
                {
                  // The size of "Wg" serves as the unit for the padding added below.
                  SizeF h_size = g.MeasureString("Wg", font);
                  int max_amount = 0;

                  List<string[]>
                    long_list_values = new List<string[]>(length);

                  for (int i = 0; i < length; i++)
                  {
                    string[] strings = _f2230_[i].Split('\t');

                    long_list_values.Add(strings);
                    if (strings.Length > max_amount)
                      max_amount = strings.Length;
                  }

                  float[] max_widths = new float[max_amount];

                  for (int i = 0; i < length; i++)
                  {
                    double tmp_height_2 = 0.0;
                    string[] strings = long_list_values[i];

                    for (int n = 0; n < strings.Length; n++)
                    {
                      string cell_text = strings[n];
                      // An empty cell is measured as a single space, so it still adds height to
                      // its row.
                      if (cell_text.Length < 1)
                        cell_text = " ";
                      SizeF size = g.MeasureString(cell_text, font);
                      if (size.Width > max_widths[n])
                        max_widths[n] = size.Width;
                      if (size.Height > tmp_height_2)
                        tmp_height_2 = size.Height;
                    }

                    total_height += tmp_height_2;
                  }

                  try
                  {
                    // Fixed column widths replace the measured ones only when the array has
                    // exactly one entry per column. Entries of zero or less keep the measured
                    // width. The catch lets a null PartsListSettings skip this step.
                    if (PartsListSettings._f20f4_)
                    {
                      int[] parts_list_width = PartsListSettings._f20f1_;
                      if (parts_list_width != null && parts_list_width.Length == max_amount)
                      {
                        for (int i = 0; i < max_amount; i++)
                          if (parts_list_width[i] > 0)
                            max_widths[i] = parts_list_width[i];
                      }
                    }
                  }
                  catch { }

                  for (int i = 0; i < max_amount; i++)
                  {
                    width += max_widths[i];
                  }
                  // Adds padding: rows × _f1b29_ × the "Wg" height, and columns × _f1b2a_ × the
                  // "Wg" width. For example, 3 rows with _f1b29_ 0.5 and a "Wg" height of 14 add
                  // 21.
                  total_height += length * PartsListSettings._f1b29_ * h_size.Height;
                  width += max_amount * PartsListSettings._f1b2a_ * h_size.Width;
                }
                else
                {
                  // Plain text: width is the widest line and height is the sum of the line
                  // heights. An empty line counts as a space.
                  for (int i = 0; i < length; i++)
                  {
                    string string_to_use = _f2230_[i];

                    if (string.IsNullOrEmpty(string_to_use))
                      string_to_use = " ";

                    SizeF size = g.MeasureString(string_to_use, font);
                    double w = size.Width;
                    double h = size.Height;
                    if (w > width)
                      width = w;
                    total_height += h;
                  }
                }

                double old_x = point.X;
                double old_y = point.Y;
                double x_scale = 1.0;

                // x_scale stays 1.0 here, so only the alignment picks the left or right case.
                if ((x_scale >= 0.0 && _f278c_ == _f273a_.Left) ||
                  (x_scale < 0.0 && _f278c_ == _f273a_.Right))
                    x = old_x;
                else if ((x_scale >= 0.0 && _f278c_ == _f273a_.Right) ||
                  (x_scale < 0.0 && _f278c_ == _f273a_.Left))
                    x = old_x - width;
                else
                  x = old_x - width / 2.0;

                // A negative height swaps the meaning of Top and Bottom. Baseline puts the anchor
                // 70% down the block, or 30% when height is negative. For example, with
                // total_height 20 and a positive height, y = old_y − 14.
                if (height >= 0.0 && _f278d_ == _f273b_.Top || (height < 0.0 && _f278d_ == _f273b_.Bottom))
                  y = old_y;
                else if (height >= 0.0 && _f278d_ == _f273b_.Bottom || (height < 0.0 && _f278d_ == _f273b_.Top))
                  y = old_y - total_height;
                else if (height >= 0.0 && _f278d_ == _f273b_.Baseline)
                  y = old_y - total_height * 0.7;
                else if (height < 0.0 && _f278d_ == _f273b_.Baseline)
                  y = old_y - total_height * 0.3;
                else
                  y = old_y - total_height / 2.0;
              }

              return new RectangleD(x, y, width, total_height);
            }
          }
          catch {
          }
          return new RectangleD();
        }

      }

      /// <summary>
      /// Sets _f1ddc_ on the shared _c12c_._f28a4_ options object for one call of the other Draw
      /// overload, then resets it to 1.0. Other users of that object therefore see 1.0 afterwards.
      /// </summary>
      public bool Draw(Graphics g, double zoom, PointF _f2f2_, double _f1ddc_) 
      {
        _c12c_._f28a4_._f1ddc_ = _f1ddc_;
        bool k = Draw(g, zoom, _f2f2_, _c12c_._f28a4_);
        _c12c_._f28a4_._f1ddc_ = 1.0;
        return k;
      }

      public class _c12b_
      {
        internal bool _f273d_;
        internal double _f273e_;
        internal double _f273f_;
        internal double _f2740_;
        internal double _f2741_;
      };

      /// <summary>
      /// Gets the rectangle in three ways, tried in this order: the union of the child graphics,
      /// the text box, or the visible layers. The child union is returned as it is. The other two
      /// cases are built around the centre, then scaled, rotated, padded and moved by origin.
      /// </summary>
      public RectangleD GetRealExtent(_c12c_._c12f_ options)
      {
        RectangleD r;
        r = new RectangleD();

        // These sentinel values let the first layer rectangle replace them through Min and Max.
        double left = 1e12;
        double top = 1e12;
        double right = -1e12;
        double bottom = -1e12;
        if (_f271e_ != null)
        {
          foreach (ComponentGraphics g2 in _f271e_)
          {
            RectangleD rd = g2.GetRealExtent(options);
            // The test is on the accumulated r, so while r still has zero width and height, the
            // next child rectangle replaces it instead of being combined.
            if (FTCompare._f2fe1_(r.Width) && FTCompare._f2fe1_(r.Height))
              r = rd;
            else
              r.Combine(rd);
          }
          return r;
        }
        else if (text_box != null)
        {
          double width = extent.Width;
          double height = extent.Height;

          // The text box starts as extent centred on zero.
          left = -width / 2;
          top = -height / 2;

          right = left + width;
          bottom = top + height;

          if (options._f2891_ )
          {
            // The text is measured with its height multiplied by |_f1_|, and the width is then
            // divided by |_f0_|. If the text is narrower than the box, the box shrinks toward the
            // alignment side. For example, a width of 100, a text width of 60 and Center give an
            // offset of 20, so the box runs from -30 to 30.
            if (!FTCompare._f2fe1_( _f0_ ))
            {
              double height_orig = text_box.height;
              text_box.height *= Math.Abs(_f1_);

              RectangleD text_rect = text_box._f279a_(new PointD(left, top));

              // The height is restored so that measuring leaves the text box unchanged.
              text_box.height = height_orig;

              text_rect.Width /= Math.Abs(_f0_);
              if (text_rect.Width < width)
              {
                if (text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Left)
                  right = left + text_rect.Width;
                else if (text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Right)
                  left = right - text_rect.Width;
                else if (text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Center)
                {
                  double offset = (width - text_rect.Width) / 2;
                  left += offset;
                  right -= offset;
                }
              }
            }
          }
        }
        else
        {
          if (Layers != null)
          {
            // If any layer has primitives, layers without primitives are left out. A layer named
            // "CAM" counts only when options._f2890_ is set.
            bool has_prims = false;

            for (int i = 0; i < Layers.Length; i++)
              if (Layers[i] != null && Layers[i].get_prim_count > 0)
              {
                has_prims = true;
                break;
              }

            for (int i = 0; i < Layers.Length; i++)
              if (Layers[i] != null && Layers[i].visible)
                if (!has_prims || Layers[i].get_prim_count > 0)
                  if (options._f2890_ || Layers[i].name != "CAM")
                    {
                      RectangleD rd = Layers[i].GetRealExtent(options);
                      left = Math.Min(left, rd.X);
                      top = Math.Min(top, rd.Y);
                      right = Math.Max(right, rd.X + rd.Width);
                      bottom = Math.Max(bottom, rd.Y + rd.Height);
                    }
          }

          // Left still near its 1e12 start means no layer contributed, so the rectangle collapses
          // to zero instead of spanning the sentinels.
          if (left >= 0.999999999999e12)
          {
            bottom = right = top = left = 0;
          }
        }

        left *= _f0_;
        top *= _f1_;
        right *= _f0_;
        bottom *= _f1_;

        // The rotation test truncates rotation × _f271d_ to an integer. When it is nonzero, all
        // four corners are transformed through _f26ca_ (index 1 gives the x value, index 0 the y
        // value) and their bounding box is taken.
        if ((int)(rotation * _f271d_) != 0)
        {
          double x1 = _f26ca_(1, rotation, left, top);
          double x2 = _f26ca_(0, rotation, left, top);

          double y1 = _f26ca_(1, rotation, right, bottom);
          double y2 = _f26ca_(0, rotation, right, bottom);

          double t1 = _f26ca_(1, rotation, right, top);
          double t2 = _f26ca_(0, rotation, right, top);

          double b1 = _f26ca_(1, rotation, left, bottom);
          double b2 = _f26ca_(0, rotation, left, bottom);

          left = Math.Min(Math.Min(x1, y1), Math.Min(t1, b1));
          right = Math.Max(Math.Max(x1, y1), Math.Max(t1, b1));

          top = Math.Min(Math.Min(x2, y2), Math.Min(t2, b2));
          bottom = Math.Max(Math.Max(x2, y2), Math.Max(t2, b2));
        }
        else if (_f0_ < 0 || _f1_ < 0)
        {
          double min_x = Math.Min(left, right);
          right = Math.Max(left, right);
          left = min_x;
          double min_y = Math.Min(top, bottom);
          bottom = Math.Max(top, bottom);
          top = min_y;
        }

        if (options._f28a1_)
        {
          // When _f2722_.X is set above double.MinValue, the top is raised by a further 25 units.
          if (_f2722_.X > double.MinValue)
            top = top - 25;
        }

        if (options._f2892_)
        {
          // Widens each side by its own margin field.
          left -= _f2742_;
          right += _f2743_;
          top -= _f2744_;
          bottom += _f2745_;
        }

        // Moves the centre-based box by origin plus half of extent.
        return new RectangleD(left + origin.X + extent.Width / 2, top + origin.Y + extent.Height / 2,
          right - left, bottom - top);
      }

      /// <summary>
      /// Calls GetRealExtent with all seven option flags set to true.
      /// </summary>
      public RectangleD GetRealExtent()
      {
        _c12c_._c12f_ options = new _c12c_._c12f_(true, true, true, true, true, true, true);
        return GetRealExtent(options);
      }

      /// <summary>
      /// Same as GetRealExtent() with all flags true, but it also sets _f2892_ explicitly, so the
      /// margin fields are always included.
      /// </summary>
      public RectangleD _f28e0_()
      {
        _c12c_._c12f_ options = new _c12c_._c12f_(true, true, true, true, true, true, true);
        options._f2892_ = true;
        return GetRealExtent(options);
      }
    }
  }
}

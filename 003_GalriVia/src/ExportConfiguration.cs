using System;
using System.Collections.Generic;

namespace GalriVia
{
	public class ExportConfiguration
	{
		public bool _f70f_ = true;
		public bool _f710_ = false;
		public bool _f711_ = false;
		
		public bool aspect = true;

		public bool _f1012_ = true;
		public bool _f1013_ = true;
		public bool _f1014_ = true;
		public bool transparent = false;
		public bool _f1015_ = false;
		public bool _f1016_ = false;
		public bool _f1017_ = false;
		public double _f1018_ = SharedResources._f2545_;

		public int _f70b_, _f70c_, _f70d_, _f70e_;
		public int _f18f_ = 100, _f190_ = 100;
		public int _f101b_ = 100;
		public bool _f101a_;
		public int _f712_ = 300;
		public int _f714_ = 24;
		public System.Drawing.Color color = System.Drawing.Color.Black;

		public string description = "";
		public System.Drawing.Font font;

		public bool export_con_d = true;
		public bool export_con_e = true;
		public bool export_con_p = true;
		public bool export_con_h = true;
		public bool export_con_m = true;
		public bool export_con_el = true;
		public bool _f1019_ = true;

		public List<string> formats = new List<string>(new string[] { "PNG" });

		public ExportConfiguration(string descr) { description = descr; }

		public override string ToString()
		{
			return description;
		}
		public ExportConfiguration Clone()
		{
			// MemberwiseClone would share the font and format list, so both are copied to keep the
			// clone independent.
			ExportConfiguration o = (ExportConfiguration)this.MemberwiseClone();
			if (font != null)
				o.font = (System.Drawing.Font)font.Clone();
			else
				o.font = null;
			
			o.formats = new List<string>(formats.Count);
			o.formats.AddRange(formats);

			return o;
		}

		public override bool Equals(object obj)
		{
			ExportConfiguration o;
			try {
				if (!(obj is ExportConfiguration))
					return false;
				
				o = (ExportConfiguration)obj;

				// Some values are compared only when the flag that enables them is set, so a value
				// a flag turns off does not make configurations unequal.
				if (aspect != o.aspect)
					return false;

				if (aspect && _f101a_ != o._f101a_)
					return false;
				if (_f70f_ != o._f70f_)
					return false;
				if (_f710_ != o._f710_)
					return false;
				if (_f711_ != o._f711_)
					return false;

				if (_f1012_ != o._f1012_)
					return false;
				if (_f1013_ != o._f1013_)
					return false;
				if (_f1014_ != o._f1014_)
					return false;
				if (_f1015_ != o._f1015_)
					return false;
				if (transparent != o.transparent)
					return false;
				if (_f1016_ != o._f1016_)
					return false;
				if (_f1017_ != o._f1017_)
					return false;
				// Doubles and the font size are compared with the shared helper, not with ==.
				if (!FTCompare._f2c54_(_f1018_, o._f1018_))
					return false;
				
				if (_f101a_ && _f101b_ != o._f101b_)
					return false;

				if (_f70f_ && _f18f_ != o._f18f_)
					return false;
				if (_f70f_ && _f190_ != o._f190_)
					return false;

				if (_f710_ && _f70b_ != o._f70b_)
					return false;
				if (_f710_ && _f70c_ != o._f70c_)
					return false;

				if (_f711_ && _f70d_ != o._f70d_)
					return false;
				if (_f711_ && _f70e_ != o._f70e_)
					return false;

				if (_f712_ != o._f712_)
					return false;

				if (_f714_ != o._f714_)
					return false;

				if (!FTCompare._f2fe3_(color, o.color))
					return false;

				// Fonts match when both are null, or when size, style and name all agree.
				if ((font == null && o.font != null) || (font != null && o.font == null))
					return false;

				if (font != null && o.font != null) {
					if (!FTCompare._f2c54_((double)font.Size, (double)o.font.Size))
						return false;
					if (font.Style != o.font.Style)
						return false;
					if (font.Name != o.font.Name)
						return false;
				}

				// Count check plus a containment loop: ignores order, but duplicate entries can
				// make lists with different contents compare equal.
				if (formats.Count != o.formats.Count)
					return false;
				
				if (export_con_d != o.export_con_d)
						return false;
				if (export_con_e != o.export_con_e)
					return false;
				if (export_con_p != o.export_con_p)
					return false;
				if (export_con_h != o.export_con_h)
					return false;
				if (export_con_m != o.export_con_m)
					return false;
				if (export_con_el != o.export_con_el)
					return false;
				if (_f1019_ != o._f1019_)
					return false;
				
				foreach (string f in formats) {
					if (!o.formats.Contains(f))
						return false;
				}


				// Equals is overridden without GetHashCode, so hashed collections may treat equal
				// configurations as distinct.
				return true;
			} catch {
			}
			return false;
		}
	}
}

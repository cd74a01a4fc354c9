/*
 * Controls playback of animated objects held in FlashObjects and tests components and points
 * against the form's state. Each of the four public methods acts only on the first value whose
 * _fbc6_ is set and has more than one frame. It returns true once it acts, and false when no value
 * qualifies or any call throws.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Messaging;
using System.Media;
using System.Management;
using System.Security.Cryptography;
using System.Resources;

namespace EvviVan
{
	public partial class _c17_: Form
	{
		public bool _f363_()
		{
			try
			{
				if(FlashObjects != null)
				{
					foreach(Didactic._c31_ kv in FlashObjects.Values)
						if(kv._fbc6_ != null && kv._fbc6_.FlashProperty_TotalFrames > 1)
						{
							// At or past the last frame, it rewinds and resets _fbc7_ to 0 so Play
							// starts again from the beginning.
							if(kv._fbc6_.FlashProperty_FrameNum >= kv._fbc6_.FlashProperty_TotalFrames)
							{
								kv._fbc6_.FlashMethod_Rewind();
								if(kv._fbc7_ != null)
									kv._fbc7_.Value = 0;
							}
							kv._fbc6_.FlashMethod_Play();
							return true;
						}
				}
			}
			catch
			{
			}

			return false;
		}

		public bool _f364_()
		{
			try
			{
				if(FlashObjects != null)
				{
					foreach(Didactic._c31_ kv in FlashObjects.Values)
						if(kv._fbc6_ != null && kv._fbc6_.FlashProperty_TotalFrames > 1)
						{
							kv._fbc6_.FlashMethod_Stop();
							return true;
						}
				}
			}
			catch
			{
			}

			return false;
		}

		public bool _f365_()
		{
			try
			{
				if(FlashObjects != null)
				{
					foreach(Didactic._c31_ kv in FlashObjects.Values)
						if(kv._fbc6_ != null && kv._fbc6_.FlashProperty_TotalFrames > 1)
						{
							// Stops, then rewinds and zeroes _fbc7_, leaving the object at its
							// start without playing.
							kv._fbc6_.FlashMethod_Stop();
							kv._fbc6_.FlashMethod_Rewind();
							if(kv._fbc7_ != null)
								kv._fbc7_.Value = 0;
							return true;
						}
				}
			}
			catch
			{
			}
			return false;
		}

		public bool _f366_()
		{
			try
			{
				if(FlashObjects != null)
				{
					foreach(Didactic._c31_ kv in FlashObjects.Values)
						if(kv._fbc6_ != null && kv._fbc6_.FlashProperty_TotalFrames > 1)
						{
							kv._fbc6_.FlashMethod_Rewind();
							return true;
						}
				}
			}
			catch
			{
			}
			return false;
		}

		private bool _f367_(GalriVia.FTComponent comp)
		{
			// When _f2a7_ is positive, a visible component matches only if its _f2a3b_ has that
			// ID. Otherwise only visible components with no _f2a3b_ match.
			if(_f2a7_ > 0)
			{
				if(comp.GraphProps.visible && comp._f2a3b_ != null)
					return comp._f2a3b_.ID == _f2a7_;
				return false;
			}
			else
			{
				if(comp.GraphProps.visible)
					return comp._f2a3b_ == null;
				return false;
			}
		}

		private bool _f368_(double x, double y)
		{
			try
			{
				if(_f2b6_ != null && _f2b6_._f2a50_)
				{
					List<GalriVia._c1d3_> items = _f2b6_.GraphProps.text_box._f278a_._f32d2_;
					if(items != null)
					{
						// The point is shifted by _f2b6_'s origin scaled by zoom before each item
						// test. For example, x=150, origin.X=50 and zoom=2 give 50.
						foreach(GalriVia._c1d3_ item in items)
							if(item._f330d_(new Point((int)(x - _f2b6_.GraphProps.origin.X * zoom), (int)(y - _f2b6_.GraphProps.origin.Y * zoom))))
								return true;
					}
				}
			}
			catch
			{
			}

			return false;
		}
	}
}

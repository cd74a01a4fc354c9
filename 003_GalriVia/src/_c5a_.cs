/*
 * Bundles a description with stroke settings: foreground and background color, thickness, line
 * style and two cap values. ToString returns the description.
 */
namespace GalriVia
{
	public class _c5a_
	{
		public string description = "";
		public System.Drawing.Color _f101c_ = System.Drawing.Color.Black;
		public System.Drawing.Color bg_color = System.Drawing.Color.Transparent;
		public double thickness = SharedResources._f2545_;
		public LineStyle style = LineStyle.STY_STDLINE;
		public _f2e9c_ _f89a_ = _f2e9c_.CAP_NONE;
		public _f2e9c_ _f89b_ = _f2e9c_.CAP_NONE;

		public _c5a_(string descr) { description = descr; }

		public override string ToString()
		{
			return description;
		}
	}
}

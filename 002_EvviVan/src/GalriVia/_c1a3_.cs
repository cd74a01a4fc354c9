using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// Hatching settings as the hatching dialog edits them: angle in degrees, spacing (_f2e82_)
    /// in the length unit _f2e84_, line colour (_f2e7c_), thickness (_f2e7f_) and style. Written
    /// from its callers (ComponentGraphics._c12c_._f288e_, FTHatchingControl).
    /// </summary>
    public class _c1a3_
    {
        public double Angle = 45;
        public double _f2e82_ = 5;
        public string _f2e84_ = "mm";
        public Color _f2e7c_ = Color.Black;
        public double _f2e7f_ = 0.6; // the default pen width, SharedResources._f2545_
        public LineStyle LineStyle = LineStyle.STY_STDLINE;

        /// <summary>
        /// The spacing in millimetres.
        /// </summary>
        public double SpacingInMM
        {
            get { return FTConvert._f3000_(_f2e82_, FTConvert.GetFTUnitLength(_f2e84_)); }
        }

        /// <summary>
        /// The spacing in drawing units, as a component's hatching gets it at scale 1 (four per
        /// millimetre).
        /// </summary>
        public double Gap
        {
            get { return SpacingInMM * 4; }
        }

        public _c1a3_ Clone()
        {
            return (_c1a3_)MemberwiseClone();
        }
    }
}

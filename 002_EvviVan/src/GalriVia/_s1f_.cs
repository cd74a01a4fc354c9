using System;

namespace GalriVia
{
    /// <summary>
    /// Sheet settings of a circuit: paper size (_f140f_ short side, _f2618_ long side, in unit),
    /// orientation (_f2619_ landscape), standard paper sizes in mm (_f261c_, _f261e_) and inch
    /// (_f261d_, _f261f_) and the workbench flags (_f261b_). Drawing units are quarter millimetres.
    /// </summary>
    public struct _s1f_
    {
        public double _f140f_, _f2618_;

        public bool _f2619_;

        public FTUnitLength unit;

        public bool _f261a_;

        public _f2616_ _f261b_;

        public double _f261c_, _f261d_, _f261e_, _f261f_;

        /// <summary>Paper width and height of the upright sheet in drawing units.</summary>
        public double _ff66_ => FTConvert._f3000_(_f140f_, unit) * 4;

        public double _ff67_ => FTConvert._f3000_(_f2618_, unit) * 4;

        /// <summary>Size of the sheet as placed (landscape swaps width and height), in drawing units.</summary>
        public _s19_ _f2620_()
        {
            return _f2619_ ? new _s19_(_ff67_, _ff66_) : new _s19_(_ff66_, _ff67_);
        }

        /// <summary>Default sheet: A4 landscape in mm.</summary>
        public void _f2621_()
        {
            _f140f_ = _f261c_ = 210;
            _f2618_ = _f261e_ = 297;
            _f261d_ = 8.5;
            _f261f_ = 11;
            _f2619_ = true;
            unit = FTUnitLength.Unit_mm;
            _f261a_ = true;
            _f261b_ = 0;
        }
    }

    /// <summary>Page margins in unit.</summary>
    public struct _s20_
    {
        public double left, top, right, bottom;

        public FTUnitLength unit;

        public void _f262e_()
        {
            left = top = right = bottom = 0;
            unit = FTUnitLength.Unit_mm;
        }
    }

    /// <summary>Workbench flags of a sheet.</summary>
    [Flags]
    public enum _f2616_
    {
        WBT_NOEDIT = 1,
        WBT_NOSAVE = 2,
        WBT_NOSIM = 4,
        WBT_SWF_FILE = 8,
        WBT_DARK_BACKGROUND = 16,
        Mode_Directed = 32
    }

    /// <summary>
    /// Drawing frame of a sheet: its file (file_name), its embedded description (_f25f2_) and
    /// whether it is inherited from the project (_f25f3_).
    /// </summary>
    public class _c122_
    {
        public string file_name;

        public string _f25f2_;

        public bool _f25f3_;
    }
}

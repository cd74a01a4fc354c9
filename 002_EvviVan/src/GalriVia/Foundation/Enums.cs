namespace GalriVia
{
    /// <summary>
    /// Line styles; the order is the one the old text format stores as numbers.
    /// </summary>
    public enum LineStyle
    {
        STY_NOLINE,
        STY_STDLINE,
        STY_DASH,
        STY_DOT,
        STY_DASHDOT,
        STY_XOR,
        STY_STD_END_CORRECTION,
        STY_SOLID,
        STY_CONTINUOUS,
        STY_DIAGONAL,
        STY_DEBUG_DOT,
        STY_CUSTOM_ROT,
        STY_NO_VALUE,
        Gerade,
        Arrow
    }

    /// <summary>
    /// Line cap styles
    /// </summary>
    public enum _f2e9c_
    {
        CAP_NONE,
        CAP_ARROW1,
        CAP_ARROW2,
        CAP_ARROW3,
        CAP_ARROW1R,
        CAP_ARROW2R,
        CAP_ARROW3R,
        CAP_BLIND_PLUG0,
        CAP_BLIND_PLUG1,
        CAP_BLIND_PLUG2,
        CAP_ROUND,
        CAP_NO_VALUE
    }

    /// <summary>
    /// Compass positions
    /// </summary>
    public enum _f2e12_
    {
        NW,
        N,
        NE,
        W,
        E,
        SW,
        S,
        SE
    }

    public enum _f25fc_
    {
        _ecb_,
        _ecc_
    }

    /// <summary>
    /// Text adjustment
    /// </summary>
    public enum ADJUSTMENTTYPE
    {
        ADJ_LEFT,
        ADJ_RIGHT,
        ADJ_CENTER,
        ADJ_TOP,
        ADJ_BOTTOM,
        ADJ_BASELINE,
        ADJ_SMART_LEFT,
        ADJ_NONE
    }

    public enum FTUnitLength
    {
        Unit_mm,
        Unit_cm,
        Unit_m,
        Unit_in,
        Unit_ft,
        Unit_Modul
    }
}

namespace GalriVia
{
    /// <summary>
    /// Result of the simulation engine calls; errors are negative.
    /// </summary>
    public enum _f336a_
    {
        SUCCESS = 0,
        NO_ERROR = 0,
        FAILED = -1
    }
}

namespace GalriVia
{
    /// <summary>
    /// Area units: mm², cm², in²
    /// </summary>
    public enum _f10fd_
    {
        _e4e_,
        _e4f_,
        _e50_
    }
}

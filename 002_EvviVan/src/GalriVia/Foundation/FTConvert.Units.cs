using System;

namespace GalriVia
{
    // Unit families whose units the callers name only by these members. Nothing shows their
    // unit texts or factors, so a unit's name is the member's own name and converting between
    // units of one family keeps the value.
    public enum _f25fb_ { }
    public enum _f25fd_ { _ece_ = 1, _ecf_ = 2 }
    public enum _f2603_ { _ee3_ }
    public enum _f2604_ { }
    public enum _f2608_ { }
    public enum _f2609_ { _ef2_ }
    public enum _f260a_ { _ef4_ = 0, _ef6_ = 2, _ef7_ = 3 }
    public enum _f260b_ { }
    public enum _f260c_ { _efe_ }
    public enum _f260d_ { _e100_ }
    public enum _f260e_ { _e102_, _e103_, _e104_, _e105_ }
    public enum _f260f_ { _e106_, _e107_, _e108_ }
    public enum _f2610_ { _e109_, _e10a_, _e10b_ }
    public enum _f2611_ { _e10c_ = 0, _e10e_ = 2, _e10f_ = 3 }
    public enum _f2612_ { _e110_, _e111_ }
    public enum _f2613_ { }
    public enum _f2615_ { }

    public static partial class FTConvert
    {
        private static string[] UnitNames<T>() where T : struct, Enum => Enum.GetNames(typeof(T));

        private static bool IsUnit<T>(string unit) where T : struct, Enum => unit != null && Enum.IsDefined(typeof(T), unit);

        /// <summary>
        /// Unknown or null text gives the family's first unit, as GetFTUnitLength and _f3018_ do.
        /// </summary>
        private static T ParseUnit<T>(string text) where T : struct, Enum
        {
            if (text != null && Enum.IsDefined(typeof(T), text.Trim())) return (T)Enum.Parse(typeof(T), text.Trim());
            Array values = Enum.GetValues(typeof(T));
            return values.Length > 0 ? (T)values.GetValue(0) : default(T);
        }

        /// <summary>
        /// Converts between two units of one family; without known factors the value stays.
        /// Length (FTUnitLength) and angle (_f25fc_) have their own overloads.
        /// </summary>
        public static double Value2Value<T>(double value, T from, string to) where T : struct, Enum => value;

        /// <summary>
        /// Converts an angle between ° and rad.
        /// </summary>
        public static double Value2Value(double value, _f25fc_ from, string to) => _f301b_(_f301a_(value, from), _f3018_(to));

        /// <summary>Angle in the given unit to degrees.</summary>
        public static double _f301a_(double value, _f25fc_ unit) => unit == _f25fc_._ecc_ ? value * 180.0 / Math.PI : value;

        /// <summary>Angle in degrees to the given unit.</summary>
        public static double _f301b_(double value, _f25fc_ unit) => unit == _f25fc_._ecc_ ? value * Math.PI / 180.0 : value;

        // _f25fb_: unit names, is-unit test, parse, name
        public static string[] _f3004_() => UnitNames<_f25fb_>();
        public static bool _f3005_(string unit) => IsUnit<_f25fb_>(unit);
        public static _f25fb_ _f3006_(string text) => ParseUnit<_f25fb_>(text);
        public static string _f3007_(_f25fb_ unit) => unit.ToString();
        // _f25fd_: unit names, is-unit test, parse, name
        public static string[] _f300a_() => UnitNames<_f25fd_>();
        public static bool _f300b_(string unit) => IsUnit<_f25fd_>(unit);
        public static _f25fd_ _f300c_(string text) => ParseUnit<_f25fd_>(text);
        public static string _f300d_(_f25fd_ unit) => unit.ToString();
        // _f2603_: unit names, is-unit test, parse, name
        public static string[] _f3058_() => UnitNames<_f2603_>();
        public static bool _f3059_(string unit) => IsUnit<_f2603_>(unit);
        public static _f2603_ _f305a_(string text) => ParseUnit<_f2603_>(text);
        public static string _f305b_(_f2603_ unit) => unit.ToString();
        // _f2604_: unit names, is-unit test, parse, name
        public static string[] _f305e_() => UnitNames<_f2604_>();
        public static bool _f305f_(string unit) => IsUnit<_f2604_>(unit);
        public static _f2604_ _f3060_(string text) => ParseUnit<_f2604_>(text);
        public static string _f3061_(_f2604_ unit) => unit.ToString();
        // _f2608_: unit names, is-unit test, parse, name
        public static string[] _f3064_() => UnitNames<_f2608_>();
        public static bool _f3065_(string unit) => IsUnit<_f2608_>(unit);
        public static _f2608_ _f3066_(string text) => ParseUnit<_f2608_>(text);
        public static string _f3067_(_f2608_ unit) => unit.ToString();
        // _f260a_: unit names, is-unit test, parse, name
        public static string[] _f307c_() => UnitNames<_f260a_>();
        public static bool _f307d_(string unit) => IsUnit<_f260a_>(unit);
        public static _f260a_ _f307e_(string text) => ParseUnit<_f260a_>(text);
        public static string _f307f_(_f260a_ unit) => unit.ToString();
        // _f2609_: unit names, is-unit test, parse, name
        public static string[] _f3082_() => UnitNames<_f2609_>();
        public static bool _f3083_(string unit) => IsUnit<_f2609_>(unit);
        public static _f2609_ _f3084_(string text) => ParseUnit<_f2609_>(text);
        public static string _f3085_(_f2609_ unit) => unit.ToString();
        // _f260b_: unit names, is-unit test, parse, name
        public static string[] _f308e_() => UnitNames<_f260b_>();
        public static bool _f308f_(string unit) => IsUnit<_f260b_>(unit);
        public static _f260b_ _f3090_(string text) => ParseUnit<_f260b_>(text);
        public static string _f3091_(_f260b_ unit) => unit.ToString();
        // _f260c_: unit names, is-unit test, parse, name
        public static string[] _f3094_() => UnitNames<_f260c_>();
        public static bool _f3095_(string unit) => IsUnit<_f260c_>(unit);
        public static _f260c_ _f3096_(string text) => ParseUnit<_f260c_>(text);
        public static string _f3097_(_f260c_ unit) => unit.ToString();
        // _f260d_: unit names, is-unit test, parse, name
        public static string[] _f309a_() => UnitNames<_f260d_>();
        public static bool _f309b_(string unit) => IsUnit<_f260d_>(unit);
        public static _f260d_ _f309c_(string text) => ParseUnit<_f260d_>(text);
        public static string _f309d_(_f260d_ unit) => unit.ToString();
        // _f260e_: unit names, is-unit test, parse, name
        public static string[] _f30a0_() => UnitNames<_f260e_>();
        public static bool _f30a1_(string unit) => IsUnit<_f260e_>(unit);
        public static _f260e_ _f30a2_(string text) => ParseUnit<_f260e_>(text);
        public static string _f30a3_(_f260e_ unit) => unit.ToString();
        // _f260f_: unit names, is-unit test, parse, name
        public static string[] _f30a6_() => UnitNames<_f260f_>();
        public static bool _f30a7_(string unit) => IsUnit<_f260f_>(unit);
        public static _f260f_ _f30a8_(string text) => ParseUnit<_f260f_>(text);
        public static string _f30a9_(_f260f_ unit) => unit.ToString();
        // _f2610_: unit names, is-unit test, parse, name
        public static string[] _f30ac_() => UnitNames<_f2610_>();
        public static bool _f30ad_(string unit) => IsUnit<_f2610_>(unit);
        public static _f2610_ _f30ae_(string text) => ParseUnit<_f2610_>(text);
        public static string _f30af_(_f2610_ unit) => unit.ToString();
        // _f2611_: unit names, is-unit test, parse, name
        public static string[] _f30b2_() => UnitNames<_f2611_>();
        public static bool _f30b3_(string unit) => IsUnit<_f2611_>(unit);
        public static _f2611_ _f30b4_(string text) => ParseUnit<_f2611_>(text);
        public static string _f30b5_(_f2611_ unit) => unit.ToString();
        // _f2612_: unit names, is-unit test, parse, name
        public static string[] _f30b8_() => UnitNames<_f2612_>();
        public static bool _f30b9_(string unit) => IsUnit<_f2612_>(unit);
        public static _f2612_ _f30ba_(string text) => ParseUnit<_f2612_>(text);
        public static string _f30bb_(_f2612_ unit) => unit.ToString();
        // _f2613_: unit names, is-unit test, parse, name
        public static string[] _f30be_() => UnitNames<_f2613_>();
        public static bool _f30bf_(string unit) => IsUnit<_f2613_>(unit);
        public static _f2613_ _f30c0_(string text) => ParseUnit<_f2613_>(text);
        public static string _f30c1_(_f2613_ unit) => unit.ToString();
        // _f2615_: unit names, is-unit test, parse, name
        public static string[] _f30c4_() => UnitNames<_f2615_>();
        public static bool _f30c5_(string unit) => IsUnit<_f2615_>(unit);
        public static _f2615_ _f30c6_(string text) => ParseUnit<_f2615_>(text);
        public static string _f30c7_(_f2615_ unit) => unit.ToString();

        // Values from a family's unit to its base unit and back (identity: no factors known)
        public static double _f3008_(double value, _f25fb_ unit) => value;
        public static double _f3009_(double value, _f25fb_ unit) => value;
        public static double _f300e_(double value, _f25fd_ unit) => value;
        public static double _f300f_(double value, _f25fd_ unit) => value;
        public static double Convert_Pa_unit(double value, bool hydr) => value;

        /// <summary>
        /// Absolute or relative pressure reading; no offset is known, so the value stays.
        /// </summary>
        public static double _f2ffc_(double value, bool bRelative) => value;

        /// <summary>
        /// Turns (px, py) by -rot degrees about center; with rot 0 the point stays.
        /// </summary>
        public static void _f3f1_(double px, double py, double rot, PointD center, out double x, out double y)
        {
            x = px;
            y = py;
            if (FTCompare._f2c54_(rot, 0.0)) return;
            x = FTObject._f26ca_(1, -rot, px - center.X, py - center.Y) + center.X;
            y = FTObject._f26ca_(0, -rot, px - center.X, py - center.Y) + center.Y;
        }
    }
}

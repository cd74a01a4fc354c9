namespace GalriVia
{
    // Unit-family members of FTConvert (see FTConvert.Units.cs) for the unit enums declared in
    // SharedResources.cs; this file joins the build with SharedResources.cs.
    public static partial class FTConvert
    {
        // _f25fe_: unit names, is-unit test, parse, name
        public static string[] _f3010_() => UnitNames<_f25fe_>();
        public static bool _f3011_(string unit) => IsUnit<_f25fe_>(unit);
        public static _f25fe_ _f3012_(string text) => ParseUnit<_f25fe_>(text);
        public static string _f3013_(_f25fe_ unit) => unit.ToString();
        // _f25f5_: unit names, is-unit test, parse, name
        public static string[] _f301c_() => UnitNames<_f25f5_>();
        public static bool _f301d_(string unit) => IsUnit<_f25f5_>(unit);
        public static _f25f5_ _f301e_(string text) => ParseUnit<_f25f5_>(text);
        public static string _f301f_(_f25f5_ unit) => unit.ToString();
        // _f25f6_: unit names, is-unit test, parse, name
        public static string[] _f3022_() => UnitNames<_f25f6_>();
        public static bool _f3023_(string unit) => IsUnit<_f25f6_>(unit);
        public static _f25f6_ _f3024_(string text) => ParseUnit<_f25f6_>(text);
        public static string _f3025_(_f25f6_ unit) => unit.ToString();
        // _f25f7_: unit names, is-unit test, parse, name
        public static string[] _f3028_() => UnitNames<_f25f7_>();
        public static bool _f3029_(string unit) => IsUnit<_f25f7_>(unit);
        public static _f25f7_ _f302a_(string text) => ParseUnit<_f25f7_>(text);
        public static string _f302b_(_f25f7_ unit) => unit.ToString();
        // _f25f8_: unit names, is-unit test, parse, name
        public static string[] _f302e_() => UnitNames<_f25f8_>();
        public static bool _f302f_(string unit) => IsUnit<_f25f8_>(unit);
        public static _f25f8_ _f3030_(string text) => ParseUnit<_f25f8_>(text);
        public static string _f3031_(_f25f8_ unit) => unit.ToString();
        // _f25f9_: unit names, is-unit test, parse, name
        public static string[] _f3034_() => UnitNames<_f25f9_>();
        public static bool _f3035_(string unit) => IsUnit<_f25f9_>(unit);
        public static _f25f9_ _f3036_(string text) => ParseUnit<_f25f9_>(text);
        public static string _f3037_(_f25f9_ unit) => unit.ToString();
        // _f25fa_: unit names, is-unit test, parse, name
        public static string[] _f303a_(bool pneu_units) => UnitNames<_f25fa_>();
        public static bool _f303b_(string unit) => IsUnit<_f25fa_>(unit);
        public static _f25fa_ _f303c_(string text) => ParseUnit<_f25fa_>(text);
        public static string _f303d_(_f25fa_ unit) => unit.ToString();
        // _f25ff_: unit names, is-unit test, parse, name
        public static string[] _f3040_() => UnitNames<_f25ff_>();
        public static bool _f3041_(string unit) => IsUnit<_f25ff_>(unit);
        public static _f25ff_ _f3042_(string text) => ParseUnit<_f25ff_>(text);
        public static string _f3043_(_f25ff_ unit) => unit.ToString();
        // _f2600_: unit names, is-unit test, parse, name
        public static string[] _f3046_() => UnitNames<_f2600_>();
        public static bool _f3047_(string unit) => IsUnit<_f2600_>(unit);
        public static _f2600_ _f3048_(string text) => ParseUnit<_f2600_>(text);
        public static string _f3049_(_f2600_ unit) => unit.ToString();
        // _f2601_: unit names, is-unit test, parse, name
        public static string[] _f304c_() => UnitNames<_f2601_>();
        public static bool _f304d_(string unit) => IsUnit<_f2601_>(unit);
        public static _f2601_ _f304e_(string text) => ParseUnit<_f2601_>(text);
        public static string _f304f_(_f2601_ unit) => unit.ToString();
        // _f2602_: unit names, is-unit test, parse, name
        public static string[] _f3052_() => UnitNames<_f2602_>();
        public static bool _f3053_(string unit) => IsUnit<_f2602_>(unit);
        public static _f2602_ _f3054_(string text) => ParseUnit<_f2602_>(text);
        public static string _f3055_(_f2602_ unit) => unit.ToString();
        // _f2605_: unit names, is-unit test, parse, name
        public static string[] _f306a_() => UnitNames<_f2605_>();
        public static bool _f306b_(string unit) => IsUnit<_f2605_>(unit);
        public static _f2605_ _f306c_(string text) => ParseUnit<_f2605_>(text);
        public static string _f306d_(_f2605_ unit) => unit.ToString();
        // _f2606_: unit names, is-unit test, parse, name
        public static string[] _f3070_() => UnitNames<_f2606_>();
        public static bool _f3071_(string unit) => IsUnit<_f2606_>(unit);
        public static _f2606_ _f3072_(string text) => ParseUnit<_f2606_>(text);
        public static string _f3073_(_f2606_ unit) => unit.ToString();
        // _f2607_: unit names, is-unit test, parse, name
        public static string[] _f3076_() => UnitNames<_f2607_>();
        public static bool _f3077_(string unit) => IsUnit<_f2607_>(unit);
        public static _f2607_ _f3078_(string text) => ParseUnit<_f2607_>(text);
        public static string _f3079_(_f2607_ unit) => unit.ToString();
        // _f2614_: unit names, is-unit test, parse, name
        public static string[] _f3088_() => UnitNames<_f2614_>();
        public static bool _f3089_(string unit) => IsUnit<_f2614_>(unit);
        public static _f2614_ _f308a_(string text) => ParseUnit<_f2614_>(text);
        public static string _f308b_(_f2614_ unit) => unit.ToString();

        // Values from a family's unit to its base unit and back, and readable ones from the base
        // unit (m/s, m/s², N, pressure) to the chosen unit; identity: no factors known
        public static double _f302c_(double value, _f25f7_ unit) => value;
        public static double _f302d_(double value, _f25f7_ unit) => value;
        public static double _f3050_(double value, _f2601_ unit) => value;
        public static double _f3051_(double value, _f2601_ unit) => value;
        public static double FromN(double value, _f25f7_ unit) => value;
        public static double FromMPerSec(double value, _f25f5_ unit) => value;
        public static double FromMPerSec2(double value, _f25f6_ unit) => value;
        public static double convertMoToSelectedUnit(double value, _f25f9_ unit) => value;
    }
}

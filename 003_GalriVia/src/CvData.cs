/*
 * Static helpers for unit names, length conversion, legacy text encodings, string unescaping and a
 * few process and registry lookups. The parse functions map trimmed text to unit enums and the
 * string functions map the enums back, so text written by one can be read by the other. The length
 * functions convert through millimetres or inches, and `_f3003_` and `Value2PX` add a fixed factor
 * of 4 on top. Input that matches no known case goes to `Ast.Error`, which asserts only in debug
 * builds, and then a fallback value is returned so callers never get an exception from those
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace GalriVia {

	// 文字コード変換
	public static partial class FTConvert {
        // 言語名から文字コード取得
        public static System.Text.Encoding GetEncodingForLanguage(string lang, System.Text.Encoding Default) {
            // Any language code not listed below returns the caller's `Default` unchanged. "ZHCN"
            // sets GB2312 and then goes through the second `if` chain, where no branch matches, so
            // GB2312 is kept.
            System.Text.Encoding encode = Default;
            if (lang == "ZHCN") { encode = System.Text.Encoding.GetEncoding("GB2312"); }
            if (lang == "ZHTW") { encode = System.Text.Encoding.GetEncoding("Big5"); } // 正常なコードページ番号 950
            else if (lang == "RU") { encode = System.Text.Encoding.GetEncoding(1251); }
            else if (lang == "KO") { encode = System.Text.Encoding.GetEncoding("euc-kr"); }
            return encode;
        }

        // 角度ユニット記号リスト {"°", "rad"}
        public static string[] _f3016_() {
            return new string[] { "°", "rad" };
        }

        // 角度の単位かどうか
        public static bool _f3017_(string unit) {
            // Matching is exact and case-sensitive, unlike _f3018_.
            List<string> list = new List<string>(FTConvert._f3016_());
            return list.Contains(unit);
        }
        // [UNITS] セクションの1行テキストからEnumに変換
        public static _f25fc_ _f3018_(string text) {
            if (text != null) {
                // Both forms are trimmed and lowercased, so " RAD " parses as `_ecc_`. Null or
                // unknown text asserts and falls back to `_ecb_`.
                text = text.Trim().ToLowerInvariant();
                if (text == "°") { return _f25fc_._ecb_; }
                else if (text == "rad") { return _f25fc_._ecc_; }
            }
            Ast.Error("°");
            return _f25fc_._ecb_;
        }
        // Enumから文字に変換
        public static string _f3019_(_f25fc_ unit) {
            // This is the inverse of `_f3018_`. An unknown enum value asserts and returns the
            // degree symbol.
            if (unit == _f25fc_._ecb_) { return "°"; }
            else if (unit == _f25fc_._ecc_) { return "rad"; }
            else { Ast.Error("unit"); }
            return "°";
        }



        // 長さユニット記号リスト (m, ft を除く)
        public static string[] GetUnitLengthList() {
            return new string[] { "mm", "cm", "in" };
        }

        // 長さユニット記号リスト
        public static string[] _f2ffe_() {
            // `_f2fff_` checks against this list, so only these five spellings count as supported.
            return new string[] { "mm", "cm", "m", "in", "ft" };
        }

        // 面積ユニット記号リスト
        public static string[] AreaUnitNames() {
            return new string[] { "mm²", "cm²", "in²" };
        }

        // サポートされている長さの単位かどうか
        public static bool _f2fff_(string unit) {
            // Matching is exact and case-sensitive, so "M" and "MM" are rejected here although
            // GetFTUnitLength accepts them.
            List<string> list = new List<string>(FTConvert._f2ffe_());
            return list.Contains(unit);
        }

        // [UNITS] セクションの1行テキストからEnumに変換
        public static FTUnitLength GetFTUnitLength(string text) {
            if (text != null) {
                // Uppercase "M" is tested before lowercasing, so it alone maps to `Unit_Modul`.
                // "m" maps to metres, and "MM" becomes "mm" after lowercasing. Null or unknown
                // text asserts and returns `Unit_mm`.
                text = text.Trim();
                if (text == "M") { return FTUnitLength.Unit_Modul; }
                text = text.ToLowerInvariant();
                if (text == "mm") { return FTUnitLength.Unit_mm; }
                else if (text == "cm") { return FTUnitLength.Unit_cm; }
                else if (text == "m") { return FTUnitLength.Unit_m; }
                else if (text == "in") { return FTUnitLength.Unit_in; }
                else if (text == "ft") { return FTUnitLength.Unit_ft; }
            }
            Ast.Error("_f6dd_");
            return FTUnitLength.Unit_mm;
        }

        // Enumから文字に変換
        public static string GetUnitLengthStr(FTUnitLength unit) {
            // The output strings round-trip through `GetFTUnitLength`, including "M" for
            // `Unit_Modul`.
            if (unit == FTUnitLength.Unit_mm) { return "mm"; }
            else if (unit == FTUnitLength.Unit_cm) { return "cm"; }
            else if (unit == FTUnitLength.Unit_m) { return "m"; }
            else if (unit == FTUnitLength.Unit_in) { return "in"; }
            else if (unit == FTUnitLength.Unit_ft) { return "ft"; }
            else if (unit == FTUnitLength.Unit_Modul) { return "M"; }
            else { Ast.Error("unit"); }
            return "mm";
        }

        // [UNITS] セクションの1行テキストからEnumに変換
        public static _f10fd_ ParseAreaUnit(string text) {
            if (text != null) {
                // The "²" in these names is left as is by lowercasing, so " CM² " parses as
                // `_e4f_`.
                text = text.Trim().ToLowerInvariant();
                if (text == "mm²") { return _f10fd_._e4e_; }
                else if (text == "cm²") { return _f10fd_._e4f_; }
                else if (text == "in²") { return _f10fd_._e50_; }
            }
            Ast.Error("_f6dd_");
            return _f10fd_._e4e_;
        }

        // Enumから文字に変換
        public static string AreaUnitToString(_f10fd_ unit) {
            if (unit == _f10fd_._e4e_) { return "mm²"; }
            else if (unit == _f10fd_._e4f_) { return "cm²"; }
            else if (unit == _f10fd_._e50_) { return "in²"; }
            else { Ast.Error("unit"); }
            return "mm²";
        }


        // 指定単位の値をmmに変換
        public static double _f3000_(double value, FTUnitLength unit) {
            // Multiplies by the size of one unit in millimetres. For example, 2 ft gives 2 × 25.4
            // × 12 = 609.6 mm. `Unit_Modul` has no factor here, so it asserts and returns the
            // value unscaled.
            if (unit == FTUnitLength.Unit_mm) { return value; }
            if (unit == FTUnitLength.Unit_cm) { return value * 10.0; }
            if (unit == FTUnitLength.Unit_m) { return value * 1000.0; }
            if (unit == FTUnitLength.Unit_in) { return value * 25.4; }
            if (unit == FTUnitLength.Unit_ft) { return value * 25.4 * 12.0; }
            Ast.Error("unit");
            return value;
        }

        // mmの値を指定単位に変換
        public static double _f3001_(double value, FTUnitLength unit) {
            // Divides by the same factors as `_f3000_`, so converting a value there and back
            // returns it up to rounding. For example, 609.6 mm in ft gives 609.6 / 25.4 / 12 = 2.
            if (unit == FTUnitLength.Unit_mm) { return value; }
            if (unit == FTUnitLength.Unit_cm) { return value / 10.0; }
            if (unit == FTUnitLength.Unit_m) { return value / 1000.0; }
            if (unit == FTUnitLength.Unit_in) { return value / 25.4; }
            if (unit == FTUnitLength.Unit_ft) { return value / 25.4 / 12.0; }
            Ast.Error("unit");
            return value;
        }

        // 指定単位の値をインチに変換
        public static double ToInches(double value, FTUnitLength unit) {
            // Converts directly to inches rather than through millimetres. For example, 1 m gives
            // 1 / 0.0254 ≈ 39.37 in, and 3 ft gives 36 in.
            if (unit == FTUnitLength.Unit_in) { return value; }
            if (unit == FTUnitLength.Unit_ft) { return value * 12.0; }
            if (unit == FTUnitLength.Unit_m) { return value / 0.0254; }
            if (unit == FTUnitLength.Unit_cm) { return value / 2.54; }
            if (unit == FTUnitLength.Unit_mm) { return value / 25.4; }
            Ast.Error("unit");
            return value;
        }

        // mmの値の1/4を指定単位に変換
        public static double _f3003_(double value, FTUnitLength unit) {
            // Each divisor is 4 times the millimetres-to-unit factor. For example, 100 mm in cm
            // gives 100 / 40 = 2.5, and 101.6 mm in inches gives 101.6 / 4 / 25.4 = 1.
            if (unit == FTUnitLength.Unit_mm) { return value / 4.0; }
            if (unit == FTUnitLength.Unit_cm) { return value / 40.0; }
            if (unit == FTUnitLength.Unit_m) { return value / 4000.0; }
            if (unit == FTUnitLength.Unit_in) { return value / 4.0 / 25.4; }
            if (unit == FTUnitLength.Unit_ft) { return value / 4 / 25.4 / 12.0; }
            Ast.Error("unit");
            return value;
        }

        // 指定単位の値の4倍をmmに変換
        public static double Value2PX(double value, FTUnitLength unit) {
            // Each multiplier is 4 times the unit-to-millimetres factor. For example, 2.5 cm gives
            // 2.5 × 40 = 100.
            if (unit == FTUnitLength.Unit_mm) { return value * 4.0; }
            if (unit == FTUnitLength.Unit_cm) { return value * 40.0; }
            if (unit == FTUnitLength.Unit_m) { return value * 4000.0; }
            // This is the inverse of _f3003_. For example, 1 in × 4 × 25.4 = 101.6
            // mm.
            if (unit == FTUnitLength.Unit_in) { return value * 4.0 * 25.4; }
            if (unit == FTUnitLength.Unit_ft) { return value * 4 * 25.4 * 12.0; }
            Ast.Error("unit");
            return value;
        }

        // mm²の値を指定面積単位に変換
        public static double FromSquareMillimeters(double value, _f10fd_ unit) {
            // Divides by the square of the length factor. For example, 100 mm² gives 1 cm², and
            // 645.16 mm² gives 645.16 / 25.4 / 25.4 = 1 in².
            if (unit == _f10fd_._e4e_) { return value; }
            if (unit == _f10fd_._e4f_) { return value / 10.0 / 10.0; }
            if (unit == _f10fd_._e50_) { return value / 25.4 / 25.4; }
            Ast.Error("unit");
            return value;
        }

        #region 文字コード変換
        // unicode UTF-16 → win1251 cyrillic
        public static string ToCyrillic1251(string str) {
            // The string's UTF-16 bytes are re-encoded into the target code page. Characters it
            // cannot represent are handled by that encoding's fallback. The resulting bytes are
            // then decoded with `Encoding.Default`, so each returned character stands for the
            // target code page's bytes as read in the default encoding, not for the original text.
            // The next three methods follow the same steps with a different target.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1251);
            System.Text.Encoding src = System.Text.Encoding.Unicode;
            byte[] bytes = src.GetBytes(str); // Utf16→バイト配列
            bytes = System.Text.Encoding.Convert(src, enc, bytes);
            return System.Text.Encoding.Default.GetString(bytes);
        }
        // unicode UTF-16 → en ANSI
        public static string ToAnsi(string str) {
            System.Text.Encoding enc = System.Text.Encoding.Default;
            System.Text.Encoding src = System.Text.Encoding.Unicode;
            byte[] bytes = src.GetBytes(str); // Utf16→バイト配列
            bytes = System.Text.Encoding.Convert(src, enc, bytes);
            return System.Text.Encoding.Default.GetString(bytes);
        }
        // unicode UTF-16 → コードページ 10081
        public static string ToCodePage10081(string str) {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(10081);
            System.Text.Encoding src = System.Text.Encoding.Unicode;
            byte[] bytes = src.GetBytes(str); // Utf16→バイト配列
            bytes = System.Text.Encoding.Convert(src, enc, bytes);
            return System.Text.Encoding.Default.GetString(bytes);
        }
        // unicode UTF-16 → GB2312
        public static string ToGb2312(string str) {
            // Code page 936 is used here, while `GetEncodingForLanguage` asks for GB2312 by name.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(936);
            System.Text.Encoding src = System.Text.Encoding.Unicode;
            byte[] bytes = src.GetBytes(str); // Utf16→バイト配列
            bytes = System.Text.Encoding.Convert(src, enc, bytes);
            return System.Text.Encoding.Default.GetString(bytes);
        }
        // 0x80以上のバイト値 → 文字 変換表
        private static string table = @"ÇüéâäàåçêëèïîìÄÅÉæÆôöòûùÿÖÜø£Ø×ƒáíóúñ"
                                            + @"Ñªº¿®¬½¼¡«»¦¦¦¦¦ÁÂÀ©¦¦++¢¥++--+-+ãÃ++--"
                                            + @"¦-+¤ðÐÊËÈiÍÎÏ++¦_¦Ì¯ÓßÔÒõÕµþÞÚÛÙýÝ¯´"
                                            + "\u00AD±=¾¶§÷¸°¨·¹³²¦";
        // c-0x80 → 1文字取得
        public static string HighByteToChar(byte c) {
            // The byte is shifted so that 0x80 indexes the first table entry. In C#'s default
            // unchecked context the subtraction wraps, so a byte below 0x80 gives index c + 128.
            // Any index past the end of the table yields "?".
            c -= 128;
            if (0 <= c && c < table.Length) { return table[c].ToString(); }
            return "?"; // 不明な文字
        }
        #endregion

		// % ' " < > & ; = , を %1～%9 から復元
        public static string UnescapePercent(string str) {
            // Each replacement runs on the result of the one before, in this order. For example,
            // "a%7b%8c" becomes "a;b=c".
            string temp = str.Replace("%1", "%");
            temp = temp.Replace("%2", "'");
            temp = temp.Replace("%3", "\"");
            temp = temp.Replace("%4", "<");
            temp = temp.Replace("%5", ">");
            temp = temp.Replace("%6", "&");
            temp = temp.Replace("%7", ";");
            temp = temp.Replace("%8", "=");
            temp = temp.Replace("%9", ",");
            return temp;
        }

        // XMLの数値文字参照を文字に戻す
        public static string DecodeXmlCharRefs(string str) {
            // Only these five hexadecimal references with uppercase digits are decoded. Other
            // forms such as "&amp;" or "&#38;" stay as written.
            string temp = str.Replace("&#x26;", "&");
            // For example, "&#x3C;b&#x3E;" decodes to "<b>". Lowercase hex digits such as "&#x3c;"
            // are left as written.
            temp = temp.Replace("&#x22;", "\"");
            temp = temp.Replace("&#x27;", "'");
            temp = temp.Replace("&#x3C;", "<");
            temp = temp.Replace("&#x3E;", ">");
            return temp;
        }

        // 文字列を比較 正規表現使用
        public static string PadNumbersForSort(string s) {
            // 文章に含まれる数字を8桁の0埋めに置換する
            try {
                string temp = "";
                // A static `Regex.Matches` call with `RegexOptions.Compiled` caches the compiled
                // pattern, so repeated calls do not recompile it.
                MatchCollection numerical = Regex.Matches(s, @"\d*", RegexOptions.Compiled); //数字の部分にマッチ
                MatchCollection other = Regex.Matches(s, @"\D|\d+", RegexOptions.Compiled);  //数字以外の1文字または数字の部分にマッチ
                // \d* matches each digit run whole and empty at every non-digit character, and
                // \D|\d+ matches that same run or character, which keeps the two match lists
                // aligned by index. A non-empty number match is emitted padded; otherwise the
                // non-digit character at the same index is emitted.
                for (int i = 0; i < numerical.Count; i++) {
                    // For example, with "a12b", `numerical` is "", "12", "", "" and `other` is
                    // "a", "12", "b". The loop emits "a", then "00000012", then "b", and the
                    // fourth, empty match has no partner. The result is "a00000012b", so "a9b"
                    // sorts before "a12b" in an ordinal comparison.
                    if (numerical[i].Length > 0) {
                        temp += string.Format("{0:D8}", Int32.Parse(numerical[i].Value));
                    } else if (i < other.Count) {
                        temp += other[i].Value;
                    }
                }
                return temp;
            } catch {
                // A digit run too large for `Int32` makes `Parse` throw, and a null input makes
                // `Matches` throw. In both cases the input is returned unchanged.
                return s;
            }
        }
    }

    // アサート
    public static class Ast {
        /// <summary>
        /// Every method here uses `Debug.Assert`, which is compiled only when DEBUG is defined. In
        /// release builds they do nothing, so callers must not rely on them to stop execution.
        /// </summary>
        public static void Assert(bool cond) {
            System.Diagnostics.Debug.Assert(cond);
        }
        public static void DebugAssert(bool cond) {
            System.Diagnostics.Debug.Assert(cond);
        }

        /// <summary>
        /// This always fails, so reaching it is treated as a logic error in debug builds.
        /// </summary>
        public static void Error(string message) {
            System.Diagnostics.Debug.Assert(false, message);
        }
        public static void DebugError(string message) {
            // This fails only when a non-null message is passed, so null means "no error".
            System.Diagnostics.Debug.Assert(message == null, message);
        }
    }

    // ほかの関数
    public static class Misc {
        // CPUコア数
        public static int CpuCoreCount() {
            int n = 0;
            try {
                // The affinity mask has one bit per processor the process may run on. For example,
                // the mask 0b1011 gives 3.
                System.IntPtr ip = System.Diagnostics.Process.GetCurrentProcess().ProcessorAffinity;
                // If the mask does not fit in an `int`, `ToInt32` throws and the count stays 0. If
                // bit 31 is set, the value is negative and the loop does not run.
                for (int pat = ip.ToInt32(); pat > 0; pat = pat >> 1) {
                    if ((pat & 1) == 1) { ++n; } // 最後の1bitを見て1ならば
                }
            } catch { } // 取得できなくてもいい
            // The result is never below 1, so callers can use it directly as a thread or partition
            // count.
            if (n < 1) { n = 1; } // 無ければ1
            return n;
        }

        // 現時点のTickをusecで返す。
        public static long TickMicroseconds() {

            return GalriVia.OS._c1e7_._f1891_();
        }
    }

    // レジストリの取得
    public static class Reg {
        public static Microsoft.Win32.RegistryKey OpenSubKey(string key_str) {
            // Looks in HKEY_CURRENT_USER first, and only if the key is absent there tries
            // HKEY_USERS\.DEFAULT with the same subpath. Null is returned when neither exists. The
            // key is opened read-only and belongs to the caller, who should dispose it.
            Microsoft.Win32.RegistryKey regcur = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key_str);
            if (regcur == null) { regcur = Microsoft.Win32.Registry.Users.OpenSubKey(System.IO.Path.Combine(@".DEFAULT", key_str)); }
            return regcur;
        }
    }
}

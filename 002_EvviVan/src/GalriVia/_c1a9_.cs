using System;
using System.Globalization;

namespace GalriVia
{
    /// <summary>
    /// Evaluates the arithmetic of an output parameter's expression after its names have been
    /// replaced by values (FTComponent._f26f1_): numbers, + - * /, unary signs and brackets.
    /// Written from its caller.
    /// </summary>
    public static class _c1a9_
    {
        /// <summary>
        /// False, with 0, when the text is not a complete expression (a name left in it, an
        /// unmatched bracket) or divides by zero.
        /// </summary>
        public static bool Eval(string s, out double d)
        {
            d = 0;
            if (s == null) return false;
            int i = 0;
            try
            {
                double v = Sum(s, ref i);
                Skip(s, ref i);
                if (i != s.Length || double.IsNaN(v) || double.IsInfinity(v)) return false;
                d = v;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static double Sum(string s, ref int i)
        {
            double v = Product(s, ref i);
            while (Skip(s, ref i) && (s[i] == '+' || s[i] == '-'))
            {
                char op = s[i++];
                double r = Product(s, ref i);
                v = op == '+' ? v + r : v - r;
            }
            return v;
        }

        private static double Product(string s, ref int i)
        {
            double v = Factor(s, ref i);
            while (Skip(s, ref i) && (s[i] == '*' || s[i] == '/'))
            {
                char op = s[i++];
                double r = Factor(s, ref i);
                v = op == '*' ? v * r : v / r;
            }
            return v;
        }

        private static double Factor(string s, ref int i)
        {
            if (!Skip(s, ref i)) throw new FormatException();
            if (s[i] == '-' || s[i] == '+')
            {
                char sign = s[i++];
                double v = Factor(s, ref i);
                return sign == '-' ? -v : v;
            }
            if (s[i] == '(')
            {
                i++;
                double v = Sum(s, ref i);
                if (!Skip(s, ref i) || s[i] != ')') throw new FormatException();
                i++;
                return v;
            }
            int start = i;
            while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' ||
                   ((s[i] == 'e' || s[i] == 'E') && i > start) ||
                   ((s[i] == '-' || s[i] == '+') && i > start && (s[i - 1] == 'e' || s[i - 1] == 'E'))))
                i++;
            return double.Parse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        // Skips blanks; true while text is left.
        private static bool Skip(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            return i < s.Length;
        }
    }
}

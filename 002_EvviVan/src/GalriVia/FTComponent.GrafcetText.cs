using System;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTComponent
    {
        /// <summary>
        /// Takes the GRAFCET keywords out of a condition text and returns the text to draw with
        /// the places of its marks: "NOT x" draws x with an overline (list1 start, list2 end
        /// exclusive, list2ast its level, 0 lowest, one more per NOT inside), "RE x" and "FE x"
        /// put an up (list1ast) or down (list1dag) arrow on a blank before x, and an unmatched
        /// bracket is underlined in red (list2dag).
        /// </summary>
        public static string parse_grafcet_text(string text, List<int> list1, List<int> list2, List<int> list2ast, List<int> list1ast, List<int> list1dag, List<int> list2dag)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int i = 0;
            _GrafcetSequence(text, ref i, sb, list1, list2, list2ast, list1ast, list1dag, list2dag, false);
            return sb.ToString();
        }

        // Copies text from i up to the end, or up to the ")" closing a bracket when in_bracket;
        // returns the highest overline level written (-1 for none).
        private static int _GrafcetSequence(string text, ref int i, System.Text.StringBuilder sb, List<int> list1, List<int> list2, List<int> list2ast, List<int> list1ast, List<int> list1dag, List<int> list2dag, bool in_bracket)
        {
            int level = -1;
            while (i < text.Length)
            {
                if (text[i] == ')')
                {
                    if (in_bracket) return level;
                    list2dag.Add(sb.Length);
                    sb.Append(text[i++]);
                }
                else if (_GrafcetKeyword(text, i) != null || text[i] == '(')
                    level = Math.Max(level, _GrafcetOperand(text, ref i, sb, list1, list2, list2ast, list1ast, list1dag, list2dag));
                else
                    sb.Append(text[i++]);
            }
            return level;
        }

        // One operand: a keyword and its operand, a bracket, or a name up to a blank, operator
        // or bracket.
        private static int _GrafcetOperand(string text, ref int i, System.Text.StringBuilder sb, List<int> list1, List<int> list2, List<int> list2ast, List<int> list1ast, List<int> list1dag, List<int> list2dag)
        {
            while (i < text.Length && text[i] == ' ') sb.Append(text[i++]);
            if (i >= text.Length) return -1;
            string key = _GrafcetKeyword(text, i);
            if (key == "NOT ")
            {
                i += key.Length;
                int start = sb.Length;
                int inner = _GrafcetOperand(text, ref i, sb, list1, list2, list2ast, list1ast, list1dag, list2dag);
                list1.Add(start);
                list2.Add(sb.Length);
                list2ast.Add(inner + 1);
                return inner + 1;
            }
            if (key != null)
            {
                i += key.Length;
                (key == "RE " ? list1ast : list1dag).Add(sb.Length);
                sb.Append(' ');
                return _GrafcetOperand(text, ref i, sb, list1, list2, list2ast, list1ast, list1dag, list2dag);
            }
            if (text[i] == '(')
            {
                int open = sb.Length;
                sb.Append(text[i++]);
                int level = _GrafcetSequence(text, ref i, sb, list1, list2, list2ast, list1ast, list1dag, list2dag, true);
                if (i < text.Length)
                    sb.Append(text[i++]);
                else
                    list2dag.Add(open);
                return level;
            }
            while (i < text.Length && " ()*+".IndexOf(text[i]) < 0)
                sb.Append(text[i++]);
            return -1;
        }

        private static string _GrafcetKeyword(string text, int i)
        {
            if (i > 0 && (char.IsLetterOrDigit(text[i - 1]) || text[i - 1] == '_')) return null;
            foreach (string key in new string[] { "NOT ", "RE ", "FE " })
                if (string.CompareOrdinal(text, i, key, 0, key.Length) == 0)
                    return key;
            return null;
        }
    }
}

// Support code of the function-diagram editor that owns these dialogs (absent from the tree; written
// from what the dialogs use).
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace FS5FunctionDiagram
{
    /// <summary>Opens the help page of the given topic key.</summary>
    public delegate void OpenHelp(string topic);

    public enum HorizontalAlignment { Left, Centered, Right }
    public enum VerticalAlignment { Top, Centered, Bottom }

    /// <summary>Settings of the diagram editor shared by its dialogs.</summary>
    public static class DSD
    {
        /// <summary>Translations of the "~" keys the dialogs carry as texts and tooltips.</summary>
        public static Dictionary<string, string> TranslateDic = new Dictionary<string, string>();
        /// <summary>Unit in which lengths are shown and entered.</summary>
        public static FTUnitLength DsdUnit = FTUnitLength.Unit_mm;

        /// <summary>Replaces every "~" key text (and tooltip) of the control and its children found in dic.</summary>
        public static void TranslateControls(Control control, Dictionary<string, string> dic, ToolTip toolTip)
        {
            string tr;
            if (control.Text.StartsWith("~") && dic.TryGetValue(control.Text, out tr))
                control.Text = tr;
            if (toolTip != null)
            {
                string tip = toolTip.GetToolTip(control);
                if (tip.StartsWith("~") && dic.TryGetValue(tip, out tr))
                    toolTip.SetToolTip(control, tr);
            }
            foreach (Control c in control.Controls)
                TranslateControls(c, dic, toolTip);
        }
    }

    internal static class Translations
    {
        internal const string MsgDialogValueBetween = "Please enter a value between {0} and {1}.";
    }

    internal static class SR
    {
        internal const string ValueOutOfIntRange = "Please enter a whole number between {0} and {1}.";
        internal const string ValueOutOfLengthRange = "Please enter a length between {0} and {1}.";
    }
}

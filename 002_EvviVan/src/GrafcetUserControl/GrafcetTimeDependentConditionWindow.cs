/*
 * Edits one time-dependent GRAFCET condition in a modal dialog and rebuilds it as text. The caller
 * fills the fields through setData or the properties, optionally supplies translations with
 * setDicTranslations, shows the dialog and reads Expression after an OK result. The check box
 * switches between the delayed form and the negated restriction form, disabling the end-delay
 * field while it is checked. The variable list is fetched from the callback each time it opens.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using GrafcetUserControl;

namespace GrafcetUserControl
{
    public partial class GrafcetTimeDependentConditionWindow : Form
    {
        private GetStringTreeDelegate getVariables = null;
        private Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
        private Dictionary<string, string> dicTranslations = new Dictionary<string, string>();

        public GrafcetTimeDependentConditionWindow()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; setDicTranslations later
            // translates the controls collected here.
            dicControls = TranslationHelper.getControlDictionary(this);
        }

        public void setDicTranslations(Dictionary<string, string> dicT)
        {
            dicTranslations = dicT;
            TranslationHelper.Translate(dicControls, dicTranslations);
        }

        public void setData(GetStringTreeDelegate variablesCallback, string startDelayText, string variablesText, string endDelayText, bool timeRestriction, string windowTitle)
        {
            // The end delay is assigned before TimeRestriction, so passing true for
            // timeRestriction on an unchecked box clears the end text through
            // checkBox_restrain_CheckedChanged.
            this.GetVariables = variablesCallback;
            this.EndDelay = endDelayText;
            this.StartDelay = startDelayText;
            this.Variables = variablesText;
            this.TimeRestriction = timeRestriction;
            this.WindowTitle = windowTitle;
        }

        public GetStringTreeDelegate GetVariables { set => this.getVariables = value; }
        public string WindowTitle { get => this.Text; set => this.Text = value; }
        public string Expression 
        { 
            get
            {
                // Example with start "3" and variable "X1": checked gives "NOT(3s/X1)", an empty
                // end gives "3s/X1", and end "2" gives "3s/X1/2s".
                if (checkBox_restrain.Checked)
                    return "NOT(" + textbox_start.Text + "s/" + combox_variable.Text + ")";
                if (textbox_end.Text == "")
                    return textbox_start.Text + "s/" + combox_variable.Text;
                return textbox_start.Text + "s/" + combox_variable.Text + "/" + textbox_end.Text + "s";
            }
        }

        public string StartDelay { get => textbox_start.Text; set => textbox_start.Text = value; }
        public string Variables { get => combox_variable.Text; set => combox_variable.Text = value; }
        public string EndDelay { get => textbox_end.Text; set => textbox_end.Text = value; }
        public bool TimeRestriction { 
            get => checkBox_restrain.Checked; 
            set 
            {
                // Changing Checked runs checkBox_restrain_CheckedChanged, and when the value is
                // true the saved start text is written back after it.
                string sdly = textbox_start.Text;
                checkBox_restrain.Checked = value;
                if (value)
                    textbox_start.Text = sdly;
            } 
        }


        private void checkBox_restrain_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_restrain.Checked)
            {
                lbl_end.Enabled = label2.Enabled = label3.Enabled = textbox_end.Enabled = false;
                textbox_end.Text = "";
                // While restricted, the start label takes the end-delay key, and that
                // tilde-prefixed text is then passed to the translate call below with the current
                // dictionary.
                lbl_start.Text = "~EndDelay";
            }
            else
            {
                lbl_end.Enabled = label2.Enabled = label3.Enabled = textbox_end.Enabled = true;
                lbl_start.Text = "~StartDelay";
            }
            TranslationHelper.Translate(lbl_start, dicTranslations);
        }

        private void button_ok_Click(object sender, EventArgs e) => DialogResult = DialogResult.OK;
        private void button_cancel_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        private void combox_variable_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on every open from what the callback returns at that moment; a
            // missing callback or a null dictionary leaves it empty.
            combox_variable.Items.Clear();

            if (getVariables != null)
            {
                Dictionary<string, string> dic = this.getVariables(false);
                if (dic == null)
                    return;
                List<string> l = new List<string>(dic.Keys);
                using (NaturalComparer c = new NaturalComparer())
                {
                    if (c != null) l.Sort(c);
                }
                combox_variable.Items.AddRange(l.ToArray());
            }
        }

        private void combox_variable_Format(object sender, ListControlConvertEventArgs e)
        {
            string trans;
            // Only the displayed text changes: the items stay the variable keys, and a key without
            // a translation is shown unchanged.
            if (dicTranslations != null)
                if (dicTranslations.TryGetValue(e.Value.ToString(), out trans))
                    e.Value = trans;
        }
    }
}

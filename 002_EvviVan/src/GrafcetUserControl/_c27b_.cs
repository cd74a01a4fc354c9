/*
 * A WinForms user control for editing one action: the user picks one of seven action categories,
 * either with radio buttons and picture boxes or, in menu mode, with an image combo box, and fills
 * in the condition, action, variable or output, grafcet and steps fields. UpdateSelectedControl is
 * the hub: it keeps exactly one category radio checked, shows only the group boxes that category
 * uses, records the category in checkedRadio and keeps selectorMenu in step. The host passes in
 * list callbacks through _f43f3_, loads values through _fb44_ and redraws PreviewBox whenever
 * PreviewUpdateRequired fires. Almost every edit raises that event. Translations arrive through
 * _f4411_, and scaled menu images are cached in a static dictionary shared by all instances.
 */
using GalriVia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace GrafcetUserControl
{
    using word_translation = Dictionary<string, string>;

    public partial class ActionUserControl : UserControl
    {
        #region public members

        /// <summary>
        /// Raised by nearly every handler in this class: category changes, text edits in the
        /// description, steps, grafcet and variable fields, description checkboxes and expression
        /// edits.
        /// </summary>
        public event EventHandler PreviewUpdateRequired;
        protected virtual void OnPreviewUpdateRequired()
        {
            // The event is raised with null EventArgs, so handlers must not read e.
            if (PreviewUpdateRequired != null)
                PreviewUpdateRequired(this, null);
        }

        /// <summary>
        /// Routes the four host callbacks through the property setters. Setting RelStepList calls
        /// the steps callback at once to decide whether the browse button is enabled, so that
        /// callback must already work when this runs.
        /// </summary>
        public void _f43f3_(GetStringListDelegate stepsCallback, GetStringTreeDelegate variablesCallback, GetStringListDelegate grafcetsCallback, GetStringListDelegate variablesOutputCallback)
        {

            FormDescription = grafcetsCallback;
            RelStepList = stepsCallback;
            TreeDescription = variablesCallback;
            VarDescription = variablesOutputCallback;
        }

        /// <summary>
        /// Loads a complete action in one call. actionType goes first so the right group boxes are
        /// shown. Every later text or checkbox setter can fire its own change event, so one call
        /// may raise PreviewUpdateRequired several times.
        /// </summary>
        public void _fb44_(Actions action, string formulaConditionText, string descriptionConditionText,
            string variablesOutputText, string formulaActionText, string descriptionActionText, string grafcetText,
            string stepsText, bool showDescriptionAction, bool showDescriptionCondition)
        {

            actionType = action;
            Condition = formulaConditionText;
            ConditionDescription = descriptionConditionText;
            Variable = variablesOutputText;
            Action = formulaActionText;
            Description = descriptionActionText;
            Grafcet = grafcetText;
            Steps = stepsText;
            ShowActionDescription = showDescriptionAction;
            ShowConditionDescription = showDescriptionCondition;
        }

        public PictureBox PreviewBox { get { return pictureBoxPreview; } }
        /// <summary>
        /// Inverse of _f4401_: setting ShowPreview to false switches the control into menu mode and
        /// hides the preview box.
        /// </summary>
        public bool ShowPreview { get => !_f4401_; set => _f4401_ = !value; }

        /// <summary>
        /// Besides storing the delegate, this immediately re-evaluates buttonBrowseSteps.Enabled
        /// through _f440f_, which calls the new delegate once.
        /// </summary>
        public GetStringListDelegate RelStepList { set { getSteps = value; _f440f_(this, null); } }
        /// <summary>
        /// The same tree callback is handed to both expression editors, so condition and action
        /// offer the same choices.
        /// </summary>
        public GetStringTreeDelegate TreeDescription { set { expressionCondition._f43f5_ = expressionAction._f43f5_ = value; } }
        public GetStringListDelegate FormDescription { set => getGrafcets = value; }
        public GetStringListDelegate VarDescription { set => getVariablesOutput = value; }
        /// <summary>
        /// One lock delegate is shared by both expression editors and kept in GetFormLockDel, which
        /// ButtonBrowseStepsClick calls around its modal dialog.
        /// </summary>
        public LockDialogDelegate _f43f8_ { set => expressionCondition._f43f8_ = expressionAction._f43f8_ = GetFormLockDel = value; }
        /// <summary>
        /// The getter returns checkedRadio, which UpdateSelectedControl keeps current, so it
        /// reflects clicks as well as assignments.
        /// </summary>
        public Actions actionType
        {
            get { return checkedRadio; }
            set
            {
                // For a value that no case matches, refRadio stays null: UpdateSelectedControl
                // then returns at once, and only checkedRadio changes.
                RadioButton refRadio = null;
                switch (value)
                {
                    case Actions.assignation:
                        refRadio = radioButtonSimpleAction;
                        radioButtonSimpleAction.Checked = true;
                        break;
                    case Actions.conditionalAssignation:
                        refRadio = radioButtonConditionalAction;
                        radioButtonConditionalAction.Checked = true;
                        break;
                    case Actions.onActivation:
                        refRadio = radioButtonActivationAction;
                        radioButtonActivationAction.Checked = true;
                        break;
                    case Actions.onDeactivation:
                        refRadio = radioButtonDeactivationAction;
                        radioButtonDeactivationAction.Checked = true;
                        break;
                    case Actions.atClearing:
                        refRadio = radioButtonActivationAtClearing;
                        radioButtonActivationAtClearing.Checked = true;
                        break;
                    case Actions.onEvent:
                        refRadio = radioButtonEventAction;
                        radioButtonEventAction.Checked = true;
                        break;
                    case Actions.forcingControl:
                        refRadio = radioButtonForcedControlOrder;
                        radioButtonForcedControlOrder.Checked = true;
                        break;
                }
                checkedRadio = value;
                // Called explicitly because Checked = true raises no CheckedChanged when the radio
                // is already checked, so without this call visibility and the preview would not
                // refresh. When the radio was not checked, the handler runs twice and the preview
                // event fires twice.
                UpdateSelectedControl(refRadio, null);
            }
        }
        public string Condition { get => expressionCondition._e7e_; set => expressionCondition._e7e_ = value; }
        /// <summary>
        /// These setters write straight into child controls, so assigning them fires the controls'
        /// TextChanged handlers and therefore PreviewUpdateRequired.
        /// </summary>
        public string ConditionDescription { get => textBoxDescriptionCondition.Text; set => textBoxDescriptionCondition.Text = value; }
        public string Variable { get => comboBoxVariableOrOutputAction.Text; set => comboBoxVariableOrOutputAction.Text = value; }
        public string Description { get => textBoxDescriptionAction.Text; set => textBoxDescriptionAction.Text = value; }
        public string Action { get => expressionAction._e7e_; set => expressionAction._e7e_ = value; }
        public string Grafcet { get => comboBoxGrafcet.Text; set => comboBoxGrafcet.Text = value; }
        public string Steps { get => textBoxSteps.Text; set => textBoxSteps.Text = value; }
        public bool ShowActionDescription
        {
            get { return checkBoxShowDescriptionAction.Checked; }
            set { checkBoxShowDescriptionAction.Checked = value; }
        }
        public bool ShowConditionDescription
        {
            get { return checkBoxShowDescriptionCondition.Checked; }
            set { checkBoxShowDescriptionCondition.Checked = value; }
        }
        /// <summary>
        /// Menu mode: when true, the preview, both radio group boxes and every category radio are
        /// hidden and only selectorMenu remains. groupBoxType then shrinks to end just below
        /// selectorMenu, and groupBoxCondition moves up under it.
        /// </summary>
        public bool _f4401_
        {
            get => menuMode;
            set
            {

                menuMode = value;
                groupBoxPreview.Visible = groupBoxSelector.Visible = groupBoxAssignment.Visible = pictureBoxForcedControlOrder.Visible
                    = radioButtonForcedControlOrder.Visible = !value;
                radioButtonActivationAction.Visible = radioButtonActivationAtClearing.Visible = radioButtonConditionalAction.Visible
                    = radioButtonDeactivationAction.Visible = radioButtonEventAction.Visible = radioButtonForcedControlOrder.Visible
                    = radioButtonSimpleAction.Visible = !value;
                selectorMenu.Visible = value;
                // Height is the bottom edge of the last visible child plus its bottom margin. For
                // example, Y 287, height 36 and margin 3 give 287 + 36 + 3 + 0.5 = 326.5, which
                // truncates to 326.
                if (value)
                    groupBoxType.Size = new System.Drawing.Size(groupBoxType.Width,
                        (int)(selectorMenu.Location.Y + selectorMenu.Size.Height + selectorMenu.Margin.Bottom + .5));
                else
                    groupBoxType.Size = new System.Drawing.Size(groupBoxType.Width,
                        (int)(pictureBoxForcedControlOrder.Location.Y + pictureBoxForcedControlOrder.Size.Height + pictureBoxForcedControlOrder.Margin.Bottom + .5));
                // Keeps groupBoxCondition directly under groupBoxType whatever height was chosen
                // above, leaving a gap of groupBoxType's bottom margin.
                groupBoxCondition.Location = new System.Drawing.Point(groupBoxCondition.Location.X,
                    groupBoxType.Location.Y + groupBoxType.Size.Height + groupBoxType.Margin.Bottom);
            }
        }
        /// <summary>
        /// The same flag is also set by _f440f_, so whichever runs last wins.
        /// </summary>
        public bool StepsSelected { get => buttonBrowseSteps.Enabled; set => buttonBrowseSteps.Enabled = value; }
        #endregion
        #region callbacks
        /// <summary>
        /// CheckedChanged fires both for the radio being unchecked and for the one being checked.
        /// The early return lets only the newly checked radio through, which also ends the re-entry
        /// caused by the unchecking loop below.
        /// </summary>
        void UpdateSelectedControl(object sender, System.EventArgs e)
        {
            RadioButton refRadio = sender as RadioButton;
            if (refRadio == null || !refRadio.Checked) return;

            // The seven radios sit in three different containers, and WinForms only makes radios
            // exclusive within one parent. Without this loop, two categories could stay checked at
            // once.
            foreach (RadioButton radio in controlsCategoryType)
            {
                if (radio == refRadio)
                    continue;
                radio.Checked = false;
            }
            // Visibility per category: simple shows nothing extra; conditional shows the
            // condition; activation, deactivation and at-clearing show the allocation; event shows
            // condition and allocation; forced control shows only the order box.
            if (refRadio == radioButtonSimpleAction)
            {
                groupBoxCondition.Visible = false;
                groupBoxAllocation.Visible = false;
                groupBoxOrder.Visible = false;
                checkedRadio = Actions.assignation;
            }
            else if (refRadio == radioButtonConditionalAction)
            {
                groupBoxCondition.Visible = true;
                groupBoxAllocation.Visible = false;
                groupBoxOrder.Visible = false;
                checkedRadio = Actions.conditionalAssignation;
            }
            else if (refRadio == radioButtonActivationAction || refRadio == radioButtonDeactivationAction
                || refRadio == radioButtonActivationAtClearing)
            {
                groupBoxCondition.Visible = false;
                groupBoxAllocation.Visible = true;
                groupBoxOrder.Visible = false;
                if (refRadio == radioButtonActivationAction)
                    checkedRadio = Actions.onActivation;
                else if (refRadio == radioButtonDeactivationAction)
                    checkedRadio = Actions.onDeactivation;
                else checkedRadio = Actions.atClearing;
            }
            else if (refRadio == radioButtonEventAction)
            {
                groupBoxCondition.Visible = true;
                groupBoxAllocation.Visible = true;
                groupBoxOrder.Visible = false;
                checkedRadio = Actions.onEvent;
            }
            else if (refRadio == radioButtonForcedControlOrder)
            {
                groupBoxCondition.Visible = false;
                groupBoxAllocation.Visible = false;
                groupBoxOrder.Visible = true;
                checkedRadio = Actions.forcingControl;
            }
            // Tag holds the ComboItem linked in CreateButtons. Selecting it fires
            // SelectorMenuIndexChanged, which sets Checked = true on a radio that is already
            // checked, so no further event follows. Before CreateButtons has run, Tag is null and
            // the selection is cleared.
            selectorMenu.SelectedItem = refRadio.Tag;
            OnPreviewUpdateRequired();
        }

        void ButtonStarClick(object sender, System.EventArgs e)
        {
            // Replaces the whole steps text; the TextChanged handler then requests a preview
            // update.
            textBoxSteps.Text = "*";
        }

        void ButtonInitClick(object sender, System.EventArgs e)
        {
            textBoxSteps.Text = "INIT";
        }

        /// <summary>
        /// Merges the steps picked in a modal list with those already typed. Previous entries are
        /// split on commas, trimmed and added if missing, then everything is sorted with
        /// NaturalComparer and joined with ", ". Example: text "3, X1" and picked ["2", "3"] gives
        /// ["2", "3", "X1"] before sorting. The host form is locked through GetFormLockDel only
        /// while the dialog is shown.
        /// </summary>
        void ButtonBrowseStepsClick(object sender, System.EventArgs e)
        {
            if (getSteps != null)
            {
                List<string> steps = getSteps(); //get previously defined steps
                if (steps == null) return;
                GrafcetListWindow lw = new GrafcetListWindow(steps);
                if (lw == null) return;
                lw.Translate(dicTranslations);
                lw.Text = "~Steps";
                TranslationHelper.Translate(lw, dicTranslations);

                if (GetFormLockDel != null)
                    GetFormLockDel(true);

                if (lw.ShowDialog() == DialogResult.OK)
                {
                    List<string> selectedSteps = lw.SelectedItems;                   
                    if (selectedSteps == null)
                        return;
                    string[] previousSteps = textBoxSteps.Text.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    string stepName;
                    foreach (string step in previousSteps)
                    {
                        stepName = step.Trim();
                        if (!selectedSteps.Contains(stepName))
                            selectedSteps.Add(stepName);
                    }

                    // List.Sort reorders the list object in place.
                    using (NaturalComparer nc = new NaturalComparer())
                    {
                        if (nc != null)
                            selectedSteps.Sort(nc);
                    }

                    StringBuilder sb = new StringBuilder();
                    foreach (string step in selectedSteps)
                        sb.Append(step+", ");
                    // Strips the trailing ", " left by the loop. An empty list leaves the builder
                    // empty and clears the text box.
                    if (sb.Length >= 2)
                        sb.Remove(sb.Length - 2, 2);
                    textBoxSteps.Text = sb.ToString();
                }

                if (GetFormLockDel != null)
                    GetFormLockDel(false);
            }
        }

        /// <summary>
        /// Rebuilds the list each time it drops down, so it reflects the grafcets that exist at
        /// that moment. The list is cleared first, so a null result leaves the drop-down empty.
        /// </summary>
        void ComboBoxGrafcetDropDown(object sender, System.EventArgs e)
        {
            comboBoxGrafcet.Items.Clear();
            if (getGrafcets != null)
            {

                List<string> grafcets = getGrafcets(); //get previously defined grafcets
                if (grafcets == null) return;
                using (NaturalComparer nc = new NaturalComparer())
                {
                    if (nc != null)
                        grafcets.Sort(nc);
                }
                comboBoxGrafcet.Items.AddRange(grafcets.ToArray());
            }
        }

        /// <summary>
        /// Same refresh pattern as the grafcet list, using the variable or output callback.
        /// </summary>
        void ComboBoxVariableOrOutputActionDropDown(object sender, System.EventArgs e)
        {
            comboBoxVariableOrOutputAction.Items.Clear();
            if (getVariablesOutput != null)
            {
                List<string> variablesOutput = getVariablesOutput();
                if (variablesOutput == null) return;
                using (NaturalComparer nc = new NaturalComparer())
                {
                    if (nc != null)
                        variablesOutput.Sort(nc);
                }
                comboBoxVariableOrOutputAction.Items.AddRange(variablesOutput.ToArray());
            }
        }

        /// <summary>
        /// This and the two handlers below only forward their different event sources to
        /// OnPreviewUpdateRequired.
        /// </summary>
        void EventPreviewUpdateRequired(object sender, System.EventArgs e)
        {
            OnPreviewUpdateRequired();
        }

        void SelectedControlChanged(object sender, System.EventArgs e)
        {
            OnPreviewUpdateRequired();
        }

        void ExpressionPreviewUpdateRequired(object sender, System.EventArgs e)
        {
            OnPreviewUpdateRequired();
        }

        /// <summary>
        /// Makes each category image act like its radio. Checking the radio raises CheckedChanged,
        /// which runs UpdateSelectedControl. Clicking the image of the category already checked
        /// changes nothing.
        /// </summary>
        void PictureBoxCategoryTypeClick(object sender, System.EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic == null) return;
            if (pic == pictureBoxActivationAction)
            { 
                radioButtonActivationAction.Checked = true;
            } else if (pic == pictureBoxConditionalAction)
            {
                radioButtonConditionalAction.Checked = true;
            } else if (pic == pictureBoxDeactivationAction)
            {
                radioButtonDeactivationAction.Checked = true;
            } else if (pic == pictureBoxEventAction)
            {
                radioButtonEventAction.Checked = true;
            } else if (pic == pictureBoxForcedControlOrder)
            {
                radioButtonForcedControlOrder.Checked = true;
            } else if (pic == pictureBoxSimpleAction)
            {
                radioButtonSimpleAction.Checked = true;
            } else if (pic == pictureBoxActivationAtClearing)
                radioButtonActivationAtClearing.Checked = true;
        }

        void SelectorMenuIndexChanged(object sender, System.EventArgs e)
        {
            // Only items of type ComboItem whose Tag is a radio have any effect. Any other selection
            // is ignored.
            ImageComboBox comboBox = sender as ImageComboBox;
            if (comboBox == null) return;
            ComboItem item = comboBox.SelectedItem as ComboItem;
            if (item == null) return;
            RadioButton radioItem = item.Tag as RadioButton;
            // When the selection was set by UpdateSelectedControl, this radio is already checked,
            // so no second CheckedChanged follows.
            if (radioItem != null)
                radioItem.Checked = true;
        }

        /// <summary>
        /// Shared by the grafcet and variable combo boxes. Display text is swapped for its
        /// translation when the raw value is a key in dicTranslations; otherwise it is shown
        /// unchanged.
        /// </summary>
        void SelectorMenuFormat(object sender, ListControlConvertEventArgs e)
        {
            string tobetranslatedstring;

            if (dicTranslations != null && dicTranslations.TryGetValue(e.Value.ToString(), out tobetranslatedstring))
                e.Value = tobetranslatedstring;
        }

        /// <summary>
        /// Has an event-handler signature so it can be wired to events as well as called directly.
        /// The browse button is enabled only when a steps callback exists and returns a non-empty
        /// list.
        /// </summary>
        public void _f440f_( object sender, EventArgs e )
        {
            if(getSteps==null)
            {
                buttonBrowseSteps.Enabled = false;
                return;
            }
            List<string> steps = getSteps();
            if (steps == null || steps.Count==0)
            {
                buttonBrowseSteps.Enabled = false;
                return;
            }
            buttonBrowseSteps.Enabled = true;
        }
        #endregion

        #region utils
        GetStringListDelegate getSteps;
        GetStringListDelegate getGrafcets;
        GetStringListDelegate getVariablesOutput;
        /// <summary>
        /// Backing field of _f4401_; false means the full radio layout is shown.
        /// </summary>
        bool menuMode;
        LockDialogDelegate GetFormLockDel;
        /// <summary>
        /// All seven category radios, in the order registered by the constructor;
        /// UpdateSelectedControl walks this list for manual exclusion.
        /// </summary>
        List<RadioButton> controlsCategoryType = new List<RadioButton>();
        /// <summary>
        /// Replaced by assignation during construction, when UpdateSelectedControl runs for the
        /// simple-action radio.
        /// </summary>
        Actions checkedRadio = Actions.atClearing;
        /// <summary>
        /// Snapshot of the translatable controls taken in the constructor; _f4411_ translates
        /// through it.
        /// </summary>
        Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
        /// <summary>
        /// Starts empty and is replaced by _f4411_. Read by SelectorMenuFormat and by the steps
        /// dialog.
        /// </summary>
        word_translation dicTranslations = new Dictionary<string, string>();

        public ActionUserControl()
        {
            InitializeComponent();

            // The designer leaves both the simple-action and at-clearing radios checked, before
            // their handlers are attached. The call below resolves this to simple action and sets
            // the initial visibility.
            controlsCategoryType.Add(radioButtonSimpleAction);
            controlsCategoryType.Add(radioButtonActivationAction);
            controlsCategoryType.Add(radioButtonConditionalAction);
            controlsCategoryType.Add(radioButtonDeactivationAction);
            controlsCategoryType.Add(radioButtonEventAction);
            controlsCategoryType.Add(radioButtonForcedControlOrder);
            controlsCategoryType.Add(radioButtonActivationAtClearing);

            UpdateSelectedControl(radioButtonSimpleAction, null);

            // CreateButtons also sets the two-way Tag links between radios and menu items that
            // UpdateSelectedControl and SelectorMenuIndexChanged rely on.
            selectorMenu.Items.AddRange(CreateButtons().ToArray());
            dicControls = TranslationHelper.getControlDictionary(this);
            // Reparents selectorMenu from groupBoxSelector to groupBoxType, so it stays visible
            // when menu mode hides groupBoxSelector. It then takes over the selector box's area.
            groupBoxType.Controls.Add(selectorMenu);
            selectorMenu.Location = groupBoxSelector.Location;
            selectorMenu.Size = new System.Drawing.Size(groupBoxSelector.Size.Width, groupBoxSelector.Size.Height);
        }

        /// <summary>
        /// Above a scale of 1.05, returns a resized copy cached by resource id in the static
        /// scaledBitmaps, so every instance shares one bitmap per image. For example, 32 x 24 at
        /// scale 1.5 becomes 48 x 36. At or below that scale, the resource image is returned
        /// unscaled and uncached.
        /// </summary>
        Bitmap GetBitmap(ResourceManager res, string id)
        {
            if (SharedResources.dpi_scale > 1.05)
            {
                if (scaledBitmaps.ContainsKey(id))
                    return scaledBitmaps[id];
                Bitmap bitmap = res.GetObject(id) as Bitmap;
                bitmap = new Bitmap(bitmap, (int)(bitmap.Width * SharedResources.dpi_scale), (int)(bitmap.Height * SharedResources.dpi_scale));
                scaledBitmaps[id] = bitmap;
                return bitmap;
            }
            else
                return res.GetObject(id) as Bitmap;
        }

        /// <summary>
        /// Builds the seven menu items from the same image resource names the designer loads. A
        /// null bitmap skips that item and leaves its radio's Tag unset, so choosing that category
        /// afterwards clears the menu selection.
        /// </summary>
        List<ComboItem> CreateButtons()
        {
            ResourceManager rm = new ResourceManager(GetType());
            if (rm == null) return null;
            List<ComboItem> res = new List<ComboItem>();
            if (res == null) return null;

            Bitmap bitmap = GetBitmap(rm, "pictureBoxSimpleAction.Image");
            ComboItem item;
            if (bitmap != null)
            {
                item = new ComboItem("~SimpleAction", bitmap);
                radioButtonSimpleAction.Tag = item;
                item.Tag = radioButtonSimpleAction;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxConditionalAction.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~ConditionalAction", bitmap);
                radioButtonConditionalAction.Tag = item;
                item.Tag = radioButtonConditionalAction;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxActivationAction.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~ActivationAction", bitmap);
                radioButtonActivationAction.Tag = item;
                item.Tag = radioButtonActivationAction;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxDeactivationAction.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~DeactivationAction", bitmap);
                radioButtonDeactivationAction.Tag = item;
                item.Tag = radioButtonDeactivationAction;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxEventAction.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~EventAction", bitmap);
                radioButtonEventAction.Tag = item;
                item.Tag = radioButtonEventAction;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxActivationAtClearing.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~AtClearing", bitmap);
                radioButtonActivationAtClearing.Tag = item;
                item.Tag = radioButtonActivationAtClearing;
                res.Add(item);
            }
            bitmap = GetBitmap(rm, "pictureBoxForcedControlOrder.Image");
            if (bitmap != null)
            {
                item = new ComboItem("~ForcedControlOrder", bitmap);
                radioButtonForcedControlOrder.Tag = item;
                item.Tag = radioButtonForcedControlOrder;
                res.Add(item);
            }
            return res;
        }       

        /// <summary>
        /// Applies a translation dictionary to the control texts, the menu, both expression editors
        /// and the later Format lookups. The refresh redraws menu items with the new dictionary.
        /// </summary>
        public void _f4411_(word_translation dicT)
        {
            dicTranslations = dicT;

            selectorMenu.TranslationDictionary = dicT;
            TranslationHelper.Translate(dicControls, dicTranslations);
            expressionAction._f4411_(dicT);
            expressionCondition._f4411_(dicT);
            selectorMenu.Refresh();
        }

        /// <summary>
        /// Enlarges the menu rows on Load to match the scaled images from GetBitmap. For example,
        /// an item height of 32 at scale 1.5 becomes 48.
        /// </summary>
        private void OnControlLoad(object sender, System.EventArgs e)
        {
            if (SharedResources.dpi_scale > 1.05)
            {
                selectorMenu.ItemHeight = (int)(selectorMenu.ItemHeight * SharedResources.dpi_scale);
                selectorMenu.Height = (int)(selectorMenu.Height * SharedResources.dpi_scale);
            }
        }
        #endregion
    }
}

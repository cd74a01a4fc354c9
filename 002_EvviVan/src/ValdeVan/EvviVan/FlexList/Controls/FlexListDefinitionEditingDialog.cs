/*
 * Runs a tabbed dialog where four child controls edit one FlexListDefinition and three of them
 * also see the current project. Setting _f4c82_ hands that definition to every child control and
 * refreshes the window title. Setting CurrentProject hands the project to every child except the
 * name control. The constructor builds the controls before any of these setters run. After that,
 * the column selection and detailed view controls refresh each other through events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;
using GalriVia;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    public partial class FlexListDefinitionEditingDialog : Form
    {

        /// <summary>
        /// Each value maps to one tab page in SelectPage.
        /// </summary>
        public enum FormSections { Name, ObjectSelection, ColumnSelection, Appearance }
        private FlexListDefinition _listDefinition;
        /// <summary>
        /// Every child control receives this same reference, so edits made on any tab land in one
        /// shared definition object.
        /// </summary>
        public FlexListDefinition _f4c82_
        {
            get { return _listDefinition; }
            set
            {
                _listDefinition = value;
                UpdateTitle();
                _nameAndCategoryControl._f4c82_ = _listDefinition;
                _objectSelectionControl._f4c82_ = _listDefinition;
                _columnSelectionControl._f4c82_ = _listDefinition;
                _detailedViewCustomizingControl._f4c82_ = _listDefinition;
            }
        }

        private IFlexListObject _currentProject;

        /// <summary>
        /// The name-and-category control is not given the project here; only the other three
        /// receive it through _f4d0a_.
        /// </summary>
        public IFlexListObject CurrentProject
        {
            get { return _currentProject; }
            set
            {
                _currentProject = value;
                _objectSelectionControl._f4d0a_ = _currentProject;
                _columnSelectionControl._f4d0a_ = _currentProject;
                _detailedViewCustomizingControl._f4d0a_ = _currentProject;

            }
        }

        public System.Windows.Forms.Keys ZoomKey
        {
            get { return _detailedViewCustomizingControl.ZoomKey; }
            set { _detailedViewCustomizingControl.ZoomKey = value; }
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the child controls before the property
        /// setters touch them, and the definition is set before the project.
        /// </summary>
        public FlexListDefinitionEditingDialog(Point location, FlexListDefinition listDefinitionToEdit, IFlexListObject currentProject)
        {
            InitializeComponent();
            GalriVia.SharedResources.ReplaceHelpButton(this, buttonHelp, new System.ComponentModel.CancelEventHandler(buttonHelp_Click));
            GalriVia.SharedResources.TranslateControls(this);
            SetLocation(location);
            InitializeListDefinition(listDefinitionToEdit);
            AttachControls();
            CurrentProject = currentProject;
            ZoomKey = Keys.Control;
        }

        /// <summary>
        /// A coordinate equal to Int32.MinValue means no position is given, so the designer's
        /// CenterScreen stays. For example, (Int32.MinValue, 100) keeps centering, while (50, 100)
        /// places the form at that point with Manual positioning.
        /// </summary>
        private void SetLocation(Point location)
        {
            if (location.X != Int32.MinValue && location.Y != Int32.MinValue)
            {
                this.Location = location;
                this.StartPosition = FormStartPosition.Manual;
            }
        }

        /// <summary>
        /// A null argument is replaced by a new FlexListDefinition, so the child controls get a
        /// definition object from this path rather than null.
        /// </summary>
        private void InitializeListDefinition(FlexListDefinition listDefinition)
        {
            try
            {
                if (listDefinition != null)
                    _f4c82_ = listDefinition;
                else _f4c82_ = new FlexListDefinition();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The two handlers form a loop: a column change refreshes the detailed view, and a command
        /// in the detailed view refreshes the column selection.
        /// </summary>
        private void AttachControls()
        {
            _columnSelectionControl.ColumnsChanged += columnSelectionControl_ColumnsChanged;
            _detailedViewCustomizingControl.CommandExecuted += detailedViewCustomizingControl_CommandExecuted;
        }

        /// <summary>
        /// The handle is read on Load, so it is taken after the form exists.
        /// </summary>
        private void FlexListDefinitionEditingDialog_Load(object sender, EventArgs e) => GalriVia.SharedResources.global_dlg_handle = this.Handle;

        /// <summary>
        /// Wired to Click in the designer and again through ReplaceHelpButton as a
        /// CancelEventHandler. Because CancelEventArgs derives from EventArgs, this one signature
        /// serves both.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                GalriVia.SharedResources.OpenHelp(this, "flexlist-edit-definition");
            }
            catch (Exception)
            {
            }
        }

        private void columnSelectionControl_ColumnsChanged(object sender, EventArgs e)
        {
            try
            {
                _detailedViewCustomizingControl.UpdateView();
            }
            catch (Exception)
            {
            }
        }

        private void detailedViewCustomizingControl_CommandExecuted(object sender, EventArgs e)
        {
            try
            {
                _columnSelectionControl.UpdateView();
            }
            catch (Exception)
            {
            }
        }

        public void SelectPage(FormSections page)
        {
            try
            {
                switch (page)
                {
                    case FormSections.Name:
                        _tabControl.SelectedTab = tabPageName;
                        break;
                    case FormSections.ObjectSelection:
                        _tabControl.SelectedTab = tabPageObjectSelection;
                        break;
                    case FormSections.ColumnSelection:
                        _tabControl.SelectedTab = tabPageColumnSelection;
                        break;
                    case FormSections.Appearance:
                        _tabControl.SelectedTab = tabPagePartsListAppearance;
                        break;
                    // An enum value outside the four named sections, cast from an int, leaves the
                    // current tab selected.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void UpdateTitle()
        {
            try
            {
                String title = GalriVia.SharedResources.TransProg("~ListTemplate");
                // With Name "Parts" the title becomes the translated base text, then ": ", then
                // the translated "Parts". A null definition or an empty name leaves only the
                // translated base text.
                if (_f4c82_ != null) if (!String.IsNullOrEmpty(_f4c82_.Name)) title += ": " + GalriVia.SharedResources.TransProg(_f4c82_.Name);
                this.Text = title;
            }
            catch (Exception)
            {
            }
        }
    }
}

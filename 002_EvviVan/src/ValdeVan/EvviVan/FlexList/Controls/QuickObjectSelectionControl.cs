// Circuit page of the flex-list properties dialog (missing from the tree; written from the dialog
// that places it): the list takes all circuits, the current one, or the circuits checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.FlexList.Base;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    /// <summary>
    /// Three radio buttons choose all circuits, the current one, or the circuits checked in a list
    /// of the project's circuits; the list is enabled only for the third choice.
    /// SelectedCircuitsChanged is raised for user changes, while the property setters hold
    /// _updating to stay quiet.
    /// </summary>
    public class QuickObjectSelectionControl : UserControl
    {
        public enum _f4d95_ { AllCircuits, CurrentCircuit, SelectedCircuits }

        private FlexListDefinition _listDefinition;
        private IFlexListObject _rootObject;
        private bool _updating;
        private RadioButton radioAll = new RadioButton { Name = "radioAll", Text = "~OptionAllCircuits", Top = 3, Left = 3, Width = 250, Checked = true };
        private RadioButton radioCurrent = new RadioButton { Name = "radioCurrent", Text = "~OptionCurrentCircuit", Top = 26, Left = 3, Width = 250 };
        private RadioButton radioSelected = new RadioButton { Name = "radioSelected", Text = "~OptionSelectedCircuits", Top = 49, Left = 3, Width = 250 };
        private CheckedListBox listCircuits = new CheckedListBox { Name = "listCircuits", Top = 75, Left = 3, Width = 400, Height = 200, CheckOnClick = true };
        /// <summary>
        /// Runs parallel to listCircuits.Items: the item at index i stands for the circuit with ID
        /// _circuitIds[i].
        /// </summary>
        private List<long> _circuitIds = new List<long>();

        /// <summary>
        /// Unlike _f4d0a_, setting the definition does not rebuild the view.
        /// </summary>
        public FlexListDefinition _f4c82_ { get { return _listDefinition; } set { _listDefinition = value; } }
        public IFlexListObject _f4d0a_ { get { return _rootObject; } set { _rootObject = value; UpdateView(); } }

        public _f4d95_ CircuitSelection
        {
            // When neither the third nor the second button is checked, the result is AllCircuits.
            get { return radioSelected.Checked ? _f4d95_.SelectedCircuits : radioCurrent.Checked ? _f4d95_.CurrentCircuit : _f4d95_.AllCircuits; }
            set
            {
                // Each radio button's CheckedChanged handler calls OnChanged, which _updating
                // silences here.
                _updating = true;
                radioAll.Checked = value == _f4d95_.AllCircuits;
                radioCurrent.Checked = value == _f4d95_.CurrentCircuit;
                radioSelected.Checked = value == _f4d95_.SelectedCircuits;
                listCircuits.Enabled = radioSelected.Checked;
                _updating = false;
            }
        }

        /// <summary>IDs of the checked circuits.</summary>
        public long[] SelectedCircuits
        {
            get
            {
                List<long> ids = new List<long>();
                // Maps the checked list indices to circuit IDs through _circuitIds.
                foreach (int i in listCircuits.CheckedIndices) ids.Add(_circuitIds[i]);
                return ids.ToArray();
            }
            set
            {
                _updating = true;
                // IDs not in the list are dropped, and null unchecks every item. Example: with
                // listed IDs [5, 7, 9] and value [7, 42], only the second item is checked.
                for (int i = 0; i < _circuitIds.Count; i++)
                    listCircuits.SetItemChecked(i, value != null && Array.IndexOf(value, _circuitIds[i]) >= 0);
                _updating = false;
            }
        }

        public event EventHandler SelectedCircuitsChanged;

        public QuickObjectSelectionControl()
        {
            Controls.AddRange(new Control[] { radioAll, radioCurrent, radioSelected, listCircuits });
            GalriVia.SharedResources.TranslateControls(this);
            // Starts disabled to match radioAll, which is checked by default.
            listCircuits.Enabled = false;
            foreach (RadioButton radio in new RadioButton[] { radioAll, radioCurrent, radioSelected })
                radio.CheckedChanged += (s, e) => { listCircuits.Enabled = radioSelected.Checked; OnChanged(); };
            // the check state changes after ItemCheck
            listCircuits.ItemCheck += (s, e) => BeginInvokeChanged();
        }

        private void BeginInvokeChanged()
        {
            // Posting OnChanged lets it run after the check state has changed, so handlers read
            // the new CheckedIndices. Before the handle exists, no event is raised.
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(OnChanged));
        }

        private void OnChanged()
        {
            if (!_updating) SelectedCircuitsChanged?.Invoke(this, EventArgs.Empty);
        }

        // the circuits of the project (none for a single circuit)
        private void UpdateView()
        {
            // The checked IDs are read before the list is cleared and applied again by ID
            // afterwards, so circuits that are still present stay checked.
            long[] selected = SelectedCircuits;
            listCircuits.Items.Clear();
            _circuitIds.Clear();
            FTProject project = _rootObject != null ? _rootObject.WrappedObject as FTProject : null;
            if (project != null)
                foreach (FTCircuit circuit in project._f32be_())
                {
                    _circuitIds.Add(circuit.ID);
                    // The label is the file name without its folder, or the circuit ID when there
                    // is no file name.
                    listCircuits.Items.Add(string.IsNullOrEmpty(circuit.file_name) ? circuit.ID.ToString() : Path.GetFileName(circuit.file_name));
                }
            SelectedCircuits = selected;
        }
    }
}

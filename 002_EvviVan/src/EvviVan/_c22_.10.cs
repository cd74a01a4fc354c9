using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    // Members of the object-properties dialog that the code uses and no fragment declares.
    public partial class _c22_ : Form
    {
        public enum _f82d_
        {
            _e48_,
            _e49_,
            _e4a_,
            _e4b_,
            _e4c_,
            _e4d_,
            _e4e_,
            _e4f_,
            _e50_,
            _e51_,
            _e52_,
            _e53_,
            _e54_,
            _e55_
        }

        public bool _f804_;
        private bool _f59_;
        private bool _f4d_;
        private FTCircuit _f56_;
        private int _f57_;
        private int _f76_;
        private long _f992_;
        private int _f80c_;
        private double _f80e_;
        private double _f80f_;
        private double _f810_;
        private int old_valve_type;
        private int _f824_;
        private bool _f827_;
        private bool _f829_;
        private _c166_._c167_ _f76f_;
        private TabPage _f821_;
        private GroupBox _f82b_;
        private Button _f82c_;
        private global::Canvas.Canvas _f879_;
        private FluidSIMUserControls._c290_ _f81f_;
        private _c51_ _f811_;
        private _c9a_ _f812_;
        private _c1e_ _f813_;
        private _c32_ _f814_;
        private _c2e_ _f815_;
        private _ccb_ _f816_;
        private _c5a_ _f817_;
        private _c65_ _f81b_;
        private _ccf_ _f81c_;
        private _cdd_ _f81d_;
        private _c7d_ _f820_;
    }
}

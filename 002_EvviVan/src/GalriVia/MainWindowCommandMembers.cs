using System.Collections.Generic;

namespace GalriVia
{
    // Members the readable main-window commands (FluidsimMainForm, MainFrame) call that no file of
    // this library declares. Each is written from its callers.

    public partial class FTCircuit
    {
        /// <summary>The circuit may not be simulated (its no-simulation flag is set).</summary>
        public bool simulation_disabled => (_f1ba5_._f261b_ & _f2616_.WBT_NOSIM) != 0;
    }

    public partial class FTComponent
    {
        /// <summary>A designation that replaces the component's own one (terminal strips, harnesses).</summary>
        public class Extension
        {
            public string Designation;
            public bool HasDesignation => !string.IsNullOrEmpty(Designation);
        }

        public Extension extension = new Extension();
    }

    public partial class FTProject
    {
        /// <summary>The designations of the terminal strips in the project's circuits.</summary>
        public Dictionary<string, bool> GetTerminalStripDesignations() => designations_of(FTObject.ObjectType.TerminalStrip);

        /// <summary>The designations of the harnesses (cable bundles) in the project's circuits.</summary>
        public Dictionary<string, bool> GetCableBundleDesignations() => designations_of(FTObject.ObjectType.Harness);

        private Dictionary<string, bool> designations_of(FTObject.ObjectType type)
        {
            Dictionary<string, bool> names = new Dictionary<string, bool>();
            foreach (FTCircuit circuit in _f32be_())
                foreach (FTComponent comp in circuit.Components)
                    if (comp._f26c6_ == type)
                        names[comp.extension.HasDesignation ? comp.extension.Designation : comp.designation ?? ""] = true;
            return names;
        }
    }

    public static partial class FTCompare
    {
        /// <summary>
        /// Two failure setups are the same when both are null, or when they hold the same failure
        /// configurations in the same order.
        /// </summary>
        public static bool is_equal_modeset(_c15a_._c15b_ a, _c15a_._c15b_ b)
        {
            if (a == null || b == null) return a == b;
            if (a._f2c27_.Count != b._f2c27_.Count) return false;
            for (int i = 0; i < a._f2c27_.Count; i++)
                if (!_f2fe8_(a._f2c27_[i], b._f2c27_[i])) return false;
            return true;
        }
    }
}

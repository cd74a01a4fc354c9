using System.Collections.Generic;

namespace GalriVia
{
    // Members that only the main program's circuit window (_c17_, WindowCh) and its dialogs use
    // and no fragment of the library declares.

    public static partial class FTConvert
    {
        /// <summary>
        /// A length in the given unit as drawing units (0.25 mm), as the grid spacing is reckoned:
        /// one module is 1.5 times the circuit's basic unit in mm.
        /// </summary>
        public static double Value2PX(double value, FTUnitLength unit, double basic_unit)
        {
            if (unit == FTUnitLength.Unit_Modul) return value * basic_unit * 1.5 * 4.0;
            return Value2PX(value, unit);
        }
    }

    public partial class FTComponent
    {
        /// <summary>A part of a template (library symbol), which belongs to no page.</summary>
        public bool TemplateComponent;
        /// <summary>The component this one took its product data (DKI) from.</summary>
        public FTComponent dki_source;
        /// <summary>Set on the one component that holds the product data of its group.</summary>
        public bool is_dki_holder;
        /// <summary>The components that share this component's product data.</summary>
        public List<FTComponent> dki_members = new List<FTComponent>();
    }

    public partial class FTCircuit
    {
        /// <summary>True while a component of the circuit shows an animated highlight.</summary>
        public bool animation_timer_running
        {
            get
            {
                foreach (FTComponent comp in Components)
                    if (comp.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted)) return true;
                return false;
            }
        }

        /// <summary>Orders the components by layer, so that lower layers are drawn first; the order within a layer stays.</summary>
        public static void sort_components(_cee_<FTComponent> comps)
        {
            List<FTComponent> sorted = new List<FTComponent>(comps);
            int n = 0;
            Dictionary<FTComponent, int> index = new Dictionary<FTComponent, int>();
            foreach (FTComponent comp in sorted) index[comp] = n++;
            sorted.Sort((a, b) => a.GraphProps.layer != b.GraphProps.layer ? a.GraphProps.layer.CompareTo(b.GraphProps.layer) : index[a].CompareTo(index[b]));
            for (int i = 0; i < sorted.Count; i++) comps[i] = sorted[i];
        }

        /// <summary>Cuts connections to components that are no longer in the circuit (after groups were dissolved).</summary>
        public void update_connections()
        {
            HashSet<FTComponent> present = new HashSet<FTComponent>(Components);
            foreach (FTComponent comp in Components)
                foreach (FTConnector con in comp)
                    if (con.connection != null && con.connection.component != null && !present.Contains(con.connection.component))
                        con.connection = null;
        }
    }

    public partial class _c1eb_
    {
        /// <summary>Set when the circuit is written for the drawing-frame editor to customize its paper.</summary>
        public bool CustomizingPaperSize;
    }

    /// <summary>A debug trace point: the message, when one is given, goes to the debug output.</summary>
    public class FTDebug
    {
        public FTDebug(string message)
        {
            if (message != null) System.Diagnostics.Debug.WriteLine(message);
        }
    }
}

using System;
using System.Collections.Generic;

namespace GalriVia
{
    // Members the main program's property dialogs (_c22_, _c25_) and the circuit window call that no
    // file of this library declares. Each is written from its callers.

    public partial class FTProject
    {
        /// <summary>
        /// The designations of the position-sensor targets of every circuit of the project, circuit
        /// by circuit, as FTCircuit.GetDesignations gives them.
        /// </summary>
        public List<string> GetDesignations()
        {
            List<string> list = new List<string>();
            foreach (FTCircuit circuit in _f32be_())
            {
                List<string> designations = circuit.GetDesignations();
                if (designations != null) list.AddRange(designations);
            }
            return list;
        }
    }

    public partial class FTComponent
    {
        /// <summary>
        /// True for a pressure-operated actuator symbol of a valve (pneumatic or hydraulic, layer
        /// names APNEU... and AHYD...): its force depends on the surface it acts on.
        /// </summary>
        public bool is_surface_dependent
        {
            get
            {
                if (GraphProps.Layers == null || GraphProps.Layers.Length < 1 || GraphProps.Layers[0].name == null)
                    return false;
                string name = GraphProps.Layers[0].name;
                return name.StartsWith("APNEU") || name.StartsWith("AHYD");
            }
        }
    }

    public partial class FTConnector
    {
        /// <summary>
        /// The side a terminator is placed on: one of the four sides as asked, otherwise the side
        /// the connector faces.
        /// </summary>
        public Pos _f2b11_(Pos pos)
        {
            if (pos == Pos.Left || pos == Pos.Right || pos == Pos.Top || pos == Pos.Bottom)
                return pos;
            return _f2b38_();
        }

        /// <summary>
        /// A terminator newly put on this connector gets its designation text, shown when the
        /// connector's component shows its own.
        /// </summary>
        public void _f2b10_(FTComponent terminator, double font_size, FTCircuit circ, FTProject prj)
        {
            if (terminator == null || terminator._f2645_ != null || component == null || component._f2645_ == null)
                return;
            terminator._f2647_(null, circ, component._f2645_.GraphProps.visible, font_size);
        }
    }

    public static partial class FTConvert
    {
        /// <summary>
        /// Cylinder defaults from the piston diameter: break-away force (_fb94_), sliding friction
        /// (_fb95_), viscous friction (_fb96_), and the hydraulic cylinder's moving mass (_fb97_).
        /// As with _fb99_ to _fb9d_, the program's rules are not in the tree, so they give 0.
        /// </summary>
        public static double _fb94_(double d_piston) { return 0; }
        public static double _fb95_(double d_piston) { return 0; }
        public static double _fb96_(double d_piston) { return 0; }
        public static double _fb97_(double d_piston, double d_rod, int cyl_number, bool rod_left, bool rod_right, double x_max) { return 0; }

        /// <summary>
        /// Converts between two units of one family; as the other unit families here, without
        /// known factors the value stays.
        /// </summary>
        public static double Value2Value<T>(double value, T from, T to) where T : struct, Enum => value;
    }
}

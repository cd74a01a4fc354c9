namespace GalriVia
{
    public partial class FTProject
    {
        /// <summary>
        /// Lock held by passes over the whole project.
        /// </summary>
        public static readonly object _f32ab_ = new object();

        /// <summary>Set when the project file itself must be saved again.</summary>
        public bool _f2174_;

        /// <summary>Simulation state of the project: that of its first circuit not at rest, else None.</summary>
        public FTCircuit._f2039_ _f203a_
        {
            get
            {
                if (_f32a9_ != null)
                    foreach (FTCircuit circ in _f32a9_)
                        if (circ._f203a_ != FTCircuit._f2039_.None) return circ._f203a_;
                return FTCircuit._f2039_.None;
            }
        }
    }
}

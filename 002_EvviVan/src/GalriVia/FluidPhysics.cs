namespace GalriVia
{
    /// <summary>
    /// Physical fluid data: the named fluid presets that the fluid options page offers.
    /// </summary>
    public static class FluidPhysics
    {
        /// <summary>
        /// A named fluid: start temperature (K), densities (kg/m³) and kinematic viscosities
        /// (m²/s) at 40 and 100 °C, bulk modulus and specific heat, each as a real parameter.
        /// </summary>
        public class FluidProperties
        {
            public string name;
            public _c166_._c167_.FTParameterReal init_temp, density40, density100, kin_visco40, kin_visco100, bulk_mod_sim, spec_heat;

            public FluidProperties(string name, double init_temp, double density40, double density100, double kin_visco40, double kin_visco100, double bulk_mod_sim, double spec_heat)
            {
                this.name = name;
                this.init_temp = new _c166_._c167_.FTParameterReal("init_temp", null, init_temp, init_temp, init_temp);
                this.density40 = new _c166_._c167_.FTParameterReal("density40", null, density40, density40, density40);
                this.density100 = new _c166_._c167_.FTParameterReal("density100", null, density100, density100, density100);
                this.kin_visco40 = new _c166_._c167_.FTParameterReal("kin_visco40", null, kin_visco40, kin_visco40, kin_visco40);
                this.kin_visco100 = new _c166_._c167_.FTParameterReal("kin_visco100", null, kin_visco100, kin_visco100, kin_visco100);
                this.bulk_mod_sim = new _c166_._c167_.FTParameterReal("bulk_mod_sim", null, bulk_mod_sim, bulk_mod_sim, bulk_mod_sim);
                this.spec_heat = new _c166_._c167_.FTParameterReal("spec_heat", null, spec_heat, spec_heat, spec_heat);
            }

            /// <summary>The fluid's name, as the preset list shows it.</summary>
            public override string ToString()
            {
                return name;
            }
        }
    }
}

namespace GalriVia
{
    /// <summary>
    /// Fixed names shared by the library. Where no caller, comment or name shows a value, a
    /// constant holds its own name.
    /// </summary>
    public static class FTConst
    {
        public const string _f2f67_ = "_f2f67_";
        public const string _f2f68_ = "_f2f68_";
        public const string _f2f69_ = "_f2f69_";
        public const string _f2f6a_ = "_f2f6a_";
        public const string _f2f6b_ = "_f2f6b_";
        public const string _f2f6c_ = "_f2f6c_";
        public const string _f2f6d_ = "_f2f6d_";
        public const string _f2f6e_ = "_f2f6e_";
        public const string _f2f6f_ = "_f2f6f_";
        public const string _f2f70_ = "_f2f70_";
        public const string _f2f71_ = "_f2f71_";
        public const string _f2f73_ = "_f2f73_";
        public const string _f2f74_ = "_f2f74_";
        public const string _f2f75_ = "_f2f75_";
        public const string _f2f76_ = "_f2f76_";
        public const string _f2f79_ = "_f2f79_";
        public const string _f2f7a_ = "_f2f7a_";
        public const string _f2f7b_ = "_f2f7b_";
        public const string _f2f7c_ = "_f2f7c_";
        public const string _f2f7d_ = "_f2f7d_";
        public const string _f2f7e_ = "_f2f7e_";
        public const string _f2f7f_ = "_f2f7f_";
        public const string _f2f80_ = "_f2f80_";
        public const string _f2f89_ = "_f2f89_";
        // True for a name that already carries the _f2f89_ link prefix.
        public static bool _f2f8a_(string name) => name != null && name.StartsWith(_f2f89_);
        public const string _f2f8b_ = "_f2f8b_";
        public const string _f2f8c_ = "_f2f8c_";
        public const string _f2f8d_ = "_f2f8d_";
        public const string _f2f8e_ = "_f2f8e_";
        public const string _f2f8f_ = "_f2f8f_";
        public const string _f2f90_ = "_f2f90_";
        public const string _f2f91_ = "_f2f91_";
        public const string _f2f92_ = "_f2f92_";
        public const string _f2f93_ = "_f2f93_";
        public const string _f2f94_ = "_f2f94_";
        public const string _f2f95_ = "_f2f95_";
        public const string _f1816_ = "_f1816_";
        public const string _f2f96_ = "_f2f96_";
        public const string _f2f97_ = "_f2f97_";
        public const string _f2f98_ = "_f2f98_";
        public const string _f2f99_ = "_f2f99_";
        public const string _f2f9a_ = "_f2f9a_";
        public const string _f2f9b_ = "_f2f9b_";
        // Id of the designation attribute; a label refers to a designation as "K1" + _f2f9d_, as
        // to any attribute as "K1." + id (".~DKIType" is swapped with _f2f9d_ in _c22_).
        public const string _f2f9c_ = "~DKIDesignation";
        public const string _f2f9d_ = "." + _f2f9c_;
        public const string _f2f9e_ = "_f2f9e_";
        public const string _f2f9f_ = "_f2f9f_";
        public const string _f2fa0_ = "_f2fa0_";
        public const string _f2fa2_ = "_f2fa2_";
        public const string _f2fa3_ = "_f2fa3_";
        public const string _f2fa4_ = "_f2fa4_";
        public const string _f2fa5_ = "_f2fa5_";
        public const string _f2fa6_ = "_f2fa6_";
        public const string _f2fa7_ = "_f2fa7_";
        public const string _f2fa8_ = "_f2fa8_";
        public const string _f2fa9_ = "_f2fa9_";
        public const string _f2faa_ = "_f2faa_";
        public const string _f2fab_ = "_f2fab_";
        public const string _f2fac_ = "_f2fac_";
        public const string _f2fad_ = "_f2fad_";
        public const string _f2fae_ = "[%CM%]";   // default fluidic designation format: the component part alone, as _c137_._f2a80_ expands it
        public const string _f2faf_ = "[%CM%]";   // default electric designation format, expanded the same way
        public const string _f2fb0_ = "[%CM%]";   // default user-defined designation format, expanded the same way
        // Switches read as bools by their callers; no value is shown anywhere, so they are off.
        public const bool _f2fb1_ = false;
        public const bool _f2fb2_ = false;
        public const bool _f2fb3_ = false;
        public const bool _f2fb4_ = false;
        public const string _f2fb5_ = "[%ID%]";   // default cross-reference format: the referenced designation alone, as _f2421_ gives it for no format
        public const bool _f2fb6_ = false;
        public const string _f2fb7_ = "_f2fb7_";
        public const string _f2fb8_ = "_f2fb8_";
        public const string _f2fb9_ = "_f2fb9_";
        public const string _f2fba_ = "_f2fba_";
        public const string _f2fbb_ = "_f2fbb_";
        public const string _f2fbc_ = "_f2fbc_";
        public const string _f2fbd_ = "_f2fbd_";
        public const string _f2fbe_ = "_f2fbe_";
        public const string _f2fbf_ = "_f2fbf_";
        public const string _f2fc0_ = "_f2fc0_";
        public const string _f2fc1_ = "_f2fc1_";
        public const string _f2fc2_ = "_f2fc2_";
        public const string _f2fc3_ = "_f2fc3_";
        public const string _f2fc4_ = "_f2fc4_";
        public const string _f2fc5_ = "_f2fc5_";
        public const string _f2fc6_ = "_f2fc6_";
        public const string _f2fc7_ = "_f2fc7_";
        public const string AttribDesignation = "AttribDesignation";
        public const string AttribPotential = "AttribPotential";
        public const string AttribTerminalName = "AttribTerminalName";
        public const string ConfigurationDipHostValveName = "ConfigurationDipHostValveName";
        public const bool DEFAULT_BOM_SHOW = false;
        public const bool DefaultRelativeMasterEnabled = false;
        public const string EXTERNAL_DESIGNATION_SUFFIX = "EXTERNAL_DESIGNATION_SUFFIX";
        public const string LABEL_SUFFIX = "LABEL_SUFFIX";
        public const string PotentialLabel = "PotentialLabel";
        public const string SHOW_PROP_PREFIX = "SHOW_PROP_PREFIX";
        public const string SuffixDesignation = "SuffixDesignation";
        public const string SuffixLocation = "SuffixLocation";
        public const string SuffixPlace = "SuffixPlace";
        public const string SupplierName = "SupplierName";
        public const string VarDescription = "VarDescription";
        public const string VarFileDate = "VarFileDate";
        public const string VarFileDateTime = "VarFileDateTime";
        public const string VarFileName = "VarFileName";
        public const string VarFilePath = "VarFilePath";
        public const string VarFileTime = "VarFileTime";
        public const string VarIndexTotal = "VarIndexTotal";
        public const string VarPageNo = "VarPageNo";
        public const string VarPanelDepth = "VarPanelDepth";
        public const string VarPanelLength = "VarPanelLength";
        public const string VarPanelUnit = "VarPanelUnit";
        public const string VarParentDescription = "VarParentDescription";
        public const string VarProjectDescription = "VarProjectDescription";
        public const string VarProjectPath = "VarProjectPath";
        public const string Zallevia = "Zallevia";
        public const string _ObjectsToBePlaced = "~ObjectsToBePlaced";
        public const string cn_entry_name = "cn_entry_name";
    }
}

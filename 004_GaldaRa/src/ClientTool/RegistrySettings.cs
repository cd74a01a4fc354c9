using BelteNia;

namespace ClientTool
{
    sealed class RegistrySettings : RegistrySettingsBase
    {
        public string Language { get; set; }

        /// <summary>
        /// Settings live under HKEY_CURRENT_USER at Globals.RENVEVIA_REGKEY.
        /// </summary>
        public RegistrySettings()
            : base(@"HKEY_CURRENT_USER\" + Globals.RENVEVIA_REGKEY)
        {
            this.Language = "";
        }
    }
}

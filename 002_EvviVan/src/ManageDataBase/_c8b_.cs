// The database options of the main window (missing from the tree; written from its callers in EvviVan).
using System.Collections.Generic;
using Microsoft.Win32;

namespace ManageDataBase
{
    /// <summary>
    /// The product database files (_f11e7_) and translation tables (_f11e8_) in use, kept in the
    /// registry under the given key, each list as one multi-string value.
    /// </summary>
    public class _c8b_
    {
        public List<string> _f11e7_ = new List<string>();
        public List<string> _f11e8_ = new List<string>();
        private string dataBasesValue;
        private string translationTablesValue;

        /// <summary>A null registry path starts with empty lists.</summary>
        public _c8b_(string reg_path, string data_bases_value, string translation_tables_value, string value3, string value4, string value5)
        {
            dataBasesValue = data_bases_value ?? "DataBases";
            translationTablesValue = translation_tables_value ?? "TranslationTables";
            if (reg_path == null) return;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(reg_path))
            {
                if (key == null) return;
                if (key.GetValue(dataBasesValue) is string[] dbs) _f11e7_.AddRange(dbs);
                if (key.GetValue(translationTablesValue) is string[] tts) _f11e8_.AddRange(tts);
            }
        }

        public bool SaveOptions(string reg_path)
        {
            if (reg_path == null) return false;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(reg_path))
            {
                if (key == null) return false;
                key.SetValue(dataBasesValue, _f11e7_.ToArray(), RegistryValueKind.MultiString);
                key.SetValue(translationTablesValue, _f11e8_.ToArray(), RegistryValueKind.MultiString);
            }
            return true;
        }
    }
}

/*
 * Reads saved settings from the Windows registry into this nested class's fields when it is
 * constructed, and copies many of them into static fields of GalriVia.SharedResources so other
 * code sees the same values. The interface language comes first from the current UI culture, so it
 * is set even when no registry path is given. Three keys take part: a main key for most settings,
 * an optional profile key for per-profile settings, and a second key that supplies the folder
 * locations instead of the main key when its own force flag is true. Each read falls back to the
 * field's current value, so a missing entry leaves the earlier value in place, and the opened keys
 * are closed once the main key has been read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        public partial class _c88_
        {
            /// <summary>
            /// reg_path selects the main key and reg_path_prof the profile key. A null reg_path
            /// stops after the language defaults, and a main key that cannot be opened skips every
            /// registry read, so the fields keep the values they held before this body ran.
            /// </summary>
            public _c88_(_c86_ owner, string reg_path, string reg_path_prof)
            {
                // Both calls come before the early return, so they run whether or not a registry
                // path is given.
                _f11d5_("BB2E617C-0920-11d1-9A0B-00C04FC2D6C1");
                _f11d5_("E357FCCD-A995-4576-B01F-234630154E96");

                // Fallback when the UI culture matches none of the cases below; "en-US", "en-AU"
                // or "nl-NL" all end up as ENUS.
                string language = "ENUS";
                string uiCulture = CultureInfo.CurrentUICulture.Name.ToUpper();
                // The culture name is upper-cased before comparing, so "en-GB" becomes "EN-GB" and
                // gets ENGB, and "fr-CA" becomes "FR-CA" and gets FR. A neutral culture such as
                // "de" has no hyphen, so it falls through to ENUS.
                if (uiCulture == "EN-GB")
                    language = "ENGB";
                else if (uiCulture.StartsWith("DE-"))
                    language = "DE";
                else if (uiCulture.StartsWith("ES-"))
                    language = "ES";
                else if (uiCulture.StartsWith("FR-"))
                    language = "FR";
                else if (uiCulture.StartsWith("IT-"))
                    language = "IT";
                // The same default serves as program language and as catalogue language, each
                // written to the field and the shared static in one chained assignment; the stored
                // language values read later replace both.
                GalriVia.SharedResources._f1110_ = _f1110_ = language;
                GalriVia.SharedResources._f259d_ = _f1112_ = language;

                // With no registry path only the language defaults above are applied.
                if (reg_path == null)
                    return;

                // OpenSubKey returns null when the key does not exist, and that case skips the
                // whole read block below.
                RegistryKey key = GalriVia._c1af_.OpenSubKey(reg_path);
                // Folder locations come from the main key unless the forced key takes over below.
                RegistryKey folders = key;
                // The force flag is read from this second key itself. Only when the flag is true
                // does the key become the source of folder locations; otherwise it is only read
                // and closed.
                RegistryKey forced = GalriVia._c1af_._f30e4_(reg_path);
                if (forced != null)
                {
                    // Boolean options are stored as strings. The fallback is the current value's
                    // ToString(), "True" or "False", which bool.Parse accepts, so a missing value
                    // round-trips unchanged. A value of another type or an unparsable string
                    // throws, and the empty catch keeps the current value.
                    try { _f1160_ = bool.Parse((string)forced.GetValue(RegStringForceFolderLocations, _f1160_.ToString())); } catch { }
                    if (_f1160_)
                        folders = forced;
                }
                // May be null. Every profile read below is guarded by a null check, so per-profile
                // settings then keep their current values.
                RegistryKey profile = GalriVia._c1af_.OpenSubKey(reg_path_prof);

                if (key != null)
                {
                    // Reads without their own try, such as the int casts here, leave this block at
                    // the outer catch when a stored value has another type (for example a string
                    // where a DWORD is expected), and every setting after that point is skipped.
                    try
                    {
                        // GetValue returns a DWORD as a boxed int, so the cast succeeds. When the
                        // value is missing, the current field value comes back as the fallback and
                        // is assigned again.
                        _f11b9_ = (int)key.GetValue(RegStringToolStripFileEditX, _f11b9_);
                        _f11ba_ = (int)key.GetValue(RegStringToolStripFileEditY, _f11ba_);
                        _f11bb_ = (int)key.GetValue(RegStringtoolStripAlignTransformX, _f11bb_);
                        _f11bc_ = (int)key.GetValue(RegStringtoolStripAlignTransformY, _f11bc_);
                        _f11bd_ = (int)key.GetValue(RegStringToolStripViewX, _f11bd_);
                        _f11be_ = (int)key.GetValue(RegStringToolStripViewY, _f11be_);
                        _f11bf_ = (int)key.GetValue(RegStringToolStripHelpX, _f11bf_);
                        _f11c0_ = (int)key.GetValue(RegStringToolStripHelpY, _f11c0_);
                        _f11c1_ = (int)key.GetValue(RegStringToolStripDrawX, _f11c1_);
                        _f11c2_ = (int)key.GetValue(RegStringToolStripDrawY, _f11c2_);
                        _f11c9_ = (int)key.GetValue(RegStringToolStripPenBrushX, _f11c9_);
                        _f11ca_ = (int)key.GetValue(RegStringToolStripPenBrushY, _f11ca_);
                        _f11c3_ = (int)key.GetValue(RegStringToolStripDimensionX, _f11c3_);
                        _f11c4_ = (int)key.GetValue(RegStringToolStripDimensionY, _f11c4_);
                        _f11c5_ = (int)key.GetValue(RegStringToolStripSnapX, _f11c5_);
                        _f11c6_ = (int)key.GetValue(RegStringToolStripSnapY, _f11c6_);
                        _f11c7_ = (int)key.GetValue(RegStringToolStripLayerX, _f11c7_);
                        _f11c8_ = (int)key.GetValue(RegStringToolStripLayerY, _f11c8_);
                        _f11cb_ = (int)key.GetValue(RegStringToolStripSimulateX, _f11cb_);
                        _f11cc_ = (int)key.GetValue(RegStringToolStripSimulateY, _f11cc_);
                        _f11cd_ = (int)key.GetValue(RegStringToolStripDiagnosisX, _f11cd_);
                        _f11ce_ = (int)key.GetValue(RegStringToolStripDiagnosisY, _f11ce_);

                        if (profile != null)
                        {
                            // Read as a DWORD, unlike the string-stored flags around it, and
                            // guarded by its own try.
                            try { _f1161_ = (int)profile.GetValue(RegStringAutomaticUpdates, _f1161_); } catch { }
                            try { _f1162_ = bool.Parse((string)profile.GetValue(RegStringEnableAddOns, _f1162_.ToString())); } catch { }
                            try { GalriVia.SharedResources._f2513_ = bool.Parse((string)profile.GetValue(RegStringDrawingFrameEditor, GalriVia.SharedResources._f2513_.ToString())); } catch { }
                            try { GalriVia.SharedResources._fd94_ = bool.Parse((string)profile.GetValue(RegStringExportPDFLinks, GalriVia.SharedResources._fd94_.ToString())); } catch { }
                            // String values pass through without parsing. Each one is assigned to
                            // the field and to the matching shared static.
                            GalriVia.SharedResources._f1106_ = _f1106_ = (string)profile.GetValue(RegStringDesignationFormatStringFluidic, _f1106_);
                            GalriVia.SharedResources._f1107_ = _f1107_ = (string)profile.GetValue(RegStringDesignationFormatStringElectric, _f1107_);
                            GalriVia.SharedResources._f1108_ = _f1108_ = (string)profile.GetValue(RegStringDesignationFormatStringUserDefined, _f1108_);
                            try { _f1109_ = bool.Parse((string)profile.GetValue(RegStringAutoDesignationEnumeration, _f1109_.ToString())); } catch { }
                            try { _f110a_ = bool.Parse((string)profile.GetValue(RegStringAutoDesignationConsiderProject, _f110a_.ToString())); } catch { }
                            GalriVia.SharedResources._f110e_ = _f110e_ = (string)profile.GetValue(RegStringReferenceFormatString, _f110e_);
                            // The chained assignment sits inside the try, so when parsing fails
                            // neither the field nor the shared static changes.
                            try { GalriVia.SharedResources._f110f_ = _f110f_ = bool.Parse((string)profile.GetValue(RegStringReferenceSuppressInherited, _f110f_.ToString())); } catch { }
                            try { _f11b1_ = bool.Parse((string)profile.GetValue(RegStringFrameFluidicDesignationText, _f11b1_.ToString())); } catch { }
                            try { _f11b2_ = bool.Parse((string)profile.GetValue(RegStringFrameElectricDesignationText, _f11b2_.ToString())); } catch { }
                            try { _f11b3_ = bool.Parse((string)profile.GetValue(RegStringFrameUserDefinedDesignationText, _f11b3_.ToString())); } catch { }
                            try { _f110d_ = bool.Parse((string)profile.GetValue(RegStringAutoLineDirection, _f110d_.ToString())); } catch { }
                        }
                        // This flag is read from the main key, although the flags next to it come
                        // from the profile.
                        try { _f11b4_ = bool.Parse((string)key.GetValue(RegStringFrameDesignationText, _f11b4_.ToString())); } catch { }

                        // Stored language names override the culture-derived defaults set at the
                        // start; when they are absent, the defaults stay.
                        GalriVia.SharedResources._f1110_ = _f1110_ = (string)key.GetValue(RegStringLanguageProgram, _f1110_);
                        GalriVia.SharedResources._f259d_ = _f1112_ = (string)key.GetValue(RegStringLanguageProductCatalogue, _f1112_);
                        if (profile != null)
                        {
                            // The custom language values are read only from the profile key.
                            GalriVia.SharedResources._f259e_ = _f1113_ = (string)profile.GetValue(RegStringLanguageCustom, _f1113_);
                            GalriVia.SharedResources._f259f_ = _f1114_ = (string)profile.GetValue(_f44fb_, _f1114_);
                        }

                        // Any string other than the three recognised ones, including the empty
                        // fallback, leaves the render mode as it was.
                        string renderMode = (string)key.GetValue(RegStringRenderMode, "");
                        if (renderMode == "Professional")
                            _f1117_ = ToolStripRenderMode.Professional;
                        else if (renderMode == "System")
                            _f1117_ = ToolStripRenderMode.System;
                        else if (renderMode == "RenderManager")
                            _f1117_ = ToolStripRenderMode.ManagerRenderMode;

                        if (profile != null)
                        {
                            try { _f2de_ = bool.Parse((string)profile.GetValue(RegStringShowRulers, _f2de_.ToString())); } catch { }
                            try { _f2df_ = bool.Parse((string)profile.GetValue(RegStringShowPageSplitters, _f2df_.ToString())); } catch { }
                        }
                        try { _f1121_ = bool.Parse((string)key.GetValue(RegStringPasteStickToMouse, _f1121_.ToString())); } catch { }
                        try { _f111f_ = bool.Parse((string)key.GetValue(RegStringShowComponentTooltip, _f111f_.ToString())); } catch { }
                        try { _f110c_ = bool.Parse((string)key.GetValue(RegStringSmartTextMove, _f110c_.ToString())); } catch { }
                        try { _f110b_ = bool.Parse((string)key.GetValue(RegStringProtectConnectorTexts, _f110b_.ToString())); } catch { }
                        try { _f1124_ = bool.Parse((string)key.GetValue(RegStringAutoReloadFile, _f1124_.ToString())); } catch { }
                        try { _f1102_ = bool.Parse((string)key.GetValue(RegStringAutoScaleMode, _f1102_.ToString())); } catch { }
                        try { _f1104_ = bool.Parse((string)key.GetValue(RegStringCloseTextboxOnEnter, _f1104_.ToString())); } catch { }
                        // An integer read with its own try, unlike most int reads in this block.
                        try { _f3ec_ = (int)key.GetValue(RegStringAutoScaleMinSize, _f3ec_); } catch { }

                        // The stored number is a screen resolution, and dividing it by 96 gives a
                        // scale factor. The fallback multiplies the current scale by 96, so a
                        // missing value keeps the scale. For example, 144 gives 1.5; 72 gives
                        // 0.75, which is raised to 1; 1200 gives 12.5, which is cut to 10.
                        dpi_scale = _f11d7_(key, RegStringScreenResolution, dpi_scale * 96d) / 96d;
                        if (dpi_scale < 1d)
                            dpi_scale = 1d;
                        if (dpi_scale > 10d)
                            dpi_scale = 10d;
                        // Published only after clamping, so shared code sees a factor from 1 to
                        // 10.
                        GalriVia.SharedResources.dpi_scale = dpi_scale;
                        // A positive stored size is enlarged by the factor, so 800 by 600 at 1.5
                        // becomes 1200 by 900. The window width and height read later use this
                        // scaled size as their fallback, so it survives only when those values are
                        // missing.
                        if (dpi_scale > 1d && _f115c_.Width > 0 && _f115c_.Height > 0)
                            _f115c_ = new Size((int)(_f115c_.Width * dpi_scale), (int)(_f115c_.Height * dpi_scale));

                        try
                        {
                            // Math.Max keeps the shared counter from going down. A stored 40
                            // against a current 55 leaves 55, and a stored 70 raises it to 70.
                            int idc = (int)key.GetValue(RegStringIDC, GalriVia.SharedResources._f2536_);
                            GalriVia.SharedResources._f2536_ = Math.Max(idc, GalriVia.SharedResources._f2536_);
                        }
                        catch { }
                        try { GalriVia.SharedResources._f2540_ = bool.Parse((string)key.GetValue(RegStringValveActPosCompat, GalriVia.SharedResources._f2540_.ToString())); } catch { }

                        // Starts false with a fallback of "False", so this flag depends only on
                        // the registry and not on any earlier value.
                        bool defineConnectors = false;
                        try { defineConnectors = bool.Parse((string)key.GetValue(RegStringEnableDefineConnectors, "False")); } catch { }
                        // When enabled, a flag is ORed into two shared flag sets and three owner
                        // controls are made visible. When disabled, nothing is cleared or hidden
                        // here.
                        if (defineConnectors)
                        {
                            GalriVia.SharedResources._f2515_ |= GalriVia.SharedResources._f2511_.DefineAndDeleteConnector;
                            GalriVia.SharedResources._f2516_ |= GalriVia.SharedResources._f2511_.DefineAndDeleteConnector;
                            owner._f177d_.Visible = true;
                            owner._f1737_.Visible = true;
                            owner._f1738_.Visible = true;
                        }
                        // As with the other chained reads inside a try, a parse failure changes
                        // neither the field nor the shared copy.
                        try { GalriVia.SharedResources._f112b_ = _f112b_ = bool.Parse((string)key.GetValue(RegStringOldReferenceStandard, _f112b_.ToString())); } catch { }
                        try { _f112c_ = bool.Parse((string)key.GetValue(RegStringShowDiagnosisToolStrip, _f112c_.ToString())); } catch { }

                        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                        // RegionInfo is built from the LCID of the thread's formatting culture,
                        // not the interface culture used for the language above, so the two can
                        // disagree. A culture without a region (neutral, invariant, custom) keeps
                        // the default.
                        RegionInfo region = null;
                        try { region = new RegionInfo(culture.LCID); } catch (ArgumentException) { }
                        // A non-metric region picks a default unit system: en-GB gets the same
                        // value as "ImperialUK" below, and every other non-metric culture gets the
                        // same value as "ImperialUS". Metric regions keep the current value.
                        if (region != null && !region.IsMetric)
                        {
                            if (culture.Name == "en-GB")
                                _f112a_ = GalriVia._f25f4_._eae_;
                            else
                                _f112a_ = GalriVia._f25f4_._ead_;
                        }
                        // An explicit unit system in the registry overrides the region-based
                        // choice. An empty or unknown string keeps whatever was chosen above.
                        string unitSystem = (string)key.GetValue(RegStringUnitSystem, "");
                        if (unitSystem == "MetricMPa")
                            _f112a_ = GalriVia._f25f4_._eab_;
                        else if (unitSystem == "MetricBar")
                            _f112a_ = GalriVia._f25f4_._eac_;
                        else if (unitSystem == "ImperialUS")
                            _f112a_ = GalriVia._f25f4_._ead_;
                        else if (unitSystem == "ImperialUK")
                            _f112a_ = GalriVia._f25f4_._eae_;
                        else if (unitSystem == "UserDefined")
                            _f112a_ = GalriVia._f25f4_._eaf_;

                        try { _f1122_ = bool.Parse((string)key.GetValue(RegStringExpertMode, _f1122_.ToString())); } catch { }
                        // These two value names are literal strings rather than named constants.
                        try { GalriVia.SharedResources.SimDebug = bool.Parse((string)key.GetValue("SimDebug", GalriVia.SharedResources.SimDebug.ToString())); } catch { }
                        try { GalriVia.SharedResources.NoDiagramSamples = bool.Parse((string)key.GetValue("NoDiagramSamples", GalriVia.SharedResources.NoDiagramSamples.ToString())); } catch { }

                        // Each sound flag is copied to its shared static right after the read,
                        // whether or not parsing succeeded, so the shared copy always matches the
                        // field.
                        try { _f11a0_ = bool.Parse((string)key.GetValue(RegStringEnableSound, _f11a0_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a0_ = _f11a0_;
                        try { _f11a1_ = bool.Parse((string)key.GetValue(RegStringSoundBuzzer, _f11a1_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a1_ = _f11a1_;
                        try { _f11a2_ = bool.Parse((string)key.GetValue(RegStringSoundCylinder, _f11a2_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a2_ = _f11a2_;
                        try { _f11a3_ = bool.Parse((string)key.GetValue(RegStringSoundRelay, _f11a3_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a3_ = _f11a3_;
                        try { _f11a4_ = bool.Parse((string)key.GetValue(RegStringSoundSwitch, _f11a4_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a4_ = _f11a4_;
                        try { _f11a5_ = bool.Parse((string)key.GetValue(RegStringSoundValve, _f11a5_.ToString())); } catch { }
                        GalriVia.SharedResources._f11a5_ = _f11a5_;
                        // Same pattern: the shared copy follows the field even when the stored
                        // text does not parse.
                        try { IgnoreValueRange = bool.Parse((string)key.GetValue(RegStringIgnoreValueRange, IgnoreValueRange.ToString())); } catch { }
                        GalriVia.SharedResources.IgnoreValueRange = IgnoreValueRange;

                        // The enable flag and the server name are both read before any shared
                        // state is touched.
                        try { _f11a7_ = bool.Parse((string)key.GetValue(RegStringEnableDDEConnection, _f11a7_.ToString())); } catch { }
                        _f11a6_ = (string)key.GetValue(RegStringDDEServerName, _f11a6_);
                        // _f250e_ is called when the connection is disabled or the server name
                        // differs from the shared one. The comparison has to happen before the
                        // shared name is overwritten on the next statement.
                        if (!_f11a7_ || GalriVia.SharedResources._f2523_ != _f11a6_)
                            GalriVia.SharedResources._f250e_();
                        GalriVia.SharedResources._f2523_ = _f11a6_;
                        // _f250c_ is called with the owner form only when the connection is
                        // enabled and _f250d_ is false.
                        if (_f11a7_ && !GalriVia.SharedResources._f250d_)
                            GalriVia.SharedResources._f250c_(owner);

                        // Display modes are stored as DWORDs. The fallback is the enum cast to
                        // int, and a boxed int unboxes to the enum type, so a missing value keeps
                        // the current mode.
                        try { GalriVia.SharedResources._f2559_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_F", (int)GalriVia.SharedResources._f2559_); } catch { }
                        try { GalriVia.SharedResources._f255a_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_v", (int)GalriVia.SharedResources._f255a_); } catch { }
                        try { GalriVia.SharedResources._f255b_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_a", (int)GalriVia.SharedResources._f255b_); } catch { }
                        try { GalriVia.SharedResources._f255c_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_O", (int)GalriVia.SharedResources._f255c_); } catch { }
                        try { GalriVia.SharedResources._f255d_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_q", (int)GalriVia.SharedResources._f255d_); } catch { }
                        try { GalriVia.SharedResources._f255e_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_p", (int)GalriVia.SharedResources._f255e_); } catch { }
                        try { GalriVia.SharedResources._f255f_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_U", (int)GalriVia.SharedResources._f255f_); } catch { }
                        try { GalriVia.SharedResources._f2560_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_I", (int)GalriVia.SharedResources._f2560_); } catch { }
                        try { GalriVia.SharedResources._f2561_ = (GalriVia.FTCircuit._f2027_)key.GetValue("show_D", (int)GalriVia.SharedResources._f2561_); } catch { }

                        // Units are stored as strings. Each FTConvert pair turns the current unit
                        // into its string for the fallback, then turns the stored or fallback
                        // string back into a unit. These calls have no try of their own, so a
                        // failure ends the load at the outer catch.
                        GalriVia.SharedResources.default_F_unit = GalriVia.FTConvert._f302a_((string)key.GetValue("default_F_unit", GalriVia.FTConvert._f302b_(GalriVia.SharedResources.default_F_unit)));
                        GalriVia.SharedResources._f2562_ = GalriVia.FTConvert._f3030_((string)key.GetValue("default_m_unit", GalriVia.FTConvert._f3031_(GalriVia.SharedResources._f2562_)));
                        GalriVia.SharedResources._f2563_ = GalriVia.FTConvert._f301e_((string)key.GetValue("default_v_unit", GalriVia.FTConvert._f301f_(GalriVia.SharedResources._f2563_)));
                        GalriVia.SharedResources._f2564_ = GalriVia.FTConvert._f3024_((string)key.GetValue("default_a_unit", GalriVia.FTConvert._f3025_(GalriVia.SharedResources._f2564_)));
                        GalriVia.SharedResources._f2565_ = GalriVia.FTConvert._f3036_((string)key.GetValue("default_p_unit", GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_)));
                        // Pneumatic and hydraulic flow units share one converter pair but use
                        // separate value names and separate shared fields.
                        GalriVia.SharedResources._f2566_ = GalriVia.FTConvert._f303c_((string)key.GetValue("default_q_pneu_unit", GalriVia.FTConvert._f303d_(GalriVia.SharedResources._f2566_)));
                        GalriVia.SharedResources._f2567_ = GalriVia.FTConvert._f303c_((string)key.GetValue("default_q_hyd_unit", GalriVia.FTConvert._f303d_(GalriVia.SharedResources._f2567_)));
                        GalriVia.SharedResources.default_U_unit = GalriVia.FTConvert._f304e_((string)key.GetValue("default_U_unit", GalriVia.FTConvert._f304f_(GalriVia.SharedResources.default_U_unit)));
                        GalriVia.SharedResources.default_I_unit = GalriVia.FTConvert._f3048_((string)key.GetValue("default_I_unit", GalriVia.FTConvert._f3049_(GalriVia.SharedResources.default_I_unit)));
                        GalriVia.SharedResources.default_Vol_unit = GalriVia.FTConvert._f3012_((string)key.GetValue("default_Vol_unit", GalriVia.FTConvert._f3013_(GalriVia.SharedResources.default_Vol_unit)));
                        GalriVia.SharedResources._f2568_ = GalriVia.FTConvert._f3042_((string)key.GetValue("default_rpm_unit", GalriVia.FTConvert._f3043_(GalriVia.SharedResources._f2568_)));
                        GalriVia.SharedResources.default_Per_unit = GalriVia.FTConvert._f308a_((string)key.GetValue("default_Per_unit", GalriVia.FTConvert._f308b_(GalriVia.SharedResources.default_Per_unit)));

                        try { GalriVia.SharedResources._f2544_ = bool.Parse((string)key.GetValue(RegStringHighQualityRendering, GalriVia.SharedResources._f2544_.ToString())); } catch { }
                        try { GalriVia.SharedResources._f256e_ = bool.Parse((string)key.GetValue(RegStringSimShowFlowAnimation, GalriVia.SharedResources._f256e_.ToString())); } catch { }
                        try { GalriVia.SharedResources._f256d_ = bool.Parse((string)key.GetValue(RegStringSimShowFlowDirection, GalriVia.SharedResources._f256d_.ToString())); } catch { }
                        try { GalriVia.SharedResources._f2570_ = bool.Parse((string)key.GetValue("show_units", GalriVia.SharedResources._f2570_.ToString())); } catch { }
                        // A plain int read with no try of its own.
                        GalriVia.SharedResources._f2571_ = (int)key.GetValue(RegStringNumberOfDecimals, GalriVia.SharedResources._f2571_);

                        // The same helper used for the resolution, called with the key, the value
                        // name and the current value as fallback.
                        _f119b_._f3345_ = _f11d7_(key, RegStringSimOutputInterval, _f119b_._f3345_);
                        _f119b_._f3346_ = _f11d7_(key, RegStringSimSlowMotionFactor, _f119b_._f3346_);
                        try { _f119b_._f3347_ = bool.Parse((string)key.GetValue(RegStringSimSyncScreen, _f119b_._f3347_.ToString())); } catch { }

                        // The simulation mode enum is cast without its own try, unlike the flags
                        // and colours after it.
                        _f119c_._f3356_ = (GalriVia._c1d4_._c1d6_.GrafcetMode)key.GetValue(RegStringSimGrafcetMode, (int)_f119c_._f3356_);
                        try { _f119c_._f3357_ = bool.Parse((string)key.GetValue(RegStringSimGrafcetEnableMonitoring, _f119c_._f3357_.ToString())); } catch { }
                        try { _f119c_._f3358_ = bool.Parse((string)key.GetValue(RegStringSimGrafcetPauseOnActionFailed, _f119c_._f3358_.ToString())); } catch { }
                        try { _f119c_._f3359_ = bool.Parse((string)key.GetValue(RegStringSimGrafcetSoundOnActionFailed, _f119c_._f3359_.ToString())); } catch { }
                        // Colours are stored as ARGB integers: ToArgb gives the fallback and
                        // Color.FromArgb rebuilds the colour, so a missing value keeps the colour.
                        try { _f119c_._f335a_ = Color.FromArgb((int)key.GetValue(RegStringSimGrafcetColorStepActive, _f119c_._f335a_.ToArgb())); } catch { }
                        try { _f119c_._f335b_ = Color.FromArgb((int)key.GetValue(RegStringSimGrafcetColorTransitionEnabled, _f119c_._f335b_.ToArgb())); } catch { }
                        try { _f119c_._f335c_ = Color.FromArgb((int)key.GetValue(RegStringSimGrafcetColorActionActive, _f119c_._f335c_.ToArgb())); } catch { }
                        try { _f119c_._f335d_ = Color.FromArgb((int)key.GetValue(RegStringSimGrafcetColorActionWaiting, _f119c_._f335d_.ToArgb())); } catch { }
                        try { _f119c_._f335e_ = Color.FromArgb((int)key.GetValue(RegStringSimGrafcetColorActionCondFalse, _f119c_._f335e_.ToArgb())); } catch { }
                        // The shared reference is assigned only after all of this object's fields
                        // have been read.
                        GalriVia.SharedResources._f202f_ = _f119c_;

                        try { _f119b_._f3349_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorHydNoPress, _f119b_._f3349_.ToArgb())); } catch { }
                        try { _f119b_._f334a_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorHydPress, _f119b_._f334a_.ToArgb())); } catch { }
                        try { _f119b_._f334b_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorHydVapor, _f119b_._f334b_.ToArgb())); } catch { }
                        try { _f119b_._f334c_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorPneuNoPress, _f119b_._f334c_.ToArgb())); } catch { }
                        try { _f119b_._f334d_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorPneuPress, _f119b_._f334d_.ToArgb())); } catch { }
                        try { _f119b_._f334e_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorPneuVacuum, _f119b_._f334e_.ToArgb())); } catch { }
                        try { _f119b_._f334f_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorElNoCurrent, _f119b_._f334f_.ToArgb())); } catch { }
                        try { _f119b_._f3350_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorElCurrent, _f119b_._f3350_.ToArgb())); } catch { }
                        try { _f119b_._f3352_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorDigiLo, _f119b_._f3352_.ToArgb())); } catch { }
                        try { _f119b_._f3353_ = Color.FromArgb((int)key.GetValue(RegStringSimLineColorDigiHi, _f119b_._f3353_.ToArgb())); } catch { }
                        try { _f119b_._f3351_ = bool.Parse((string)key.GetValue(RegStringSimElLineColorBasedOnPot, _f119b_._f3351_.ToString())); } catch { }
                        try { _f119b_._f3354_ = bool.Parse((string)key.GetValue(RegStringSimIdealLines, _f119b_._f3354_.ToString())); } catch { }
                        // Published after the line colours and flags, so the values read for this
                        // object earlier and the colours are shared together.
                        GalriVia.SharedResources._f202e_ = _f119b_;

                        // A new instance is created, so values from an earlier load are dropped
                        // before the stored ones are applied.
                        _f119d_ = new GalriVia._c1d4_._c1d7_();
                        // _f11e1_ receives the key, a value name for the unit, a value name for
                        // the number, and the member object to fill; the same pattern repeats for
                        // each environment and fluid property.
                        _f11e1_(key, RegStringPhysicalEnvironmentAmbientTempUnit, RegStringPhysicalEnvironmentAmbientTempValue, _f119d_._f335f_);
                        _f11e1_(key, RegStringPhysicalEnvironmentAtmosPressUnit, RegStringPhysicalEnvironmentAtmosPressValue, _f119d_._f3360_);
                        GalriVia.SharedResources._f2030_ = _f119d_;

                        // Fluid properties follow the same pattern: a fresh object is filled and
                        // then published.
                        _f119e_ = new GalriVia._c1d4_._c1d8_();
                        _f11e1_(key, RegStringPhysicalFluidInitTempUnit, RegStringPhysicalFluidInitTempValue, _f119e_.init_temp);
                        _f11e1_(key, RegStringPhysicalFluidDensity40Unit, RegStringPhysicalFluidDensity40Value, _f119e_.density40);
                        _f11e1_(key, RegStringPhysicalFluidDensity100Unit, RegStringPhysicalFluidDensity100Value, _f119e_.density100);
                        _f11e1_(key, RegStringPhysicalFluidKinVisco40Unit, RegStringPhysicalFluidKinVisco40Value, _f119e_.kin_visco40);
                        _f11e1_(key, RegStringPhysicalFluidKinVisco100Unit, RegStringPhysicalFluidKinVisco100Value, _f119e_.kin_visco100);
                        _f11e1_(key, RegStringPhysicalFluidSpecHeatUnit, RegStringPhysicalFluidSpecHeatValue, _f119e_.spec_heat);
                        _f11e1_(key, RegStringPhysicalFluidBulkModSimUnit, RegStringPhysicalFluidBulkModSimValue, _f119e_.bulk_mod_sim);
                        GalriVia.SharedResources._f2031_ = _f119e_;

                        try { _f119f_ = bool.Parse((string)key.GetValue(RegStringShowActuatedCloserAsOpener, _f119f_.ToString())); } catch { }
                        GalriVia.SharedResources._f119f_ = _f119f_;

                        if (profile != null)
                        {
                            // These two value names are read from the profile into one pair of
                            // fields and from the main key into another pair, so both sources are
                            // kept side by side.
                            try { _f1125_ = bool.Parse((string)profile.GetValue(RegStringHideDlgHelpButton, _f1125_.ToString())); } catch { }
                            try { _f1126_ = bool.Parse((string)profile.GetValue(RegStringModelessDialogs, _f1126_.ToString())); } catch { }
                        }
                        try { _f1127_ = bool.Parse((string)key.GetValue(RegStringHideDlgHelpButton, _f1127_.ToString())); } catch { }
                        try { _f1128_ = bool.Parse((string)key.GetValue(RegStringModelessDialogs, _f1128_.ToString())); } catch { }
                        try { _f115f_ = bool.Parse((string)key.GetValue(RegStringOpenFilesMaximized, _f115f_.ToString())); } catch { }
                        try { _f391_ = bool.Parse((string)key.GetValue(RegStringShowConnectorSnap, _f391_.ToString())); } catch { }
                        try { _f2dc_ = bool.Parse((string)key.GetValue(RegStringShowPageBorders, _f2dc_.ToString())); } catch { }
                        try { _f1132_ = bool.Parse((string)key.GetValue(RegStringSnapToGrid, _f1132_.ToString())); } catch { }
                        // Grid width through the same reader helper, with the current width as
                        // fallback.
                        _f38c_ = _f11d7_(key, RegStringGridWidth, _f38c_);
                        try { _f2dd_ = bool.Parse((string)key.GetValue(RegStringShowGrid, _f2dd_.ToString())); } catch { }

                        // The default string is "Line" and the else branch maps any other text to
                        // Line, so only "Point" and "Cross" select something else.
                        string gridStyle = (string)key.GetValue(RegStringGridStyle, "Line");
                        if (gridStyle == "Point")
                            _f111a_ = _f10f5_.Point;
                        else if (gridStyle == "Cross")
                            _f111a_ = _f10f5_.Cross;
                        else
                            _f111a_ = _f10f5_.Line;
                        // The grid unit is stored as a unit string. The fallback turns the current
                        // unit into a string, so a missing value maps back to the same unit.
                        string gridUnit = (string)key.GetValue(RegStringGridUnit, GalriVia.FTConvert.GetUnitLengthStr(_f1119_));
                        _f1119_ = GalriVia.FTConvert.GetFTUnitLength(gridUnit);
                        try { _f1132_ = bool.Parse((string)key.GetValue(RegStringSnapToGrid, _f1132_.ToString())); } catch { }

                        if (profile != null)
                        {
                            // The snap modes other than grid snapping come from the profile.
                            try { _f1133_ = bool.Parse((string)profile.GetValue(RegStringSnapToEndPoint, _f1133_.ToString())); } catch { }
                            try { _f1134_ = bool.Parse((string)profile.GetValue(RegStringSnapToMidPoint, _f1134_.ToString())); } catch { }
                            try { _f1135_ = bool.Parse((string)profile.GetValue(RegStringSnapToCenter, _f1135_.ToString())); } catch { }
                            try { _f1136_ = bool.Parse((string)profile.GetValue(RegStringSnapToIntersection, _f1136_.ToString())); } catch { }
                            try { _f1137_ = bool.Parse((string)profile.GetValue(RegStringSnapToConnector, _f1137_.ToString())); } catch { }
                        }

                        // These paths come from the folder source chosen above, which is the
                        // forced key when its flag is true. Each one passes through _f13a1_ before
                        // it is assigned.
                        _f114c_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationCircuits, _f114c_));
                        _f114d_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationProjects, _f114d_));
                        _f114e_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationLibraries, _f114e_));
                        _f114f_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationDrawingFrames, _f114f_));
                        _f1150_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationListsAndTables, _f1150_));
                        _f1153_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationPresentations, _f1153_));
                        _f1154_ = _f13a1_((string)folders.GetValue(RegStringFolderLocationDida, _f1154_));
                        // Shared copy of the path just read.
                        GalriVia.SharedResources.dida_net_HKCU_path = _f1154_;
                        if (profile != null)
                        {
                            // These two folders are always read from the profile key, never from
                            // the forced key.
                            _f1151_ = _f13a1_((string)profile.GetValue(RegStringFolderLocationCustomDataBases, _f1151_));
                            _f1152_ = _f13a1_((string)profile.GetValue(RegStringFolderLocationCustomTranslationTables, _f1152_));
                        }

                        try { _f1155_ = bool.Parse((string)key.GetValue(RegStringCompressFiles, _f1155_.ToString())); } catch { }
                        try { _f1156_ = bool.Parse((string)key.GetValue(RegStringCreateBackupFiles, _f1156_.ToString())); } catch { }
                        try { _f1157_ = bool.Parse((string)key.GetValue(RegStringWriteLockFiles, _f1157_.ToString())); } catch { }
                        try { _f1158_ = bool.Parse((string)key.GetValue(RegStringSaveNewProjectAsSingleFile, _f1158_.ToString())); } catch { }
                        try { special_printer_props_dialog = bool.Parse((string)key.GetValue(RegStringSpecialPrinterPropsDialog, special_printer_props_dialog.ToString())); } catch { }
                        try { _f1159_ = bool.Parse((string)key.GetValue(RegStringCreateFolderForNewProjects, _f1159_.ToString())); } catch { }
                        try { _f1116_ = bool.Parse((string)key.GetValue(RegStringInheritFromGlobalOptions, _f1116_.ToString())); } catch { }
                        try { _f115d_ = bool.Parse((string)key.GetValue(RegStringWindowMaximized, _f115d_.ToString())); } catch { }

                        // Window position and size. The fallback size is the one that may have
                        // been scaled by the resolution factor above.
                        _f115b_.X = (int)key.GetValue(RegStringWindowX, _f115b_.X);
                        _f115b_.Y = (int)key.GetValue(RegStringWindowY, _f115b_.Y);
                        _f115c_.Width = (int)key.GetValue(RegStringWindowWidth, _f115c_.Width);
                        _f115c_.Height = (int)key.GetValue(RegStringWindowHeight, _f115c_.Height);

                        try
                        {
                            // Value names are the prefix with 1, 2, 3 and so on appended. Reading
                            // stops at the first missing or empty entry or after 99, and repeats
                            // are dropped; for example, "A", "B", "A" and then nothing gives the
                            // list A, B.
                            List<string> searchColumns = new List<string>();
                            for (int n = 1; n < 100; n++)
                            {
                                string column = (string)key.GetValue(RegStringInsertBoxSearchColmn + n.ToString(), "");
                                if (string.IsNullOrEmpty(column))
                                    break;
                                if (!searchColumns.Contains(column))
                                    searchColumns.Add(column);
                            }
                            // Only a non-empty result replaces the list, so when no columns are
                            // stored the current list stays.
                            if (searchColumns.Count > 0)
                                _f116c_ = searchColumns;
                        }
                        catch { }

                        try { _f1163_ = bool.Parse((string)key.GetValue(RegStringFuzzySearch, _f1163_.ToString())); } catch { }
                        try { _f1166_ = bool.Parse((string)key.GetValue(RegStringInsertBoxMaximized, _f1166_.ToString())); } catch { }
                        _f1164_.X = (int)key.GetValue(RegStringInsertBoxX, _f1164_.X);
                        _f1164_.Y = (int)key.GetValue(RegStringInsertBoxY, _f1164_.Y);
                        _f1165_.Width = (int)key.GetValue(RegStringInsertBoxWidth, _f1165_.Width);
                        _f1165_.Height = (int)key.GetValue(RegStringInsertBoxHeight, _f1165_.Height);

                        // Both dictionaries are emptied first, so columns from an earlier load do
                        // not linger.
                        _f1168_.Clear();
                        _f1169_.Clear();
                        try
                        {
                            // Entry n has a header, a width and an index, each under its prefix
                            // with n appended; -1 as fallback marks a missing width or index.
                            for (int n = 1; n < 100; n++)
                            {
                                string header = (string)key.GetValue(RegStringInsertBoxListColumnHeader + n.ToString(), "");
                                if (string.IsNullOrEmpty(header))
                                    break;
                                int width = (int)key.GetValue(RegStringInsertBoxListColumnWidth + n.ToString(), -1);
                                int index = (int)key.GetValue(RegStringInsertBoxListColumnIndex + n.ToString(), -1);
                                // Only positive widths and non-negative indices are kept, and the
                                // first entry for a header wins. A header stored with width 0 and
                                // index 2 is recorded for its index only.
                                if (width > 0 && !_f1168_.ContainsKey(header))
                                    _f1168_.Add(header, width);
                                if (index >= 0 && !_f1169_.ContainsKey(header))
                                    _f1169_.Add(header, index);
                            }
                        }
                        catch { }

                        // Selection columns use the same numbered scheme and the same width and
                        // index filters, and both dictionaries are cleared first.
                        _f116a_.Clear();
                        _f116b_.Clear();
                        for (int n = 1; n < 100; n++)
                        {
                            string header = (string)key.GetValue(RegStringInsertBoxSelectionColumnHeader + n.ToString(), "");
                            if (string.IsNullOrEmpty(header))
                                break;
                            int width = (int)key.GetValue(RegStringInsertBoxSelectionColumnWidth + n.ToString(), -1);
                            int index = (int)key.GetValue(RegStringInsertBoxSelectionColumnIndex + n.ToString(), -1);
                            if (width > 0)
                                _f116a_.Add(header, width);
                            if (index >= 0)
                                _f116b_.Add(header, index);
                        }

                        try { _f116f_ = bool.Parse((string)key.GetValue(RegStringInsertBoxShoppingBasketMaximized, _f116f_.ToString())); } catch { }
                        _f116d_.X = (int)key.GetValue(RegStringInsertBoxShoppingBasketX, _f116d_.X);
                        _f116d_.Y = (int)key.GetValue(RegStringInsertBoxShoppingBasketY, _f116d_.Y);
                        _f116e_.Width = (int)key.GetValue(RegStringInsertBoxShoppingBasketWidth, _f116e_.Width);
                        _f116e_.Height = (int)key.GetValue(RegStringInsertBoxShoppingBasketHeight, _f116e_.Height);

                        _f1171_.Clear();
                        _f1172_.Clear();
                        // Shopping basket columns follow the same numbered scheme and filters.
                        for (int n = 1; n < 100; n++)
                        {
                            string header = (string)key.GetValue(RegStringInsertBoxShoppingBasketColumnHeader + n.ToString(), "");
                            if (string.IsNullOrEmpty(header))
                                break;
                            int width = (int)key.GetValue(RegStringInsertBoxShoppingBasketColumnWidth + n.ToString(), -1);
                            int index = (int)key.GetValue(RegStringInsertBoxShoppingBasketColumnIndex + n.ToString(), -1);
                            if (width > 0)
                                _f1171_.Add(header, width);
                            if (index >= 0)
                                _f1172_.Add(header, index);
                        }

                        try { _f1177_ = bool.Parse((string)key.GetValue(RegStringSearchBoxMaximized, _f1177_.ToString())); } catch { }
                        _f1175_.X = (int)key.GetValue(RegStringSearchBoxX, _f1175_.X);
                        _f1175_.Y = (int)key.GetValue(RegStringSearchBoxY, _f1175_.Y);
                        _f1176_.Width = (int)key.GetValue(RegStringSearchBoxWidth, _f1176_.Width);
                        _f1176_.Height = (int)key.GetValue(RegStringSearchBoxHeight, _f1176_.Height);

                        _f117c_.X = (int)key.GetValue(RegStringComponentLibraryX, _f117c_.X);
                        _f117c_.Y = (int)key.GetValue(RegStringComponentLibraryY, _f117c_.Y);
                        _f117d_.Width = (int)key.GetValue(RegStringComponentLibraryWidth, _f117d_.Width);
                        _f117d_.Height = (int)key.GetValue(RegStringComponentLibraryHeight, _f117d_.Height);
                        // The dock side is stored as a string: "Left" sets the first flag, "Right"
                        // the second, and any other value clears both. A missing value counts as
                        // Left.
                        string libraryDock = (string)key.GetValue(RegStringComponentLibraryDock, "Left");
                        _f1179_ = libraryDock == "Left";
                        _f117a_ = libraryDock == "Right";
                        try { _f117b_ = bool.Parse((string)key.GetValue(RegStringComponentLibraryTopMost, _f117b_.ToString())); } catch { }
                        _f117e_ = (int)key.GetValue(RegStringComponentLibrarySymbolSize, _f117e_);

                        _f1181_.X = (int)key.GetValue(RegStringProjectTreeX, _f1181_.X);
                        _f1181_.Y = (int)key.GetValue(RegStringProjectTreeY, _f1181_.Y);
                        _f1182_.Width = (int)key.GetValue(RegStringProjectTreeWidth, _f1182_.Width);
                        _f1182_.Height = (int)key.GetValue(RegStringProjectTreeHeight, _f1182_.Height);
                        // Same mapping as the library dock, but a missing value counts as Right.
                        string treeDock = (string)key.GetValue(RegStringProjectTreeDock, "Right");
                        _f117f_ = treeDock == "Left";
                        _f1180_ = treeDock == "Right";

                        // Dock widths and active tab indices are DWORDs taken as stored.
                        _f1187_ = (int)key.GetValue(RegStringLeftDockWidth, _f1187_);
                        _f1188_ = (int)key.GetValue(RegStringRightDockWidth, _f1188_);
                        _f1189_ = (int)key.GetValue(RegStringLeftDockActiveTab, _f1189_);
                        _f118a_ = (int)key.GetValue(RegStringRightDockActiveTab, _f118a_);
                        _f1138_ = (string)key.GetValue(RegStringZoomKey, _f1138_);

                        try { GalriVia.SharedResources.VerifyFileWrite = bool.Parse((string)key.GetValue(RegStringVerifyFileWrite, GalriVia.SharedResources.VerifyFileWrite.ToString())); } catch { }
                        try { _f1139_ = bool.Parse((string)key.GetValue(RegStringReverseMouseWheelDirection, _f1139_.ToString())); } catch { }
                        // The fallback is "False" rather than the current value, so a missing
                        // entry turns this option off.
                        try { _f113a_ = bool.Parse((string)key.GetValue(RegStringShowInternalConnectorDesignation, "False")); } catch { }
                        try { _f11a9_ = bool.Parse((string)key.GetValue(RegStringAutoInsertTypeString, _f11a9_.ToString())); } catch { }
                        try { _f10f8_ = bool.Parse((string)key.GetValue(RegStringSetTypeAttribAsIdentCode, _f10f8_.ToString())); } catch { }
                        // Each of these shared copies is assigned after its read, so it matches
                        // the field whether or not parsing succeeded.
                        GalriVia.SharedResources._f10f8_ = _f10f8_;
                        try { _f11a8_ = bool.Parse((string)key.GetValue(RegStringIgnoreLinkLabelCase, _f11a8_.ToString())); } catch { }
                        GalriVia.SharedResources._f2546_ = _f11a8_;

                        _f118f_ = _f11d7_(key, RegStringAutoInsertFontSize, _f118f_);
                        _f11ab_ = (int)key.GetValue(RegStringAutoInsertMaxCount, _f11ab_);
                        try { _f11ac_ = bool.Parse((string)key.GetValue(RegStringInsertFluidDrawSymbolInsteadOfCatalogSymbol, _f11ac_.ToString())); } catch { }
                        _f11aa_ = (string)key.GetValue(RegStringAutoInsertAttribute, _f11aa_);
                        _f11b8_ = (int)key.GetValue(RegStringProductSubSet, _f11b8_);

                        // Printer margins are four DWORDs taken as stored.
                        _f11d1_ = (int)key.GetValue(RegStringPrinterMarginLeft, _f11d1_);
                        _f11d2_ = (int)key.GetValue(RegStringPrinterMarginTop, _f11d2_);
                        _f11d3_ = (int)key.GetValue(RegStringPrinterMarginRight, _f11d3_);
                        _f11d4_ = (int)key.GetValue(RegStringPrinterMarginBottom, _f11d4_);

                        try { _f11b5_ = bool.Parse((string)key.GetValue(RegStringPartsListExportHeader, _f11b5_.ToString())); } catch { }
                        try { _f11b6_ = bool.Parse((string)key.GetValue(RegStringPartsListExportQuotation, _f11b6_.ToString())); } catch { }
                        // The delimiter is stored as a string and only one character is accepted,
                        // such as ";" or a tab. An empty or longer string leaves the current
                        // delimiter.
                        string delimiter = (string)key.GetValue(RegStringPartsListExportDelimiter, _f11b7_.ToString());
                        if (delimiter.Length == 1)
                            _f11b7_ = delimiter[0];

                        if (profile != null)
                        {
                            try { _f1147_ = bool.Parse((string)profile.GetValue(RegStringShowDimensionUnit, _f1147_.ToString())); } catch { }
                            try { _f114a_ = bool.Parse((string)profile.GetValue(RegStringAutoDimensioning, _f114a_.ToString())); } catch { }
                            // The dimension unit is stored as a string and uses the same
                            // round-trip as the grid unit.
                            string dimensionUnit = (string)profile.GetValue(RegStringDimensionUnit, GalriVia.FTConvert.GetUnitLengthStr(_f1146_));
                            _f1146_ = GalriVia.FTConvert.GetFTUnitLength(dimensionUnit);
                            _f1148_ = (int)profile.GetValue(RegStringDimensionDecimals, _f1148_);
                            _f114b_ = (int)profile.GetValue(RegStringDimensionDefaultLayer, _f114b_);
                            _f1149_ = _f11d7_(profile, RegStringDimensionScale, _f1149_);

                            try { _f36d_ = bool.Parse((string)profile.GetValue(RegStringStrictConnections, _f36d_.ToString())); } catch { }
                            try { _f1145_ = bool.Parse((string)profile.GetValue(RegStringEnableAutoConnect, _f1145_.ToString())); } catch { }
                            try { _f113b_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectPneumaticHorizontal, _f113b_.ToString())); } catch { }
                            try { _f113c_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectPneumaticVertical, _f113c_.ToString())); } catch { }
                            try { _f113d_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectElectricHorizontal, _f113d_.ToString())); } catch { }
                            try { _f113e_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectElectricVertical, _f113e_.ToString())); } catch { }
                            try { _f113f_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectHydraulicHorizontal, _f113f_.ToString())); } catch { }
                            try { _f1140_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectHydraulicVertical, _f1140_.ToString())); } catch { }
                            try { _f1141_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectDigitalHorizontal, _f1141_.ToString())); } catch { }
                            try { _f1142_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectDigitalVertical, _f1142_.ToString())); } catch { }
                            try { _f1143_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectGrafcetHorizontal, _f1143_.ToString())); } catch { }
                            try { _f1144_ = bool.Parse((string)profile.GetValue(RegStringAutoConnectGrafcetVertical, _f1144_.ToString())); } catch { }

                            // Font sizes are all read from the profile through the reader helper,
                            // each falling back to its current value.
                            _f118b_ = _f11d7_(profile, RegStringComponentIDFontSize, _f118b_);
                            _f118c_ = _f11d7_(profile, RegStringLineIDFontSize, _f118c_);
                            _f118d_ = _f11d7_(profile, RegStringConnectorIDFontSize, _f118d_);
                            _f118e_ = _f11d7_(profile, RegStringTerminalIDFontSize, _f118e_);
                            _f1192_ = _f11d7_(profile, RegStringDefaultTextFontSize, _f1192_);
                            _f1190_ = _f11d7_(profile, RegStringCrossReferenceFontSize, _f1190_);
                            _f1191_ = _f11d7_(profile, RegStringDimensionFontSize, _f1191_);
                            _f1193_ = _f11d7_(profile, RegStringPartsListFontSize, _f1193_);
                            _f1194_ = _f11d7_(profile, RegStringTerminalAssignmentDiagFontSize, _f1194_);
                            _f1195_ = _f11d7_(profile, RegStringCableMapFontSize, _f1195_);
                            _f1196_ = _f11d7_(profile, RegStringCableListFontSize, _f1196_);
                            _f1197_ = _f11d7_(profile, RegStringTubeListFontSize, _f1197_);
                            _f1198_ = _f11d7_(profile, RegStringWiringListFontSize, _f1198_);
                            _f1199_ = _f11d7_(profile, RegStringContactImageFontSize, _f1199_);

                            // Each check item reads its flag from the profile under its _f2443_
                            // name with the first character removed. A failure for one item leaves
                            // only that item unchanged.
                            foreach (GalriVia.FTCircuit._c119_ check in _fc41_._f245f_)
                            {
                                try { check._f2441_ = bool.Parse((string)profile.GetValue(check._f2443_.Substring(1), check._f2441_.ToString())); } catch { }
                            }
                            try { _f1118_ = bool.Parse((string)profile.GetValue(RegStringEnableBackgroundCheck, _f1118_.ToString())); } catch { }
                        }
                    }
                    catch { }

                    // Closing happens only inside this block, after the main key opened; the
                    // forced and profile keys are closed when they exist.
                    key.Close();
                    if (forced != null)
                        forced.Close();
                    if (profile != null)
                        profile.Close();
                }
            }
        }
    }
}

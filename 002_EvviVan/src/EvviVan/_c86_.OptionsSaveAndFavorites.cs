/*
 * Stores and restores user settings under the current user's registry hive, inside classes nested
 * in the _c86_ form. _c88_ holds the settings as fields. Its SaveOptions deletes two key trees and
 * then rewrites the settings, spread across those two keys. Its _f11e1_ reads back one
 * unit-and-value pair of the kind SaveOptions writes for physical quantities, then clamps the
 * result to the parameter's limits. _c89_ loads favorites in its constructor: it walks numbered
 * tab subkeys under a base key and collects each tab's file name and folder list. Saving and
 * loading agree only through the shared value-name constants and the subkey naming scheme.
 */
using System.Collections;
using System.Drawing;
using System.Data;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Messaging;
using System.Media;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Microsoft.CSharp;
using GalriVia;
using BitMiracle.LibTiff.Classic;

namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        #region public return types of components
        #region _c88_
        public partial class _c88_
        {
            /// <summary>
            /// Loads one floating-point parameter from regKey, reading the unit from the value
            /// named RegStringUnit and the number from RegStringValue. It writes the result into
            /// param and then holds it between param's minimum and maximum. The unit must be
            /// applied first, so that both the current value handed to _f11d7_ and the later
            /// SetValue call use the stored unit string.
            /// </summary>
            void _f11e1_(RegistryKey regKey, string RegStringUnit, string RegStringValue, GalriVia._c166_._c167_.FTParameterReal param)
            {
                // parameter units
                string parameter_unit = (string)regKey.GetValue(RegStringUnit, "");
                // An absent unit value yields the empty default, and an empty string leaves
                // param.unit unchanged; only a non-empty string is resolved through
                // GetParameterUnit. The possibly empty parameter_unit is still passed to the calls
                // below.
                if (!string.IsNullOrEmpty(parameter_unit))
                    param.unit = GalriVia._c166_._c167_._c171_.GetParameterUnit(parameter_unit);

                // read floating point parameter
                double value = _f11d7_(regKey, RegStringValue, param.GetValue(parameter_unit));

                // write floating point value, because there might be some minimum restrictions
                param.SetValue(value, parameter_unit);

                // minimum and maximum restrictions
                if (param.GetMoUnitValue() < param.GetMoUnitMinValue()) param.SetValue(param.GetMoUnitMinValue());
                // Both limit checks compare and assign through the GetMoUnit accessors and the
                // one-argument SetValue. For example, with limits 0 and 10, a loaded 12 becomes
                // 10, and a loaded -3 has already become 0 on the line above.
                if (param.GetMoUnitValue() > param.GetMoUnitMaxValue()) param.SetValue(param.GetMoUnitMaxValue());
            }

            /// <summary>
            /// Speichert die Optionen in die Registry
            /// </summary>
            public bool SaveOptions(string reg_path, string reg_path_prof)
            {
                //
                // delete subkeys
                //
                try
                {
                    // Both trees are removed before writing, so the keys end up holding only what
                    // this method writes; a value name no longer set here does not survive a save.
                    // DeleteSubKeyTree throws when the key does not exist, as on a first save, and
                    // the empty catch lets the save go on.
                    Registry.CurrentUser.DeleteSubKeyTree(reg_path);
                }
                catch { }
                // The second tree is cleared in its own try, so a failure deleting the first does
                // not stop the second from being removed.
                try
                {
                    Registry.CurrentUser.DeleteSubKeyTree(reg_path_prof);
                }
                catch { }

                // CreateSubKey opens or creates the path under HKEY_CURRENT_USER with write
                // access; after the deletes above it normally yields fresh, empty keys.
                RegistryKey regKeyPath = Registry.CurrentUser.CreateSubKey(reg_path);
                RegistryKey regKeyPathProf = Registry.CurrentUser.CreateSubKey(reg_path_prof);

                // If either key could not be obtained, nothing is written and control falls
                // through to return false.
                if (regKeyPath != null &&
                    regKeyPathProf != null)
                {
                    // All writes share one try block, so the first exception stops every remaining
                    // write and the method reports false. Values written before that point stay in
                    // the registry.
                    try
                    {
                        // RegistryKey.SetValue(string, object) picks the registry kind from the
                        // runtime type. An int becomes REG_DWORD, and byte and string arrays
                        // become binary and multi-string. Anything else, including bool, long and
                        // double, is stored as REG_SZ through ToString, so a bool reads back as
                        // the text True or False.
                        regKeyPath.SetValue(RegStringToolStripFileEditX, _f11b9_);
                        regKeyPath.SetValue(RegStringToolStripFileEditY, _f11ba_);
                        regKeyPath.SetValue(RegStringtoolStripAlignTransformX, _f11bb_);
                        regKeyPath.SetValue(RegStringtoolStripAlignTransformY, _f11bc_);
                        regKeyPath.SetValue(RegStringToolStripViewX, _f11bd_);
                        regKeyPath.SetValue(RegStringToolStripViewY, _f11be_);
                        regKeyPath.SetValue(RegStringToolStripHelpX, _f11bf_);
                        regKeyPath.SetValue(RegStringToolStripHelpY, _f11c0_);
                        regKeyPath.SetValue(RegStringToolStripDrawX, _f11c1_);
                        regKeyPath.SetValue(RegStringToolStripDrawY, _f11c2_);
                        regKeyPath.SetValue(RegStringToolStripPenBrushX, _f11c9_);
                        regKeyPath.SetValue(RegStringToolStripPenBrushY, _f11ca_);
                        regKeyPath.SetValue(RegStringToolStripSnapX, _f11c5_);
                        regKeyPath.SetValue(RegStringToolStripSnapY, _f11c6_);
                        regKeyPath.SetValue(RegStringToolStripLayerX, _f11c7_);
                        regKeyPath.SetValue(RegStringToolStripLayerY, _f11c8_);
                        regKeyPath.SetValue(RegStringToolStripDimensionX, _f11c3_);
                        regKeyPath.SetValue(RegStringToolStripDimensionY, _f11c4_);
                        regKeyPath.SetValue(RegStringToolStripSimulateX, _f11cb_);
                        regKeyPath.SetValue(RegStringToolStripSimulateY, _f11cc_);
                        regKeyPath.SetValue(RegStringToolStripDiagnosisX, _f11cd_);
                        regKeyPath.SetValue(RegStringToolStripDiagnosisY, _f11ce_);
                        // From here the settings are split between the two keys. Examples are
                        // updates, add-ons, designation and reference formats in reg_path_prof,
                        // and toolbar, most language, window and simulation settings in reg_path.
                        regKeyPathProf.SetValue(RegStringAutomaticUpdates, _f1161_);
                        regKeyPathProf.SetValue(RegStringEnableAddOns, _f1162_);
                        // These two values are written only when SharedResources._f2517_ returns
                        // true for the given _f2511_ member. Otherwise they are skipped, and since
                        // the tree was deleted above, the value is then absent from the key.
                        if (SharedResources._f2517_(SharedResources._f2511_.DrawingFrameEditor))
                            regKeyPathProf.SetValue(RegStringDrawingFrameEditor,
                                SharedResources._f2513_);
                        if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks))
                            regKeyPathProf.SetValue(RegStringExportPDFLinks, SharedResources._fd94_);
                        regKeyPathProf.SetValue(RegStringUnplacedObjects, _f1129_);
                        regKeyPathProf.SetValue(RegStringDesignationFormatStringFluidic,
                            _f1106_);
                        regKeyPathProf.SetValue(RegStringDesignationFormatStringElectric,
                            _f1107_);
                        regKeyPathProf.SetValue(RegStringDesignationFormatStringUserDefined,
                            _f1108_);
                        regKeyPathProf.SetValue(RegStringAutoDesignationEnumeration,
                            _f1109_);
                        regKeyPathProf.SetValue(RegStringAutoDesignationConsiderProject,
                            _f110a_);
                        regKeyPathProf.SetValue(RegStringReferenceFormatString,
                            _f110e_);
                        regKeyPathProf.SetValue(RegStringReferenceSuppressInherited,
                            _f110f_);
                        regKeyPathProf.SetValue(RegStringFrameFluidicDesignationText,
                            _f11b1_);
                        regKeyPathProf.SetValue(RegStringFrameElectricDesignationText,
                            _f11b2_);
                        regKeyPathProf.SetValue(RegStringFrameUserDefinedDesignationText,
                            _f11b3_);
                        // This frame designation text goes to reg_path, while the three
                        // type-specific frame designation texts just above go to reg_path_prof.
                        regKeyPath.SetValue(RegStringFrameDesignationText,
                            _f11b4_);
                        regKeyPath.SetValue(RegStringLanguageProgram,
                            _f1110_);
                        regKeyPath.SetValue(RegStringLanguageProductCatalogue,
                            _f1112_);
                        regKeyPathProf.SetValue(RegStringLanguageCustom,
                            _f1113_);
                        regKeyPathProf.SetValue(_f44fb_,
                            _f1114_);
                        // The render mode is stored as a label, with ManagerRenderMode saved as
                        // RenderManager. Any other ToolStripRenderMode value, such as Custom,
                        // writes nothing, so RegStringRenderMode is then missing from the freshly
                        // created key.
                        if (_f1117_ == ToolStripRenderMode.Professional)
                            regKeyPath.SetValue(RegStringRenderMode, "Professional");
                        else if (_f1117_ == ToolStripRenderMode.System)
                            regKeyPath.SetValue(RegStringRenderMode, "System");
                        else if (_f1117_ == ToolStripRenderMode.ManagerRenderMode)
                            regKeyPath.SetValue(RegStringRenderMode, "RenderManager");

                        regKeyPathProf.SetValue(RegStringShowRulers,
                            _f2de_);
                        regKeyPathProf.SetValue(RegStringShowPageSplitters,
                            _f2df_);
                        regKeyPathProf.SetValue(RegStringAutoLineDirection,
                            _f110d_);
                        regKeyPath.SetValue(RegStringValveActPosCompat,
                            SharedResources._f2540_);
                        regKeyPath.SetValue(RegStringPasteStickToMouse,
                            _f1121_);
                        regKeyPath.SetValue(RegStringShowComponentTooltip,
                            _f111f_);
                        regKeyPath.SetValue(RegStringSmartTextMove,
                            _f110c_);
                        regKeyPath.SetValue(RegStringProtectConnectorTexts,
                            _f110b_);
                        regKeyPath.SetValue(RegStringAutoReloadFile,
                            _f1124_);
                        // The stored resolution is derived from dpi_scale on a 96-DPI base: a
                        // dpi_scale of 1.25 stores 120, and 1.0 stores 96. Being a double, it is
                        // written as REG_SZ text formatted by the current culture.
                        regKeyPath.SetValue(RegStringScreenResolution,
                            dpi_scale * 96d);
                        regKeyPath.SetValue(RegStringIDC,
                            SharedResources._f2536_);
                        regKeyPath.SetValue(RegStringAutoScaleMinSize,
                            _f3ec_);
                        regKeyPath.SetValue(RegStringAutoScaleMode,
                            _f1102_);
                        regKeyPath.SetValue(RegStringCloseTextboxOnEnter,
                            _f1104_);
                        // Unlike the conditional writes near the top, this stores the _f2517_
                        // result itself, so the value exists whether the check is true or false.
                        regKeyPath.SetValue(RegStringEnableDefineConnectors,
                            SharedResources._f2517_(SharedResources._f2511_.DefineAndDeleteConnector));
                        regKeyPath.SetValue(RegStringOldReferenceStandard,
                            _f112b_);
                        regKeyPath.SetValue(RegStringShowDiagnosisToolStrip,
                            _f112c_);
                        // The unit system is stored as text: default(_f25f4_) maps to MetricMPa
                        // and four named members map to the other labels. These are separate ifs
                        // with no else, so a value matching none of them leaves
                        // RegStringUnitSystem unwritten.
                        if (_f112a_ == default(GalriVia._f25f4_)) regKeyPath.SetValue(RegStringUnitSystem, "MetricMPa");
                        if (_f112a_ == GalriVia._f25f4_._eac_) regKeyPath.SetValue(RegStringUnitSystem, "MetricBar");
                        if (_f112a_ == GalriVia._f25f4_._ead_) regKeyPath.SetValue(RegStringUnitSystem, "ImperialUS");
                        if (_f112a_ == GalriVia._f25f4_._eae_) regKeyPath.SetValue(RegStringUnitSystem, "ImperialUK");
                        if (_f112a_ == GalriVia._f25f4_._eaf_) regKeyPath.SetValue(RegStringUnitSystem, "UserDefined");
                        regKeyPath.SetValue(RegStringExpertMode,
                            _f1122_);
                        // These two use literal value names rather than RegString constants, so
                        // any reader must use exactly the same spelling.
                        regKeyPath.SetValue("SimDebug", SharedResources.SimDebug);
                        regKeyPath.SetValue("NoDiagramSamples", SharedResources.NoDiagramSamples);
                        // _f119b_ supplies the values stored under the SimOutputInterval,
                        // SimSlowMotionFactor, SimSyncScreen, SimLineColor,
                        // SimElLineColorBasedOnPot and SimIdealLines names, and _f119c_ supplies
                        // those under the SimGrafcet names.
                        regKeyPath.SetValue(RegStringSimOutputInterval, _f119b_._f3345_);
                        regKeyPath.SetValue(RegStringSimSlowMotionFactor, _f119b_._f3346_);
                        regKeyPath.SetValue(RegStringSimSyncScreen, _f119b_._f3347_);
                        // The Grafcet mode is cast to int, so it is stored as a REG_DWORD holding
                        // the enum's numeric value rather than its name. Changing that enum's
                        // numeric values would change what a stored number means when read back.
                        regKeyPath.SetValue(RegStringSimGrafcetMode, (int)_f119c_._f3356_);
                        // These two flags are converted to text explicitly, giving True or False;
                        // the result matches the implicit ToString that SetValue applies to other
                        // bools.
                        regKeyPath.SetValue(RegStringSimGrafcetPauseOnActionFailed, _f119c_._f3358_.ToString());
                        regKeyPath.SetValue(RegStringSimGrafcetSoundOnActionFailed, _f119c_._f3359_.ToString());
                        regKeyPath.SetValue(RegStringSimGrafcetEnableMonitoring, _f119c_._f3357_);
                        // Colors are stored as their 32-bit ARGB integer, and turning one back
                        // into a Color needs Color.FromArgb on that int. For example, opaque red
                        // is 0xFFFF0000: ToArgb returns -65536, and the registry holds it as a
                        // DWORD.
                        regKeyPath.SetValue(RegStringSimGrafcetColorStepActive, _f119c_._f335a_.ToArgb());
                        regKeyPath.SetValue(RegStringSimGrafcetColorTransitionEnabled, _f119c_._f335b_.ToArgb());
                        regKeyPath.SetValue(RegStringSimGrafcetColorActionActive, _f119c_._f335c_.ToArgb());
                        regKeyPath.SetValue(RegStringSimGrafcetColorActionWaiting, _f119c_._f335d_.ToArgb());
                        regKeyPath.SetValue(RegStringSimGrafcetColorActionCondFalse, _f119c_._f335e_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorHydNoPress, _f119b_._f3349_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorHydPress, _f119b_._f334a_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorHydVapor, _f119b_._f334b_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorPneuNoPress, _f119b_._f334c_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorPneuPress, _f119b_._f334d_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorPneuVacuum, _f119b_._f334e_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorElNoCurrent, _f119b_._f334f_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorElCurrent, _f119b_._f3350_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorDigiLo, _f119b_._f3352_.ToArgb());
                        regKeyPath.SetValue(RegStringSimLineColorDigiHi, _f119b_._f3353_.ToArgb());
                        regKeyPath.SetValue(RegStringSimElLineColorBasedOnPot, _f119b_._f3351_);
                        regKeyPath.SetValue(RegStringSimIdealLines, _f119b_._f3354_);
                        regKeyPath.SetValue(RegStringEnableSound, _f11a0_);
                        regKeyPath.SetValue(RegStringSoundBuzzer, _f11a1_);
                        regKeyPath.SetValue(RegStringSoundCylinder, _f11a2_);
                        regKeyPath.SetValue(RegStringSoundRelay, _f11a3_);
                        regKeyPath.SetValue(RegStringSoundSwitch, _f11a4_);
                        regKeyPath.SetValue(RegStringSoundValve, _f11a5_);
                        regKeyPath.SetValue(RegStringIgnoreValueRange, IgnoreValueRange);
                        regKeyPath.SetValue(RegStringEnableDDEConnection, _f11a7_);
                        regKeyPath.SetValue(RegStringDDEServerName, _f11a6_);
                        // A unit GalriVia does not know has no unit string; it is stored empty.
                        regKeyPath.SetValue(RegStringPhysicalEnvironmentAmbientTempUnit,
                            _f119d_._f335f_.unit.GetUnitString() ?? "");
                        // Each physical quantity is stored as two values: a unit string, then the
                        // number from _f2def_(). This is the pair shape _f11e1_ reads back, where
                        // an empty unit string leaves the parameter's unit as it is.
                        regKeyPath.SetValue(RegStringPhysicalEnvironmentAmbientTempValue,
                            _f119d_._f335f_._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalEnvironmentAtmosPressUnit,
                            _f119d_._f3360_.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalEnvironmentAtmosPressValue,
                            _f119d_._f3360_._f2def_());
                        // The fluid properties of _f119e_ repeat the same unit-then-value pattern,
                        // one pair per property.
                        regKeyPath.SetValue(RegStringPhysicalFluidInitTempUnit,
                            _f119e_.init_temp.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidInitTempValue,
                            _f119e_.init_temp._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidDensity40Unit,
                            _f119e_.density40.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidDensity40Value,
                            _f119e_.density40._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidDensity100Unit,
                            _f119e_.density100.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidDensity100Value,
                            _f119e_.density100._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidKinVisco40Unit,
                            _f119e_.kin_visco40.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidKinVisco40Value,
                            _f119e_.kin_visco40._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidKinVisco100Unit,
                            _f119e_.kin_visco100.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidKinVisco100Value,
                            _f119e_.kin_visco100._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidSpecHeatUnit,
                            _f119e_.spec_heat.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidSpecHeatValue,
                            _f119e_.spec_heat._f2def_());
                        regKeyPath.SetValue(RegStringPhysicalFluidBulkModSimUnit,
                            _f119e_.bulk_mod_sim.unit.GetUnitString() ?? "");
                        regKeyPath.SetValue(RegStringPhysicalFluidBulkModSimValue,
                            _f119e_.bulk_mod_sim._f2def_());
                        regKeyPath.SetValue(RegStringShowActuatedCloserAsOpener, _f119f_);
                        if (regKeyPathProf != null)
                        {
                            // The help-button and modeless-dialog names are written to both keys
                            // from different fields: _f1125_ and _f1126_ go to reg_path_prof, and
                            // _f1127_ and _f1128_ go to reg_path. The two keys can therefore hold
                            // different values under the same names.
                            regKeyPathProf.SetValue(RegStringHideDlgHelpButton, _f1125_);
                            regKeyPathProf.SetValue(RegStringModelessDialogs, _f1126_);
                        }
                        regKeyPath.SetValue(RegStringHideDlgHelpButton, _f1127_);
                        regKeyPath.SetValue(RegStringModelessDialogs, _f1128_);
                        // Each show_ flag is cast to int and stored as a REG_DWORD under a literal
                        // name.
                        regKeyPath.SetValue("show_F", (int)SharedResources._f2559_);
                        regKeyPath.SetValue("show_v", (int)SharedResources._f255a_);
                        regKeyPath.SetValue("show_a", (int)SharedResources._f255b_);
                        regKeyPath.SetValue("show_O", (int)SharedResources._f255c_);
                        regKeyPath.SetValue("show_q", (int)SharedResources._f255d_);
                        regKeyPath.SetValue("show_p", (int)SharedResources._f255e_);
                        regKeyPath.SetValue("show_U", (int)SharedResources._f255f_);
                        regKeyPath.SetValue("show_I", (int)SharedResources._f2560_);
                        regKeyPath.SetValue("show_D", (int)SharedResources._f2561_);
                        // Each default unit goes through a GalriVia.FTConvert function before
                        // storing. The pneumatic and hydraulic flow units share the converter
                        // _f303d_ but come from different fields.
                        regKeyPath.SetValue("default_F_unit",
                            GalriVia.FTConvert._f302b_(SharedResources.default_F_unit));
                        regKeyPath.SetValue("default_m_unit",
                            GalriVia.FTConvert._f3031_(SharedResources._f2562_));
                        regKeyPath.SetValue("default_v_unit",
                            GalriVia.FTConvert._f301f_(SharedResources._f2563_));
                        regKeyPath.SetValue("default_a_unit",
                            GalriVia.FTConvert._f3025_(SharedResources._f2564_));
                        regKeyPath.SetValue("default_p_unit",
                            GalriVia.FTConvert._f3037_(SharedResources._f2565_));
                        regKeyPath.SetValue("default_q_pneu_unit",
                            GalriVia.FTConvert._f303d_(SharedResources._f2566_));
                        regKeyPath.SetValue("default_q_hyd_unit",
                            GalriVia.FTConvert._f303d_(SharedResources._f2567_));
                        regKeyPath.SetValue("default_U_unit",
                            GalriVia.FTConvert._f304f_(SharedResources.default_U_unit));
                        regKeyPath.SetValue("default_I_unit",
                            GalriVia.FTConvert._f3049_(SharedResources.default_I_unit));
                        regKeyPath.SetValue("default_Vol_unit",
                            GalriVia.FTConvert._f3013_(SharedResources.default_Vol_unit));
                        regKeyPath.SetValue("default_rpm_unit",
                            GalriVia.FTConvert._f3043_(SharedResources._f2568_));
                        regKeyPath.SetValue("default_Per_unit",
                            GalriVia.FTConvert._f308b_(SharedResources.default_Per_unit));
                        regKeyPath.SetValue(RegStringHighQualityRendering, SharedResources._f2544_);
                        regKeyPath.SetValue(RegStringSimShowFlowDirection, SharedResources._f256d_);
                        regKeyPath.SetValue(RegStringSimShowFlowAnimation, SharedResources._f256e_);
                        regKeyPath.SetValue("show_units", SharedResources._f2570_);
                        regKeyPath.SetValue(RegStringNumberOfDecimals, SharedResources._f2571_);
                        regKeyPath.SetValue(RegStringOpenFilesMaximized, _f115f_);
                        regKeyPath.SetValue(RegStringShowConnectorSnap, _f391_);
                        regKeyPath.SetValue(RegStringShowPageBorders, _f2dc_);
                        regKeyPath.SetValue(RegStringSnapToGrid, _f1132_);
                        regKeyPath.SetValue(RegStringGridWidth, _f38c_);
                        regKeyPath.SetValue(RegStringShowGrid, _f2dd_);
                        // The grid style is stored as text. Point and Cross get their own labels,
                        // and every other _f10f5_ value falls through the else and is saved as
                        // Line.
                        if (_f111a_ == _c86_._f10f5_.Point)
                            regKeyPath.SetValue(RegStringGridStyle, "Point");
                        else if (_f111a_ == _c86_._f10f5_.Cross)
                            regKeyPath.SetValue(RegStringGridStyle, "Cross");
                        else
                            regKeyPath.SetValue(RegStringGridStyle, "Line");
                        regKeyPath.SetValue(RegStringGridUnit,
                            GalriVia.FTConvert.GetUnitLengthStr(_f1119_));
                        regKeyPath.SetValue(RegStringSnapToGrid, _f1132_.ToString());
                        // The snap options go to reg_path_prof as their ToString text.
                        regKeyPathProf.SetValue(RegStringSnapToEndPoint, _f1133_.ToString());
                        regKeyPathProf.SetValue(RegStringSnapToMidPoint, _f1134_.ToString());
                        regKeyPathProf.SetValue(RegStringSnapToCenter, _f1135_.ToString());
                        regKeyPathProf.SetValue(RegStringSnapToIntersection, _f1136_.ToString());
                        regKeyPathProf.SetValue(RegStringSnapToConnector, _f1137_.ToString());
                        // Most folder locations go to reg_path; only the custom database and
                        // custom translation table folders, just below, go to reg_path_prof.
                        regKeyPath.SetValue(RegStringFolderLocationCircuits, _f114c_);
                        regKeyPath.SetValue(RegStringFolderLocationProjects, _f114d_);
                        regKeyPath.SetValue(RegStringFolderLocationLibraries, _f114e_);
                        regKeyPath.SetValue(RegStringFolderLocationDrawingFrames, _f114f_);
                        regKeyPath.SetValue(RegStringFolderLocationListsAndTables, _f1150_);
                        regKeyPath.SetValue(RegStringFolderLocationPresentations, _f1153_);
                        regKeyPath.SetValue(RegStringFolderLocationDida, _f1154_);
                        regKeyPathProf.SetValue(RegStringFolderLocationCustomDataBases, _f1151_);
                        regKeyPathProf.SetValue(RegStringFolderLocationCustomTranslationTables, _f1152_);
                        regKeyPath.SetValue(RegStringCompressFiles, _f1155_);
                        regKeyPath.SetValue(RegStringCreateBackupFiles, _f1156_);
                        regKeyPath.SetValue(RegStringWriteLockFiles, _f1157_);
                        regKeyPath.SetValue(RegStringSaveNewProjectAsSingleFile, _f1158_);
                        regKeyPath.SetValue(RegStringCreateFolderForNewProjects, _f1159_);
                        regKeyPath.SetValue(RegStringInheritFromGlobalOptions, _f1116_);
                        regKeyPath.SetValue(RegStringSpecialPrinterPropsDialog, special_printer_props_dialog);
                        // CAD editor window placement
                        regKeyPath.SetValue(RegStringWindowMaximized, _f115d_);
                        // The maximized flag is always written, but position and size only when
                        // _f115e_ is false. When it is true, none of the four geometry values
                        // exist after the save, because the tree was deleted at the start.
                        if (!_f115e_)
                        {
                            regKeyPath.SetValue(RegStringWindowX, _f115b_.X);
                            regKeyPath.SetValue(RegStringWindowY, _f115b_.Y);
                            regKeyPath.SetValue(RegStringWindowWidth, _f115c_.Width);
                            regKeyPath.SetValue(RegStringWindowHeight, _f115c_.Height);
                        }
                        regKeyPath.SetValue(RegStringFuzzySearch, _f1163_);
                        // X numbers the entries from 1 because it is incremented before use. Three
                        // search columns are therefore stored as RegStringInsertBoxSearchColmn
                        // plus 1, 2 and 3, in the collection's enumeration order.
                        int X = 0;
                        foreach (string text in _f116c_)
                        {
                            ++X;
                            regKeyPath.SetValue(RegStringInsertBoxSearchColmn + X.ToString(),
                                text);
                        }
                        regKeyPath.SetValue(RegStringInsertBoxMaximized,
                            _f1166_);
                        if (!_f1167_)
                        {
                            regKeyPath.SetValue(RegStringInsertBoxX,
                                _f1164_.X);
                            regKeyPath.SetValue(RegStringInsertBoxY,
                                _f1164_.Y);
                            regKeyPath.SetValue(RegStringInsertBoxWidth,
                                _f1165_.Width);
                            regKeyPath.SetValue(RegStringInsertBoxHeight,
                                _f1165_.Height);
                        }
                        X = 0;
                        // Each header key of _f1168_ gives a numbered triple of values: the header
                        // text, its width from _f1168_, and its index looked up in _f1169_ by the
                        // same header. _f1169_ therefore needs an entry for every header in
                        // _f1168_.
                        foreach (string text in _f1168_.Keys)
                        {
                            ++X;
                            regKeyPath.SetValue(RegStringInsertBoxListColumnHeader
                                + X.ToString(), text);
                            regKeyPath.SetValue(RegStringInsertBoxListColumnWidth
                                + X.ToString(), _f1168_[text]);
                            regKeyPath.SetValue(RegStringInsertBoxListColumnIndex
                                + X.ToString(), _f1169_[text]);
                        }
                        X = 0;
                        // The selection list columns repeat the numbered-triple scheme from 1,
                        // with _f116a_ supplying headers and widths and _f116b_ supplying indexes.
                        foreach (string text in _f116a_.Keys)
                        {
                            ++X;
                            regKeyPath.SetValue(RegStringInsertBoxSelectionColumnHeader
                                + X.ToString(), text);
                            regKeyPath.SetValue(RegStringInsertBoxSelectionColumnWidth
                                + X.ToString(), _f116a_[text]);
                            regKeyPath.SetValue(RegStringInsertBoxSelectionColumnIndex
                                + X.ToString(), _f116b_[text]);
                        }
                        X = 0;
                        regKeyPath.SetValue(RegStringInsertBoxShoppingBasketMaximized,
                            _f116f_);
                        // As with the main window, the shopping basket's geometry is written only
                        // when _f1170_ is false, while its maximized flag is always stored.
                        if (!_f1170_)
                        {
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketX,
                                _f116d_.X);
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketY,
                                _f116d_.Y);
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketWidth,
                                _f116e_.Width);
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketHeight,
                                _f116e_.Height);
                        }
                        X = 0;
                        // The shopping basket columns use the same numbered triples, counting
                        // again from 1 after the reset above, with widths from _f1171_ and indexes
                        // from _f1172_.
                        foreach (string text in _f1171_.Keys)
                        {
                            ++X;
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketColumnHeader
                                + X.ToString(), text);
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketColumnWidth
                                + X.ToString(), _f1171_[text]);
                            regKeyPath.SetValue(RegStringInsertBoxShoppingBasketColumnIndex
                                + X.ToString(), _f1172_[text]);
                        }
                        regKeyPath.SetValue(RegStringSearchBoxMaximized, _f1177_);
                        // Search box geometry follows the same rule, skipped when _f1178_ is true.
                        if (!_f1178_)
                        {
                            regKeyPath.SetValue(RegStringSearchBoxX, _f1175_.X);
                            regKeyPath.SetValue(RegStringSearchBoxY, _f1175_.Y);
                            regKeyPath.SetValue(RegStringSearchBoxWidth, _f1176_.Width);
                            regKeyPath.SetValue(RegStringSearchBoxHeight, _f1176_.Height);
                        }
                        // Component library and project tree geometry is written unconditionally,
                        // unlike the dialog geometries above.
                        regKeyPath.SetValue(RegStringComponentLibraryX, _f117c_.X);
                        regKeyPath.SetValue(RegStringComponentLibraryY, _f117c_.Y);
                        regKeyPath.SetValue(RegStringComponentLibraryWidth, _f117d_.Width);
                        regKeyPath.SetValue(RegStringComponentLibraryHeight, _f117d_.Height);
                        regKeyPath.SetValue(RegStringComponentLibraryTopMost, _f117b_);
                        // The dock side is stored as text. _f1179_ is checked first and gives
                        // Left, winning if both flags are set; _f117a_ alone gives Right, and
                        // neither gives None.
                        if (_f1179_) regKeyPath.SetValue(RegStringComponentLibraryDock, "Left");
                        else if (_f117a_) regKeyPath.SetValue(RegStringComponentLibraryDock, "Right");
                        else regKeyPath.SetValue(RegStringComponentLibraryDock, "None");
                        regKeyPath.SetValue(RegStringComponentLibrarySymbolSize, _f117e_);
                        regKeyPath.SetValue(RegStringProjectTreeX, _f1181_.X);
                        regKeyPath.SetValue(RegStringProjectTreeY, _f1181_.Y);
                        regKeyPath.SetValue(RegStringProjectTreeWidth, _f1182_.Width);
                        regKeyPath.SetValue(RegStringProjectTreeHeight, _f1182_.Height);
                        // The project tree dock uses the same precedence: _f117f_ before _f1180_,
                        // otherwise None.
                        if (_f117f_) regKeyPath.SetValue(RegStringProjectTreeDock, "Left");
                        else if (_f1180_) regKeyPath.SetValue(RegStringProjectTreeDock, "Right");
                        else regKeyPath.SetValue(RegStringProjectTreeDock, "None");
                        regKeyPath.SetValue(RegStringLeftDockWidth, _f1187_);
                        regKeyPath.SetValue(RegStringRightDockWidth, _f1188_);
                        regKeyPath.SetValue(RegStringLeftDockActiveTab, _f1189_);
                        regKeyPath.SetValue(RegStringRightDockActiveTab, _f118a_);
                        regKeyPath.SetValue(RegStringZoomKey, _f1138_);
                        regKeyPath.SetValue(RegStringReverseMouseWheelDirection, _f1139_);
                        regKeyPath.SetValue(RegStringVerifyFileWrite,
                            GalriVia.SharedResources.VerifyFileWrite);
                        regKeyPath.SetValue(RegStringShowInternalConnectorDesignation,
                            _f113a_);
                        regKeyPath.SetValue(RegStringIgnoreLinkLabelCase,
                            _f11a8_);
                        regKeyPath.SetValue(RegStringAutoInsertFontSize,
                            _f118f_);
                        regKeyPath.SetValue(RegStringPrinterMarginLeft, _f11d1_);
                        regKeyPath.SetValue(RegStringPrinterMarginTop, _f11d2_);
                        regKeyPath.SetValue(RegStringPrinterMarginRight, _f11d3_);
                        regKeyPath.SetValue(RegStringPrinterMarginBottom, _f11d4_);
                        regKeyPath.SetValue(RegStringPartsListExportHeader, _f11b5_);
                        regKeyPath.SetValue(RegStringPartsListExportQuotation, _f11b6_);
                        regKeyPath.SetValue(RegStringPartsListExportDelimiter, _f11b7_);
                        // Dimensioning settings go to reg_path_prof, with the dimension unit
                        // stored as the GetUnitLengthStr text, in the same way as the grid unit.
                        regKeyPathProf.SetValue(RegStringShowDimensionUnit, _f1147_);
                        regKeyPathProf.SetValue(RegStringAutoDimensioning, _f114a_);
                        regKeyPathProf.SetValue(RegStringDimensionUnit,
                            GalriVia.FTConvert.GetUnitLengthStr(_f1146_));
                        regKeyPathProf.SetValue(RegStringDimensionDecimals, _f1148_);
                        regKeyPathProf.SetValue(RegStringDimensionDefaultLayer, _f114b_);
                        regKeyPathProf.SetValue(RegStringDimensionScale, _f1149_);
                        regKeyPathProf.SetValue(RegStringStrictConnections,
                            _f36d_);
                        regKeyPathProf.SetValue(RegStringEnableAutoConnect,
                            _f1145_);
                        // Auto-connect values come in horizontal and vertical pairs for each
                        // connection kind, all stored in reg_path_prof.
                        regKeyPathProf.SetValue(RegStringAutoConnectPneumaticHorizontal,
                            _f113b_);
                        regKeyPathProf.SetValue(RegStringAutoConnectPneumaticVertical,
                            _f113c_);
                        regKeyPathProf.SetValue(RegStringAutoConnectElectricHorizontal,
                            _f113d_);
                        regKeyPathProf.SetValue(RegStringAutoConnectElectricVertical,
                            _f113e_);
                        regKeyPathProf.SetValue(RegStringAutoConnectHydraulicHorizontal,
                            _f113f_);
                        regKeyPathProf.SetValue(RegStringAutoConnectHydraulicVertical,
                            _f1140_);
                        regKeyPathProf.SetValue(RegStringAutoConnectDigitalHorizontal,
                            _f1141_);
                        regKeyPathProf.SetValue(RegStringAutoConnectDigitalVertical,
                            _f1142_);
                        regKeyPathProf.SetValue(RegStringAutoConnectGrafcetHorizontal,
                            _f1143_);
                        regKeyPathProf.SetValue(RegStringAutoConnectGrafcetVertical,
                            _f1144_);
                        // All the font sizes in this block go to reg_path_prof.
                        regKeyPathProf.SetValue(RegStringComponentIDFontSize, _f118b_);
                        regKeyPathProf.SetValue(RegStringLineIDFontSize, _f118c_);
                        regKeyPathProf.SetValue(RegStringConnectorIDFontSize, _f118d_);
                        regKeyPathProf.SetValue(RegStringTerminalIDFontSize, _f118e_);
                        regKeyPathProf.SetValue(RegStringDefaultTextFontSize, _f1192_);
                        regKeyPathProf.SetValue(RegStringCrossReferenceFontSize, _f1190_);
                        regKeyPathProf.SetValue(RegStringDimensionFontSize, _f1191_);
                        regKeyPathProf.SetValue(RegStringPartsListFontSize, _f1193_);
                        regKeyPathProf.SetValue(RegStringTerminalAssignmentDiagFontSize, _f1194_);
                        regKeyPathProf.SetValue(RegStringCableMapFontSize, _f1195_);
                        regKeyPathProf.SetValue(RegStringCableListFontSize, _f1196_);
                        regKeyPathProf.SetValue(RegStringTubeListFontSize, _f1197_);
                        regKeyPathProf.SetValue(RegStringWiringListFontSize, _f1198_);
                        regKeyPathProf.SetValue(RegStringContactImageFontSize, _f1199_);

                        // Each option in _fc41_._f245f_ becomes a value named after _f2443_
                        // without its first character, so a name of xGrid is stored as Grid. An
                        // empty _f2443_ makes Substring(1) throw ArgumentOutOfRangeException,
                        // which ends the save in the catch with false.
                        foreach (GalriVia.FTCircuit._c119_ option in _fc41_._f245f_)
                            regKeyPathProf.SetValue(option._f2443_.Substring(1), option._f2441_);
                        regKeyPathProf.SetValue(RegStringEnableBackgroundCheck, _f1118_);
                        // Both handles are closed only on this success path, just before reporting
                        // true.
                        regKeyPath.Close();
                        regKeyPathProf.Close();
                        return true;
                    }
                    catch
                    {
                    }
                }
                // False means a key could not be created or a write threw.
                return false;
            }
        }
        #endregion _c88_

        #region _c89_
        /// <summary>
        /// Structure to load and save the favorites.
        /// </summary>
        public partial class _c89_
        {
            /// <summary>
            /// Path of the selected tab.
            /// </summary>
            public string _f11e3_ = null;

            /// <summary>
            /// List of all tabs with their paths.
            /// </summary>
            public System.Collections.ArrayList _f11e4_ = new System.Collections.ArrayList();

            /// <summary>
            /// Shows all or relevant symbols only.
            /// </summary>
            public bool _f11e5_ = true;

            /// <summary>
            /// Loads the favorites.
            /// </summary>
            /// <param name="reg_path">Path of the registry key the favorites 
            /// are read from</param>
            public _c89_(string reg_path)
            {
                // A null path keeps the field defaults: no selected tab, an empty tab list, and
                // _f11e5_ true.
                if (reg_path == null) return;

                // This is the tab number whose file name becomes _f11e3_. It falls back to 0, so
                // the first tab counts as selected when nothing usable is stored.
                int selected_tab = 0;

                // OpenSubKey opens the key read-only and returns null when it is missing. In that
                // case the selection and symbol flag keep their defaults, but the tab loop below
                // still runs.
                RegistryKey baseKey = Registry.CurrentUser.OpenSubKey(reg_path);

                if (baseKey != null)
                {
                    // selected tab
                    try
                    {
                        // The cast needs a REG_DWORD value; a value stored as text throws
                        // InvalidCastException, and the catch falls back to 0.
                        selected_tab = (int)baseKey.GetValue(RegStringSelectedTab, selected_tab);
                    }
                    catch
                    {
                        selected_tab = 0;
                    }

                    // show all symbols
                    try
                    {
                        // The flag is expected as REG_SZ text and parsed with bool.Parse, which
                        // ignores case. A missing value parses the default text True. A non-string
                        // value or unparsable text reaches the catch, which sets false rather than
                        // the initial true.
                        _f11e5_ = bool.Parse((string)baseKey.GetValue(RegStringShowAllSymbols,
                            _f11e5_.ToString()));
                    }
                    catch
                    {
                        _f11e5_ = false;
                    }

                    // close base key
                    baseKey.Close();
                }

                // Tabs are read from subkeys named SubKeyTab plus 0, 1, 2 and so on, at most 100.
                // The loop ends at the first number whose Expanded subkey is missing, so numbering
                // must be contiguous: with Tab0 and Tab1 present and Tab2 missing, two tabs load.
                for (int tab = 0; tab < 100; tab++)
                {
                    _c89_._c8a_ favoriteTab = new _c8a_();

                    // The tab path joins reg_path and the tab name with the directory separator, a
                    // backslash on Windows, which is also the registry's key path separator.
                    RegistryKey regKeyPath = GalriVia._c1af_.OpenSubKey(
                        reg_path + System.IO.Path.DirectorySeparatorChar +
                        SubKeyTab + tab.ToString());

                    if (regKeyPath != null)
                    {
                        try
                        {
                            // A missing file name leaves file_name null; a non-string value makes
                            // the cast throw, and the catch leaves file_name as it was.
                            favoriteTab.file_name = (string)regKeyPath.GetValue(
                                _f44f8_, null);

                            // The selected tab's file name is copied as soon as it is read, before
                            // the tab's folders are checked.
                            if (tab == selected_tab) _f11e3_ = favoriteTab.file_name;
                        }
                        catch { }

                        regKeyPath.Close();
                    }

                    // The Expanded subkey, nested under the tab key, decides whether the tab
                    // exists. Without it the loop ends, even if the tab key itself held a file
                    // name.
                    regKeyPath = GalriVia._c1af_.OpenSubKey(
                        reg_path + System.IO.Path.DirectorySeparatorChar +
                        SubKeyTab + tab.ToString() +
                        System.IO.Path.DirectorySeparatorChar +
                        SubKeyExpanded);

                    if (regKeyPath == null) break;

                    try
                    {
                        // Folder values are numbered from 1 up to 999 as RegStringFolder plus the
                        // number, and reading stops at the first missing one. For example, Folder1
                        // and Folder2 present with Folder3 missing gives two entries in
                        // favoriteTab._f6e0_.
                        for (int folder = 1; folder < 1000; folder++)
                        {
                            string strFolder = (string)regKeyPath.GetValue(
                                RegStringFolder + folder.ToString(), null);

                            if (strFolder == null) break;

                            favoriteTab._f6e0_.Add(strFolder);
                        }

                        // The tab is added only after its folders are read without an exception.
                        // If a read throws, this tab is dropped, but later tab numbers are still
                        // tried.
                        _f11e4_.Add(favoriteTab);
                    }
                    catch { }

                    // The Expanded key is closed whether or not the folder read succeeded, since
                    // the empty catch lets execution continue here.
                    regKeyPath.Close();
                }
            }
        }
        #endregion _c89_
        #endregion public return types of components
    }
}

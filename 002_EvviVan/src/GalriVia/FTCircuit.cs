/*
 * Holds the state of one drawing sheet and the helpers that work on its Components collection.
 * Most methods walk Components and pick entries by object type, parent or attribute. They select
 * objects against a flag set, collect cross-reference or grouped components, work out a next free
 * number, and set default contact designations. They also move a terminal between strips and keep
 * its designation and label texts in step. Most helpers catch every exception and return a default
 * (false, null, 0 or the partial result), so callers see no throw. GetPotentialComps and the
 * terminal move lock a circuit instance while they read or change its data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace GalriVia
{
    public partial class FTCircuit
    {
        private const int _f2096_ = 256;

        private const int _f2113_ = 1000;

        public long _f201d_ = 0;

        public string _f201e_;

        public string _f201f_;

        public bool _f2020_;

        public bool _f2022_;

        public bool _f2023_;

        public bool _f2024_;

        public FTCircuit._f202a_ _f202b_ = FTCircuit._f202a_.Individual;

        public string _f202d_;

        public bool _f2032_;

        public bool _f2034_;

        public bool _f2035_;

        public bool _f2036_;

        public FTCircuit._f2039_ _f203a_ = FTCircuit._f2039_.None;

        public double _f203b_ = 1.0;

        public string _f110e_ = null;

        public string _f668_;

        public string _f669_;

        public List<_cf2_> _f2095_;
        
        public bool _f1254_ = false;

        public int _f1570_ = -1;

        public string file_name = null;

        public long _f2114_ = 0L;

        public long _f2115_ = 0L;

        private string _f2116_;

        private string _f2117_;

        public bool _f211a_ = false;

        public bool _f211b_ = false;

        private string _f211f_ = null;

        /// <summary>
        /// True only when password is set and equals SharedResources._f2557_; a null password
        /// always gives false.
        /// </summary>
        public bool _f201b_
        {
            get
            {
                if (password != null)
                    return password == SharedResources._f2557_;
                return false;
            }
        }

        /// <summary>
        /// True only when _f2116_ equals FTConst._f2f9e_; nothing in this class assigns _f2116_.
        /// </summary>
        public bool _f2021_
        {
            get => _f2116_ == FTConst._f2f9e_;
        }

        public string _f2120_;

        /// <summary>
        /// Most methods below iterate this collection; _f2044_ also adds connector IDs to its
        /// _f201c_ member.
        /// </summary>
        public FTCircuit._cee_<FTComponent> Components;

        public string _f13be_;

        public FTCircuit._s11_ _f2121_;

        public FTCircuit._s14_ _f2122_;

        public FTCircuit._f2123_ _f2124_;

        public List<FTComponent.ComponentAttribute> _f2ae9_;

        /// <summary>
        /// Reads true while _f110e_ is null. Setting true clears _f110e_; setting false leaves it
        /// unchanged, so the property cannot be switched back to false through this setter.
        /// </summary>
        public bool _f203d_
        {
            get => _f110e_ == null;
            set { if (value) _f110e_ = null; }
        }

        private bool _f2127_;
        private bool _f2128_;
        private bool _f2129_;
        private bool _f212a_;
        private bool _f212b_;

        public bool _f212d_ = false;

        public bool _f212e_;

        public long _f212f_;

        public string _f1112_ = null;

        public string _f1114_ = null;

        public string _f1113_ = null;

        public FTUnitLength _f2131_ = FTUnitLength.Unit_mm;

        public bool _f2132_ = false;

        /// <summary>Times the sheet settings were confirmed for saving (the properties dialog's OK).</summary>
        public int _changeCountOnSave;

        public void IncrementChangeCountOnSave() { _changeCountOnSave++; }

        /// <summary>
        /// Brings the standard-size values of the sheet (mm and inch) in line with its size, so a
        /// 210 x 297 mm sheet is found again as A4.
        /// </summary>
        public void ApplyPageSettings()
        {
            // Both dimension pairs are derived from _f140f_, _f2618_ and unit at call time, so
            // this has to run again after either dimension or the unit changes, or the stored
            // standard values go stale.
            _f1ba5_._f261c_ = FTConvert._f3000_(_f1ba5_._f140f_, _f1ba5_.unit);
            _f1ba5_._f261e_ = FTConvert._f3000_(_f1ba5_._f2618_, _f1ba5_.unit);
            _f1ba5_._f261d_ = FTConvert.ToInches(_f1ba5_._f140f_, _f1ba5_.unit);
            _f1ba5_._f261f_ = FTConvert.ToInches(_f1ba5_._f2618_, _f1ba5_.unit);
        }

        /// <summary>
        /// Forwards the label unchanged to SharedResources._f2042_.
        /// </summary>
        private static string _f2042_(string label)
        {
            return SharedResources._f2042_(label);
        }

        /// <summary>
        /// True only when every bit set in types is also set in flags. With flags =
        /// Terminals|Cable, types = Terminals gives true and types = Terminals|Connectors gives
        /// false. A types value of zero always gives true.
        /// </summary>
        public static bool _f10bb_(FTCircuit._f2038_ flags, FTCircuit._f2038_ types)
        {
            return (flags & types) == types;
        }

        /// <summary>
        /// Decides whether obj falls in the selection flag set type. When SharedResources._f2517_
        /// returns false for the tested value, every object passes. Components are resolved through
        /// _f2a52_ first and are then matched by object type and by whether they have a parent
        /// (_f2a75_). Connectors and lines are matched by their own flags. Any exception makes the
        /// object pass, and an object that fits no rule fails.
        /// </summary>
        public static bool _f2043_(FTObject obj, FTCircuit._f2038_ type, bool SelectionActiverLayerOnly, int activeLayer)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
            {
                try
                {
                    // All must be fully contained in type, and the active-layer restriction must
                    // be off, for this shortcut; with the restriction on, the per-type checks
                    // still run so the layer test can reject objects.
                    if (_f10bb_(type, FTCircuit._f2038_.All) && !SelectionActiverLayerOnly)
                        return true;
                    if (obj is FTComponent)
                    {
                        FTComponent fTComponent = (FTComponent)obj;
                        fTComponent = fTComponent._f2a52_();
                        // The layer test uses the component returned by _f2a52_, not the object
                        // passed in.
                        if (SelectionActiverLayerOnly && activeLayer != fTComponent.GraphProps.layer)
                            return false;
                        // Components and _e134_ objects count as main components only when they
                        // have no parent; with a parent, a Component counts as a sub component
                        // instead.
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Component && fTComponent._f2a75_ == null && _f10bb_(type, FTCircuit._f2038_.MainComponents))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e134_ && fTComponent._f2a75_ == null && _f10bb_(type, FTCircuit._f2038_.MainComponents))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Component && fTComponent._f2a75_ != null && _f10bb_(type, FTCircuit._f2038_.SubComponents))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Terminal && _f10bb_(type, FTCircuit._f2038_.Terminals))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e138_ && _f10bb_(type, FTCircuit._f2038_.CADLines))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e135_ && _f10bb_(type, FTCircuit._f2038_.CADRectangles))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e137_ && _f10bb_(type, FTCircuit._f2038_.CADEllipses))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e136_ && _f10bb_(type, FTCircuit._f2038_.CADPolylines))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType._e13a_ && _f10bb_(type, FTCircuit._f2038_._e13a_))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Cable && _f10bb_(type, FTCircuit._f2038_.Cable))
                            return true;
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Text && fTComponent._f2a75_ == null && _f10bb_(type, FTCircuit._f2038_.TextBoxes))
                            return true;
                        // Text with a parent is classified by the parent's kind, and only when its
                        // text box has _f278e_ set and exactly one non-empty formatting line.
                        // Under a component parent, a line ending in FTConst._f2f9c_ is tested for
                        // ComponentDesignations first. The same text still passes through
                        // AttributeLinks when only that flag is requested, because the last check
                        // does not look at the ending.
                        if (fTComponent._f26c6_ == FTObject.ObjectType.Text && fTComponent._f2a75_ != null && fTComponent.GraphProps.text_box != null && fTComponent.GraphProps.text_box._f278e_ && fTComponent.GraphProps.text_box._f2783_ != null && fTComponent.GraphProps.text_box._f2783_.Length == 1 && !string.IsNullOrEmpty(fTComponent.GraphProps.text_box._f2783_[0]))
                        {
                            if (fTComponent._f2a75_ is FTComponent && fTComponent.GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2f9c_) && _f10bb_(type, FTCircuit._f2038_.ComponentDesignations))
                                return true;
                            if (fTComponent._f2a75_ is FTConnector && _f10bb_(type, FTCircuit._f2038_.ConnectorDesignations))
                                return true;
                            if (fTComponent._f2a75_ is FTLine && _f10bb_(type, FTCircuit._f2038_.LineDesignations))
                                return true;
                            if (fTComponent._f2a75_ is FTComponent && _f10bb_(type, FTCircuit._f2038_.AttributeLinks))
                                return true;
                        }
                    }
                    if (obj is FTConnector)
                    {
                        FTConnector fTConnector = (FTConnector)obj;
                        // A connector is tested against the layer of its owning component.
                        if (SelectionActiverLayerOnly && activeLayer != fTConnector.component.GraphProps.layer)
                            return false;
                        if (_f10bb_(type, FTCircuit._f2038_.Connectors))
                            return true;
                    }
                    if (obj is FTLine)
                    {
                        FTLine fTLine = (FTLine)obj;
                        if (SelectionActiverLayerOnly && activeLayer != fTLine.GraphProps.layer)
                            return false;
                        if (_f10bb_(type, FTCircuit._f2038_.ConnectionLines))
                            return true;
                    }
                }
                catch
                {
                    // A failure during classification lets the object pass rather than dropping it
                    // from the selection.
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// For every component, connectors whose _f1d68_ is Mechanical are passed to the
        /// component's _f2af2_, and each one's ID is added to Components._f201c_. A failure stops
        /// the loop silently, and connectors handled before it stay handled.
        /// </summary>
        public void _f2044_()
        {
            try
            {
                foreach (FTComponent component in Components)
                {
                    // Connectors are gathered into a separate list first, so that _f2af2_ is not
                    // called while the component's connectors are still being enumerated.
                    List<FTConnector> list = new List<FTConnector>();
                    foreach (FTConnector item in component)
                        if (item._f1d68_ == FTObject._c297_.Mechanical)
                            list.Add(item);
                    foreach (FTConnector item2 in list)
                    {
                        item2.component._f2af2_(item2);
                        Components._f201c_.Add(item2.ID);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits _f211d_ into a start number, prefix, postfix and zero-padded digit count. The
        /// outputs default to 1, "", "" and 0, and an empty _f211d_ returns false. A plain
        /// non-negative integer is used directly; "007" gives 7 with digitCount 3. Otherwise three
        /// patterns are tried in turn. A value matching none of them returns false, and any
        /// exception also returns false.
        /// </summary>
        public bool _f2046_(FTProject prj, out int startNumber, out string prefix, out string postfix, out int digitCount)
        {
            FTCircuit fTCircuit = this;
            startNumber = 1;
            prefix = "";
            postfix = "";
            digitCount = 0;
            if (string.IsNullOrEmpty(_f211d_))
                return false;
            try
            {
                // A negative value such as "-5" parses but is sent down the pattern path; the
                // first pattern then gives prefix "-" and start number 5.
                if (!int.TryParse(fTCircuit._f211d_, out startNumber) || startNumber < 0)
                {
                    // This fallback start number stays in the out parameter when no pattern
                    // matches.
                    startNumber = prj._f32c3_() + 1;
                    // Handles a single digit run with optional text around it. "K012A" gives
                    // prefix "K", start number 12, postfix "A" and digitCount 3, because the run
                    // has a leading zero. A run too long for int, such as "X99999999999", makes
                    // int.Parse throw, and the method returns false.
                    Match match = Regex.Match(fTCircuit._f211d_, "^(?<pre>[^\\d]*)(?<d>\\d+)(?<post>[^\\d]*)$");
                    string value;
                    if (match.Success)
                    {
                        value = match.Groups[2].ToString();
                        prefix = match.Groups[1].ToString();
                        startNumber = int.Parse(value);
                        postfix = match.Groups[3].ToString();
                        if (value.Length > 1 && value.StartsWith("0"))
                            digitCount = value.Length;
                        return true;
                    }
                    // Handles a leading digit run used as prefix: "12-05" gives prefix "12-",
                    // start number 5 and digitCount 2.
                    match = Regex.Match(fTCircuit._f211d_, "^(?<pre>\\d+[^\\d]+)(?<d>\\d+)(?<post>[^\\d]*)$");
                    string value2;
                    if (match.Success)
                    {
                        value2 = match.Groups[2].ToString();
                        prefix = match.Groups[1].ToString();
                        startNumber = int.Parse(value2);
                        postfix = match.Groups[3].ToString();
                        if (value2.Length > 1 && value2.StartsWith("0"))
                            digitCount = value2.Length;
                        return true;
                    }
                    // Handles text, digits and text as prefix: "A1-3" gives prefix "A1-" and start
                    // number 3. The first pattern rejects this value because it has two digit
                    // runs.
                    match = Regex.Match(fTCircuit._f211d_, "^(?<pre>[^\\d]+\\d+[^\\d]+)(?<d>\\d+)(?<post>[^\\d]*)$");
                    if (match.Success)
                    {
                        string value3 = match.Groups[2].ToString();
                        prefix = match.Groups[1].ToString();
                        startNumber = int.Parse(value3);
                        postfix = match.Groups[3].ToString();
                        if (value3.Length > 1 && value3.StartsWith("0"))
                            digitCount = value3.Length;
                        return true;
                    }
                    return false;
                }
                // Padding is recorded only for a leading zero on more than one character, so "0"
                // keeps digitCount 0.
                if (fTCircuit._f211d_.Length > 1 && fTCircuit._f211d_.StartsWith("0"))
                    digitCount = fTCircuit._f211d_.Length;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Builds a file name from a description. Every character invalid in file names, and every
        /// space, becomes '_', and the last extension is then replaced by ".circ". For example,
        /// "Main pump.v2" becomes "Main_pump.circ". A null descr makes Replace throw, and that
        /// throw is caught, so null comes back.
        /// </summary>
        public static string _f2047_(string descr)
        {
            try
            {
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                foreach (char oldChar in invalidFileNameChars)
                    descr = descr.Replace(oldChar, '_');
                descr = descr.Replace(' ', '_');
                descr = Path.ChangeExtension(descr, ".circ");
            }
            catch
            {
            }
            return descr;
        }

        /// <summary>
        /// Returns the components matching any requested flag. The checks form an else-if chain, so
        /// each component is added at most once, under the first flag it satisfies. A component
        /// counts as a cross reference when it is a cross-reference object or has a non-empty
        /// _f26e1_. An exception returns whatever was collected up to that point.
        /// </summary>
        public List<FTComponent> _f2048_(_f2038_ types)
        {
            List<FTComponent> list = new List<FTComponent>();
            try
            {
                foreach (FTComponent component in Components)
                    if ((types & _f2038_.MainComponents) == _f2038_.MainComponents && component._f26d3_)
                        list.Add(component);
                    else if ((types & _f2038_.SecondaryComponents) == _f2038_.SecondaryComponents && component._f26d4_)
                        list.Add(component);
                    else if ((types & _f2038_.SubComponents) == _f2038_.SubComponents && component._f26d5_)
                        list.Add(component);
                    else if ((types & _f2038_.TerminalStrips) == _f2038_.TerminalStrips && component._f26c6_ == FTObject.ObjectType.TerminalStrip)
                        list.Add(component);
                    else if ((types & _f2038_.Terminals) == _f2038_.Terminals && component._f26c6_ == FTObject.ObjectType.Terminal)
                        list.Add(component);
                    else if ((types & _f2038_.Cables) == _f2038_.Cables && component._f26c6_ == FTObject.ObjectType._e139_)
                        list.Add(component);
                    else
                    {
                        if ((((types & _f2038_.CrossReferences) == _f2038_.CrossReferences) ? (component.is_cross_reference_object || !string.IsNullOrEmpty(component._f26e1_)) : false))
                        {
                            list.Add(component);
                            continue;
                        }
                        if ((types & _f2038_.Interruptions) == _f2038_.Interruptions && component._f26e3_)
                            list.Add(component);
                    }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// Returns the smallest positive number not already taken. Taken numbers are the numeric
        /// "number" attributes of other components whose _f2afd_ connector's _f2b19_._f82_ equals
        /// TargetID, together with additionalNumbers. Taken {1, 2, 4} gives 3 and {2, 3} gives 1. A
        /// TargetID of 0 or less matches no component. Any exception returns 0, which no normal run
        /// returns because results start at 1.
        /// </summary>
        public int _f2049_(FTComponent c, long TargetID, List<int> additionalNumbers)
        {
            try
            {
                // The result of _f216f_ is taken before the scan, and _f2171_ is called afterwards
                // only when that result was false.
                bool flag = _f216f_();
                List<int> list = new List<int>();
                foreach (FTComponent component in Components)
                    if (component.ID != c.ID && component._f2633_ != null)
                    {
                        FTConnector fTConnector = component._f2afd_();
                        if (fTConnector != null && fTConnector._f2b19_ != null && fTConnector._f2b19_._f82_ > 0 && fTConnector._f2b19_._f82_ == TargetID)
                        {
                            string text = component._f2633_._f2a22_("number");
                            if (int.TryParse(text, out int result) && !list.Contains(result))
                                list.Add(result);
                        }
                    }
                if (!flag)
                    _f2171_();
                if (additionalNumbers != null)
                    list.AddRange(additionalNumbers);
                // After sorting, a single pass that increases num on each hit finds the first gap.
                // Duplicates are harmless: {1, 1, 2} moves num from 1 to 2 on the first 1, skips
                // the second 1, and ends at 3.
                list.Sort();
                int num = 1;
                foreach (int item in list)
                    if (item == num)
                        num++;
                return num;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Gives connectors A, B and optional C of con's component default contact numbers. Nothing
        /// is written unless A, B and con._f2b19_ all exist. A null MoName on the component throws
        /// before any assignment, so the designations stay untouched.
        /// </summary>
        public void _f204e_(FTConnector con, string ContactNumber)
        {
            try
            {
                FTConnector fTConnector = con.component._f2afc_("A");
                FTConnector fTConnector2 = con.component._f2afc_("B");
                FTConnector fTConnector3 = con.component._f2afc_("C");
                if (fTConnector != null && fTConnector2 != null && con._f2b19_ != null)
                {
                    // The open set is 1/2/4 and the closed set is 5/6/8 for A/B/C. MakeSwitch and
                    // MakeContact models shift A and B to 3/4 and 7/8, leaving C at 4 and 8.
                    // BreakSwitch and BreakContact models keep the defaults.
                    string defaultOpenMakeSwitchInterruptionNumber_A = "1";
                    string defaultOpenMakeSwitchInterruptionNumber_B = "2";
                    string defaultOpenMakeSwitchInterruptionNumber_C = "4";
                    string defaultCloseBreakSwitchInterruptionNumber_A = "5";
                    string defaultCloseBreakSwitchInterruptionNumber_B = "6";
                    string defaultCloseBreakSwitchInterruptionNumber_C = "8";
                    if (con.component._f2633_.MoName.StartsWith("ET.Switch.MakeSwitch") || con.component._f2633_.MoName.StartsWith("ET.Switch.MakeContact"))
                    {
                        defaultOpenMakeSwitchInterruptionNumber_A = "3";
                        defaultOpenMakeSwitchInterruptionNumber_B = "4";
                        defaultCloseBreakSwitchInterruptionNumber_A = "7";
                        defaultCloseBreakSwitchInterruptionNumber_B = "8";
                    }
                    else if (con.component._f2633_.MoName.StartsWith("ET.Switch.BreakSwitch") || con.component._f2633_.MoName.StartsWith("ET.Switch.BreakContact"))
                    {
                        defaultOpenMakeSwitchInterruptionNumber_A = "1";
                        defaultOpenMakeSwitchInterruptionNumber_B = "2";
                        defaultCloseBreakSwitchInterruptionNumber_A = "5";
                        defaultCloseBreakSwitchInterruptionNumber_B = "6";
                    }
                    bool flag = true;
                    // The closed set is chosen only when _f2b19_ has both IDs above zero and the
                    // component found through _f3e2_ is a delayed relay or a motor breaker or
                    // protection relay by MoName; everything else gets the open set.
                    if (con._f2b19_._f82_ > 0 && con._f2b19_._f2b02_ > 0)
                    {
                        FTComponent fTComponent = _f3e2_(con._f2b19_._f2b02_);
                        if (fTComponent != null && fTComponent._f2633_ != null && !string.IsNullOrEmpty(fTComponent._f2633_.MoName))
                        {
                            string moName = fTComponent._f2633_.MoName;
                            if (moName.StartsWith("ET.Relay.RelayDelay") || moName.Contains("MotorCircuitBreaker") || moName.Contains("MotorProtectionRelay"))
                            {
                                fTConnector.designation = defaultCloseBreakSwitchInterruptionNumber_A;
                                fTConnector2.designation = defaultCloseBreakSwitchInterruptionNumber_B;
                                if (fTConnector3 != null)
                                    fTConnector3.designation = defaultCloseBreakSwitchInterruptionNumber_C;
                                flag = false;
                            }
                        }
                    }
                    if (flag)
                    {
                        fTConnector.designation = defaultOpenMakeSwitchInterruptionNumber_A;
                        fTConnector2.designation = defaultOpenMakeSwitchInterruptionNumber_B;
                        if (fTConnector3 != null)
                            fTConnector3.designation = defaultOpenMakeSwitchInterruptionNumber_C;
                    }
                    // The contact number is prefixed as text, so ContactNumber "1" with default
                    // "3" gives "13".
                    if (!string.IsNullOrEmpty(ContactNumber))
                    {
                        fTConnector.designation = ContactNumber + fTConnector.designation;
                        fTConnector2.designation = ContactNumber + fTConnector2.designation;
                        if (fTConnector3 != null)
                            fTConnector3.designation = ContactNumber + fTConnector3.designation;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the largest count of extra pages any table on the sheet needs, which is the
        /// ceiling of _f20ac_ divided by _f1b2f_, minus one. With _f1b2f_ = 10: 25 gives 2, 20
        /// gives 1 and 5 gives 0. An empty sheet gives 0.
        /// </summary>
        public int _f2056_()
        {
            int num = 0;
            foreach (FTComponent component in Components)
            {
                try
                {
                    // Only the first non-null settings object of a table is used, in the order
                    // ConnectionList, CableList, CableMap, TerminalAssignmentDiagram, _f2789_,
                    // _f2788_. Values of zero or less skip the table.
                    if (component._f26c6_ == FTObject.ObjectType._ea6_ && component.GraphProps.text_box != null && component.GraphProps.text_box.PartsListSettings != null)
                    {
                        if (component.GraphProps.text_box.PartsListSettings._f1b2f_ > 0 && component.GraphProps.text_box.PartsListSettings._f20ac_ > 0)
                        {
                            // Integer division rounds down; an exact multiple would count one page
                            // too many, so it is reduced by one.
                            int num2 = component.GraphProps.text_box.PartsListSettings._f20ac_ / component.GraphProps.text_box.PartsListSettings._f1b2f_;
                            if (component.GraphProps.text_box.PartsListSettings._f20ac_ % component.GraphProps.text_box.PartsListSettings._f1b2f_ == 0)
                                num2--;
                            if (num2 > num)
                                num = num2;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box.ConnectionList != null)
                    {
                        if (component.GraphProps.text_box.ConnectionList._f1b2f_ > 0 && component.GraphProps.text_box.ConnectionList._f20ac_ > 0)
                        {
                            int num3 = component.GraphProps.text_box.ConnectionList._f20ac_ / component.GraphProps.text_box.ConnectionList._f1b2f_;
                            if (component.GraphProps.text_box.ConnectionList._f20ac_ % component.GraphProps.text_box.ConnectionList._f1b2f_ == 0)
                                num3--;
                            if (num3 > num)
                                num = num3;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box.CableList != null)
                    {
                        if (component.GraphProps.text_box.CableList._f1b2f_ > 0 && component.GraphProps.text_box.CableList._f20ac_ > 0)
                        {
                            int num4 = component.GraphProps.text_box.CableList._f20ac_ / component.GraphProps.text_box.CableList._f1b2f_;
                            if (component.GraphProps.text_box.CableList._f20ac_ % component.GraphProps.text_box.CableList._f1b2f_ == 0)
                                num4--;
                            if (num4 > num)
                                num = num4;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box.CableMap != null)
                    {
                        if (component.GraphProps.text_box.CableMap._f1b2f_ > 0 && component.GraphProps.text_box.CableMap._f20ac_ > 0)
                        {
                            int num5 = component.GraphProps.text_box.CableMap._f20ac_ / component.GraphProps.text_box.CableMap._f1b2f_;
                            if (component.GraphProps.text_box.CableMap._f20ac_ % component.GraphProps.text_box.CableMap._f1b2f_ == 0)
                                num5--;
                            if (num5 > num)
                                num = num5;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box.TerminalAssignmentDiagram != null)
                    {
                        if (component.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_ > 0 && component.GraphProps.text_box.TerminalAssignmentDiagram._f20ac_ > 0)
                        {
                            int num6 = component.GraphProps.text_box.TerminalAssignmentDiagram._f20ac_ / component.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_;
                            if (component.GraphProps.text_box.TerminalAssignmentDiagram._f20ac_ % component.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_ == 0)
                                num6--;
                            if (num6 > num)
                                num = num6;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box._f2789_ != null)
                    {
                        if (component.GraphProps.text_box._f2789_._f1b2f_ > 0 && component.GraphProps.text_box._f2789_._f20ac_ > 0)
                        {
                            int num7 = component.GraphProps.text_box._f2789_._f20ac_ / component.GraphProps.text_box._f2789_._f1b2f_;
                            if (component.GraphProps.text_box._f2789_._f20ac_ % component.GraphProps.text_box._f2789_._f1b2f_ == 0)
                                num7--;
                            if (num7 > num)
                                num = num7;
                        }
                    }
                    else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null && component.GraphProps.text_box._f2788_ != null && component.GraphProps.text_box._f2788_._f1b2f_ > 0 && component.GraphProps.text_box._f2788_._f20ac_ > 0)
                    {
                        int num8 = component.GraphProps.text_box._f2788_._f20ac_ / component.GraphProps.text_box._f2788_._f1b2f_;
                        if (component.GraphProps.text_box._f2788_._f20ac_ % component.GraphProps.text_box._f2788_._f1b2f_ == 0)
                            num8--;
                        // For _f2788_ the count of start rows from the table's own export layout
                        // replaces the plain division. If that call fails or returns nothing, the
                        // division result stands.
                        try
                        {
                            ValdeVan.EvviVan.Table.Base.Table2D table2D = component.GraphProps.text_box._f2788_._f20a9_;
                            int[] array = table2D.CalculateStartRowsForExportOf(component.GraphProps.text_box._f2788_._f1b2f_);
                            if (array != null && array.Length > 0)
                                num8 = array.Length - 1;
                        }
                        catch
                        {
                        }
                        if (num8 > num)
                            num = num8;
                    }
                }
                catch
                {
                }
            }
            return num;
        }

        /// <summary>
        /// Collects cross-reference objects that either have at least two entries in _f2a35_ or own
        /// a text box. Null comes back, not an empty array, when none qualify or an exception
        /// occurs.
        /// </summary>
        public FTComponent[] _f11f8_()
        {
            try
            {
                _cee_<FTComponent> result = null;
                foreach (FTComponent component in Components)
                    if (component.is_cross_reference_object)
                    {
                        if (result == null)
                            result = new _cee_<FTComponent>();
                        if (component._f2a35_ != null && component._f2a35_.Count >= 2)
                            result.Add(component);
                        else if (component.GraphProps.text_box != null)
                            result.Add(component);
                    }
                if (result != null && result.Count > 0)
                    return result.ToArray();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same selection, limited to cross-reference objects whose _f26e1_ equals label by ordinal
        /// string comparison.
        /// </summary>
        public FTComponent[] _f11f8_(string label)
        {
            try
            {
                _cee_<FTComponent> result = new _cee_<FTComponent>();
                foreach (FTComponent component in Components)
                    if (component.is_cross_reference_object && component._f26e1_ == label)
                    {
                        if (result == null)
                            result = new _cee_<FTComponent>();
                        if (component._f2a35_ != null && component._f2a35_.Count >= 2)
                            result.Add(component);
                        else if (component.GraphProps.text_box != null)
                            result.Add(component);
                    }
                if (result != null && result.Count > 0)
                    return result.ToArray();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Groups the _e133_ components that have _f26e3_ set by their _f2669_(FTConst._f2fab_)
        /// value. Components with an empty value are skipped, and a component appears only once per
        /// group. The circuit is locked for the whole scan. Null comes back when no group forms or
        /// an exception occurs.
        /// </summary>
        public Dictionary<string, List<FTComponent>> GetPotentialComps()
        {
            FTCircuit fTCircuit = this;
            lock (fTCircuit)
            {
                try
                {
                    Dictionary<string, List<FTComponent>> dictionary = null;
                    foreach (FTComponent component in fTCircuit.Components)
                        if (component._f26c6_ == FTObject.ObjectType._e133_ && component._f26e3_)
                        {
                            string text = component._f2669_(FTConst._f2fab_);
                            if (!string.IsNullOrEmpty(text))
                            {
                                if (dictionary == null)
                                    dictionary = new Dictionary<string, List<FTComponent>>();
                                List<FTComponent> value = null;
                                if (dictionary.ContainsKey(text))
                                    value = dictionary[text];
                                else
                                    dictionary.Add(text, value = new List<FTComponent>(1));
                                if (!value.Contains(component))
                                    value.Add(component);
                            }
                        }
                    if (dictionary != null && dictionary.Count > 0)
                        return dictionary;
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Moves a terminal onto the strip named stripName and then updates its designation and
        /// label texts. The strip steps run only when the name actually changes. The text steps run
        /// on every call, so shown/hidden state is always reapplied. With auto numbering,
        /// nextDesignation is counted on for the caller's next terminal.
        /// </summary>
        public void _f205a_(string stripName, FTComponent term, FTProject prj, double designationFontSize, double labelFontSize, bool autoNumber, ref string nextDesignation, bool showDesignation, bool showLabel)
        {
            if (term.Terminal._f2a99_ != stripName)
            {
                term.Terminal._f2a99_ = stripName;
                FTCircuit fTCircuit = this;
                // The old strip is found with the terminal's ID, first in this circuit and then
                // project-wide when prj._f32a9_ reports this circuit through _f20b8_; the fallback
                // also replaces fTCircuit with the circuit that was found.
                FTComponent fTComponent = fTCircuit._f21ee_(term.ID);
                if (fTComponent == null && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(fTCircuit))
                    fTComponent = prj._f21ee_(term.ID, out fTCircuit);
                if (fTComponent != null && fTCircuit != null)
                {
                    bool flag = false;
                    try
                    {
                        // The two-argument Monitor.Enter sets flag only once the lock is taken, so
                        // the finally block releases it only in that case.
                        Monitor.Enter((object)fTCircuit, ref flag);
                        int num = 0;
                        foreach (FTComponent._c13b_._c13c_ terminal in fTComponent.TerminalStrip.terminals)
                        {
                            num++;
                            // The slot that held this terminal is freed: its reference and _f95_
                            // are cleared, _f2a9f_ is set, and _f2a9e_ becomes its 1-based slot
                            // number, so the third slot gets "3".
                            if (terminal._f7c_ == term.ID)
                            {
                                _ = terminal._f95_;
                                terminal._f7c_ = 0L;
                                terminal._f2a9f_ = true;
                                terminal._f95_ = null;
                                terminal._f2a9e_ = num.ToString();
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (flag)
                            Monitor.Exit((object)fTCircuit);
                    }
                }
                FTCircuit fTCircuit2 = this;
                // The new strip is looked up by name with the same project-wide fallback as the
                // old one.
                FTComponent fTComponent2 = fTCircuit2._f159e_(stripName, prj);
                if (fTComponent2 == null && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(fTCircuit2))
                    fTComponent2 = prj._f159e_(stripName, out fTCircuit2);
                if (fTComponent2 != null && fTCircuit2 != null)
                {
                    // A non-negative slot index from _f2aa1_ becomes the terminal's 1-based
                    // position. Slot index 4 gives position 5.
                    int num2 = fTComponent2.TerminalStrip._f2aa1_(term.Terminal);
                    if (num2 >= 0)
                    {
                        term.Terminal.position = num2 + 1;
                        // Without auto numbering, an empty slot designation is first filled with
                        // the position, and the terminal then takes the slot's designation.
                        if (!autoNumber)
                        {
                            if (string.IsNullOrEmpty(fTComponent2.TerminalStrip.terminals[num2]._f2a9e_))
                                fTComponent2.TerminalStrip.terminals[num2]._f2a9e_ = term.Terminal.position.ToString();
                            term.Terminal.designation = fTComponent2.TerminalStrip.terminals[num2]._f2a9e_;
                        }
                        fTComponent2.TerminalStrip.terminals[num2]._f2a9f_ = false;
                        fTComponent2.TerminalStrip.terminals[num2]._f7c_ = term.ID;
                    }
                    // Auto numbering still advances when no slot was found. "T9" becomes "T10",
                    // and a value without digits stays unchanged.
                    if (autoNumber)
                    {
                        Match match = Regex.Match(nextDesignation, "(.*\\D*)(\\d+)(\\D*.*)");
                        int number;
                        if (match.Success && match.Groups.Count > 2 && int.TryParse(match.Groups[2].ToString(), out number))
                            nextDesignation = match.Groups[1].ToString() + (number + 1) + match.Groups[3].ToString();
                    }
                    fTCircuit2.SetChangedFlag();
                }
            }
            // A terminal counts as horizontal when its rotation is up to 45, from 135 to 225, or
            // 270 and above. Rotations of 90 or 250 count as vertical, and so do the rest of 45 to
            // 135 and 225 to 270.
            bool horizontal = term.GraphProps.rotation <= 45.0 || term.GraphProps.rotation >= 270.0;
            horizontal = (horizontal || (term.GraphProps.rotation >= 135.0 && term.GraphProps.rotation <= 225.0));
            try
            {
                // The designation attribute is written on every call, even when its text is
                // hidden.
                FTComponent.ComponentAttribute componentAttribute = term.SetAttribute(FTConst._f2fa3_, term.Terminal.designation, "");
                if (showDesignation)
                {
                    FTComponent fTComponent3 = term._f266a_(FTConst._f2fa3_);
                    // A missing text is created once. Its anchor and alignment follow the
                    // orientation, and it uses the terminal's layer and the given font size.
                    if (fTComponent3 == null)
                    {
                        fTComponent3 = new FTComponent(FTObject.ObjectType.Text, term._f2a3b_);
                        FTComponent.ComponentGraphics._f273a_ horizontalTextAlign = FTComponent.ComponentGraphics._f273a_.Left;
                        FTComponent.ComponentGraphics._f273b_ verticalTextAlign = FTComponent.ComponentGraphics._f273b_.Bottom;
                        if (horizontal)
                        {
                            fTComponent3.GraphProps.origin = term._f2689_(1.0, 0.0, 0.0, 0.0, 0, 1);
                            fTComponent3.GraphProps.origin.Offset(-2.0, -6.0);
                        }
                        else
                        {
                            fTComponent3.GraphProps.origin = term._f2689_(0.5, 0.0, 0.0, 0.0, 0, -1);
                            horizontalTextAlign = FTComponent.ComponentGraphics._f273a_.Center;
                            verticalTextAlign = FTComponent.ComponentGraphics._f273b_.Bottom;
                            fTComponent3.GraphProps.origin.Offset(-15.0, -10.0);
                        }
                        fTComponent3.GraphProps.extent.Width = 10.0;
                        fTComponent3.GraphProps.extent.Height = 10.0;
                        fTComponent3.GraphProps.layer = term.GraphProps.layer;
                        string[] initialFormatting = new string[1]
                        {
                        term.designation + FTConst._f2fa4_
                        };
                        fTComponent3.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(initialFormatting, "Arial", designationFontSize, FontStyle.Regular, 0.0, Color.Black, horizontalTextAlign, verticalTextAlign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                    }
                    else
                        fTComponent3.GraphProps.visible = true;
                    // The text box is tied to the attribute's ID and shows the current
                    // designation, whether the text is new or reused.
                    fTComponent3.GraphProps.text_box._f2785_ = new long[1]
                    {
                    componentAttribute.ID
                    };
                    fTComponent3.GraphProps.text_box._f2230_ = new string[1]
                    {
                    term.Terminal.designation
                    };
                    // The contains check keeps the text from entering Components twice over
                    // repeated calls.
                    if (!Components.Contains(fTComponent3))
                        Components.Add(fTComponent3);
                    term._f2644_(FTConst._f2fa3_, fTComponent3);
                    fTComponent3.GraphProps._f2759_();
                }
                else
                {
                    // Hiding only clears visibility; the text object and its link stay, so showing
                    // it again reuses them.
                    FTComponent fTComponent4 = term._f266a_(FTConst._f2fa3_);
                    if (fTComponent4 != null)
                        fTComponent4.GraphProps.visible = false;
                }
            }
            catch
            {
            }
            // The label block has its own try, so a failure in the designation block does not stop
            // it.
            try
            {
                // Mirrors the designation block for _f2a9b_, but with right/top alignment and
                // different anchor offsets.
                FTComponent.ComponentAttribute componentAttribute2 = term.SetAttribute(FTConst._f2fa5_, term.Terminal._f2a9b_, "");
                if (showLabel)
                {
                    FTComponent fTComponent5 = term._f266a_(FTConst._f2fa5_);
                    if (fTComponent5 == null)
                    {
                        fTComponent5 = new FTComponent(FTObject.ObjectType.Text, term._f2a3b_);
                        FTComponent.ComponentGraphics._f273a_ horizontalTextAlign2 = FTComponent.ComponentGraphics._f273a_.Right;
                        FTComponent.ComponentGraphics._f273b_ verticalTextAlign2 = FTComponent.ComponentGraphics._f273b_.Top;
                        if (horizontal)
                        {
                            fTComponent5.GraphProps.origin = term._f2689_(0.0, 0.0, -10.0, 0.0, 0, 1);
                            fTComponent5.GraphProps.origin.Offset(-5.0, 0.0);
                        }
                        else
                        {
                            fTComponent5.GraphProps.origin = term._f2689_(0.5, 1.0, 0.0, 10.0, 0, 1);
                            horizontalTextAlign2 = FTComponent.ComponentGraphics._f273a_.Center;
                            verticalTextAlign2 = FTComponent.ComponentGraphics._f273b_.Top;
                            fTComponent5.GraphProps.origin.Offset(-5.0, -5.0);
                        }
                        fTComponent5.GraphProps.extent.Width = 10.0;
                        fTComponent5.GraphProps.extent.Height = 10.0;
                        fTComponent5.GraphProps.layer = term.GraphProps.layer;
                        string[] initialFormatting2 = new string[1]
                        {
                        term.designation + FTConst._f2fa6_
                        };
                        fTComponent5.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(initialFormatting2, "Arial", labelFontSize, FontStyle.Regular, 0.0, Color.Black, horizontalTextAlign2, verticalTextAlign2, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                    }
                    else
                        fTComponent5.GraphProps.visible = true;
                    fTComponent5.GraphProps.text_box._f2785_ = new long[1]
                    {
                    componentAttribute2.ID
                    };
                    fTComponent5.GraphProps.text_box._f2230_ = new string[1]
                    {
                    term.Terminal._f2a9b_
                    };
                    if (!Components.Contains(fTComponent5))
                        Components.Add(fTComponent5);
                    term._f2644_(FTConst._f2fa5_, fTComponent5);
                    fTComponent5.GraphProps._f2759_();
                }
                else
                {
                    FTComponent fTComponent6 = term._f266a_(FTConst._f2fa5_);
                    if (fTComponent6 != null)
                        fTComponent6.GraphProps.visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls _f2dd6_ with units on every parameter value of each listed component's _f2633_,
        /// and on every parameter value of lines attached to its connectors. Components or lines
        /// without _f2633_ or Parameter are skipped.
        /// </summary>
        public static void _f205c_(_f25f4_ units, _cee_<FTComponent> list)
        {
            foreach (FTComponent item in list)
            {
                if (item._f2633_ != null && item._f2633_.Parameter != null)
                    foreach (_c166_._c167_._c194_ value in item._f2633_.Parameter.Values)
                        value._f2dd6_(units);
                foreach (FTConnector item2 in item)
                    if (item2.line != null && item2.line._f2633_ != null && item2.line._f2633_.Parameter != null)
                        foreach (_c166_._c167_._c194_ value2 in item2.line._f2633_.Parameter.Values)
                            value2._f2dd6_(units);
            }
        }

        private FTCircuit._s16_[] _f2151_;

        private int _f501_;

        public _c166_ _f809_;

        public bool _f124c_ = false;

        private _c102_ pending_undo_data;

        private static Comparison<PointF> ma;

        /// <summary>
        /// Native entry points using the C calling convention. Each takes reference ratings by
        /// value, returns derived motor quantities through its out parameters and returns an int
        /// result.
        /// </summary>
        [DllImport("yanos.dll", EntryPoint = "getParameterOf_UniversalMotor", CallingConvention = CallingConvention.Cdecl)]
        private static extern int getParameterOf_UniversalMotor(int voltageType, double P_out_ref, double rpm_ref, double n0_nN, double U_ref, double i_ref, double freq, double UAC_UDC, double C_m, out double R, out double L_af, out double L, out double B_m);
        [DllImport("yanos.dll", EntryPoint = "getParameterOf_DC_Motor_PermanentMagnet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int getParameterOf_DC_Motor_PermanentMagnet(double P_out_ref, double rpm_ref, double n0_nN, double U_ref, double i_ref, double C_m, out double R_a, out double k, out double B_m);
        [DllImport("yanos.dll", EntryPoint = "getParameterOf_DC_ShuntMotor", CallingConvention = CallingConvention.Cdecl)]
        private static extern int getParameterOf_DC_ShuntMotor(double P_out_ref, double rpm_ref, double n0_nN, double U_a_ref, double i_a_ref, double U_f_ref, double i_f_ref, double C_m, out double R_f, out double R_a, out double L_af, out double B_m);
        [DllImport("yanos.dll", EntryPoint = "getParameterOf_DC_SeriesMotor", CallingConvention = CallingConvention.Cdecl)]
        private static extern int getParameterOf_DC_SeriesMotor(double P_out_ref, double rpm_ref, double n0_nN, double U_a_ref, double i_a_ref, double C_m, out double R_f, out double R_a, out double L_af, out double B_m);
        /// <summary>
        /// The managed string is marshalled to the native side as a null-terminated ANSI string.
        /// </summary>
        [DllImport("yanos.dll", EntryPoint = "parseGrafcetVariable", CallingConvention = CallingConvention.Cdecl)]
        private static extern int parseGrafcetVariable([MarshalAs(UnmanagedType.LPStr)] string buffer);
    }
}

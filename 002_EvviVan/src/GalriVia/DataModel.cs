/*
 * Loads a class library description from XML into the _c166_ object held in _f809_, merges more
 * class definitions from an XML string into it, renders preview bitmaps of circuit, DXF and image
 * files, and declares helper types for encrypted streams, catalog items and a class tree. _f3914_
 * must run first: it creates or reuses _f809_ and refills the static enumerations and aliases
 * tables. The string overload of _f3906_ then reuses those tables, and it returns null while
 * _f809_ is null. Both loaders read through the reader field input, then close it and set it to
 * null. The bitmap methods pass _f809_ when they construct FTCircuit objects or call the DXF
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace GalriVia
{
    public partial class _c1eb_
    {
        #region DITO-classes

        /// <summary>
        /// _c1ed_ pairs a CryptoStream with a RijndaelManaged instance passed in alongside it, so
        /// Clear is called on the algorithm when the wrapper is finished. Dispose and Close each
        /// clear the algorithm first and then dispose or close the stream, swallowing any exception
        /// from that second step.
        /// </summary>
        public class _c1ed_ : IDisposable
        {
            /// <summary>
            /// Set to null after Clear, so the finalizer, Dispose and Close between them clear the
            /// algorithm at most once.
            /// </summary>
            private RijndaelManaged aesAlg = null;

            /// <summary>
            /// Public, so callers read and write through it directly; the wrapper's own members
            /// only clear the algorithm and dispose or close this stream.
            /// </summary>
            public CryptoStream _f1b39_;

            public _c1ed_(Stream stream, ICryptoTransform transform, CryptoStreamMode mode, RijndaelManaged aesAlg)
            {
                this.aesAlg = aesAlg;
                // CryptoStream takes ownership of stream here: disposing or closing _f1b39_ also
                // closes the underlying stream.
                _f1b39_ = new CryptoStream(stream, transform, mode);
            }

            /// <summary>
            /// Clears only the algorithm. _f1b39_ is not touched here, since other managed
            /// objects may already be finalized when a finalizer runs.
            /// </summary>
            ~_c1ed_()
            {
                // Dispose does not call GC.SuppressFinalize, so this still runs after Dispose, but
                // it then finds aesAlg null and does nothing.
                if (aesAlg != null)
                {
                    aesAlg.Clear();
                    aesAlg = null;
                }
            }

            public void Dispose()
            {
                if (aesAlg != null)
                {
                    aesAlg.Clear();
                    aesAlg = null;
                }

                // An exception from the stream, for example while it writes its final block in
                // write mode, is discarded, so callers cannot tell whether the last data reached
                // the underlying stream.
                try
                {
                    _f1b39_.Dispose();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Same steps as Dispose but through the stream's Close; any exception from the stream
            /// is swallowed here too.
            /// </summary>
            public void Close()
            {
                if (aesAlg != null)
                {
                    aesAlg.Clear();
                    aesAlg = null;
                }

                try
                {
                    _f1b39_.Close();
                }
                catch
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// Table of strings, mostly hyphenated element and attribute names, plus value words such
        /// as "true", "solid" and "left", a font name and the single character "(". It is a public
        /// static plain array, so any code can replace its entries. Appending new strings keeps the
        /// index of every existing entry unchanged.
        /// </summary>
        public static string[] xml_names =
        {
            "prog-strings",
            "dki-lang-strings",
            "sym-strings",
            "fs-sym-strings",
            "lang-ids",
            "true",
            "false",
            "solid",
            "dot",
            "dash",
            "dashdot",
            "regular",
            "bold",
            "italic",
            "strikeout",
            "underline",
            "anchor",
            "position",
            "left",
            "center",
            "right",
            "top",
            "baseline",
            "bottom",
            "pneumatic",
            "hydraulic",
            "fluidic",
            "electric",
            "electric-label",
            "prop-electric-label",
            "digital",
            "grafcet",
            "mechanical",
            "mechanical-label",
            "user-defined",
            "designation-format-strings",
            "cross-reference",
            "format-string",
            "none",
            "individual",
            "formula",
            "all",
            "arrow1",
            "arrow2",
            "arrow3",
            "ortho0",
            "ortho1",
            "ortho2",
            "line",
            "small",
            "x1",
            "y1",
            "x2",
            "y2",
            "pen-width",
            "color",
            "step",
            "range",
            "skip",
            "display-descr",
            "display-id",
            "display-qv",
            "grid-color",
            "style",
            "start-cap",
            "end-cap",
            "rect",
            "width",
            "height",
            "fill-color",
            "color-depth",
            "header-fill-color",
            "circle",
            "marker",
            "cx",
            "cy",
            "r",
            "arc",
            "start",
            "end",
            "ellipse",
            "rx",
            "ry",
            "rotation",
            "ellipse-arc",
            "polyline",
            "points",
            "text",
            "text-id",
            "font",
            "Arial",
            "halign",
            "valign",
            "stretch",
            "connector",
            "component",
            "quantity",
            "dialog-column",
            "text-box",
            "group",
            "macro",
            "type",
            "vars",
            "symbol-specification",
            "unplaced-symbols-map",
            "required-symbol",
            "contact-image-map",
            "contact",
            "contact-symbol",
            "pin1",
            "pin2",
            "pin3",
            "level",
            "process-id",
            "preview-images",
            "label",
            "default",
            "ref-x",
            "ref-y",
            "scale-x",
            "scale-y",
            "offset-x",
            "offset-y",
            "symbol-layer",
            "symbol-graphics",
            "symbol-ref",
            "line-ref",
            "link-refs",
            "circuit-objects",
            "global-objects",
            "evvivan",
            "evvivan2",
            "evvivan3",
            "creator",
            "version",
            "db-version",
            "file-id",
            "section",
            "symbol",
            "img",
            "src",
            "dest",
            "symbol-index",
            "layer-index",
            "single-symbol-index",
            "symbol-kit-index",
            "layer-configuration-index",
            "export-configuration-index",
            "layers",
            "single-symbols",
            "symbol-kits",
            "keywords",
            "link",
            "cable",
            "db-src",
            "parent-object",
            "parent-ref",
            "display-values",
            "primary-object",
            "primary-ref",
            "user-level",
            "logo-box-ref",
            "simulation-properties",
            "auto-step",
            "output-interval",
            "slow-motion-factor",
            "sync-screen",
            "ideal-lines",
            "grafcet-properties",
            "grafcet-mode",
            "grafcet-enable-monitoring",
            "grafcet-color-step-active",
            "grafcet-color-transition-enabled",
            "grafcet-color-action-active",
            "grafcet-color-action-waiting",
            "grafcet-color-action-cond-false",
            "physical-env-properties",
            "physical-fluid-properties",
            "line-color-hyd-no-press",
            "line-color-hyd-press",
            "line-color-hyd-vapor",
            "line-color-pneu-no-press",
            "line-color-pneu-press",
            "line-color-pneu-vacuum",
            "line-color-el-no-current",
            "line-color-el-current",
            "el-line-color-based-on-pot",
            "line-color-digi-lo",
            "line-color-digi-hi",
            "clipboard-data",
            "ident",
            "internal-ID",
            "user-ident",
            "object-ref",
            "display-ref",
            "con-ref",
            "connect",
            "con1",
            "con2",
            "library-classes",
            "class",
            "mo-name",
            "parameter",
            "const",
            "static",
            "attribute",
            "attributes",
            "value",
            "value-ref",
            "direction",
            "min",
            "max",
            "max-lines",
            "state",
            "output",
            "discrete",
            "alias",
            "controller-min",
            "controller-max",
            "slider-min",
            "slider-max",
            "name",
            "layer",
            "display-name",
            "group-name",
            "var-name",
            "domain",
            "output-type",
            "link-type",
            "con-type",
            "link-descr",
            "default-id",
            "compat-outputs",
            "dki-data",
            "user-data",
            "part-number",
            "symbol-name",
            "designation",
            "diagram-index",
            "refresh-latency",
            "compat-factor",
            "suppress-inherited",
            "detailed-designation",
            "installation-id",
            "circuit-id",
            "component-id",
            "location-id",
            "designating-system",
            "prefix",
            "postfix",
            "classification-data",
            "is-secondary-element",
            "is-contact-actuator",
            "designation-pos",
            "comp-type",
            "link-props",
            "inherit-designation",
            "description",
            "circuits",
            "file",
            "template",
            "file-ref",
            "count",
            "total-count",
            "drawing-frame",
            "page-division",
            "col-tab-stops",
            "col-descriptions",
            "row-tab-stops",
            "row-descriptions",
            "properties",
            "is-link",
            "is-pcs",
            "subset-id",
            "frame",
            "comment",
            "read-only",
            "inherit",
            "frame-fluidic",
            "frame-electric",
            "frame-user-defined",
            "frame-free-input",
            "drawing-layers",
            "drawing-layer",
            "layer-ref",
            "editable",
            "visible",
            "selected",
            "selected-segment",
            "preserve-layer",
            "property-set",
            "property-sets",
            "export-configuration",
            "export-configurations",
            "layer-configurations",
            "default_text_arrangement",
            "dxf-x-offset",
            "dxf-y-offset",
            "fixed-x-offset",
            "add-x-offset",
            "fixed-y-offset",
            "rel-y-offset",
            "cell-correction",
            "configuration",
            "settings",
            "terminal-assignment-diagram",
            "switching-elements-table",
            "text-mapping",
            "parts-list",
            "table",
            "is-table",
            "list-hidden",
            "func-diag",
            "state-diag",
            "dimension",
            "terminal",
            "term-ref",
            "term-strip-ref",
            "terminal-data",
            "terminal-strip",
            "terminal-strip-data",
            "cable-bundle",
            "cable-bundle-data",
            "cable-ref",
            "cable-data",
            "state-diag-data",
            "cable-map",
            "cable-list",
            "tube-list",
            "wiring-list",
            "wire",
            "wires",
            "wire-ref",
            "wire-data",
            "mode",
            "list-all",
            "list-selected",
            "list-designation",
            "terminator",
            "blind-plug",
            "exhaust",
            "silencer",
            "display-options",
            "default-view",
            "event-handlers",
            "event",
            "left-mouse-click",
            "left-mouse-dbl-click",
            "right-mouse-click",
            "right-mouse-dbl-click",
            "mouse-over",
            "goto-object",
            "goto-page",
            "object-properties",
            "page-properties",
            "display-tool-tip",
            "display-switching-elements",
            "display-connector-descriptions",
            "display-grafcet-descriptions",
            "page-ref",
            "page-number",
            "action",
            "diagram-data",
            "binary-data",
            "binary-ref",
            "binary",
            "binary-png",
            "bin",
            "size",
            "base64",
            "binhex",
            "drawing-size",
            "unit",
            "variable",
            "mo-unit",
            "landscape",
            "auto-size",
            "auto-wrap",
            "auto-scroll",
            "list-price",
            "item",
            "packing-unit",
            "xdki",
            "language",
            "custom-language",
            "translation-table",
            "x-price",
            "x-min",
            "x-max",
            "x-step",
            "x-name",
            "x-unit",
            "z-location",
            "foreground",
            "background",
            "symbols",
            "accumulated-list",
            "sort-mode",
            "number",
            "reference-label",
            "display-back-ref",
            "display-ref-location",
            "sorted-column",
            "sort-order",
            "descending",
            "pic-name",
            "page-header",
            "line-space",
            "cell-space",
            "repeat-header",
            "fixed-width",
            "basic-length",
            "basic-unit-scale",
            "M",
            "maintain-aspect",
            "manual-aspect",
            "manual-aspect-w2h",
            "scale-percent",
            "scale-pixel",
            "scale-mm",
            "strain-line-caps",
            "strain-text",
            "round-line-ends",
            "override-text-settings",
            "override-line-settings",
            "short-connector-pins",
            "transparent-bg",
            "pixel-w",
            "pixel-h",
            "mm-w",
            "mm-h",
            "resolution",
            "export-formats",
            "export_con_d",
            "export_con_e",
            "export_con_p",
            "export_con_h",
            "export_con_m",
            "export_con_el",
            "smart-text-placement",
            "int-target",
            "ext-target",
            "target",
            "comp-ref",
            "reverse-orientation",
            "straight-line",
            "display-direction",
            "length",
            "cross-section",
            "is-wiring",
            "layout-flags",
            "accessories",
            "display-current-paths",
            "rotational",
            "evvivan4",
            "evvivan5",
            "(",
            "custom-part-numbers",
            "zallevia",
            "custom",
            "is-hatch-line",
            "hatching",
            "hatch-angle",
            "hatch-color",
            "hatch-spacing",
            "hatch-style",
            "hatch-thickness",
            "filled-pie",
            "evvivan6",
            "is-sym-kit",
            "valid",
            "evvivan7",
            "ref-links",
            "auto-designation",
            "connectors-pos",
            "margins",
            "drawing-frame-data",
            "user-attribs-override-catalog-data",
            "is-designation",
            "model-ref",
            "show-contact-number",
            "stepwise-control",
            "connector-pin",
            "embedded",
            "model",
            "virtual-meter",
            "virtual-meter-data",
            "display-unit",
            "display-var",
            "interval",
            "gradient-angle",
            "rotational-label",
            "fill-color2",
            "regional-decimal-separator",
            "list-definitions",
            "list-definition",
            "list-ref",
            "flex-list",
            "font-scale",
            "old",
            "line-stretch",
            "anchor-ref",
            "skip-i-o",
            "static-table-definitions",
            "static-table",
            "table-definition",
            "display-reference-arrow",
            "snap_left",
            "snap_top",
            "snap_right",
            "snap_bottom",
            "arrow1r",
            "arrow2r",
            "arrow3r",
            "auto-flow-direction",
            "reverse-flow-direction",
            "evvivan8",
            "abs-font-size",
            "grafcet-pause-on-action-failed",
            "grafcet-sound_on-action-failed",
        };

        /// <summary>
        /// Culture-fixed number format: en-US with user overrides turned off, so numbers formatted
        /// or parsed with it use '.' as the decimal separator whatever the machine's regional
        /// settings are.
        /// </summary>
        private static System.Globalization.NumberFormatInfo _f3a_ =
            new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        private static System.Collections.Generic.Dictionary<string, FTComponent> layer_symbol
            = null;

        /// <summary>
        /// Static, so shared by all DataModel instances; _f3914_ replaces both tables
        /// on each call.
        /// </summary>
        public static Dictionary<string, Dictionary<string, int>> enumerations = new Dictionary<string, Dictionary<string, int>>();
        /// <summary>
        /// _f3914_ assigns fresh dictionaries instead of clearing these, so a reference taken
        /// before a reload still points at the old tables.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> aliases = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Value pair of a connector and its string id in _f37b5_. Copies share the connector
        /// reference but each holds its own id field.
        /// </summary>
        private struct _s4e_
        {
            public FTConnector con;
            public string _f37b5_;

            public _s4e_(FTConnector c, string id)
            {
                con = c;
                this._f37b5_ = id;
            }
        }

        /// <summary>
        /// Triple of a component, one of its attributes and a string id.
        /// </summary>
        private struct _s4f_
        {
            public FTComponent comp;
            public FTComponent.ComponentAttribute attrib;
            public string _f37b5_;

            public _s4f_(FTComponent c, FTComponent.ComponentAttribute a, string id)
            {
                comp = c;
                attrib = a;
                this._f37b5_ = id;
            }
        }

        /// <summary>
        /// Component paired with a numeric id; here _f37b5_ is a long, unlike the string _f37b5_ of
        /// the other structs.
        /// </summary>
        private struct _s50_
        {
            public FTComponent comp;
            public long _f37b5_;

            public _s50_(FTComponent c, long id)
            {
                comp = c;
                this._f37b5_ = id;
            }
        }

        /// <summary>
        /// Line with a name in _f37b6_, an attribute and a string id. The constructor takes the
        /// line first and the name second, which is not the field order.
        /// </summary>
        private struct _s51_
        {
            public string _f37b6_;
            public FTLine line;
            public FTComponent.ComponentAttribute attrib;
            public string _f37b5_;

            public _s51_(FTLine l, string name, FTComponent.ComponentAttribute a, string id)
            {
                line = l;
                this._f37b6_ = name;
                attrib = a;
                this._f37b5_ = id;
            }
        }

        /// <summary>
        /// Loads the library description from filename and returns _f809_. It returns null on any
        /// failure, or when the load leaves _f809_.root._f2d24_ empty. A file missing from disk is
        /// looked up through _f25a2_ under the path _f2598_; otherwise _f3741_ opens the file. Only
        /// the first top-level _f3594_ element is read, one _f359b_ section at a time, and each
        /// section's _f3577_ attribute chooses the handler. Any exception, including a duplicate
        /// enumeration or alias name, ends the load with null.
        /// </summary>
        public _c166_ _f3914_(string filename)
        {
            try
            {
                // An existing _f809_ is kept, so a second call adds to what earlier calls loaded;
                // grafcet conditions, for one, are appended again.
                if (_f809_ == null)
                    _f809_ = new _c166_();
                bool opened = false;
                // Only a name that is not an existing file tries the resource path. The directory
                // part of filename is dropped, so "lib/x.xml" is looked up as "x.xml" under
                // _f2598_.
                if ((filename != null) && (!(File.Exists(filename))))
                {
                    Stream stream = SharedResources._f25a2_(Path.Combine(SharedResources._f2598_, Path.GetFileName(filename)));
                    opened = (stream != null) && _f3740_(stream);
                }

                // Falls back to opening filename itself when the resource stream was missing or
                // _f3740_ rejected it. With a null filename neither opener runs, and the reader
                // already held in input is used as it is.
                if (!opened && (filename != null) && !(_f3741_(filename)))
                {
                    return null;
                }

                try
                {
                    // For a name found only among the resources, File.GetLastWriteTime does not
                    // throw; it returns its fixed value for missing files, so LastWriteTime then
                    // does not describe the resource.
                    _f809_.LastWriteTime = File.GetLastWriteTime(filename);
                    // Both static tables are replaced before reading. After this call they hold
                    // only what this file defines, and they are shared by every instance of the
                    // class.
                    enumerations = new Dictionary<string, Dictionary<string, int>>();
                    aliases = new Dictionary<string, Dictionary<string, string>>();

                    // Three nested loops walk the document. This one finds the _f3594_ root, the
                    // next visits its children, and the innermost reads one section's children.
                    // Each loop ends at the first EndElement it reads, so every child it handles
                    // must be consumed up to and including its end tag, or the enclosing loop
                    // stops early.
                    while (input.Read())
                    {
                        if ((input.NodeType == XmlNodeType.Element) && (input.Name == _f3594_))
                        {
                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if (input.Name == _f359b_)
                                    {
                                        // A _f359b_ element without the _f3577_ attribute gets "",
                                        // which matches no section name and is handed to _f3873_.
                                        string section = _f3775_(_f3577_, "");
                                        if (section == "enumerations")
                                        {
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (input.Name == "enumeration")
                                                    {
                                                        string enum_name;
                                                        // LoadEnumeration reads the enumeration element and
                                                        // reports its name through enum_name; when that name
                                                        // is null, the values are dropped.
                                                        Dictionary<string, int> values = LoadEnumeration(input, out enum_name);
                                                        // Dictionary.Add throws on a repeated name, and the
                                                        // outer catch turns that into a null result for the
                                                        // whole load.
                                                        if (enum_name != null) enumerations.Add(enum_name, values);
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (section == "grafcet-conditions")
                                        {
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    // Conditions without attributes are skipped. Because
                                                    // the loop stops at the next EndElement, a condition
                                                    // element with content would end this section at its
                                                    // own end tag.
                                                    if ((input.Name == "condition") && input.HasAttributes)
                                                    {
                                                        string comp_type = _f3775_("comp-type", null);
                                                        string mo_names = _f3775_("mo-names", null);
                                                        string action = _f3775_("action", null);
                                                        string condition = _f3775_("condition", null);
                                                        // All four attributes must be present and non-empty;
                                                        // if any is missing, the condition is ignored
                                                        // without notice.
                                                        if (!string.IsNullOrEmpty(comp_type) && !string.IsNullOrEmpty(mo_names) &&
                                                            !string.IsNullOrEmpty(action) && !string.IsNullOrEmpty(condition))
                                                        {
                                                            // mo-names is split on space, comma and semicolon
                                                            // without removing empty entries: "X1, X2;X3" gives
                                                            // "X1", "", "X2" and "X3".
                                                            _c166_._c19c_ grafcet_condition = new _c166_._c19c_(comp_type,
                                                                new List<string>(mo_names.Split(" ,;".ToCharArray())), action, condition);
                                                            // Appended to _f809_._f2d1b_ in file order; nothing
                                                            // here checks whether the list already holds an
                                                            // equal condition.
                                                            _f809_._f2d1b_.Add(grafcet_condition);
                                                        }
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (section == "object-names")
                                        {
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if ((input.Name == "text") && input.HasAttributes)
                                                    {
                                                        // The _f35ea_ value names the alias, and when it is
                                                        // missing or empty the _f35db_ value is used
                                                        // instead. If both are missing, the element is
                                                        // skipped. An empty _f35ea_ with no _f35db_ keeps ""
                                                        // as the alias name.
                                                        string alias_name = _f3775_(_f35ea_, null);
                                                        string mo_name = _f3775_(_f35db_, null);
                                                        if (string.IsNullOrEmpty(alias_name) && !string.IsNullOrEmpty(mo_name))
                                                            alias_name = mo_name;
                                                        if (alias_name != null)
                                                        {
                                                            // Collects every other attribute of the element,
                                                            // skipping the two name attributes, empty values and
                                                            // the value "?". Example: unit="mm", min="?" and
                                                            // max="" keep only unit.
                                                            Dictionary<string, string> alias_attribs = new Dictionary<string, string>(input.AttributeCount);
                                                            input.MoveToFirstAttribute();
                                                            do
                                                            {
                                                                if ((input.Name != _f35ea_) && (input.Name != _f35db_))
                                                                {
                                                                    string value = input.Value;
                                                                    if (!string.IsNullOrEmpty(value) && (value != "?"))
                                                                        alias_attribs.Add(input.Name, value);
                                                                }
                                                            } while (input.MoveToNextAttribute());

                                                            // A repeated alias name throws and fails the whole
                                                            // load through the outer catch.
                                                            aliases.Add(alias_name, alias_attribs);
                                                            // The attribute walk left the reader on the last
                                                            // attribute; moving back to the element lets the
                                                            // next Read continue after it.
                                                            input.MoveToElement();
                                                        }
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (section == _f35d9_)
                                        {
                                            // Each _f35da_ element goes to the reader-based
                                            // _f3906_ overload with _f809_.root as the target. It
                                            // also receives the shared enumerations and aliases,
                                            // and a new, empty class_enumerations table for each
                                            // element.
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (input.Name == _f35da_)
                                                    {
                                                        Dictionary<string, Dictionary<string, int>> class_enumerations = new Dictionary<string, Dictionary<string, int>>();
                                                        _f3906_(input, _f809_.root, enumerations, class_enumerations, aliases);
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else _f3873_();
                                    }
                                    else _f3873_();
                                }
                                else if (input.NodeType == XmlNodeType.EndElement)
                                {
                                    break;
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    // Runs even when parsing throws, so after this method the reader is closed and
                    // input is null.
                    input.Close();
                    input = null;
                }

                // A load that leaves _f809_.root._f2d24_ empty counts as a failure. _f809_ is
                // dropped, the method returns null, and the next call starts from a new _c166_.
                if (_f809_.root._f2d24_.Count < 1)
                    _f809_ = null;
                return _f809_;
            }
            catch
            {
                // After an exception, _f809_ keeps whatever was added before the failure, and the
                // static tables keep their partly filled state.
                return null;
            }
        }

        /// <summary>
        /// Adds classes from an XML string to the object built by _f3914_. Returns
        /// null when there is no such object.
        /// </summary>
        public _c166_ _f3906_(string embedded_str)
        {
            try
            {
                if (_f809_ == null)
                    return null;

                // The string is encoded as UTF-8 and read from memory. The enumerations and
                // aliases from the last _f3914_ load are passed on unchanged.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(embedded_str)))
                {
                    if (stream == null || !_f3740_(stream))
                    {
                        return null;
                    }

                    try
                    {
                        while (input.Read())
                        {
                            if ((input.NodeType == XmlNodeType.Element) && (input.Name == _f3594_))
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        if (input.Name == _f359b_)
                                        {
                                            string section = _f3775_(_f3577_, "");
                                            // Only this section kind is loaded; enumeration,
                                            // condition and object-name sections in the string go
                                            // to _f3873_ instead.
                                            if (section == _f35d9_)
                                            {
                                                while (input.Read())
                                                {
                                                    if (input.NodeType == XmlNodeType.Element)
                                                    {
                                                        if (input.Name == _f35da_)
                                                        {
                                                            Dictionary<string, Dictionary<string, int>> class_enumerations = new Dictionary<string, Dictionary<string, int>>();
                                                            // As in _f3914_, each _f35da_ element gets its own
                                                            // new class_enumerations table.
                                                            _f3906_(input, _f809_.root, enumerations, class_enumerations, aliases);
                                                        }
                                                    }
                                                    else if (input.NodeType == XmlNodeType.EndElement)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            else _f3873_();
                                        }
                                        else _f3873_();
                                    }
                                    else if (input.NodeType == XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (input.NodeType == XmlNodeType.EndElement)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        input.Close();
                        input = null;
                    }
                }
            }
            catch
            {
                return null;
            }

            // Returned even when the string held no _f35d9_ section, so a non-null result does not
            // mean anything was added.
            return _f809_;
        }

        /// <summary>
        /// Produces a preview bitmap for filename. A .ct file is first read as FTCircuit. If that
        /// gives no components, _f3844_ may supply a ready image; then _f384a_, the DXF reader for
        /// .dxf files and finally the FTCircuit constructor are tried in turn. A circuit with
        /// components is drawn by GetBitmap; otherwise the file is loaded as an ordinary image and
        /// scaled to fit w by h. Failures lead to null rather than an exception.
        /// </summary>
        public Bitmap _f2cd8_(string filename, System.Drawing.Graphics g, int w, int h, bool force_width, System.ComponentModel.BackgroundWorker worker)
        {
            if (string.IsNullOrEmpty(filename)) return null;
            try
            {
                FTCircuit circuit = null;
                bool has_circuit = false;

                // The extension test is case-insensitive, so "A.CT" counts as well. A constructor
                // exception is caught here so the other readers still get their chance.
                if (Path.GetExtension(filename).ToLowerInvariant() == ".ct")
                {
                    try
                    {
                        circuit = new FTCircuit(filename, _f809_);
                        // A .ct file that loads but has no components counts as not loaded.
                        has_circuit = (circuit != null) && (circuit.Components.Count > 0);
                    }
                    catch
                    {
                        circuit = null;
                    }

                }

                if (!has_circuit)
                {
                    Bitmap b = _f3844_(filename);
                    if (b != null)
                    {
                        // The image from _f3844_ is used only when it is at least w by h. It is
                        // then stretched to exactly w by h without keeping its aspect ratio:
                        // 300x100 with w = h = 64 gives 64x64. A smaller image is disposed, and
                        // the circuit readers are tried.
                        if ((b.Width >= w) &&
                            (b.Height >= h))
                        {
                            Bitmap resized_bitmap = new Bitmap(b, w, h);
                            b.Dispose();
                            return resized_bitmap;
                        }

                        b.Dispose();
                    }

                    circuit = _f384a_(filename, null, null, false, worker);
                    // The DXF reader is tried only when _f384a_ found nothing and the extension is
                    // .dxf.
                    if ((circuit == null) && (Path.GetExtension(filename).ToLowerInvariant() == ".dxf"))
                    {
                        _c15f_ dxf_reader = new _c15f_(null, null);
                        circuit = dxf_reader._f2cbb_(filename, _f809_, 4, true, true, false);
                    }

                    // Last reader tried. Unlike the .ct case above, an exception here is not
                    // caught locally; it ends the method with null through the outer catch.
                    if (circuit == null)
                        circuit = new FTCircuit(filename, _f809_);
                }

                // Reached from both paths; a circuit with components from the .ct branch skips all
                // the other readers.
                if ((circuit != null) && (circuit.Components.Count > 0))
                {
                    try
                    {
                        foreach (FTComponent comp in circuit.Components)
                        {
                            // For text boxes where _f278f_ is set and _f2783_ holds a value,
                            // _f2783_ is copied into _f2230_ before drawing. Any exception in this
                            // loop is ignored, so drawing still happens.
                            if ((comp.GraphProps.text_box != null) && (comp.GraphProps.text_box._f278f_) &&
                                (comp.GraphProps.text_box._f2783_ != null))
                                comp.GraphProps.text_box._f2230_ = comp.GraphProps.text_box._f2783_;
                        }
                    }
                    catch
                    {
                    }

                    // The circuit's GetBitmap does the drawing with g, w, h, force_width and
                    // worker; its result is returned as is, including null.
                    return circuit.GetBitmap(g, w, h, 0, force_width, 0, worker);
                }

                try
                {
                    // Reached when no reader produced components. The file is opened as an image,
                    // and using disposes the loaded copy once the scaled one exists.
                    using (Bitmap bmp_from_file = new Bitmap(filename))
                    {
                        if ((bmp_from_file != null) && (bmp_from_file.Width > 0)
                            && (bmp_from_file.Height > 0))
                        {
                            // Fits the image inside w by h while keeping its aspect ratio, using
                            // integer division. Example: 400x200 into w = h = 100 gives 400*100 >
                            // 200*100, so h = 200*100/400 = 50 and the result is 100x50. When w or
                            // h is not positive, this step is skipped.
                            if ((w > 0) && (h > 0))
                                if (bmp_from_file.Width * h > bmp_from_file.Height * w)
                                    h = bmp_from_file.Height * w / bmp_from_file.Width;
                                else
                                    w = bmp_from_file.Width * h / bmp_from_file.Height;
                            // resize bitmap to maximum size

                            Bitmap result = new Bitmap(bmp_from_file, w, h);

                            return result;
                        }
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// The overloads only fill in defaults: no Graphics, no worker and force_width false,
        /// except where a parameter supplies it.
        /// </summary>
        public Bitmap _f2cd8_(string filename, int w, int h, System.ComponentModel.BackgroundWorker worker)
        {
            return _f2cd8_(filename, null, w, h, false, worker);
        }

        public Bitmap _f2cd8_(string filename, System.Drawing.Graphics g, int w, int h)
        {
            return _f2cd8_(filename, g, w, h, false, null);
        }

        public Bitmap _f2cd8_(string filename, int w, int h)
        {
            return _f2cd8_(filename, null, w, h, false, null);
        }

        public Bitmap _f2cd8_(string filename, int w)
        {
            // The single size is used for both width and height, with force_width set.
            return _f2cd8_(filename, null, w, w, true, null);
        }

        public Bitmap _f2cd8_(string filename, System.Drawing.Graphics g)
        {
            return _f2cd8_(filename, g, -1, -1, false, null);
        }

        /// <summary>
        /// _c1ee_ holds placement data for an attribute of an object: offsets, rotation, alignment,
        /// height, frame and skip_editing flags, and separate screen offsets.
        /// </summary>
        public class _c1ee_
        {
            public FTObject obj;
            public String attrib;
            public double x_offset;
            public double y_offset;
            public double rotation;
            public FTComponent.ComponentGraphics._f273a_ halign;
            public FTComponent.ComponentGraphics._f273b_ valign;
            public double height;
            public bool frame;
            public bool skip_editing;
            public double screen_x_offset;
            public double screen_y_offset;

            /// <summary>
            /// comp, line and con each return obj only when it is of that type, and null otherwise,
            /// so callers can test the kind without casting.
            /// </summary>
            public FTComponent comp
            {
                get
                {
                    if (obj is FTComponent)
                        return (FTComponent) obj;
                    return null;
                }
            }

            public FTLine line
            {
                get
                {
                    if (obj is FTLine)
                        return (FTLine) obj;
                    return null;
                }
            }

            public FTConnector con
            {
                get
                {
                    if (obj is FTConnector)
                        return (FTConnector) obj;
                    return null;
                }
            }

            /// <summary>
            /// Parameter order differs from field order: x_ins and y_ins set screen_x_offset and
            /// screen_y_offset, f sets frame, fl sets skip_editing, and the last argument h sets
            /// height.
            /// </summary>
            public _c1ee_(FTObject c, String a, double x_off, double y_off, double r,
                FTComponent.ComponentGraphics._f273a_ ha, FTComponent.ComponentGraphics._f273b_ va,
                double x_ins, double y_ins,
                bool f, bool fl, double h)
            {
                obj = c;
                attrib = a;
                x_offset = x_off;
                y_offset = y_off;
                rotation = r;
                halign = ha;
                valign = va;
                frame = f;
                skip_editing = fl;
                height = h;
                screen_x_offset = x_ins;
                screen_y_offset = y_ins;
            }
        }

        /// <summary>
        /// _c1ef_ pairs a connector with a designation string and a height.
        /// </summary>
        public class _c1ef_
        {
            public FTConnector con;
            public string designation;
            public double height;

            public _c1ef_(FTConnector c, string d, double h)
            {
                con = c;
                designation = d;
                height = h;
            }
        }

        /// <summary>
        /// _c1f0_ groups a list of _c1f1_ items with a file name, which may be null.
        /// </summary>
        public class _c1f0_
        {
            public string file_name;

            public List<_c1f1_> list;

            public _c1f0_(string file, List<_c1f1_> l)
            {
                file_name = file;
                list = l;
            }

            /// <summary>
            /// Example: a file_name of "data/valves.xml" shows as "valves".
            /// </summary>
            public override string ToString()
            {
                // Without a file name the _f13b9_ comes from the translated "~LabelProductCatalogue"
                // text with a fixed prefix.
                if (file_name != null)
                    return Path.GetFileNameWithoutExtension(file_name);
                else return "Zallevia " + SharedResources.TransProg("~LabelProductCatalogue");
            }
        }

        /// <summary>
        /// Each _f37f2_ string (part number, symbol, type, cross reference, item number) is kept in
        /// three forms: as set, upper-cased with the invariant culture, and upper-cased with '-'
        /// and '/' removed. Example: "ab-12/c" gives "AB-12/C" and "AB12C".
        /// </summary>
        public class _c1f1_
        {
            public string _f2aab_;

            private string partno_raw;
            private string partno_up;
            private string partno_ns;

            public List<_c1f2_> _fbf9_;

            private string sym_raw;
            private string sym_up;
            private string sym_ns;

            public double _f37fd_;
            public double _f37fe_;

            public string _f37ff_;
            public string _f3800_;

            public double _f3801_;
            public double _f3802_;
            public double _f3803_;

            public string _f3804_;

            private string type_raw;
            private string type_up;
            private string type_ns;

            /// <summary>
            /// weight_str caches value.ToString() from the _f14cb_ setter. That call uses the
            /// current culture, so 1.5 may read "1,5" on some machines, unlike text formatted with
            /// _f3a_.
            /// </summary>
            private double weight_raw;
            private string weight_str;

            private string xref_raw;
            private string xref_up;
            private string xref_ns;

            private string item_raw;
            private string item_up;
            private string item_ns;

            public string catalog_id;

            public bool _f14c4_;
            public bool _f3816_;

            public uint _f3817_;
            public uint count;

            public Double _f3818_;
            public string _f14cc_;
            public string _f942_;
            public string _f943_;

            public double _ffd3_;
            public int offset;
            public List<int> _f381a_;
            public string accessory_part_nos;
            public List<string[]> _f14cd_;

            public System.Drawing.Color color;
            public System.Drawing.Color _f20c7_;
            public System.Drawing.Color _f381b_;
            public System.Drawing.Color color_s;

            public System.Drawing.Color bg_color_s;
            public string _ffd6_;

            public string partno
            {
                get { return partno_raw; }
                set
                {
                    // The setter calls ToUpperInvariant on value, so null throws
                    // NullReferenceException. The same holds for type, _f14c9_ and _f14ca_, while sym
                    // accepts null.
                    partno_raw = value;
                    partno_up = value.ToUpperInvariant();
                    partno_ns = null;
                    // The separator-free form exists only when a '-' or '/' occurs. "AB12" leaves
                    // partno_nosep null, not "AB12", so code comparing against it has to handle
                    // null.
                    if (partno_up.IndexOfAny("-/".ToCharArray()) >= 0)
                        partno_ns = partno_up.Replace("-", "").Replace("/", "");
                }
            }

            public string _f37f6_
            {
                get { return partno_up; }
            }

            public string partno_nosep
            {
                get { return partno_ns; }
            }

            public string sym
            {
                get { return sym_raw; }
                set
                {
                    sym_raw = value;
                    // A null symbol clears sym_up and sym_ns.
                    sym_ns = null;
                    if (sym_raw == null)
                    {
                        sym_up = null;
                    }
                    else
                    {
                        // Same rule as partno: sym_nosep stays null unless sym contains '-' or
                        // '/'.
                        sym_up = value.ToUpperInvariant();
                        if (sym_up.IndexOfAny("-/".ToCharArray()) >= 0)
                            sym_ns = sym_up.Replace("-", "").Replace("/", "");
                    }
                }
            }

            public string info_id_s;

            public string sym_upper
            {
                get { return sym_up; }
            }

            public string sym_nosep
            {
                get { return sym_ns; }
            }

            public string type
            {
                get { return type_raw; }
                set
                {
                    type_raw = value;
                    type_up = value.ToUpperInvariant();
                    type_ns = null;
                    if (type_up.IndexOfAny("-/".ToCharArray()) >= 0)
                        type_ns = type_up.Replace("-", "").Replace("/", "");
                }
            }

            public string type_upper
            {
                get { return type_up; }
            }

            public string type_nosep
            {
                get { return type_ns; }
            }

            public double _f14cb_
            {
                get { return weight_raw; }
                set
                {
                    weight_raw = value;
                    weight_str = value.ToString();
                }
            }

            public string _f380b_
            {
                get { return weight_str; }
            }

            public string _f14c9_
            {
                get { return xref_raw; }
                set
                {
                    xref_raw = value;
                    xref_up = value.ToUpperInvariant();
                    xref_ns = null;
                    if (xref_up.IndexOfAny("-/".ToCharArray()) >= 0)
                        xref_ns = xref_up.Replace("-", "").Replace("/", "");
                }
            }

            public string xref_upper
            {
                get { return xref_up; }
            }

            public string xref_nosep
            {
                get { return xref_ns; }
            }

            public string _f14ca_
            {
                get { return item_raw; }
                set
                {
                    item_raw = value;
                    item_up = value.ToUpperInvariant();
                    item_ns = null;
                    if (item_up.IndexOfAny("-/".ToCharArray()) >= 0)
                        item_ns = item_up.Replace("-", "").Replace("/", "");
                }
            }

            public string item_no_upper
            {
                get { return item_up; }
            }

            public string item_no_nosep
            {
                get { return item_ns; }
            }

            public void _fb44_()
            {
                // The chained assignment passes "" through every setter, so the upper forms become
                // "" too. _f37fe_, the diameters, count, _f3816_, _f3818_, _ffd3_ and
                // _f2aab_ are left as they were.
                partno = sym = _f37ff_ = _f3800_ = _f3804_ = type = _f14c9_ = _f14ca_ = catalog_id = _f14cc_ = _f942_ = _f943_ = _ffd6_ = info_id_s = "";
                // Lists are dropped by setting them to null rather than cleared, so a clone made
                // earlier keeps its lists and their contents.
                _fbf9_ = null;
                _f14c4_ = true;
                _f37fd_ = -1.0;
                offset = 0;
                _f3817_ = 1;
                // Going through the property, this also sets the cached weight string to "1".
                _f14cb_ = 1;
                _f381a_ = null;
                accessory_part_nos = null;
                _f14cd_ = null;
                // _f381b_ is not part of this chain and keeps its previous color.
                color = _f20c7_ = color_s = bg_color_s = System.Drawing.Color.Transparent;
            }

            public _c1f1_ Clone()
            {
                // Shallow copy: the _fbf9_, _f381a_ and _f14cd_ lists are shared with the
                // original, so changing their contents affects both items.
                return (_c1f1_) MemberwiseClone();
            }

            /// <summary>
            /// _c1f2_ holds three strings; _f37f3_ is the one ToString shows.
            /// </summary>
            public class _c1f2_
            {
                public string _f37f2_;
                public string _f37f3_;
                public string _f942_;
                public override string ToString()
                {
                    // Null when _f37f3_ was never set.
                    return _f37f3_;
                }

                /// <summary>
                /// All three fields are strings, so this memberwise copy can be changed without
                /// affecting the original.
                /// </summary>
                public _c1f2_ Clone()
                {
                    return (_c1f2_) MemberwiseClone();
                }
            }
        }

        private partial class _c1f3_
        {
            public string name;

            public string _f13b9_;
            public string _f1239_;

            /// <summary>
            /// Link followed by _f2e02_ when an attribute is not found in _f3924_; null ends the
            /// chain.
            /// </summary>
            public _c1f3_ _f2d23_;
            /// <summary>
            /// Child nodes, searched depth-first by _f38d2_.
            /// </summary>
            public List<_c1f3_> _f38ce_ = new List<_c1f3_>();
            public List<_c1b2_._c1b3_._c1b4_> _f3924_ = new List<_c1b2_._c1b3_._c1b4_>();
            /// <summary>
            /// Non-generic ArrayList, so entries come back as object and need a cast to string.
            /// </summary>
            private System.Collections.ArrayList _f38cf_ = new System.Collections.ArrayList();

            /// <summary>
            /// Each instance builds its own copy of these names in _f38cf_.
            /// </summary>
            public _c1f3_()
            {
                string[] excluded =
                {
                    "WindowNo",
                    "IconText",
                    "MoName",
                    "help_index",
                    "display_name",
                    "display_name_e",
                    "editable",
                    "all_trans",
                    "all_visual_params",
                    "bitmap",
                    "index_name"
                };
                _f38cf_.AddRange(excluded);
            }

            /// <summary>
            /// Looks only at this class's own _f3924_, not the _f2d23_'s. A missing name returns
            /// 0, which cannot be told apart from a stored 0.
            /// </summary>
            private int _f199e_(string attrib_name)
            {
                foreach (_c1b2_._c1b3_._c1b4_ attrib in _f3924_)
                    if (attrib.name == attrib_name)
                        return attrib._f2dfd_;

                return 0;
            }

            /// <summary>
            /// Returns entry n of the first attribute with that name, cast to int. An n outside
            /// 0..Count-1 breaks out of the search and gives 0; for example, n = 3 with a
            /// three-entry list gives 0. A later attribute with the same name is never tried.
            /// </summary>
            private int _f199e_(string attrib_name, int n)
            {
                foreach (_c1b2_._c1b3_._c1b4_ attrib in _f3924_)
                    if (attrib.name == attrib_name)
                    {
                        if (n < 0 || n >= attrib._f2dfc_.Count)
                        {
                            break;
                        }
                        return (int)attrib._f2dfc_[n];
                    }

                return 0;
            }

            /// <summary>
            /// Own _f3924_ only; a missing name gives 0.
            /// </summary>
            private int _f38d1_(string attrib_name)
            {
                // Counts the _f2dfc_ entries of the first attribute with that name.
                foreach (_c1b2_._c1b3_._c1b4_ attrib in _f3924_)
                    if (attrib.name == attrib_name)
                        return attrib._f2dfc_.Count;

                return 0;
            }

            /// <summary>
            /// Depth-first search of the child tree: each child's name is checked, then its whole
            /// subtree, before the next sibling. This node's own name is never compared. Example:
            /// children A, which holds X, and X give the X under A.
            /// </summary>
            public _c1f3_ _f38d2_(string mo_name)
            {
                if (_f38ce_.Count > 0)
                {
                    foreach (_c1f3_ mo in _f38ce_)
                    {
                        if (mo.name == mo_name) return mo;
                        _c1f3_ result = mo._f38d2_(mo_name);
                        if (result != null) return result;
                    }
                }
                return null;
            }

            /// <summary>
            /// Own _f3924_ are searched before the _f2d23_ chain, so an attribute defined here
            /// hides an inherited one of the same name.
            /// </summary>
            private _c1b2_._c1b3_._c1b4_ _f2e02_(string attrib_name)
            {
                foreach (_c1b2_._c1b3_._c1b4_ xc in _f3924_)
                    if (attrib_name == xc.name) return xc;
                // The first match in list order wins. When none is found, the search continues
                // through _f2d23_ until a null link.
                if (_f2d23_ != null) return _f2d23_._f2e02_(attrib_name);
                return null;
            }
        }
    }
}

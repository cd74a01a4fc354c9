/*
 * Declares nested helper types of FTCircuit. There is a record of fitted machine-model parameters,
 * a holder pairing a solver object with raw int pointers and a BackgroundWorker, and small structs
 * pairing drawing objects with string column arrays. Comparers order connectors, rectangles and
 * lines by position, rounding coordinate differences to int, so items that differ by no more than
 * half a unit compare as equal. A warning checklist builds its 24 entries in its constructor and
 * collects them into one list. Several enums follow, two of which use distinct powers of two so
 * their values can be OR-ed together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;

namespace GalriVia
    {
    public partial class FTCircuit
        {

        /// <summary>
        /// Plain data record for one parameter set: name, result code, winding resistances and
        /// inductances, the B_m/C_m pair, inertia J, three status flags and three further doubles.
        /// All fields are public and mutable, and nothing here checks their values.
        /// </summary>
        public class _c10e_
            {
            public string _f237b_;
            public int result;
            public double _f2379_;
            public double R_s;
            public double L_ls;
            public double R_fd;
            public double L_lfd;
            public double R_kd;
            public double L_lkd;
            public double R_kq1; 
            public double L_lkq1;
            public double R_kq2;
            public double L_lkq2;
            public double L_mq; 
            public double L_md; 
            public double B_m;
            public double C_m;
            public double J;
            public bool _f22ea_; // needs padding entries
            public bool _f22eb_; // error mag curves not fitting padding entry
            public bool _f23b3_; // needs damper windings
            public double _f237a_; // cos1
            public double _f237c_;
            public double _f23e2_;
            /// <summary>
            /// Each argument is copied into the field in the same position with no range or sign
            /// checks. For example padding goes to _f22ea_, magCurveError to _f22eb_, damperNeeded
            /// to _f23b3_ and cos1 to _f237a_, so callers must pass arguments in exactly this
            /// order.
            /// </summary>
            public _c10e_(
                string name,
                int resultCode,
                double value,
                double rs,
                double lls,
                double rfd,
                double llfd,
                double rkd,
                double llkd,
                double rkq1,
                double llkq1,
                double rkq2,
                double llkq2,
                double lmq,
                double lmd,
                double bm,
                double cm,
                double inertia,
                bool padding,
                bool magCurveError, // mag curves
                bool damperNeeded, // damper needed
                double cos1,
                double value2,
                double value3
                )
                {
                _f237b_ = name;
                result = resultCode;
                _f2379_ = value;
                R_s = rs;
                L_ls = lls;
                R_fd = rfd;
                L_lfd = llfd;
                R_kd = rkd;
                L_lkd = llkd;
                R_kq1 = rkq1; 
                L_lkq1 = llkq1;
                R_kq2 = rkq2; 
                L_lkq2 = llkq2;
                L_mq = lmq;
                L_md = lmd;
                B_m = bm;
                C_m = cm;
                J = inertia;
                _f22ea_ = padding;
                _f22eb_ = magCurveError;
                _f23b3_ = damperNeeded;
                _f237a_ = cos1;
                _f237c_ = value2;
                _f23e2_ = value3;
                }
            }

        /// <summary>
        /// Bundles a _c10d_ instance, two raw Int32 pointers, a BackgroundWorker and two ints. The
        /// pointers carry no lifetime of their own, so whatever they point to must stay allocated
        /// and fixed in memory for as long as they are read or written through this object.
        /// Declaring them requires the project to allow unsafe code.
        /// </summary>
        public class _c10f_
            {
            public _c10d_ _f23ef_;
            public unsafe System.Int32* _f1579_;
            public unsafe System.Int32* terminate;
            public System.ComponentModel.BackgroundWorker _f2398_;
            public System.Int32 _f2399_;
            /// <summary>
            /// Starts at -1 rather than the default 0, so code reading it can tell the value has
            /// not been assigned yet.
            /// </summary>
            public int _f82f_ = -1;

            /// <summary>
            /// Empty constructor. Every field keeps its default (null pointers, null references,
            /// zero) except _f82f_, which keeps its initializer.
            /// </summary>
            public _c10f_()
                {

                }
            }



        /// <summary>
        /// Pairs one FTLine with an array of column strings. As a struct, a default instance has
        /// both members null.
        /// </summary>
        public struct _s12_
            {
            public FTLine _f20a0_;
            public string[] columns;
            }

        public struct _s13_
            {
            public string text;
            public string _f91d_;
            public bool _f209c_;
            }

        /// <summary>
        /// Groups a flag with an array of _s13_ text entries and an array of _s12_ line rows. Both
        /// arrays are null until assigned, so readers must check them first.
        /// </summary>
        public struct _s14_
            {
            public bool _f209d_;
            public _s13_[] _f209e_;
            public _s12_[] lines;
            }

        /// <summary>
        /// Private value type holding a component collection, a project reference, a double and
        /// three strings, used only inside FTCircuit.
        /// </summary>
        private struct _s16_
            {
            public bool _f1639_;
            public _cee_<FTComponent> Components;
            public FTProject _f214f_;
            public double _f1ddc_;
            public string _f1251_;
            public string _f1252_;
            public string _f2150_;
            }

        /// <summary>
        /// Pairs any FTObject with its column strings, the general counterpart of _s12_.
        /// </summary>
        public struct _sf_
            {
            public FTObject _f209b_;
            public string[] columns;
            }

        // for comparison
        public class _c110_ : IComparer<FTConnector>
            {
            /// <summary>
            /// Orders connectors top to bottom by rounded Y, then left to right by rounded X.
            /// Example: centres (5, 10.4) and (2, 10.0) give dy = Round(0.4) = 0, so the X test
            /// decides: Round(3) = 3, and the first sorts after the second. Math.Round rounds
            /// halves to even, so a Y difference of exactly 0.5 also counts as the same row.
            /// </summary>
            public int Compare(FTConnector c1, FTConnector c2)
                {
                int dy = (int)Math.Round(c1.Center.Y - c2.Center.Y);
                if(dy != 0) return dy;
                return (int)Math.Round(c1.Center.X - c2.Center.X);
                }
            }

        public class _c111_ : IComparer<FTConnector>
            {
            /// <summary>
            /// Same ordering as _c110_: row by rounded Y first, then rounded X within a row.
            /// </summary>
            public int Compare(FTConnector c1, FTConnector c2)
                {
                int dy = (int)Math.Round(c1.Center.Y - c2.Center.Y);
                if(dy != 0) return dy;
                return (int)Math.Round(c1.Center.X - c2.Center.X);
                }
            }

        public class _c112_ : IComparer<FTConnector>
            {
            /// <summary>
            /// Orders connectors only by rounded X. Connectors whose X values round to the same
            /// integer compare equal, and List.Sort does not keep their earlier order.
            /// </summary>
            public int Compare(FTConnector c1, FTConnector c2)
                {
                return (int)Math.Round(c1.Center.X - c2.Center.X);
                }
            }

        public class _c113_ : IComparer<FTConnector>
            {
            public int Compare(FTConnector c1, FTConnector c2)
                {
                // Orders connectors only by rounded Y, ignoring X entirely.
                return (int)Math.Round(c1.Center.Y - c2.Center.Y);
                }
            }

        public class _c114_ : IComparer<RectangleD>
            {
            /// <summary>
            /// Ascending by left edge, rounded to whole units.
            /// </summary>
            public int Compare(RectangleD r1, RectangleD r2)
                {
                return (int)Math.Round(r1.Left - r2.Left);
                }
            }

        public class _c115_ : IComparer<RectangleD>
            {
            /// <summary>
            /// Operands are swapped (r2 minus r1), so rectangles sort descending by right edge: the
            /// rightmost one comes first.
            /// </summary>
            public int Compare(RectangleD r1, RectangleD r2)
                {
                return (int)Math.Round(r2.Right - r1.Right);
                }
            }

        public class _c116_ : IComparer<RectangleD>
            {
            public int Compare(RectangleD r1, RectangleD r2)
                {
                // Ascending by top edge, rounded to whole units.
                return (int)Math.Round(r1.Top - r2.Top);
                }
            }

        public class _c117_ : IComparer<RectangleD>
            {
            public int Compare(RectangleD r1, RectangleD r2)
                {
                // Swapped operands give descending order by bottom edge.
                return (int)Math.Round(r2.Bottom - r1.Bottom);
                }
            }

        /// <summary>
        /// Orders lines by where their points lie along Y when constructed with true, or along X
        /// when constructed with false. The flag is fixed for the comparer's lifetime.
        /// </summary>
        public class _c118_ : IComparer<FTLine>
            {
            private bool horizontal;

            public _c118_(bool flag)
                {
                horizontal = flag;
                }

            /// <summary>
            /// The first argument is bound to l2, so each difference is first minus second, giving
            /// ascending order. Min and max are seeded from point 0 and the loops start at 1. Every
            /// line must therefore have at least one point, because _f2690_(0) is read
            /// unconditionally.
            /// </summary>
            public int Compare(FTLine l2, FTLine l1)
                {
                if(horizontal)
                    {
                    double minY1 = l1._f2690_(0).Y;
                    double maxY1 = l1._f2690_(0).Y;
                    int i;
                    for(i = 1; i < l1.GraphProps.point.Count; i++)
                        {
                        PointD pY1 = l1._f2690_(i);
                        if(pY1.Y < minY1) minY1 = pY1.Y;
                        if(pY1.Y > maxY1) maxY1 = pY1.Y;
                        }
                    double minY2 = l2._f2690_(0).Y;
                    double maxY2 = l2._f2690_(0).Y;
                    int j;
                    for(j = 1; j < l2.GraphProps.point.Count; j++)
                        {
                        PointD pY2 = l2._f2690_(j);
                        if(pY2.Y < minY2) minY2 = pY2.Y;
                        if(pY2.Y > maxY2) maxY2 = pY2.Y;
                        }
                    // Takes whichever end differs less. Example: first line spans Y 0..10 and
                    // second spans 5..100, so diffMin = -5 and diffMax = -90. The result is -5,
                    // and the first line sorts before the second. On equal magnitudes the max
                    // difference is used.
                    double diffMinY = minY2 - minY1;
                    double diffMaxY = maxY2 - maxY1;
                    double diffY = Math.Abs(diffMinY) < Math.Abs(diffMaxY) ? diffMinY : diffMaxY;
                    return (int)Math.Round(diffY);
                    }
                // Non-horizontal case: the same min/max scan and nearer-end choice, applied to X
                // coordinates.
                double minX1 = l1._f2690_(0).X;
                double maxX1 = l1._f2690_(0).X;
                int k;
                for(k = 1; k < l1.GraphProps.point.Count; k++)
                    {
                    PointD pX1 = l1._f2690_(k);
                    if(pX1.X < minX1) minX1 = pX1.X;
                    if(pX1.X > maxX1) maxX1 = pX1.X;
                    }
                double minX2 = l2._f2690_(0).X;
                double maxX2 = l2._f2690_(0).X;
                int l;
                for(l = 1; l < l2.GraphProps.point.Count; l++)
                    {
                    PointD pX2 = l2._f2690_(l);
                    if(pX2.X < minX2) minX2 = pX2.X;
                    if(pX2.X > maxX2) maxX2 = pX2.X;
                    }
                double diffMinX = minX2 - minX1;
                double diffMaxX = maxX2 - maxX1;
                double diffX = Math.Abs(diffMinX) < Math.Abs(diffMaxX) ? diffMinX : diffMaxX;
                return (int)Math.Round(diffX);
                }
            }

        /// <summary>
        /// One entry in the drawing-warning checklist. It holds an enabled flag, an unused-here
        /// int, a resource text key, and the state value applied to components, connectors and
        /// lines for that warning.
        /// </summary>
        public class _c119_
            {
            public bool _f2441_;
            public int _f2442_;
            public string _f2443_;
            public FTComponent.ComponentGraphics._f2670_ _f2444_;
            public FTConnector._c145_._f2670_ _f2445_;
            public FTLine._c124_._f2670_ _f2446_;

            /// <summary>
            /// Returns the translated text rather than the raw key, so anything that formats the
            /// entry as a string shows the localized label.
            /// </summary>
            public override string ToString()
                {
                return SharedResources.TransProg(_f2443_);
                }

            public _c119_(bool check, string text, FTComponent.ComponentGraphics._f2670_ comp_state, FTConnector._c145_._f2670_ con_state, FTLine._c124_._f2670_ line_state)
                {
                _f2441_ = check;
                _f2443_ = text;
                _f2444_ = comp_state;
                _f2445_ = con_state;
                _f2446_ = line_state;
                }

            /// <summary>
            /// Short form for component-only warnings. The connector and line states stay at the
            /// default value of their enum types, and _f2442_ stays 0.
            /// </summary>
            public _c119_(bool check, string text, FTComponent.ComponentGraphics._f2670_ comp_state)
                {
                _f2441_ = check;
                _f2443_ = text;
                _f2444_ = comp_state;
                }
            }

        /// <summary>
        /// Holds every drawing-warning entry both as a named field and, through _f245f_, as one
        /// list. Both refer to the same objects, so toggling a flag through either is seen by the
        /// other.
        /// </summary>
        public class _c11a_
            {
            public _c119_ _f2447_;
            public _c119_ _f2448_;
            public _c119_ _f2449_;
            public _c119_ _f244a_;
            public _c119_ _f244b_;
            public _c119_ _f244c_;
            public _c119_ _f244d_;
            public _c119_ _f244e_;
            public _c119_ _f244f_;
            public _c119_ _f2450_;
            public _c119_ _f2451_;
            public _c119_ _f2452_;
            public _c119_ _f2453_;
            public _c119_ _f2454_;
            public _c119_ _f2455_;
            public _c119_ _f2456_;
            public _c119_ _f2457_;
            public _c119_ _f2458_;
            public _c119_ _f2459_;
            public _c119_ _f245a_;
            public _c119_ _f245b_;
            public _c119_ _f245c_;
            public _c119_ _f245d_;
            public _c119_ _f245e_;
            public List<_c119_> _f245f_;

            public _c11a_()
                {
                // The entries are built in field order. All of them start enabled except the open
                // electric and open digital connector checks, which are created with false.
                _f2447_ = new _c119_(true,
                    "~MessageDrawingWarningDuplicatedIdentificationLabels",
                    FTComponent.ComponentGraphics._f2670_.DoubleIds,
                    FTConnector._c145_._f2670_.DoubleIds,
                    FTLine._c124_._f2670_.None
                    );
                _f2448_ = new _c119_(true,
                    "~MessageDrawingWarningDuplicatedCrossReferenceLabels",
                    FTComponent.ComponentGraphics._f2670_.DoubleReferenceLabels
                    );
                _f2449_ = new _c119_(true,
                    "~MessageDrawingWarningUnresolvedObjectLinks",
                    FTComponent.ComponentGraphics._f2670_.LostLink
                    );
                _f244a_ = new _c119_(true,
                    "~MessageDrawingWarningSuperimposedObjects",
                    FTComponent.ComponentGraphics._f2670_.Intersect,
                    FTConnector._c145_._f2670_.ConIntersect,
                    FTLine._c124_._f2670_.CompIntersect
                    );
                _f244b_ = new _c119_(true,
                    "~MessageDrawingWarningSuperimposedLines",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.None,
                    FTLine._c124_._f2670_._f2fef_
                    );
                _f244c_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningLinesThroughConnectors",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_._f2fef_,
                    FTLine._c124_._f2670_.ConIntersect
                    );
                _f244d_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningOpenPneumaticConnectors",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.OpenPneumatic,
                    FTLine._c124_._f2670_.None
                    );
                _f244e_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningOpenHydraulicConnectors",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.OpenHydraulic,
                    FTLine._c124_._f2670_.None
                    );
                _f244f_ = new FTCircuit._c119_(false,
                    "~MessageDrawingWarningOpenElectricConnectors",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.OpenElectric,
                    FTLine._c124_._f2670_.None
                    );
                _f2450_ = new FTCircuit._c119_(false,
                    "~MessageDrawingWarningOpenDigitalConnectors",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.OpenDigital,
                    FTLine._c124_._f2670_.None
                    );
                _f2451_ = new _c119_(true,
                    "~MessageDrawingWarningObjectsOutsideDrawingArea",
                    FTComponent.ComponentGraphics._f2670_.Outside
                    );
                _f2452_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningCyclicObjectReferences",
                    FTComponent.ComponentGraphics._f2670_.CyclicObjectReferences
                    );
                _f2453_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningIncompatibleConnections",
                    FTComponent.ComponentGraphics._f2670_.None,
                    FTConnector._c145_._f2670_.IncompatibleConnection,
                    FTLine._c124_._f2670_.IncompatibleConnection
                    );
                _f2454_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningAmbiguousTerminalStripReferences",
                    FTComponent.ComponentGraphics._f2670_.DoubleTerminalReferences
                    );
                _f2455_ = new _c119_(true,
                    "~MessageDrawingWarningUnassignedTerminals",
                    FTComponent.ComponentGraphics._f2670_.UnassignedTerminal
                    );
                _f2456_ = new FTCircuit._c119_(true,
                    "~MessageDrawingWarningUnassignedCables",
                    FTComponent.ComponentGraphics._f2670_.UnassignedCable
                    );
                _f2457_ = new _c119_(true,
                    "~MessageDrawingWarningMissingTranslationTexts",
                    FTComponent.ComponentGraphics._f2670_.MissingTranslation);
                _f2458_ = new _c119_(true,
                    "~MessageDrawingWarningTranslatedNumbers",
                    FTComponent.ComponentGraphics._f2670_.TranslatedNumbers
                    );
                _f2459_ = new _c119_(true,
                    "~MessageDrawingWarningDigitalOutputsConnected",
                    FTComponent.ComponentGraphics._f2670_.DigitalOutputsConnected
                    );
                _f245a_ = new _c119_(true,
                    "~MessageDrawingWarningDigitalLoops",
                    FTComponent.ComponentGraphics._f2670_.DigitalLoop
                    );
                _f245b_ = new _c119_(true,
                    "~MessageDrawingWarningGrafcetConnections",
                    FTComponent.ComponentGraphics._f2670_.GrafcetFalseTransitionAction,
                    FTConnector._c145_._f2670_.GrafcetConnection,
                    FTLine._c124_._f2670_.None
                    );
                _f245c_ = new _c119_(true,
                    "~MessageDrawingWarningGrafcetSyntax",
                    FTComponent.ComponentGraphics._f2670_.GrafcetSyntaxError,
                    FTConnector._c145_._f2670_.None,
                    FTLine._c124_._f2670_.None
                    );
                _f245d_ = new _c119_(true,
                    "~MessageDrawingWarningInvalidParameterSet",
                    FTComponent.ComponentGraphics._f2670_.InvalidParameterSet
                    );
                _f245e_ = new _c119_(true,
                    "~MessageDrawingWarningCorrectedParameterSet",
                    FTComponent.ComponentGraphics._f2670_.CorrectedParameterSet
                    );
                // The list order matches the field order, so position 0 is the
                // duplicated-identification entry and position 23 is the corrected-parameter-set
                // entry. Code that relies on list positions depends on this sequence.
                _f245f_ = new List<_c119_>();
                _f245f_.Add(_f2447_);
                _f245f_.Add(_f2448_);
                _f245f_.Add(_f2449_);
                _f245f_.Add(_f244a_);
                _f245f_.Add(_f244b_);
                _f245f_.Add(_f244c_);
                _f245f_.Add(_f244d_);
                _f245f_.Add(_f244e_);
                _f245f_.Add(_f244f_);
                _f245f_.Add(_f2450_);
                _f245f_.Add(_f2451_);
                _f245f_.Add(_f2452_);
                _f245f_.Add(_f2453_);
                _f245f_.Add(_f2454_);
                _f245f_.Add(_f2455_);
                _f245f_.Add(_f2456_);
                _f245f_.Add(_f2457_);
                _f245f_.Add(_f2458_);
                _f245f_.Add(_f2459_);
                _f245f_.Add(_f245a_);
                _f245f_.Add(_f245b_);
                _f245f_.Add(_f245c_);
                _f245f_.Add(_f245d_);
                _f245f_.Add(_f245e_);
                }

            }

        /// <summary>
        /// Pairs a connector with a distance value, such as a measured gap to that connector.
        /// </summary>
        public class _c11b_
            {
            public FTConnector con;
            public double dist;

            public _c11b_(FTConnector c, double d)
                {
                con = c;
                dist = d;
                }
            }
        /// <summary>
        /// Three-way choice numbered 0, 1 and 2 in declared order.
        /// </summary>
        public enum _f2027_
            {
            None,
            Individual,
            All
            }
        public enum _f202a_
            {
            Individual,
            Description,
            _e7e_
            }
        /// <summary>
        /// Each member is a distinct power of two, so several can be OR-ed into one value and
        /// tested with AND even though no Flags attribute is applied. None = 0 means nothing is
        /// set.
        /// </summary>
        public enum _f2037_
            {
            None = 0,
            Grid = 1,
            EndPoint = 2,
            MidPoint = 4,
            Center = 8,
            Intersection = 16,
            Connector = 32
            }
        /// <summary>
        /// Every named member from 1 to 4194304 occupies its own bit. All = 16777215 sets bits 0
        /// through 23, so masking with All keeps every named bit.
        /// </summary>
        public enum _f2038_
            {
            None = 0,
            MainComponents = 1,
            SecondaryComponents = 2,
            SubComponents = 4,
            TerminalStrips = 8,
            Terminals = 16,
            Cables = 32,
            Interruptions = 64,
            CrossReferences = 128,
            Connectors = 256,
            ConnectionLines = 512,
            Tubes = 1024,
            Wires = 2048,
            ComponentDesignations = 4096,
            ConnectorDesignations = 8192,
            LineDesignations = 16384,
            AttributeLinks = 32768,
            TextBoxes = 65536,
            CADLines = 131072,
            CADRectangles = 262144,
            CADEllipses = 524288,
            CADPolylines = 1048576,
            _e13a_ = 2097152,
            Cable = 4194304,
            All = 16777215
            }
        /// <summary>
        /// No explicit values, so members are numbered from 0 in declared order: None = 0, Start =
        /// 1, Step = 3, Stop = 5, and so on to _e9f_ = 8. Reordering them changes their stored
        /// numbers.
        /// </summary>
        public enum _f2039_
            {
            None,
            Start,
            _e57_,
            Step,
            _e9e_,
            Stop,
            Reset,
            Error,
            _e9f_
            }
        /// <summary>
        /// Two-member choice: Circuit = 0, _ea6_ = 1.
        /// </summary>
        public enum _f2123_
            {
            Circuit,
            _ea6_
            }
        }
    }

/*
 * Recomputes component designations from their source components, parent components and the
 * circuit-level designation parts, and keeps the CH2 to CH4 channel references of components in
 * step by ID. It also inserts selected components into drawn lines, moves or removes such inserted
 * components, reroutes connector lines, and rescales the basic unit of length. Most settings
 * getters share one pattern: return the circuit's own value unless an inherit flag is set,
 * otherwise ask the project tree node found through prj._f32a9_._f18f9_(this), and fall back to
 * SharedResources defaults when there is no project or node. _f2087_ runs _f2074_ over the
 * circuit's own Components between _f216f_ and _f2171_. Many methods catch every exception and
 * then return a default result (false, -1 or the input).
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        //  Collects the distinct component designations and returns the index of the given designation (-1 if not found).
        /// </summary>
        public static int _f2073_( FTProject prj, FTCircuit circ, string designation, List<string> designations )
        {
            // Stays -1 unless a matching designation is met, and is also what is returned when
            // anything inside the try throws.
            int index = -1;
            try
            {
                // When the project tree holds this circuit, the candidates come from the tree's
                // _f229a_ result; otherwise only the circuit's own components of type _e139_ are
                // taken.
                FTCircuit._cee_<FTComponent> comps = new FTCircuit._cee_<FTComponent>();
                if ( prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_( circ ) )
                {
                    FTComponent[] tree_comps = prj._f32a9_._f229a_();
                    if ( tree_comps != null )
                        comps.AddRange( tree_comps );
                }
                else
                {
                    foreach ( FTComponent comp in circ.Components )
                        if ( comp._f26c6_ == FTObject.ObjectType._e139_ )
                            comps.Add( comp );
                }
                // count numbers only the names this call adds, so the returned index is relative
                // to them. If the caller's list already held entries, it is not the list index.
                // Example: designations "A", "B", "A", "C" with designation "C" append A, B, C and
                // return 2.
                int count = 0;
                // Used as a set, so a repeated name is appended only at its first occurrence.
                Dictionary<string, bool> found = new Dictionary<string, bool>( comps.Count );
                foreach ( FTComponent comp in comps )
                {
                    string name = comp.designation;
                    // Null designations are skipped, but an empty string is kept as a name.
                    if ( name != null && !found.ContainsKey( name ) )
                    {
                        designations.Add( name );
                        if ( designation == name )
                            index = count;
                        count++;
                        found.Add( name, true );
                    }
                }
            }
            catch { }
            return index;
        }
        /// <summary>
        //  Updates the designations of the given components and the channel references.
        //  Returns null if the worker was cancelled.
        /// </summary>
        public static FTCircuit._cee_<FTComponent> _f2074_( FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, out bool changed, BackgroundWorker worker  = null)
        {
            // Set to true by every step below that alters a component or a channel reference, so
            // the caller learns whether anything changed even when the collection is returned
            // unchanged.
            changed = false;
            try
            {
                // The format and the three circuit-level parts are resolved once from ref_circ and
                // serve as defaults for every component in the second loop.
                DesignationFormat format = ref_circ._f213d_( prj );
                string circ_part1 = ref_circ._f2143_( prj );
                string circ_part2 = ref_circ._f2144_( prj );
                string circ_part3 = ref_circ._f2145_( prj );
                // First pass: components flagged _f2718_ take their designation data from the
                // source component whose ID is _f2719_. The second pass below reads these copied
                // values.
                foreach ( FTComponent comp in comps )
                {
                    if ( comp._f2718_ )
                    {
                        // Cancellation is checked only for components that do work, and it returns
                        // null instead of the collection, so callers must handle null.
                        if ( worker != null && worker.CancellationPending )
                            return null;
                        FTCircuit source_circ = ref_circ;
                        // Lookup order is the reference circuit first, then the whole project. The
                        // project lookup also reports the circuit that holds the match.
                        FTComponent source = ref_circ._f3e2_( comp._f2719_ );
                        if ( source == null && prj != null )
                            source = prj._f3e2_( comp._f2719_, out source_circ );
                        if ( source != null )
                        {
                            // When the source uses the structured designation (_f2a7f_), all of
                            // its parts are copied. Otherwise only the plain designation string is
                            // copied.
                            if ( source._f2a86_._f2a7f_ )
                            {
                                FTCircuit parent_circ = ref_circ;
                                FTComponent parent = ref_circ._f3e2_( source._f2a86_._f802_ );
                                if ( parent == null && prj != null )
                                    parent = prj._f3e2_( source._f2a86_._f802_, out parent_circ );
                                // Defaults to the parent designation stored on the source. It is
                                // recomputed through _f2437_ when the parent component (ID _f802_)
                                // can still be found, so a renamed parent is picked up.
                                string parent_designation = source._f2a86_._f2a77_;
                                if ( parent != null )
                                {
                                    string name = parent.designation;
                                    parent_designation = _f2437_( ref_circ, prj, parent, parent_circ, name );
                                }
                                // Every field is compared first so that a component is flagged as
                                // changed only when at least one part really differs.
                                if ( comp._f2a86_._f2a7a_ != source._f2a86_._f2a7a_ ||
                                     comp._f2a86_._f668_ != source._f2a86_._f668_ ||
                                     comp._f2a86_._f669_ != source._f2a86_._f669_ ||
                                     comp._f2a86_._f66a_ != source._f2a86_._f66a_ ||
                                     comp._f2a86_._f2a7c_ != source._f2a86_._f2a7c_ ||
                                     comp._f2a86_._f2a7d_ != source._f2a86_._f2a7d_ ||
                                     comp._f2a86_._f2a7e_ != source._f2a86_._f2a7e_ ||
                                     comp._f2a86_._f802_ != source._f2a86_._f802_ ||
                                     comp._f2a86_._f2a77_ != parent_designation ||
                                     comp._f2a86_._f2a78_ != source._f2a86_._f2a78_ )
                                {
                                    comp._f2a86_._f2a7a_ = source._f2a86_._f2a7a_;
                                    comp._f2a86_._f668_ = source._f2a86_._f668_;
                                    comp._f2a86_._f669_ = source._f2a86_._f669_;
                                    comp._f2a86_._f66a_ = source._f2a86_._f66a_;
                                    comp._f2a86_._f2a7c_ = source._f2a86_._f2a7c_;
                                    comp._f2a86_._f2a7d_ = source._f2a86_._f2a7d_;
                                    comp._f2a86_._f2a7e_ = source._f2a86_._f2a7e_;
                                    comp._f2a86_._f802_ = source._f2a86_._f802_;
                                    // The copied value is the recomputed parent_designation used
                                    // in the comparison above.
                                    comp._f2a86_._f2a77_ = parent_designation;
                                    comp._f2a86_._f2a78_ = source._f2a86_._f2a78_;
                                    comp.changed = changed = true;
                                }
                            }
                            else if ( comp.designation != source.designation )
                            {
                                comp.designation = source.designation;
                                comp.changed = changed = true;
                            }
                        }
                    }
                }
                // Second pass over all given components. Those with a structured designation that
                // are not _f2a26_ get their designation rebuilt, and every component then passes
                // its designation on to its flagged connectors.
                foreach ( FTComponent comp in comps )
                {
                    if ( comp._f2a86_._f2a7f_ && !comp._f2a26_ )
                    {
                        if ( worker != null && worker.CancellationPending )
                            return null;
                        // Parts start as the circuit-level values and may be replaced below, first
                        // by the parent's parts and then by the source's parts, so the source has
                        // the last word.
                        string part1 = circ_part1;
                        string part2 = circ_part2;
                        string part3 = circ_part3;
                        string parent_prefix = null;
                        // A parent prefix is built only for a positive parent ID (_f802_) when
                        // _f2a87_ is false. A parent that is missing or unstructured leaves the
                        // prefix null, which clears the stored _f2a78_.
                        if ( comp._f2a86_._f802_ > 0 && !comp._f2a87_( ref_circ, prj ) )
                        {
                            FTCircuit parent_circ = ref_circ;
                            FTComponent parent = ref_circ._f3e2_( comp._f2a86_._f802_ );
                            if ( parent == null && prj != null )
                                parent = prj._f3e2_( comp._f2a86_._f802_, out parent_circ );
                            if ( parent != null && parent._f2a86_._f2a7f_ )
                            {
                                // The parent designation plus a tab becomes the parent part.
                                // Example: parent "K1" gives "K1\t".
                                parent_prefix = parent.designation + "\t";
                                // Flag to part mapping: _f2a7c_ selects part1 (_f2a8a_), _f2a7e_
                                // selects part2 (_f2a8b_) and _f2a7d_ selects part3 (_f2a8c_). The
                                // same mapping is used for the source below and for value1 to
                                // value3.
                                if ( comp._f2a86_._f2a7c_ )
                                    part1 = parent._f2a8a_( parent_circ, prj );
                                if ( comp._f2a86_._f2a7e_ )
                                    part2 = parent._f2a8b_( parent_circ, prj );
                                if ( comp._f2a86_._f2a7d_ )
                                    part3 = parent._f2a8c_( parent_circ, prj );
                            }
                            comp._f2a86_._f2a78_ = parent_prefix;
                        }
                        else
                            comp._f2a86_._f2a78_ = null;
                        // Runs after the parent step, so the source's parts override any parts
                        // taken from the parent.
                        if ( comp._f2718_ )
                        {
                            FTCircuit source_circ = ref_circ;
                            FTComponent source = ref_circ._f3e2_( comp._f2719_ );
                            if ( source == null && prj != null )
                                source = prj._f3e2_( comp._f2719_, out source_circ );
                            if ( source != null )
                            {
                                if ( comp._f2a86_._f2a7c_ )
                                    part1 = source._f2a8a_( source_circ, prj );
                                if ( comp._f2a86_._f2a7e_ )
                                    part2 = source._f2a8b_( source_circ, prj );
                                if ( comp._f2a86_._f2a7d_ )
                                    part3 = source._f2a8c_( source_circ, prj );
                            }
                        }
                        // Fluidic is the default. Electric and UserDefined pick the other two
                        // format strings.
                        string system_format = format.fluidic;
                        if ( comp._f2a86_.designating_system == FTComponent.DesignatingSystem.Electric )
                            system_format = format.electric;
                        else if ( comp._f2a86_.designating_system == FTComponent.DesignatingSystem.UserDefined )
                            system_format = format._f262f_;
                        // Each flag chooses between the inherited part and the component's own
                        // stored value (_f668_, _f66a_, _f669_).
                        string value1 = comp._f2a86_._f2a7c_ ? part1 : comp._f2a86_._f668_;
                        string value2 = comp._f2a86_._f2a7e_ ? part2 : comp._f2a86_._f66a_;
                        string parent_part = comp._f2a86_._f2a78_;
                        string own_part = comp._f2a86_._f2a7a_;
                        string value3 = comp._f2a86_._f2a7d_ ? part3 : comp._f2a86_._f669_;
                        // A parent part replaces all three parts, so a child designation is built
                        // from the parent part and the component's own parts only.
                        if ( parent_part != null )
                        {
                            value3 = null;
                            value2 = null;
                            value1 = null;
                        }
                        // Argument order: format, value1, value2, parent part, _f2a79_, own part,
                        // _f2a7b_, value3 and a null last argument. Any designation that differs
                        // from the current one is assigned and flagged.
                        string new_designation = FTComponent._c137_._f2a80_( system_format, value1, value2, parent_part, comp._f2a86_._f2a79_, own_part, comp._f2a86_._f2a7b_, value3, null );
                        if ( new_designation != comp.designation )
                        {
                            comp.designation = new_designation;
                            comp.changed = changed = true;
                        }
                    }
                    // Runs for every component, including unstructured ones. A connector whose
                    // _f2b19_ has _f2b01_ set takes on the component's designation, and the
                    // connector's component is flagged.
                    foreach ( FTConnector con in comp )
                    {
                        if ( con._f2b19_ != null && con._f2b19_._f2b01_ && con.designation != comp.designation )
                        {
                            con.designation = comp.designation;
                            con.component.changed = changed = true;
                        }
                    }
                }
            }
            catch { }
            // Runs in its own try, so channel references are still reconciled when the designation
            // passes threw. There are no cancellation checks in this part.
            try
            {
                // ref_circ is added first and then skipped in the project loop, so its components
                // are not listed twice.
                List<FTComponent> all_comps = new List<FTComponent>();
                all_comps.AddRange( ref_circ._f229c_() );
                if ( prj != null )
                {
                    foreach ( FTCircuit circ in prj._f32a9_ )
                    {
                        if ( circ != ref_circ )
                        {
                            FTComponent[] circ_comps = circ._f229c_();
                            if ( circ_comps != null )
                                all_comps.AddRange( circ_comps );
                        }
                    }
                }
                // Maps each non-empty designation to all components carrying it, across the
                // circuit and the project, so duplicate names keep every holder.
                Dictionary<string, List<FTComponent>> by_designation = new Dictionary<string, List<FTComponent>>( all_comps.Count );
                foreach ( FTComponent comp in all_comps )
                {
                    if ( !string.IsNullOrEmpty( comp.designation ) )
                    {
                        if ( !by_designation.ContainsKey( comp.designation ) )
                            by_designation.Add( comp.designation, new List<FTComponent>() );
                        by_designation[comp.designation].Add( comp );
                    }
                }
                foreach ( FTComponent comp in comps )
                {
                    // Only components flagged _f26e8_ hold channel references. Each of CH2, CH3
                    // and CH4 keeps a target designation text under "CHn" and a component ID under
                    // "CHn-ref".
                    if ( comp._f26e8_ )
                    {
                        for ( int channel = 2; channel <= 4; channel++ )
                        {
                            string key = "CH" + channel.ToString();
                            string ref_key = "CH" + channel.ToString() + "-ref";
                            string target = comp._f2633_._f2a22_( key );
                            // Trimmed so that surrounding whitespace neither breaks the match nor
                            // counts as a target.
                            if ( !string.IsNullOrEmpty( target ) )
                                target = target.Trim();
                            if ( !string.IsNullOrEmpty( target ) )
                            {
                                int ref_id;
                                // With a stored positive ID, the referenced component is resolved
                                // first in the circuit and then in the project.
                                if ( comp._f2633_._f2a21_( ref_key, out ref_id ) && ref_id > 0 )
                                {
                                    FTCircuit target_circ = ref_circ;
                                    FTComponent referenced = ref_circ._f3e2_( ref_id );
                                    if ( referenced == null && prj != null )
                                        referenced = prj._f3e2_( ref_id, out target_circ );
                                    if ( referenced != null )
                                    {
                                        // Text and ID already agree, so nothing is written.
                                        if ( target == referenced.designation )
                                            continue;
                                        // A text naming some other existing component wins: the ID
                                        // is moved to the first holder of that name that is not
                                        // this component. Example: CH2 = "M1" and CH2-ref = 17,
                                        // where 17 is now "M2" and component 23 is "M1": CH2-ref
                                        // becomes 23.
                                        if ( by_designation.ContainsKey( target ) )
                                        {
                                            foreach ( FTComponent other in by_designation[target] )
                                            {
                                                if ( other != comp )
                                                {
                                                    comp._f2633_._f2a24_( ref_key, (double)other.ID );
                                                    changed = true;
                                                    break;
                                                }
                                            }
                                            // If the only holder of the name is this component
                                            // itself, nothing is written.
                                            continue;
                                        }
                                        // No component carries the text, so the text follows the
                                        // referenced component's current name. In the example
                                        // above without a component 23, CH2 becomes "M2".
                                        comp._f2633_._f2a24_( key, referenced.designation );
                                        changed = true;
                                        continue;
                                    }
                                    // The stored ID no longer resolves to any component, so it is
                                    // reset to 0 and the text is kept.
                                    comp._f2633_._f2a24_( ref_key, 0 );
                                    changed = true;
                                    continue;
                                }
                                // With no valid stored ID, the reference is bound to the first
                                // other component carrying the text. If there is none, nothing is
                                // written.
                                if ( by_designation.ContainsKey( target ) )
                                {
                                    foreach ( FTComponent other in by_designation[target] )
                                    {
                                        if ( other != comp )
                                        {
                                            comp._f2633_._f2a24_( ref_key, (double)other.ID );
                                            changed = true;
                                            break;
                                        }
                                    }
                                }
                                continue;
                            }
                            // An empty target text clears any positive stored ID.
                            int old_id;
                            if ( comp._f2633_._f2a21_( ref_key, out old_id ) && old_id > 0 )
                            {
                                comp._f2633_._f2a24_( ref_key, 0 );
                                changed = true;
                            }
                        }
                    }
                }
            }
            catch { }
            // The same collection that was passed in, changed in place. Null is returned only on
            // cancellation.
            return comps;
        }
        /// <summary>
        //  Updates the designations of the circuit components.
        /// </summary>
        //  Returns true if a designation changed.
        public bool _f2087_( FTProject prj )
        {
            // _f216f_ and _f2171_ bracket the update. Because the update's exceptions are caught,
            // _f2171_ is reached even when _f2074_ throws.
            bool changed = false;
            _f216f_();
            try
            {
                // No worker is passed, so the update cannot be cancelled and its returned
                // collection is not needed.
                _f2074_( Components, this, prj, out changed, null );
            }
            catch { }
            _f2171_();
            return changed;
        }
        /// <summary>
        //  Gets the circuit title.
        /// </summary>
        public override string ToString() => _f211c_;

        public void _f20a1_()
        {
            foreach ( FTComponent tri in Components )
                tri._f20a1_();
        }

        /// <summary>
        /// Coordinates count as equal when they differ by less than 0.1, for example 10.0 and
        /// 10.05, but not 10.0 and 10.2.
        /// </summary>
        bool _f20a2_( double x, double y ) => ( Math.Abs( x - y ) < 0.1 );
        /// <summary>
        //  Inserts selected components into lines that run through two of their connectors.
        /// </summary>
        public bool _f20a3_( Color color, double thickness, LineStyle style )
        {
            // Becomes true after the first insertion and stays true, even if later candidates are
            // not inserted.
            bool inserted = false;
            try
            {
                // Maps each segment value returned by _f2692_(i) to the line and segment index,
                // for every line that belongs to a connected connector. Segment indexes run from 1
                // to the point count minus 1.
                Hashtable line_points = new Hashtable( Components.Count );
                foreach ( FTComponent tri in Components )
                {
                    foreach ( FTConnector con in tri )
                    {
                        if ( con.connection != null && con.line != null && con.line.GraphProps.point != null )
                        {
                            for ( int i = 1; i < con.line.GraphProps.point.Count; i++ )
                                line_points[con.line._f2692_( i )] = new _s15_( con.line, i );
                        }
                    }
                }
                // Only selected components are candidates. Each one is checked on the X axis (dir
                // 0) and then the Y axis (dir 1).
                foreach ( FTComponent tri in Components )
                {
                    if ( tri.GraphProps.state == FTComponent.ComponentGraphics.State.Selected )
                    {
                        for ( int dir = 0; dir < 2; dir++ ) // check both axes of the selected component (X and Y)
                        {
                            List<FTConnector> connectors = tri._f2af5_();
                            Dictionary<int, List<FTConnector>> connectors_of_axis = new Dictionary<int, List<FTConnector>>();
                            foreach ( FTConnector con in connectors )
                            {
                                // Connectors are grouped by their rounded coordinate on the
                                // current axis. Example: centers (10.2, 5) and (9.8, 20) both give
                                // key 10 for dir 0, so they form a pair.
                                int key = (int)Math.Round( dir == 0 ? con.Center.X : con.Center.Y );
                                if ( !connectors_of_axis.ContainsKey( key ) )
                                    connectors_of_axis[key] = new List<FTConnector>( 2 );
                                connectors_of_axis[key].Add( con );
                            }
                            foreach ( List<FTConnector> cons in connectors_of_axis.Values )
                            {
                                // Only an axis value shared by exactly two connectors with equal
                                // _f1d68_ is a pass-through pair.
                                if ( cons.Count == 2 )
                                {
                                    FTConnector con1 = cons[0];
                                    FTConnector con2 = cons[1];
                                    if ( con1._f1d68_ == con2._f1d68_ )
                                    {
                                        PointD p1 = con1.Center;
                                        PointD p2 = con2.Center;
                                        // Declared outside the segment scan, so a match for either
                                        // connector is kept while later segments are examined. The
                                        // two hits may come from different segments.
                                        _s15_ li1 = default( _s15_ );
                                        _s15_ li2 = default( _s15_ );
                                        foreach ( object o in line_points.Keys )
                                        {
                                            _s17_ p = (_s17_)o;
                                            // For a horizontal segment, the connector must lie on
                                            // its Y within tolerance and between its end X values.
                                            // Vertical segments are checked with the axes swapped.
                                            if ( p.IsHorizontal )
                                            {
                                                if ( _f20a2_( p.p1.Y, p1.Y ) )
                                                    if ( p1.X >= Math.Min( p.p1.X, p.p2.X ) )
                                                        if ( p1.X <= Math.Max( p.p1.X, p.p2.X ) )
                                                            li1 = (_s15_)line_points[p];
                                                if ( _f20a2_( p.p1.Y, p2.Y ) )
                                                    if ( p2.X >= Math.Min( p.p1.X, p.p2.X ) )
                                                        if ( p2.X <= Math.Max( p.p1.X, p.p2.X ) )
                                                            li2 = (_s15_)line_points[p];
                                            }
                                            else
                                            {
                                                if ( _f20a2_( p.p1.X, p1.X ) )
                                                    if ( p1.Y >= Math.Min( p.p1.Y, p.p2.Y ) )
                                                        if ( p1.Y <= Math.Max( p.p1.Y, p.p2.Y ) )
                                                            li1 = (_s15_)line_points[p];
                                                if ( _f20a2_( p.p1.X, p2.X ) )
                                                    if ( p2.Y >= Math.Min( p.p1.Y, p.p2.Y ) )
                                                        if ( p2.Y <= Math.Max( p.p1.Y, p.p2.Y ) )
                                                            li2 = (_s15_)line_points[p];
                                            }
                                            // An insertion needs both connectors on the same line,
                                            // a line that neither starts nor ends at this
                                            // component, and equal _f1d68_ on con1 and the line's
                                            // connector.
                                            if ( li1.line != null && li2.line != null )
                                                if ( li1.line == li2.line )
                                                    if ( li1.line.connector.component != tri )
                                                        if ( li1.line.connector.connection.component != tri )
                                                            if ( con1._f1d68_ == li1.line.connector._f1d68_ )
                                                            {
                                                                li1.line._f26be_( this, tri, con1, con2, li1._f2b0_, li2._f2b0_, color, thickness, style );
                                                                inserted = true;
                                                                // Leaves only the segment scan. Other pairs and the
                                                                // other axis of the same component are still
                                                                // examined.
                                                                break;
                                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return inserted;
        }
        /// <summary>
        //  Removes a component inserted into a line from the circuit.
        /// </summary>
        public bool _f20a6_( FTComponent term )
        {
            bool lock_taken;
            FTCircuit circ = default;
            try
            {
                // The circuit instance is locked, and the finally block releases it only if Enter
                // actually took the lock, including on the early return below.
                lock_taken = false;
                try
                {
                    Monitor.Enter( circ = this, ref lock_taken );
                    if ( Components.Contains( term ) )
                    {
                        List<FTConnector> cons = term._f2af6_();
                        // Removal needs exactly two connectors from _f2af6_ and a true result from
                        // _f24c5_ for them. Otherwise the component stays and false is returned.
                        if ( cons.Count == 2 )
                        {
                            FTConnector c1 = cons[0];
                            FTConnector c2 = cons[1];
                            if ( term._f24c5_( c1, c2 ) )
                            {
                                // The components returned by _f2aef_ are removed before the
                                // component itself.
                                FTCircuit._cee_<FTComponent> del_comps = term._f2aef_();
                                foreach ( FTComponent t in del_comps ) Components.Remove( t );
                                Components.Remove( term );
                                return true;
                            }
                        }
                    }
                }
                finally { if ( lock_taken ) Monitor.Exit( circ ); }
            }
            catch { }
            return false;
        }
        /// <summary>
        //  Moves a line insertion component to a new center and inserts it into the line again.
        /// </summary>
        public bool _f20a7_( FTComponent tri, PointD new_center, FTLine line, int segment )
        {
            bool lock_taken;
            FTCircuit circ = default;
            try
            {
                lock_taken = false;
                try
                {
                    Monitor.Enter( circ = this, ref lock_taken );
                    // Checked before anything else, so a vertical target segment returns false
                    // without touching the component.
                    if ( !line._f2692_( segment ).IsHorizontal ) return false; // only horizontal line segments take insertion components
                    if ( Components.Contains( tri ) )
                    {
                        List<FTConnector> cons = tri._f2af6_();
                        if ( cons.Count > 1 )
                        {
                            FTConnector new_in_con = null;
                            FTConnector new_eg_con = null;
                            // The connector whose _f2b2c_ returns 4 serves as the inlet and the
                            // one returning 6 as the outlet. If several match, the last one wins.
                            foreach ( FTConnector con in cons )
                            {
                                if ( con._f2b2c_() == 4 )
                                    new_in_con = con;
                                else if ( con._f2b2c_() == 6 )
                                    new_eg_con = con;
                            }
                            if ( new_in_con != null && new_eg_con != null )
                            {
                                if ( tri._f24c5_( new_in_con, new_eg_con ) )
                                {
                                    // The origin is set so that the component is centered on
                                    // new_center. Example: center (100, 50) with extent 20 x 10
                                    // gives origin (90, 45).
                                    tri.GraphProps.origin = new PointD( new_center.X - tri.GraphProps.extent.Width / 2, new_center.Y - tri.GraphProps.extent.Height / 2 );
                                    // Each connector's own line, or else its counterpart's line,
                                    // is refreshed with _f26b0_ before reinsertion.
                                    foreach ( FTConnector c in cons )
                                        if ( c.line != null )
                                            c.line._f26b0_();
                                        else if ( c.connection != null && c.connection.line != null )
                                            c.connection.line._f26b0_();
                                    // Both connectors go to the same segment, and the line's own
                                    // color, thickness and style are reused.
                                    return line._f26be_( this, tri, new_in_con, new_eg_con,
                                        segment, segment, line.GraphProps.color, line.GraphProps.thickness, line.GraphProps.style );
                                }
                            }
                        }
                    }
                }
                finally { if ( lock_taken ) Monitor.Exit( circ ); }
            }
            catch { }
            return false;
        }
        /// <summary>
        //  Looks up the displayed description for the user description; returns true if it changed.
        /// </summary>
        public bool _f2118_( SharedResources._c11f_ translations )
        {
            try
            {
                // Kept so the result can tell whether the displayed text changed. Example: no
                // description and a previous null give null again and return false.
                string old_text = _f2117_;
                // Without a non-empty description or a matching translation key, the displayed
                // text is cleared to null.
                if ( !string.IsNullOrEmpty( _f2116_ ) && translations != null && translations._f1917_.ContainsKey( _f2116_ ) )
                    _f2117_ = translations._f1917_[_f2116_];
                else
                    _f2117_ = null;
                return old_text != _f2117_;
            }
            catch { }
            return false;
        }
        /// <summary>
        //  Registers the circuit, its attributes and its components in the table by ID.
        /// </summary>
        public void _f2133_( Hashtable table )
        {
            // Indexer assignment overwrites any entry with the same ID. Attributes and components
            // then register themselves in the same table, with this circuit passed along.
            table[ID] = this;
            if ( _f2ae9_ != null )
            {
                foreach ( FTComponent.ComponentAttribute art in _f2ae9_ )
                    art._f2133_( table, this );
            }
            if ( Components != null )
            {
                foreach ( FTComponent comp in Components )
                    comp._f2133_( table, this );
            }
        }
        /// <summary>
        //  Creates a table of the circuit objects by ID.
        /// </summary>
        public Hashtable _f2133_()
        {
            // The capacity is taken from _f2113_.
            Hashtable table = new Hashtable( _f2113_ );
            _f2133_( table );
            return table;
        }
        /// <summary>
        //  Gets the description.
        /// </summary>
        public string description
        {
            get
            {
                try
                {
                    // Falls back to the file name without its extension. If Path throws, the raw
                    // file_name is returned.
                    return ( _f2116_ != null && _f2116_.Length > 0 ) ? _f2116_ : Path.GetFileNameWithoutExtension( file_name );
                }
                catch { }
                return file_name;
            }
            set
            {
                // Both fields take the value, so the displayed text equals the raw description
                // until _f2118_ looks it up again.
                _f2116_ = value;
                _f2117_ = value; ;
            }
        }

        public string _f211c_
        {
            get
            {
                // The displayed text is trimmed of tabs only. _f211d_ is prefixed with two spaces.
                // Example: _f211d_ "3" and _f2117_ "\tPump\t" give "3  Pump".
                string title = !string.IsNullOrEmpty( _f2117_ ) ? _f2117_.Trim( '\t' ) : description;
                if ( !string.IsNullOrEmpty( _f211d_ ) )
                    title = _f211d_ + "  " + title;
                return title;
            }
        }
        public string _f211e_
        {
            get
            {
                // Order of choice is _f211d_, then description, then an empty string, so the
                // result is never null.
                if ( !string.IsNullOrEmpty( _f211d_ ) )
                    return _f211d_;
                if ( !string.IsNullOrEmpty( description ) )
                    return description;
                return "";
            }
        }
        /// <summary>
        //  Gets the password.
        /// </summary>
        public string password
        {
            get
            {
                return _f211f_;
            }
            set
            {
                // The getter's current value is compared, not the new one: once the password
                // equals SharedResources._f2557_, the setter leaves it unchanged.
                if ( password != SharedResources._f2557_ )
                    _f211f_ = value;
            }
        }
        /// <summary>
        /// True when _f1112_ is null or empty. _f213f_ and _f2140_ consult the tree node only in
        /// that case.
        /// </summary>
        public bool _f2130_ => string.IsNullOrEmpty( _f1112_ );
        /// <summary>
        //  Gets or sets the basic unit of length.
        /// </summary>
        public double _f1ddc_ // basic unit of circuit length
        {
            get
            {
                // Without a component collection the unit reads as 1 and assignments are ignored.
                if ( Components == null )
                    return 1;
                return Components._f1ddc_;
            }
            set
            {
                if ( Components != null )
                    Components._f1ddc_ = value;
            }
        }
        /// <summary>
        /// Adjusts the connector lines of a component and of its subcomponents.
        /// </summary>
        public void _f2134_( List<RectangleD> rects, SetStatusTextDelegate set_status, FTComponent comp )
        {
            try
            {
                // The rectangle list stops growing once it reaches 200 entries. The same limit
                // applies in the reroute loop below.
                if ( rects != null && rects.Count < 200 )
                {
                    foreach ( FTConnector con in comp )
                        if ( rects.Count < 200 && con.connection != null && con.line != null && con.line.GraphProps.point != null )
                            con.line._f269a_( rects );
                }
                // First pass: for lines owned by this component's connectors, the line's last
                // point, shifted by the line connector's origin, is compared with the far
                // connector's origin. On a mismatch the line is moved by the offset.
                foreach ( FTConnector con in comp )
                {
                    FTConnector con_of_line = con;
                    if ( con_of_line.connection != null && con_of_line.line != null && con_of_line.line.GraphProps.point != null )
                    {
                        PointD con_drr_on_tri_hood = con._f2b37_;
                        FTConnector con_of_tri = con_of_line.connection;
                        PointD con_drr_on_tri = con_of_tri._f2b37_;
                        PointD last_point = con_of_line.line.GraphProps.point[con_of_line.line.GraphProps.point.Count - 1];
                        // The offset is the difference of each connector's origin minus its
                        // _f2b37_ point. Example X: 50 - 48 and 30 - 30 give 2 - 0 = 2.
                        double x_offset = ( con.Origin.X - con_drr_on_tri_hood.X ) - ( con_of_tri.Origin.X - con_drr_on_tri.X );
                        double y_offset = ( con.Origin.Y - con_drr_on_tri_hood.Y ) - ( con_of_tri.Origin.Y - con_drr_on_tri.Y );
                        last_point.Offset( con_of_line.Origin );
                        if ( !FTCompare._f2c54_( last_point, con_of_tri.Origin ) )
                            con_of_line._f2b52_( con, x_offset, y_offset );
                    }
                }
                // Second pass does the same for lines owned by the counterpart connectors that end
                // at this component.
                foreach ( FTConnector con in comp )
                {
                    FTConnector con_of_tri = con.connection;
                    if ( con_of_tri != null && con_of_tri.line != null && con_of_tri.line.GraphProps.point != null )
                    {
                        PointD con_drr_on_tri_hood = con._f2b37_;
                        PointD con_drr_on_tri = con_of_tri._f2b37_;
                        PointD last_point = con_of_tri.line.GraphProps.point[con_of_tri.line.GraphProps.point.Count - 1];
                        double x_offset = ( con.Origin.X - con_drr_on_tri_hood.X ) - ( con_of_tri.Origin.X - con_drr_on_tri.X );
                        double y_offset = ( con.Origin.Y - con_drr_on_tri_hood.Y ) - ( con_of_tri.Origin.Y - con_drr_on_tri.Y );
                        last_point.Offset( con_of_tri.Origin );
                        if ( !FTCompare._f2c54_( last_point, con.Origin ) )
                            con_of_tri._f2b52_( con, x_offset, y_offset );
                    }
                }

                // Each owned line is refreshed, rerouted with rectangles from _f24b2_ for the
                // parent ID (0 when there is no parent), and refreshed again.
                foreach ( FTConnector con in comp )
                    if ( con.connection != null && con.line != null && con.line.GraphProps.point != null )
                    {
                        con.line._f26b0_();
                        long parent_id = ( comp._f2a3b_ == null ? 0 : comp._f2a3b_.ID );
                        List<RectangleD> parent_rects = _f24b2_( con, false, false, parent_id );
                        con._f2b70_( set_status, parent_rects );
                        con.line._f26b0_();
                        if ( rects != null && rects.Count < 200 )
                            con.line._f269a_( rects );
                    }
                // Recurses into the subcomponents listed in _f2a35_ with the same shared rectangle
                // list.
                if ( comp._f2a35_ != null && comp._f2a35_.Count > 0 )
                {
                    foreach ( FTComponent tri in comp._f2a35_ )
                        _f2134_( rects, set_status, tri );
                }
            }
            catch { }
        }

        public _c1d4_._c1d5_ _f1e91_( FTProject prj )
        {
            // An own value is returned when it is not inherited. Without a project, tree or node,
            // the shared default is used. Otherwise the tree node's value is returned. The next
            // three getters follow the same order.
            if ( !_f202e_.inherit ) return _f202e_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f202e_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f202e_;
            return node._f3269_;
        }

        public _c1d4_._c1d6_ _f1e92_( FTProject prj )
        {
            if ( !_f202f_.inherit ) return _f202f_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f202f_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f202f_;
            return node._f326a_;
        }

        public _c1d4_._c1d7_ _f2137_( FTProject prj )
        {
            if ( !_f2030_.inherit ) return _f2030_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f2030_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f2030_;
            return node._f326b_;
        }

        public _c1d4_._c1d8_ _f2138_( FTProject prj )
        {
            if ( !_f2031_.inherit ) return _f2031_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f2031_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f2031_;
            return node._f326c_;
        }

        public string _f2139_( FTProject prj )
        {
            // Governed by _f203d_ rather than an inherit field. _f213a_ and _f213e_ use the same
            // flag.
            if ( !_f203d_ )
                return _f110e_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f110e_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f110e_;
            return node._f3280_;
        }

        public bool _f213a_( FTProject prj )
        {
            if ( !_f203d_ )
                return _f110f_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f110f_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f110f_;
            return node._f3281_;
        }
        /// <summary>
        //  Gets the designation format for the given designating system.
        /// </summary>
        public string _f213b_( FTProject prj, FTComponent.DesignatingSystem system )
        {
            // Unlike the designation loop above, the fluidic format is chosen only for _e16b_.
            // Every system other than _e16b_ and Electric gets _f262f_.
            DesignationFormat format = _f213d_( prj );
            if ( system == FTComponent.DesignatingSystem._e16b_ )
                return format.fluidic;
            else if ( system == FTComponent.DesignatingSystem.Electric )
                return format.electric;
            return format._f262f_;
        }

        public FTTreeNode _f213c_( FTProject prj )
        {
            // Returns the node from _f3289_ only when the format is inherited and a tree node
            // exists, and null otherwise.
            if ( !_f203c_.inherit ) return null;
            if ( prj == null || prj._f32a9_ == null ) return null;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return null;
            return node._f3289_();
        }
        public DesignationFormat _f213d_( FTProject prj )
        {
            if ( !_f203c_.inherit ) return _f203c_;
            // A new DesignationFormat(true) is the fallback when there is no project or node.
            if ( prj == null || prj._f32a9_ == null ) return new DesignationFormat( true );
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return new DesignationFormat( true );
            return node._f3282_;
        }

        public FTTreeNode _f213e_( FTProject prj )
        {
            if ( !_f203d_ ) return null;
            if ( prj == null || prj._f32a9_ == null ) return null;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return null;
            return node._f328a_();
        }

        public string _f213f_( FTProject prj )
        {
            // An own value is used when it is set, or whenever _f1112_ is non-empty, in which case
            // the own value is returned even if it is null.
            if ( _f1114_ != null || !_f2130_ )
                return _f1114_;
            if ( prj == null || prj._f32a9_ == null )
                return !_f2130_ ? "" : SharedResources._f259f_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null )
                return !_f2130_ ? "" : SharedResources._f259f_;
            return node._f3284_();
        }

        public string _f2140_( FTProject prj )
        {
            if ( _f1113_ != null || !_f2130_ )
                return _f1113_;
            if ( prj == null || prj._f32a9_ == null )
                return !_f2130_ ? "" : SharedResources._f259e_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null )
                return !_f2130_ ? "" : SharedResources._f259e_;
            return node._f3285_();
        }

        public string _f2141_( FTProject prj )
        {
            // Only a null _f1112_ defers to the tree node or SharedResources._f259d_. An empty
            // string is returned as it is.
            if ( _f1112_ != null )
                return _f1112_;
            if ( prj == null || prj._f32a9_ == null ) return SharedResources._f259d_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return SharedResources._f259d_;
            return node._f3286_();
        }

        /// <summary>
        //  Gets the basic unit of length, from the project tree node if _f2132_ is set.
        /// </summary>
        public double _f2142_( FTProject prj )
        {
            // The tree node's value is used only when _f2132_ is set and the node can be found.
            // Otherwise the circuit's own unit is used.
            if ( !_f2132_ || prj == null || prj._f32a9_ == null )
                return _f1ddc_;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return _f1ddc_;
            return node._f3287_();
        }

        public string _f2143_( FTProject prj )
        {
            // The own part wins when it is non-null, then comes the tree node's part, then null.
            // _f2074_ uses these three getters for its circuit-level parts.
            if ( _f668_ != null )
                return _f668_;
            if ( prj == null || prj._f32a9_ == null )
                return null;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null )
                return null;
            return node._f328b_();
        }

        public string _f2144_( FTProject prj )
        {
            if ( _f66a_ != null )
                return _f66a_;
            if ( prj == null || prj._f32a9_ == null ) return null;
            FTTreeNode node = prj._f32a9_._f18f9_( this ); if ( node == null ) return null;
            return node._f328c_();
        }

        public string _f2145_( FTProject prj )
        {
            if ( _f669_ != null )
                return _f669_;
            if ( prj == null || prj._f32a9_ == null ) return null;
            FTTreeNode node = prj._f32a9_._f18f9_( this );
            if ( node == null ) return null;
            return node._f328d_();
        }
        /// <summary>
        //  Adjusts the circuit unit length without changing its visual dimension.
        /// </summary>
        public static bool _f2146_( _cee_<FTComponent> comps, double new_basic_unit )
        {
            // Nothing changes and false is returned when comps is null or the new unit equals the
            // current one by _f2c54_.
            double old_unit = comps != null ? comps._f1ddc_ : 1;
            if ( comps != null && !FTCompare._f2c54_( new_basic_unit, old_unit ) )
            {
                // Ratio of new to old unit. Example: from 1 to 2.5 gives 2.5.
                double scale_factor = new_basic_unit / old_unit;
                foreach ( FTComponent tri in comps )
                {
                    // Only components on a layer above 0 are scaled and refreshed. The others keep
                    // their geometry.
                    if ( tri.GraphProps.layer > 0 )
                    {
                        tri.GraphProps._f2761_( scale_factor, false, true );
                        tri._f20a1_();
                    }
                }
                comps._f1ddc_ = new_basic_unit;
                return true;
            }
            return false;
        }
        /// <summary>
        //  Adjusts the circuit unit length without changing its visual dimension.
        /// </summary>
        public bool _f2146_( double new_basic_unit )
        {
            // When Components is null, the getter reads 1 and the setter ignores values, so the
            // comparison is made against 1.
            if ( !FTCompare._f2c54_( new_basic_unit, _f1ddc_ ) )
            {
                if ( Components != null )
                    _f2146_( Components, new_basic_unit );
                _f1ddc_ = new_basic_unit;
                return true;
            }
            return false;
        }
        /// <summary>
        //  Updates the component attributes from the given records and marks the circuit as changed.
        /// </summary>
        public void _f6e4_( List<_c1eb_._c1f1_> records, string lang )
        {
            // Null records leave the components untouched and do not set the changed flag.
            if ( records != null )
            {
                _f2148_( Components, records, lang, null );
                SetChangedFlag();
            }
        }
    }
}

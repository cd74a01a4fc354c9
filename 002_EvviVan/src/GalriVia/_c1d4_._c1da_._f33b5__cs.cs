/*
 * Private helpers for turning circuits into text lines for a simulation model. Pointer-based
 * C-style string primitives support prefix decisions on identifiers, and get_mo_sym_value maps
 * symbolic parameter values to numeric or boolean text. Other helpers normalize directional valve
 * layers and remap hydraulic source connectors by walking the connection graph. Grafcet components
 * are assigned to enclosing sub-grafcets, and class chains reached through _fc9e_._f2e07_ and
 * _f2d23_ are searched for port lists and macro ports. Connect lines are emitted at most once per
 * unordered connector pair, and an OPC device wait and a collection of used EasyPort devices round
 * out the set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using EasyPort;

namespace GalriVia
{
    public partial class _c1d4_
    {
        public partial class _c1da_ : IEnumerable, IDisposable
        {
            /// <summary>
            /// Only the sign is used, and callers only test for 0; string.CompareTo is
            /// culture-aware and throws if a is null.
            /// </summary>
            private static int strcmp( string a, string b )
            {
                return a.CompareTo( b );
            }

            // Lightweight C compatibility functions
            private static unsafe char* strchr( char* a, char b )
            {
                // Scans up to the NUL terminator and returns a pointer to the first b, or null.
                // Searching for '\0' itself returns null because the loop stops before testing it.
                for( ; *a != 0; ++a )
                    if( *a == b )
                        return a;
                return null;
            }

            /// <summary>
            /// Copies up to and including the terminator, so the destination must hold strlen(b)+1
            /// chars.
            /// </summary>
            private static unsafe void strcpy( char* a, char* b )
            {
                while( (*a++ = *b++) != 0 );
            }

            private static unsafe void memcpy( char* a, char* b, int len )
            {
                // Copies exactly len chars and ignores terminators; len of 0 or less copies
                // nothing.
                for( int i = 0 ; i < len ; i++ )
                    *a++ = *b++;
            }

            private static bool isdigit( char c )
            {
                // ASCII digits only; other Unicode digits are rejected.
                return c >= '0' && c <= '9';
            }

            private static bool isalpha( char c )
            {
                // ASCII letters only.
                return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
            }

            private static unsafe bool add_prefix( char* str, char* end )
            {
                // Strings starting with 'X', or starting with 'G' and containing '@' anywhere
                // before the NUL, never get a prefix. Note that the '@' search may look past end.
                if( (*str == 'X') || ((*str == 'G') && strchr( str, '@' ) != null) )
                    return false;
                // A prefix is needed when any char in [str, end) is not a digit, '.' or ','. For
                // example, "12.5" and "1,0" give false, "R1" gives true, and an empty range gives
                // false.
                for( char* p = str ; p < end ; ++p )
                    if( !isdigit( *p ) && *p != '.' && *p != ',' )
                        return true;
                return false;
            }

            private static unsafe int strlen( char* p )
            {
                int i = 0;
                while( *p++ != '\0' )
                    i++;
                return i;
            }

            private static bool is_ident_char( char c )
            {
                // Identifier chars also include '@', '$', '_' and '.', so dotted names count as
                // one identifier.
                return isalpha(c) || isdigit(c) || c == '@' || c == '$' || c == '_' || c == '.';
            }

            private string get_mo_sym_value( _c166_._c167_._c194_ param, string class_name, bool mo_file )
            {
                try
                {
                    // The value mapping on the parameter wins over the fixed table below.
                    string v = param._f2def_();

                    if( param.mo_value_mapping != null && param.mo_value_mapping.ContainsKey(v) )
                        return param.mo_value_mapping[v].ToString();

                    // mo_file selects the literal form: "true"/"false" when set, "1"/"0"
                    // otherwise, for both upper-case and capitalized spellings.
                    if( strcmp( v, "TRUE" ) == 0 )
                        return mo_file ? "true" : "1";
                    else if( strcmp( v, "FALSE" ) == 0 )
                        return mo_file ? "false" : "0";
                    else if( strcmp( v, "True" ) == 0 )
                        return mo_file ? "true" : "1";
                    else if( strcmp( v, "False" ) == 0 )
                        return mo_file ? "false" : "0";

                    else if( strcmp( v, "OPEN" ) == 0 )
                    {
                        // OPEN depends on the class: "1" for the two named valve groups, "0" for
                        // every other class.
                        if( class_name == "Pneu.ValveGroup.TAA_FS4" || class_name == "Pneu.ValveGroup.TAB_FS4" )
                            return "1";
                        else
                            return "0";
                    }
                    else if( strcmp( v, "CLOSED" ) == 0 )
                        return "1";
                    else if( strcmp( v, "BLOCKED" ) == 0 )
                        return "2";
                    else if( strcmp( v, "A->B" ) == 0 )
                        return "0";
                    else if( strcmp( v, "A->C" ) == 0 )
                        return "1";

                    else if( strcmp( v, "L->R" ) == 0 )
                        return "1";
                    else if( strcmp( v, "R->L" ) == 0 )
                        return "-1";
                    else if( strcmp( v, "NA" ) == 0 )
                        return "0";
                    else if( strcmp( v, "LEFT" ) == 0 )
                        return "1";
                    else if( strcmp( v, "MIDDLE" ) == 0 )
                        return "2";
                    else if( strcmp( v, "RIGHT" ) == 0 )
                        return "3";
                    else if( strcmp( v, "OUTSIDE" ) == 0 )
                        return "0";
                    else if( strcmp( v, "INSIDE" ) == 0 )
                        return "1";
                    else if( strcmp( v, "INSIDE_ON" ) == 0 )
                        return "2";
                    else if( strcmp( v, "NORMAL" ) == 0 )
                        return "0";
                    else if( strcmp( v, "NORMAL_M" ) == 0 )
                        return "1";
                    else if( strcmp( v, "INVERSE" ) == 0 )
                        return "2";
                    else if( strcmp( v, "INVERSE_M" ) == 0 )
                        return "3";
                    else if( strcmp( v, "OFF" ) == 0 )
                        return "0";
                    else if( strcmp( v, "ON" ) == 0 )
                        return "1";
                    else if( strcmp( v, "true" ) == 0 )
                        return v;
                    else if( strcmp( v, "false" ) == 0 )
                        return v;
                    else
                        return v;    // Probably a string
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// Returns the _f26fc_ number for components whose class _f1239_ contains
            /// "Pneu.DirectionalValve" or "Hyd.DirectionalValve", and 0 otherwise or on exception.
            /// As a side effect it normalizes their graphics.
            /// </summary>
            private int _f33c2_( FTComponent comp )
            {
                int number = 0;
                try
                {
                    if( component_class.ContainsKey( comp ) )
                    {
                        // Get directional valve notation
                        //
                        _c166_._c167_ cl = component_class[comp];
                        if( cl._f1239_.Contains("Pneu.DirectionalValve") || cl._f1239_.Contains("Hyd.DirectionalValve") )
                        {
                            number = comp._f26fc_();

                            // Make sure that the component is in zero rotation
                            //
                            if( comp._f2a45_ || comp._f2a46_ )
                                comp.GraphProps._f2764_( comp.GraphProps._f2763_( "CAM" ) );

                            // Sanitize layers to remove positioning errors on flipping objects
                            //
                            foreach( FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers )
                                if( !layer.name.StartsWith("CON") && !FTCompare._f2c54_( layer._f3dc_, 0 ) )
                                {
                                    // Adjust connectors to symbols that are offset
                                    if( layer._f2884_ != null )
                                    {
                                        foreach( FTConnector c in layer._f2884_ )
                                            if( c._f2b1b_ != null )
                                            {
                                                // The offset is negated and rotated by the component
                                                // rotation: _f3dc_ of 5 gives (-5,0) before
                                                // rotation. _f2720_ is then synced to the new
                                                // origin.
                                                PointD opos = new PointD( -layer._f3dc_, 0 );
                                                c._f2b1b_.GraphProps.origin.Offset( FTObject._f26cc_( comp.GraphProps.rotation, opos ) );
                                                c._f2b1b_.GraphProps._f2720_ = c._f2b1b_.GraphProps.origin;
                                            }
                                    }
                                    // Zeroing the offset means a second call leaves the layers
                                    // untouched.
                                    layer._f3dc_ = 0;
                                }
                        }
                    }
                }
                catch
                {
                }
                return number;
            }

            /// <summary>
            /// Depth-first walk from con through its connection. It returns the first connector
            /// whose component has _f26ec_ set, and passes through components of type _e133_ via
            /// their other connectors. Chains of consecutive _e133_ components are followed because
            /// each step recurses. visited is shared across branches, and adding an already visited
            /// connector throws into the catch, which returns null for that branch.
            /// </summary>
            private FTConnector FindEndConnector( FTConnector con, Dictionary<FTConnector, bool> visited )
            {
                try
                {
                    visited.Add( con, true );
                    if( con.connection != null && !visited.ContainsKey( con.connection ) && con.connection.component != null )
                    {
                        if( con.connection.component._f26ec_ )
                            return con.connection;
                        if( con.connection.component._f26c6_ == FTObject.ObjectType._e133_ )
                        {
                            // Follow linear components for one level
                            foreach( FTConnector c in con.connection.component )
                                if( c.connection != null && !visited.ContainsKey( c.connection ) )
                                {
                                    FTConnector result = FindEndConnector( c, visited );
                                    if( result != null )
                                        return result;
                                }
                        }
                    }
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// For _f26ee_ components, identifiers are renamed when GC_T_in leads to GC_S_in; when
            /// GC_T_out instead leads to GC_S_out, the original assignment is restored. When
            /// neither walk finds such an end, the identifiers stay as they are.
            /// </summary>
            private void _f33c4_( FTComponent comp )
            {
                try
                {
                    if( comp._f26ee_ )
                    {
                        // Hydraulic constant pressure source is sometimes swapped
                        // Remap if no path between source and drain is present
                        //
                        FTConnector con_a = comp._f2afc_( "GC_T_in" );
                        FTConnector con_b = comp._f2afc_( "GC_T_out" );
                        if( con_a != null && con_b != null && con_a != con_b )
                        {
                            Dictionary<FTConnector, bool> visited = new Dictionary<FTConnector, bool>();
                            FTConnector test_a = FindEndConnector( con_a, visited );
                            if( test_a != null && test_a._f2b21_ == "GC_S_in" )
                            {
                                con_a._f2b21_ = "GC_T_out";
                                con_b._f2b21_ = "GC_T_in";
                                return;
                            }
                            // The visited set must be reset, or connectors from the first walk
                            // would block the second.
                            visited.Clear();
                            FTConnector test_b = FindEndConnector( con_b, visited );
                            if( test_b != null && test_b._f2b21_ == "GC_S_out" )
                            {
                                con_a._f2b21_ = "GC_T_in";
                                con_b._f2b21_ = "GC_T_out";
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// True when the two connectors' components differ in _f2a3b_, counting exactly one
            /// null as different; both null, equal, or an exception (such as a missing component)
            /// gives false.
            /// </summary>
            private bool _f33c5_( FTConnector c1, FTConnector c2 )
            {
                try
                {
                    FTComponent p1 = c1.component._f2a3b_, p2 = c2.component._f2a3b_;
                    if( p1 == null && p2 == null ) return false;
                    if( p1 == null || p2 == null ) return true;
                    return p1 != p2;
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// Returns false only when two _f26f0_ components share a non-empty "name"; unnamed
            /// ones are ignored and exceptions still yield true.
            /// </summary>
            private bool _f33c6_( FTCircuit circ )
            {
                try
                {
                    // Pass 1: Check for duplicates and collect all subgrafcets
                    //
                    Dictionary<string, Rectangle> sgrafcets = new Dictionary<string, Rectangle>();
                    foreach( FTComponent c in circ.Components )
                        if( c._f26f0_ )
                        {
                            string n = c._f2633_._f2a22_( "name" );
                            if( !String.IsNullOrEmpty( n ) )
                            {
                                if( sgrafcets.ContainsKey( n ) )
                                    return false;
                                sgrafcets.Add( n, c.GraphProps._f2768_() );
                            }
                        }

                    // Pass 2: Surround graphs and assign its sub-grafcets
                    //
                    foreach( FTComponent c in circ.Components )
                        if( c._f26e5_ && !c._f26f0_ )
                            foreach( string n in sgrafcets.Keys )
                                if( sgrafcets[n].Contains( c.GraphProps._f2768_() ) )
                                {
                                    c._f2633_._f2a24_( "subGrafcet", n );
                                    break;
                                }
                }
                catch
                {
                }
                return true;
            }

            /// <summary>
            /// Comparison by length only: negative when a is shorter, 0 for equal lengths
            /// regardless of content.
            /// </summary>
            public int _f33c7_( string a, string b )
            {
                return a.Length - b.Length;
            }
            
            /// <summary>
            /// Returns the first cluster list containing ID (the same list object, not a copy), or
            /// null.
            /// </summary>
            private static List<long> _f33c8_( List<List<long>> connect_clusters, long ID )
            {
                try
                {
                    foreach( List<long> item in connect_clusters )
                        if( item.Contains( ID ) )
                            return item;
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// Walks the class chain from _fc9e_._f2e07_(comp) along _f2d23_ and reports whether
            /// any level defines _f2d29_; unlike HasMacroPorts, exceptions here propagate.
            /// </summary>
            private bool HasPortList( FTComponent comp )
            {
                if( comp == null )
                    return false;

                for( _c166_._c167_ c = _fc9e_._f2e07_( comp ) ; c != null ; c = c._f2d23_ ) 
                    if( c._f2d29_ != null )
                        return true;

                return false;
            }
            
            private bool IsInPortList( FTComponent comp, string con_ident )
            {
                if( comp == null )
                    return false;

                for( _c166_._c167_ c = _fc9e_._f2e07_( comp ) ; c != null ; c = c._f2d23_ ) 
                    if( c._f2d29_ != null )
                    {
                        // Split on spaces and tabs, so adjacent separators yield empty tokens that
                        // match only an empty con_ident.
                        string[] s = c._f2d29_.Split( " \t".ToCharArray() );
                        foreach( string st in s )
                            if( st == con_ident )
                                return true;
                    }

                return false;
            }
            
            private bool HasMacroPorts( FTComponent comp )
            {
                try
                {
                    if( comp == null )
                        return false;

                    for( _c166_._c167_ c = _fc9e_._f2e07_( comp ) ; c != null ; c = c._f2d23_ ) 
                        if( c._f2d2a_ != null )
                            return true;
                }
                catch
                {
                }

                return false;
            }
            
            /// <summary>
            /// "Q" is an output on any non-null component; "B" only on class "Digital.Logo.Switch".
            /// A null _f2633_ throws into the catch, giving false for "B" but not for "Q".
            /// </summary>
            private bool IsOutputConnector( FTComponent comp, string con_ident )
            {
                try
                {
                    if( comp == null )
                        return false;

                    if( con_ident == "Q" )
                        return true;

                    if( con_ident == "B" && comp._f2633_.MoName == "Digital.Logo.Switch" )
                        return true;
                }
                catch
                {
                }
                return false;
            }

            private bool IsMacroOutputPort( FTConnector con )
            {
                // Check if connector refers to macro output-port
                //
                try
                {
                    FTComponent comp = con.component;
                    if( comp != null && comp._f2633_ != null && !String.IsNullOrEmpty( comp._f2633_.MoName ) )
                    {
                        for( _c166_._c167_ c = _fc9e_._f2e07_( comp ) ; c != null ; c = c._f2d23_ ) 
                            if( c._f2d2a_ != null )
                                foreach( string input in c._f2d2a_ )
                                {
                                    string[] s = input.Split( " \t".ToCharArray() );
                                    // Only the last token of each _f2d2a_ entry counts as the
                                    // output: for the entry "A B Q", only Q matches.
                                    if( s.Length > 0 && con._f2b21_ == s[s.Length-1] )
                                        return true;
                                }
                    }
                }
                catch
                {
                }
                return false;
            }
            
            private bool IsMacroInputPort( FTConnector con )
            {
                // Check if connector refers to macro input-port
                //
                try
                {
                    FTComponent comp = con.component;
                    if( comp != null && comp._f2633_ != null && !String.IsNullOrEmpty( comp._f2633_.MoName ) )
                    {
                        string class_name = comp._f2633_.MoName;
                        // Looks up the chain by class name rather than by component, unlike
                        // IsMacroOutputPort.
                        for( _c166_._c167_ c = _fc9e_._f2e07_( class_name ) ; c != null ; c = c._f2d23_ ) 
                            if( c._f2d2a_ != null )
                                foreach( string input in c._f2d2a_ )
                                {
                                    string[] s = input.Split( " \t".ToCharArray() );
                                    if( s.Length > 0 )
                                    {
                                        // Matching the last token returns false at once and stops
                                        // the search, even if a later entry lists the same
                                        // identifier as an input. For "A B Q", A and B give true
                                        // and Q gives false.
                                        if( con._f2b21_ == s[s.Length - 1] )
                                            return false;    // This is an output port
                                        foreach( string c_ident in s )
                                            if( con._f2b21_ == c_ident )
                                                return true;
                                    }
                                }
                    }
                }
                catch
                {
                }
                return false;
            }
                
            /// <summary>
            /// True if the identifier is any token of any _f2d2a_ entry along the chain, without
            /// distinguishing inputs from outputs.
            /// </summary>
            private bool IsMacroPort( string class_name, FTConnector con )
            {
                if( String.IsNullOrEmpty( class_name ) || String.IsNullOrEmpty( con._f2b21_ ) )
                    return false;

                for( _c166_._c167_ c = _fc9e_._f2e07_( class_name ) ; c != null ; c = c._f2d23_ ) 
                    if( c._f2d2a_ != null )
                        foreach( string input in c._f2d2a_ )
                        {
                            string[] s = input.Split( " \t".ToCharArray() );
                            foreach( string c_ident in s )
                                if( c_ident == con._f2b21_ )
                                    return true;
                        }

                return false;
            }

            private bool _f33d4_( cOPCDAReadWrite device )
            {
                try
                {
                    DateTime start_time = DateTime.Now;
                    // Polls _f2bda_ every 200 ms for about 3 seconds, blocking the calling thread,
                    // and returns the flag's final value.
                    while( !device._f2bda_ && DateTime.Now.Subtract( start_time ).TotalSeconds < 3 )
                        Thread.Sleep( 200 );
                    return device._f2bda_;
                }
                catch
                {
                }
                return false;
            }

            private bool _f33d5_( _c1d4_._c1d9_ device )
            {
                try
                {
                    // A device counts as ready only when Service is non-null; an exception gives
                    // false.
                    return device.Service != null;
                }
                catch
                {
                }
                return false;
            }

            private static string GetConnectSuffix( FTConnector con )
            {
                try
                {
                    // Appends the text from _c1eb_._f3765_ for the connector's _f1d68_ as a quoted
                    // suffix. Any exception falls back to a bare ");".
                    return ") \"" + _c1eb_._f3765_( con._f1d68_ ) + "\";";
                }
                catch
                {
                }
                return ");";
            }

            private static string _f33d7_( FTObject._c297_ type )
            {
                try
                {
                    // Same suffix format as GetConnectSuffix, but built from a type value
                    // directly.
                    return ") \"" + _c1eb_._f3765_( type ) + "\";";
                }
                catch
                {
                }
                return ");";
            }

            private void _f33d9_( List<string> lines, Dictionary<string, bool> connects, string c1, string c2, FTConnector con )
            {
                string test = c1 + ", " + c2;
                if( connects.ContainsKey( test ) )
                    return;
                // Both orderings are marked, so connecting "a.p","b.n" and later "b.n","a.p" emits
                // only one line: _c1eb_._f36d9_ + "a.p, b.n" + suffix.
                connects[test] = connects[c2 + ", " + c1] = true;
                lines.Add( _c1eb_._f36d9_ + test + GetConnectSuffix( con ) );
            }

            private Dictionary<EasyPort.EPInterface.EasyPortDevice, bool> GetUsedEPDevices()
            {
                // Used as a set, so a device serving both inputs and outputs appears once; null
                // maps are skipped and an exception returns what was collected so far.
                Dictionary<EasyPort.EPInterface.EasyPortDevice, bool> devices = new Dictionary<EasyPort.EPInterface.EasyPortDevice, bool>();
                try
                {
                    if( parameter_easyport_outputs != null )
                    {
                        foreach( EasyPort.EPInterface.EasyPortDevice d in parameter_easyport_outputs.Values )
                            devices[d] = true;
                    }
                    if( parameter_easyport_inputs != null )
                    {
                        foreach( EasyPort.EPInterface.EasyPortDevice d in parameter_easyport_inputs.Values )
                            devices[d] = true;
                    }
                }
                catch
                {
                }
                return devices;
            }
        }
    }
}


/*
 * Reads one component element, and any components nested inside it, from the XML reader `input`
 * and builds an FTComponent from it. The element name picks the object type, and the attributes
 * are read while the reader still sits on the start tag. A symbol-library entry or an operation
 * type can then replace the object or change its type. Next the child elements are read one by
 * one: connectors, tables, parameters, terminals, cables, graphs, scales and nested components,
 * the last by calling this same method again. Defaults from a model definition are applied, the
 * first text shape is turned into a text box or bitmap, and the object is registered in `_f391e_`
 * and `components` unless its type is NA. The caller's dictionaries and lists are filled in along
 * the way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace GalriVia
{
    public partial class _c1eb_
    {

	/// <summary>
	/// Returns null, without reading anything, when the current element has no attributes.
	/// Otherwise it returns the built object, even one of type NA, which is never registered. The
	/// maps and lists passed in are shared with the recursive calls for nested elements, so all
	/// levels add to the same collections.
	/// </summary>
	private FTComponent _f37d8_( Dictionary<string, FTComponent.ComponentGraphics> _f391c_, Dictionary<string, string> flex_list_map,  Dictionary<string, string> static_table_map, Dictionary<string, FTComponent._c132_._c133_> mod_map, Dictionary<string, FTComponent> _f391e_, 
					FTCircuit._cee_<FTComponent> components, List<_s4f_> _f391f_, List<_s50_> _f384f_, Dictionary<long, long> logo_box_refs, 
					Dictionary<string, GalriVia.FTCircuit> sym_lib_graphics, Dictionary<string, string> _f391d_, Dictionary<string, string> old_designation_mapping )
	{
	    if( input.HasAttributes )
	    {
		var obj = new FTComponent( FTObject.ObjectType.Component );

		// These table holders stay null unless a matching child element is read in the loop below;
		// after the loop they decide the kind of text box a Table gets.
		FTCircuit._c100_ partlist_settings = null;
		FTCircuit._cf8_ cable_map = null;
		FTCircuit._cfd_ cable_list = null;
		FTCircuit._cfe_ cfd_list = null;
		FTCircuit._cf7_ coding_table = null;
		FTCircuit._cfe_ rpo_coding_table = null;
		FTCircuit._cff_ switching_tables = null;
		FTCircuit._cf6_ sections_list = null;
		FTCircuit._cf5_ static_table = null;
		string[] text_text = null;
		string text_language = null;
		// Kept as read, including its leading character, because it is the key this object gets in
		// `_f391e_` at the end.
		string old_id_str = _f3775_( _f35d0_, "" );
		
		bool is_group = false;
		// Element names not tested here keep the type the constructor set, Component.
		if( input.Name == _f3575_ )
		{
		    obj._f26c6_ = FTObject.ObjectType._e134_;
		    is_group = true;
		}
		else if( input.Name == _f3576_ )
		{
		    obj._f26c6_ = FTObject.ObjectType._e134_;
		    obj._f2a4b_ = true;
		    obj._f2a4e_ = _f3791_( _f3648_, false );
		}
		else if( input.Name == _f3574_ )
		    obj._f26c6_ = FTObject.ObjectType.Text;
		else if( input.Name == _f3646_ )
		    obj._f26c6_ = FTObject.ObjectType._ea6_;
		else if( input.Name == _f3647_ )
		    obj._f26c6_ = FTObject.ObjectType.Table;
		else if( input.Name == _f364d_ )
		    obj._f26c6_ = FTObject.ObjectType.Terminal;
		else if( input.Name == _f3651_ )
		    obj._f26c6_ = FTObject.ObjectType.TerminalStrip;
		else if( input.Name == _f3653_ )
		    obj._f26c6_ = FTObject.ObjectType._e139_;
		else if( input.Name == _f35ab_ )
		    obj._f26c6_ = FTObject.ObjectType.Cable;
		else if( input.Name == _f364c_ )
		    obj._f26c6_ = FTObject.ObjectType._e13a_;
		else if( input.Name == _f364a_ )
		    obj._f26c6_ = FTObject.ObjectType.FunctionalDiagram;
		else if( input.Name == _f364b_ )
		    obj._f26c6_ = FTObject.ObjectType._e13b_; // Skalenrahmen
		else if( input.Name == _f36f6_ )
		    obj._f26c6_ = FTObject.ObjectType._e13c_; // Diskrete Skala

		// These values are captured now because the reader moves past this start tag in the child
		// loop; they are only used when the text box is built after that loop.
		bool o = _f3791_( _f3621_, false );
		string p = "<...>";
		if( o ) p = _f3775_( _f35e1_, p );
		bool q = _f3791_( _f3624_, false );
		bool r = _f3778_( "frame-type", _f3554_ );
		bool s = _f3791_( _f368a_, true );
		bool t = _f3791_( _f368b_, false );
		string u = _f3775_( "bg-image", null );
		long[] linked_ids = null;
		if( _f371e_ || _f371f_ )
		{
		    linked_ids = _f378f_( _f3591_, null );
		    // Ids equal to the old id minus its first character are redirected to this object's
		    // new ID; for example, old id "x42" turns an entry 42 into `obj.ID`. This is done only
		    // when `_f371f_` is set and `_f371e_` is not.
		    if( !_f371e_ && linked_ids != null && old_id_str != null && old_id_str.Length > 1 )
		    {
			for( int idx = 0; idx < linked_ids.Length; idx++ )
			    if( linked_ids[idx].ToString() == old_id_str.Substring( 1 ) )
				linked_ids[idx] = obj.ID;
		    }
		}

		if( obj._f26c6_ == FTObject.ObjectType.Text )
		    obj._f2a38_ = _f378e_( _f3706_, 0 );

		if( _f3721_ )
		{
		    string fs_name = _f3775_( _f36a7_, null );
		    if( !String.IsNullOrEmpty( fs_name ) )
			obj._f26c5_ = fs_name;
		}

		string graph_ref = _f3775_( _f358f_, "" );
		// Only known, non-empty references attach graphics. After that, each connector enumerated
		// from the object gets its `component` back-reference set to this object.
		if( graph_ref != null && graph_ref.Length > 0 && _f391c_.ContainsKey( graph_ref ) )
		{
		    FTComponent.ComponentGraphics graph_props = _f391c_[graph_ref];
		    obj.GraphProps = graph_props;
		    foreach( FTConnector conn in obj )
			conn.component = obj;
		}

		string mod_ref = _f3775_( _f36f0_, "" );
		if( mod_ref != null && mod_ref.Length > 0 && mod_map.ContainsKey( mod_ref ) )
		{
		    obj._f2633_._f29fa_ = mod_map[mod_ref];
		    // Entries with a version below 1 are dropped, which also skips the embedded-definition
		    // handling further down.
		    if( obj._f2633_._f29fa_.version < 1 )
			obj._f2633_._f29fa_ = null;
		}

		// Symbole
		if( _f32ac_ )
		{
		    // Any exception inside this block ends it quietly, and whatever was applied up to that
		    // point stays in effect.
		    try
		    {
			string lib_ref = _f3775_( "symbol-lib-ref", "" );
			// The dictionary is looked up with the lower-cased reference, so its keys must be
			// lower case for a match.
			if( sym_lib_graphics != null && lib_ref.Length > 0 )
			    if( sym_lib_graphics.ContainsKey( lib_ref.ToLower() ) )
			{
			    // Every cloned object of the library entry goes into `components`. The loop then
			    // picks one clone to stand for this element; the rest remain as ordinary
			    // components.
			    FTCircuit._cee_<FTComponent> objs = sym_lib_graphics[lib_ref.ToLower()].Clone( true, true, true );
			    components.AddRange( objs );
			    FTComponent component = null;
			    foreach( FTComponent component1 in objs )
			    {
				if( component1._f2ae9_ != null )
				    component1._f2ae9_ = new List<FTComponent.ComponentAttribute>(); // Remove parameter descriptions
				// The braceless ifs below form one chain. A clone is taken only if it passes every
				// test, and among those the one with the larger `_f2af1_(Pneumatic)` value wins.
				if( ( component1._f26c6_ == FTObject.ObjectType.Component && !component1._f2a57_)
				    || component1._f2a4b_) // group enclosures
				
				if( component1._f2a73_)
				if( String.IsNullOrEmpty( component1.DKI.sym_name ) || component1.DKI.sym_name == lib_ref || component1.GroupParent == null )
				if( component == null || component1._f2af1_(FTObject._c297_.Pneumatic) > component._f2af1_(FTObject._c297_.Pneumatic))
				component = component1;
			    }
			    if( component != null )
			    {
				// From here on `obj` is the clone, so anything set earlier on the first object,
				// such as its type, graphics or name, does not carry over.
				obj = component;
				// The clone is shifted horizontally by -100000 minus its current origin X. With
				// origin X = 50, for example, the shift is -100050.
				obj._f2a52_()._f2a68_(-100000.0 - obj._f2a52_().GraphProps.origin.X,0 );
				obj.DKI.sym_name = lib_ref;
				// The clone is taken out here because it is added to `components` again at the end
				// of this method.
				components.Remove( component );
			    }
			}
			else
			{
			    // NA keeps the object out of `_f391e_` and `components` at the end; the missing
			    // reference is recorded in the shared table.
			    obj._f26c6_ = FTObject.ObjectType.NA;
			    SharedResources.symbols_missing[lib_ref] = true;
			}

			// Umgebungstext
			double vertical_pos = _f376f_( "vertical-position", 0 );
			if( vertical_pos != 0 )
			{
			    // The integer part counts 1200 and the fraction 3000 per unit, negated. For 2.5
			    // this gives -(2400 + 1500) = -3900. The shift passed is target minus current
			    // origin Y, so the origin ends at `offset_y`.
			    double offset_y = -(((int)vertical_pos)*600*2 + (vertical_pos-(int)vertical_pos)*1500*2);
			    obj._f2a52_()._f2a68_( 0, offset_y - obj.GraphProps.origin.Y );
			}
			if( _f3791_( "page-break", false))
			    obj.GraphProps._f273d_ = true;
			obj.GraphProps._f2742_ = _f376f_( "margin-left", 0 );
			obj.GraphProps._f2743_ = _f376f_( "margin-right", 0 );
			obj.GraphProps._f2744_ = _f376f_( "margin-top", 0 );
			obj.GraphProps._f2745_ = _f376f_( "margin-bottom", 0 );
			string dock = _f3775_( "dock", "" );
			if( !String.IsNullOrEmpty( dock ) )
			{
			    if( dock == "left" )
				obj.GraphProps.dock = ADJUSTMENTTYPE.ADJ_LEFT ;
			    if( dock == "right" )
				obj.GraphProps.dock = ADJUSTMENTTYPE.ADJ_RIGHT ;
			    if( dock == "smart-left" )
				obj.GraphProps.dock = ADJUSTMENTTYPE.ADJ_SMART_LEFT ;
			}

		    }
		    catch
		    {
		    }
		}
		
		// The ID attribute without its first character replaces the constructor's ID, so "x17"
		// gives 17. Text that does not parse leaves the existing ID.
		if( _f371e_ )
		{
		    string v = _f3775_( _f35d0_, "" );
		    if( v.Length > 0 )
		    {
			try
			{
			    obj.ID = long.Parse( v.Substring( 1 ) );
			}
			catch
			{
			}
		    }
		}

		// Terminals always get false here; any other type reads the attribute, which defaults to
		// true.
		if( obj._f26c6_ == FTObject.ObjectType.Terminal )
		    obj._f64e_ = false;
		else
		    obj._f64e_ = _f3791_( _f3646_, true );

		// Each default is the current value, so an attribute that is absent keeps what the shared
		// graphics or the library clone already set.
		obj.GraphProps.origin.X = _f376f_( _f3544_, obj.GraphProps.origin.X );
		obj.GraphProps.origin.Y = _f376f_( _f3545_, obj.GraphProps.origin.Y );

		obj.GraphProps.extent.Width = _f376f_( _f3555_, obj.GraphProps.extent.Width );
		obj.GraphProps.extent.Height = _f376f_( _f3556_, obj.GraphProps.extent.Height );

		obj.GraphProps._f0_ = _f3770_( _f3589_, 1 );
		obj.GraphProps._f1_ = _f3770_( _f358a_, 1 );

		obj.GraphProps.rotation = _f376f_( _f3565_, 0 );

		// Layer
		obj.GraphProps.layer = _f378c_( _f362e_, 1 );

		obj.GraphProps.visible = _f3791_( _f3630_, true );
		obj.GraphProps._f1120_ = _f3791_( _f36f1_, false );
		obj.GraphProps.snap_left = _f378c_( _f370c_, obj.GraphProps.snap_left );
		obj.GraphProps.snap_top = _f378c_( _f370d_, obj.GraphProps.snap_top );
		obj.GraphProps.snap_right = _f378c_( _f370e_, obj.GraphProps.snap_right );
		obj.GraphProps.snap_bottom = _f378c_( _f370f_, obj.GraphProps.snap_bottom );


		// Assignment diagram was visible prior to 4.0
		if( obj._f26c6_ == FTObject.ObjectType.TerminalStrip || obj._f26c6_ == FTObject.ObjectType._e139_ )
		    obj.GraphProps.visible = false;

		// Only a true attribute sets Selected; otherwise the state is left as it was.
		if( _f3791_( _f3631_, false ))
		    obj.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

		obj.GraphProps.color = _f3792_( _f3549_, Color.Transparent );
		obj.GraphProps._f2746_ = 
		    _f378b_( _f369a_, FTComponent.ComponentGraphics.ZLocation.Symbols );
		obj.GraphProps._f2747_ = (FTComponent.ComponentGraphics._f273c_) _f378c_( _f36d4_, 0 );
		long page_box_ref = _f378e_( _f35b3_, 0L );
		// `Dictionary.Add` throws if this ID is already a key.
		if( page_box_ref > 0 )
		    logo_box_refs.Add( obj.ID, page_box_ref );

		string box_name = _f3775_( _f35b0_, "" );
		if( !String.IsNullOrEmpty( box_name ) )
		    obj._f271a_ = box_name;

		if( _f371e_ || _f371f_ )
		    obj._f2719_ = _f378e_( _f35b1_, 0L );

		// Only when this attribute is present is the object marked as a cross reference and its
		// two related flags read.
		obj._f26e1_ = _f3775_( _f36a1_, null );
		if( obj._f26e1_ != null )
		{
		    obj.is_cross_reference_object = true;
		    obj._f26e2_ = _f3791_( _f36a2_, false );
		    obj._f2a4d_ = _f3791_( _f36a3_, false );
		}

		// This assignment is unconditional, so it replaces the name set from `fs_name` above, and
		// sets null when the attribute is absent.
		obj._f26c5_ = _f3775_( "fs4-name", null );

// Mechanik-Symbole
		string s_op_type = _f3775_( _f35d3_, "" );
		if( s_op_type != null && s_op_type.Length > 0 )
		{
		    obj._f2633_.MoName = s_op_type;
		    FTComponent c = obj;
		    // An embedded definition is processed only once: its data fields are cleared
		    // afterwards, whether or not the loaders ran.
		    if( c._f2633_.MoName != null && c._f2633_._f29fa_ != null )
		    {
		    	if( !String.IsNullOrEmpty( c._f2633_._f29fa_._f29f6_ ) )
		    	{
		    	    if( !String.IsNullOrEmpty( c._f2633_._f29fa_._f29f8_ ) )
		    	    {
		    		_c1eb_ loader = new _c1eb_( null );
		    		loader._f37ec_( c._f2633_._f29fa_._f29f8_, SharedResources.language_list );
		    		c._f2633_._f29fa_._f29f8_ = null;
		    	    }
		    	    _c166_._c167_ mo = _f809_._f2e07_( c );
		    	    // The embedded definition is loaded with a loader that shares `_f809_` only
		    	    // when none is registered yet or the registered one has an older version; the
		    	    // lookup is then repeated to pick up the result.
		    	    if( mo == null || mo.version < c._f2633_._f29fa_.version )
		    	    {
		    		new _c1eb_( null ) { _f809_ = _f809_ }._f3906_( c._f2633_._f29fa_._f29f6_ );
		    		mo = _f809_._f2e07_( c);
		    		if( mo != null )
		    		    mo._f2d1c_ = c._f2633_._f29fa_._f29f7_;
		    	    }
		    	}
		    	c._f2633_._f29fa_._f29f6_ = null;
		    	c._f2633_._f29fa_._f29f7_ = null;
		    }
		    _f37e8_( obj );
		    // The operation type sets the object type, replacing the one taken from the element
		    // name or the library clone.
		    obj._f26c6_ = FTObject._f26c9_( s_op_type );
		    if( obj._f26c6_ == FTObject.ObjectType._e133_ )
			obj.GraphProps._f1100_ = _f377e_( _f3551_, FTComponent.ComponentGraphics._f2749_.Normal );
		}

		// Each listed id is paired with this object and added to the shared `_f384f_` list for
		// later resolution.
		long[] elm_ids = _f378f_( _f36e9_, null );
		if( elm_ids != null )
		{
		    foreach( long elm_id in elm_ids )
			_f384f_.Add( new _s50_( obj, elm_id ) );
		}

		if( !input.IsEmptyElement )
		{
		    // This counter for generated "tmp" names is shared by all connectors of this element,
		    // so the generated names never repeat within it.
		    int i = 1;
		    var conn_names = new Dictionary<string, FTConnector>( 10 );

		    while( input.Read() )
		    {
			if( input.NodeType == XmlNodeType.Element )
			    if( input.Name == _f3570_ )
			    {
				FTConnector conn = null;

				if( input.HasAttributes )
				{
				    string conn_name = _f3775_( _f35d5_, "" );
				    string interm_conn_name = _f3775_( _f35d0_, "" );
				    int params_pq = _f378c_( _f35af_, 0 );

				    // Empty or already-used names are replaced. For example, if two connectors
				    // both give "a", the second becomes "tmp1", or a higher number if "tmp1" is
				    // taken.
				    while( interm_conn_name.Length < 1 || conn_names.ContainsKey( interm_conn_name ) )
					interm_conn_name = "tmp" + (i++).ToString();
				    
				    if( conn_name != null && conn_name.Length > 0 &&
				        interm_conn_name != null && interm_conn_name.Length > 0 )
				    {
					// An unknown connector name leaves `conn` null, so its flags and child
					// descriptions are not applied.
					conn = obj._f2afa_( conn_name );
					if( conn != null )
					{

					    conn._f2b21_ = interm_conn_name;
					    if( !conn_names.ContainsKey( interm_conn_name ) )
						conn_names.Add( interm_conn_name, conn );

					    // The two low bits are separate flags: 1 sets `_f2b09_`, 2 sets `_f2b0a_`,
					    // and 3 sets both.
					    if( ( params_pq & 1 ) == 1 )
						conn._f2b09_ = true;
					    if( ( params_pq & 2 ) == 2 )
						conn._f2b0a_ = true;
					}
				    }
				}

				if( !input.IsEmptyElement )
				{
				    // Pressure descriptions of connectors
				    while( input.Read() )
				    {
					// This inner loop ends at the connector's end tag. Children of a connector
					// that could not be resolved are passed to `_f3873_`, like unknown elements.
					if( input.NodeType == XmlNodeType.Element )
					    if( input.Name == _f3611_ )
					    {
						if( conn != null )
						{
						    if( conn._f2b19_ == null )
							conn._f2b19_ = new FTConnector._c144_();
						    if( !input.IsEmptyElement )
							_f37d1_( conn );
						}
						else
						    _f3873_();
					    }
					    else
						_f3873_(); // Ignore unknown elements
					else if( input.NodeType == XmlNodeType.EndElement )
					    break;
				    }
				}
				else
				{
				    // An empty connector element takes its descriptions from the model definition
				    // instead. The definition is looked up by `_f26c5_` first and by `MoName` if
				    // that finds nothing.
				    _c166_._c167_ conn_mo = null;
				    if( obj._f26c5_ != null )
					conn_mo = _f809_._f2e0c_( obj._f26c5_ );
				    if( conn_mo == null )
					conn_mo = _f809_._f2e07_( obj._f2633_.MoName );
				    if( conn_mo != null )
				    {
					int idx = 0;
					string entry;
					// Entries have the form "connector:value", and only the first entry for this
					// connector is used. "P1:inlet" gives parts "P1" and "inlet"; an entry with a
					// second colon splits into three parts and is skipped.
					while( ( entry = conn_mo._f199f_( _f35f6_, idx++ ) ) != null )
					{
					    string[] parts = entry.Split( new char[] { ':' } );
					    if( parts.Length == 2 && obj._f2afc_( parts[0] ) == conn )
					    {
						if( conn._f2b19_ == null )
						    conn._f2b19_ = new FTConnector._c144_();
						conn._f2b19_._f8e2_ = parts[1];
						break;
					    }
					}
					idx = 0;
					while( ( entry = conn_mo._f199f_( _f35f8_, idx++ ) ) != null )
					{
					    string[] parts = entry.Split( new char[] { ':' } );
					    if( parts.Length == 2 && obj._f2afc_( parts[0] ) == conn )
					    {
						if( conn._f2b19_ == null )
						    conn._f2b19_ = new FTConnector._c144_();
						conn._f2b19_.description = parts[1];
						break;
					    }
					}
					idx = 0;
					while( ( entry = conn_mo._f199f_( "warning-open-connector", idx++ ) ) != null )
					{
					    string[] parts = entry.Split( new char[] { ':' } );
					    if( parts.Length == 2 && obj._f2afc_( parts[0] ) == conn )
					    {
						if( conn._f2b19_ == null )
						    conn._f2b19_ = new FTConnector._c144_();
						// `Boolean.Parse` accepts only "true" or "false", ignoring case and
						// surrounding white space; any other text throws.
						conn._f2b19_._f2b05_ = Boolean.Parse( parts[1] );
						break;
					    }
					}
				    }
				}
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3642_ )
			    {
				// Settings are read only for a non-empty element on an object of type `_ea6_`.
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType._ea6_ )
				    partlist_settings = _f3826_();
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3643_ )
			    {
				// Each table kind is read only for a non-empty element on a Table object. The
				// `_f3577_` attribute of the element picks which kind.
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    coding_table = _f3839_( _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3644_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    switching_tables = _f3843_( _f371e_ || _f371f_ );

			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3658_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    cable_map = _f383a_( _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3659_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    cable_list = _f383b_( _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f365a_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    rpo_coding_table = _f3841_( _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f365b_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    cfd_list = _f3841_( _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3702_ )
			    {
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    sections_list = _f383d_( flex_list_map, _f371e_ || _f371f_ );
			    }
			    else if( SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6) && input.Name == _f359b_ && _f3775_( _f3577_, "" ) == _f3709_ )
			    {
				// This table kind is recognised only while the FluidDrawV6 feature is enabled;
				// otherwise the element goes on to the later branches.
				if( !input.IsEmptyElement && obj._f26c6_ == FTObject.ObjectType.Table )
				    static_table = _f3840_( static_table_map, _f371e_ || _f371f_ );
			    }
			    else if( input.Name == _f3668_ )
			    {
				// These three flags change only when the element has attributes; a bare element
				// leaves them as they were.
				if( input.HasAttributes )
				{
				    obj._f2633_._f91e_ = _f3791_( _f35ef_, false );
				    obj._f2633_._f29f5_ = _f3791_( _f3687_, true );
				    obj._f2633_._f920_ = _f3791_( _f3686_, true );
				}
			    }
			    else if( input.Name == _f35dc_ ||
				     input.Name == _f35dd_ ||
				     input.Name == _f35e7_ ||
				     input.Name == _f35e8_ )
			    {
				// `_f37e8_` is called before `_f9bb_` looks up the parameter name. A name it does
				// not find is skipped without an error.
				_f37e8_( obj );
				string name = _f3775_( _f35d0_, "" );

				_c166_._c167_._c194_ param = obj._f2633_._f9bb_( name );

				if( param != null )
				{
				    string s_units = _f3775_( _f3686_, "" );
				    param._f9d8_ = _f3775_( _f3585_, null );
				    param._f9d4_ = _f3775_( _f35ea_, null );
				    param._f2d8c_ = _f376f_( _f35eb_, Double.NaN );
				    param._f2d8d_ = _f376f_( _f35ec_, Double.NaN );
				    // The boolean attribute is stored as 1 or 0, and the next flag is stored as
				    // the opposite of its attribute, which defaults to true.
				    param._f2d8b_ = (_f3791_( _f36f2_, false ) ? 1 : 0 );
				    param._f2d84_ = !_f3791_( _f36e7_, true );

				    if( param is _c166_._c167_.FTParameterReal )
				    {
					param.SetValue( _f376f_( _f35e1_, 0 ), s_units );
					// If the slider bounds are absent, they default to the parameter's own minimum
					// and maximum in the same units.
					param.SetSliderMinValue( _f376f_( _f35ed_, param.GetMinValue( s_units ) ), s_units );
					param.SetSliderMaxValue( _f376f_( _f35ee_, param.GetMaxValue( s_units ) ), s_units );
					((_c166_._c167_.FTParameterReal)param)._f2dec_( _f376f_( "recommended", 0 ), s_units );
				    }

				    if( param is _c166_._c167_.FTParameterInt )
				    {
					param.SetValue( _f378c_( _f35e1_, 0 ), s_units );
				    }

				    // These type tests are separate ifs, not else-ifs, so a parameter matching
				    // more than one type has its value set more than once.
				    if( param is _c166_._c167_._c19a_ )
				    {
					// the text the writer gives it (_f2def_: True or False)
					param.SetValue( _f3775_( _f35e1_, "" ), s_units );
				    }

				    if( param is _c166_._c167_._c199_ )
				    {
					string value = _f3775_( _f35e1_, "" );
					if( old_designation_mapping != null )
					{
					    string new_designation = _f3775_( _f3704_, null );
					    // When the new designation differs from the stored value, the old-to-new
					    // pair is recorded. For example, value "A1" with new designation "B1"
					    // stores map["A1"] = "B1", and the value becomes "B1" only while
					    // `SharedResources._f112b_` is set.
					    if( !String.IsNullOrEmpty( new_designation ) && new_designation != value )
					    {
						old_designation_mapping[value] = new_designation;
						if( SharedResources._f112b_ )
						    value = new_designation;
					    }
					}
					param.SetValue( value );
				    }
				}
			    }
			    else if( input.Name == _f360c_ )
			    {
				// The holder is created even for an empty element, so the element's presence alone
				// is kept.
				if( obj._f2ade_ == null )
				    obj._f2ade_ = new FTComponent._c134_();
				if( !input.IsEmptyElement )
				    _f37d0_( obj );
			    }
			    else if( input.Name == _f35fb_ && !is_group )
			    {
				if( !input.IsEmptyElement )
				    _f37cb_( obj, _f391f_, old_designation_mapping );
			    }
			    else if( input.Name == _f356a_ )
			    {
				// The text is read from an attribute, but only when the element has content.
				if( !input.IsEmptyElement )
				    text_text = _f3776_( _f3569_, null );
			    }
			    else if( input.Name == _f3692_ )
				text_language = _f3775_( _f35d0_, null );
			    else if( input.Name == _f35fc_ && !is_group )
			    {
				if( !input.IsEmptyElement )
				    _f37cb_( obj, _f391f_, old_designation_mapping );
			    }
			    else if( _f32ac_ && input.Name == "text-display" && !is_group )
			    {
				if( !input.IsEmptyElement )
				    _f37c9_( obj, 10, 8 );
			    }
			    else if( _f32ac_ && input.Name == "terminators" && !is_group )
			    {
				if( !input.IsEmptyElement )
				    _f37ca_( obj, _f391f_ );
			    }
			    else if( input.Name == _f3650_ && !is_group )
			    {
				// The terminal data is created even for an empty element; the terminal strip below
				// is created only for a non-empty one.
				obj.Terminal = new FTComponent._c13a_();
				if( !input.IsEmptyElement )
				    _f37cb_( obj, _f391f_, old_designation_mapping );
			    }
			    else if( input.Name == _f3652_ && !is_group )
			    {
				if( !input.IsEmptyElement )
				{
				    obj.TerminalStrip = new FTComponent._c13b_();
				    obj.TerminalStrip.terminals = _f37b7_();
				}
			    }
			    else if( input.Name == _f3654_ && !is_group )
			    {
				// The object is created if the element carries attributes or content. The
				// attribute defaults to 1.
				if( input.HasAttributes || !input.IsEmptyElement )
				{
				    obj._e139_ = new FTComponent._c140_();
				    if( input.HasAttributes )
					obj._e139_._f18ff_ = _f378c_( _f365d_, 1 );
				    if( !input.IsEmptyElement )
					obj._e139_.cables = XMLReadCables();
				}
			    }
			    else if( input.Name == _f3656_ && !is_group )
			    {
				obj.Cable = new FTComponent._c13e_();

				obj.Cable._f2aa7_ = _f3791_( _f36d3_, true );
				if( !input.IsEmptyElement )
				    _f37c2_( obj.Cable );
			    }
			    else if( input.Name == _f3657_ && !is_group ) // Graph
			    {
				// When attributes are present, each one that is absent gets the default shown.
				obj.GraphProps._e13b_ = new FTCircuit._cfa_();
				if( input.HasAttributes )
				{
				    obj.GraphProps._e13b_.color = _f3792_( _f3549_, Color.Blue );
				    obj.GraphProps._e13b_._f20c7_ = _f3792_( _f3557_, Color.Transparent );
				    obj.GraphProps._e13b_.start = _f376f_( _f3560_, 0.0 );
				    obj.GraphProps._e13b_.end = _f376f_( _f3561_, 100.0 );
				    obj.GraphProps._e13b_._f20c8_ = _f376f_( _f354b_, 10 );
				    obj.GraphProps._e13b_._f20cd_ = _f376f_( _f354a_, 0.01 );
				    obj.GraphProps._e13b_._f20cf_ = _f3791_( _f36fe_, false );
				    obj.GraphProps._e13b_._f20ca_ = _f3791_( _f368c_, false );
				    obj.GraphProps._e13b_._f175_ = _f3791_( _f354c_, false );
				    obj.GraphProps._e13b_._f20d0_ = _f3791_( _f354d_, false );
				    obj.GraphProps._e13b_._f20d1_ = _f3791_( _f354e_, true );
				    obj.GraphProps._e13b_._f20d2_ = _f3791_( _f354f_, true );
				    obj.GraphProps._e13b_._f20cb_ = _f3775_( _f3615_, null );
				}
				if( !input.IsEmptyElement ) // Read extensions
				    _f37bb_( obj.GraphProps._e13b_ );
			    }
			    else if( input.Name == _f36f7_ && !is_group ) // Scale
			    {
				// The flags are taken from the new object's defaults, overridden by the attributes
				// while the reader is still on this tag, and reapplied after `_f37be_` reads the
				// content. This way the attribute values win over whatever `_f37be_` sets.
				if( !input.IsEmptyElement )
				{
				    obj._e13c_ = new FTComponent._c143_( null, FTObject._c297_.NA );
				    bool flag1 = obj._e13c_._f2ad6_;
				    bool show_unit = obj._e13c_.ShowUnit;
				    bool flag2 = obj._e13c_._f2ad7_;
				    bool flag3 = obj._e13c_._f2adb_;
				    bool flag4 = obj._e13c_._f2ada_;
				    if( input.HasAttributes )
				    {
					flag1 = _f3791_( _f354d_, flag1 );
					show_unit = _f3791_( _f36f8_, show_unit );
					flag2 = _f3791_( _f36f9_, flag2 );
					flag3 = _f3791_( _f3713_, flag3 );
					flag4 = _f3791_( _f3714_, flag4 );
				    }
				    _f37be_( obj._e13c_, _f391e_ );
				    obj._e13c_._f2ad6_ = flag1;
				    obj._e13c_.ShowUnit = show_unit;
				    obj._e13c_._f2ad7_ = flag2;
				    obj._e13c_._f2adb_ = flag3;
				    obj._e13c_._f2ada_ = flag4;
				}
			    }
			    else if( input.Name == _f366a_ )
			    {
				if( !input.IsEmptyElement )
				    _f37d3_( obj );
			    }
			    else if( input.Name == _f367c_ )
			    {
				if( !input.IsEmptyElement )
				    _f37d6_( obj );
			    }
			    else if( input.Name == _f3571_ ||
				     input.Name == _f3574_ ||
				     input.Name == _f3575_ ||
				     input.Name == _f3576_ ||
				     input.Name == _f3646_ ||
				     input.Name == _f3647_ ||
				     input.Name == _f364c_ ||
				     input.Name == _f364a_ ||
				     input.Name == _f364d_ ||
				     input.Name == _f3651_ ||
				     input.Name == _f35ab_ ||
				     input.Name == _f3653_ )
			    {
				// A nested component element is read only if it has a non-empty id. The recursive
				// call registers it in the shared collections, and it is also added to this
				// object's `_f2a35_` list. Elements without an id are passed to `_f3873_`.
				if( input.HasAttributes )
				{
				    string child_id_str = _f3775_( _f35d0_, "" );
				    if( child_id_str != null && child_id_str.Length > 0 )
				    {
					FTComponent child = _f37d8_( _f391c_, flex_list_map, static_table_map, mod_map, _f391e_, components,
								    _f391f_, _f384f_, logo_box_refs, sym_lib_graphics, _f391d_, old_designation_mapping );
					if( obj._f2a35_ == null )
					    obj._f2a35_ = new FTCircuit._cee_<FTComponent>();
					obj._f2a35_.Add( child );
				    }
				    else
					_f3873_();
				}
				else
				    _f3873_();
			    }
			    else
				_f3873_(); // Ignore unknown elements
			else if( input.NodeType == XmlNodeType.EndElement )
			    break;
		    }
		}

		// This runs once all child elements have been read, before the model-definition defaults
		// below.
		_f3872_( obj );

		// Fs 4
		_c166_._c167_ mo_def = null;
		// As with the connectors, the definition is looked up by `_f26c5_` first and by `MoName`
		// second.
		if( obj._f26c5_ != null )
		    mo_def = _f809_._f2e0c_( obj._f26c5_ ); // in schematic book
		if( mo_def == null )
		    mo_def = _f809_._f2e07_( obj._f2633_.MoName ); // Standard
		if( mo_def != null )
		{

		    // Each fallback applies only while the description is still empty. A "~" description
		    // is translated; otherwise the display name for `SharedResources._f1110_` is used
		    // untranslated, then "title", then `_f2d1d_`, both translated.
		    if( !_f3724_ && !SharedResources._f2517_(SharedResources._f2511_.DebugMenu ))
		    {
			if( obj.DKI.description != null && obj.DKI.description.StartsWith("~") )
			    obj.DKI.description = SharedResources.TransProg( obj.DKI.description);
			if( String.IsNullOrEmpty( obj.DKI.description ) && mo_def.display_names.ContainsKey( SharedResources._f1110_ ) )
			    obj.DKI.description = mo_def.display_names[SharedResources._f1110_];
			if( String.IsNullOrEmpty( obj.DKI.description ) && mo_def.display_names.ContainsKey( "title" ) &&
			    !String.IsNullOrEmpty( mo_def.display_names["title"] ) )
			    obj.DKI.description = SharedResources.TransProg( mo_def.display_names["title"] );
			if( String.IsNullOrEmpty( obj.DKI.description ) && !String.IsNullOrEmpty( mo_def._f2d1d_ ) )
			    obj.DKI.description = SharedResources.TransProg( mo_def._f2d1d_ );
		    }

		    if( !String.IsNullOrEmpty( mo_def._fe8a_ ) )
		    {
			if( obj._f2ade_ == null )
			    obj._f2ade_ = new FTComponent._c134_();
			obj._f2ade_._fe8a_ = mo_def._fe8a_;
		    }

		    if( mo_def._f2a26_ )
		    {
			if( obj._f2ade_ == null )
			    obj._f2ade_ = new FTComponent._c134_();
			obj._f2ade_._f2a26_ = mo_def._f2a26_;
		    }

		    if( mo_def._f2b01_ )
		    {
			// If `_f2afd_` finds nothing, the first connector whose `_f1d68_` equals `_e1d4_` is
			// flagged instead; with neither, nothing is set.
			FTConnector conn = obj._f2afd_();
			if( conn == null )
			{
			    foreach( FTConnector conn1 in obj )
				if( conn1._f1d68_ == FTObject._c297_._e1d4_ )
				{
				    conn = conn1;
				    break;
				}
			}
			if( conn != null )
			{
			    if( conn._f2b19_ == null )
				conn._f2b19_ = new FTConnector._c144_();
			    conn._f2b19_._f2b01_ = true;
			}
		    }
		}

		if( obj.GraphProps.Layers != null && obj.GraphProps.Layers.Length > 0 )
		{
		    // After the child loop the reader is on this element's end tag, or still on its start
		    // tag if it was empty. Either way `input.Name` is the component's own element name.
		    if( input.Name == _f3574_ )
		    {
			var l = obj.GraphProps.Layers[0];
			var shapes = l._f28a7_;
			if( shapes != null )
			    if( shapes[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text )
			    {
				FTComponent.ComponentGraphics._c12c_._s23_ sd = shapes[0];
				if( !String.IsNullOrEmpty( u ) )
				{
				    obj._f26c6_ = FTObject.ObjectType.Bitmap;
				    double s_width = obj.GraphProps.extent.Width;
				    double s_height = obj.GraphProps.extent.Height;
				    string bitmap_filename = u;
				    string bitmap = bitmap_filename;
				    bool abs_path = true;
				    if( _f391d_ != null && bitmap.Length > 0 && _f391d_.ContainsKey( bitmap ) )
				    {
					bitmap_filename = _f391d_[bitmap];
					abs_path = false;
				    }
				    if( bitmap_filename.Length > 0 )
					shapes[0]._f27ca_( bitmap_filename, new PointD( -s_width / 2, -s_height / 2 ),
								      new PointD( +s_width / 2, +s_height / 2 ), abs_path );
				}
				else
				{
				    obj.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox( 
					sd._f2230_, sd.font_name,
					sd._f97_, sd._fae0_,
					sd._f27be_, sd._f2503_, sd._f278c_, sd._f278d_,
					o ? FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_ : FTComponent.ComponentGraphics.FTTextBox.TextType.Normal );
				    obj.GraphProps.text_box._f652_ = q;

				    obj.GraphProps.text_box._f2797_ = r;
				    obj.GraphProps.text_box._f277c_ = s;
				    obj.GraphProps.text_box._f277d_ = t;
				    // For this flag, any non-empty shape text is replaced by the single value `p`,
				    // which is the attribute value or the "<...>" placeholder.
				    if( o && sd._f2230_ != null && sd._f2230_.Length > 0 )
					obj.GraphProps.text_box._f2230_ = new string[] { p };
				    obj.GraphProps.text_box._f2785_ = linked_ids;
				    if( text_text != null )
					obj.GraphProps.text_box._f2780_ = text_text;
				    if( text_language != null )
					obj.GraphProps.text_box._f1113_ = text_language;

				    // Once the text box holds the shape's data, the layer is processed and all
				    // layers are dropped, so only the text box draws the object.
				    l._f28a9_();
				    obj.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[0];
				}
			    }
		    }
		    else if( input.Name == _f3646_ ) // Comment box
		    {
			var l = obj.GraphProps.Layers[0];
			var shapes = l._f28a7_;
			if( shapes != null )
			    if( shapes[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text )
			    {
				FTComponent.ComponentGraphics._c12c_._s23_ sd = shapes[0];
				obj.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox( 
				    sd._f2230_, sd.font_name,
				    sd._f97_, sd._fae0_,
				    sd._f27be_, sd._f2503_, sd._f278c_, sd._f278d_,
				    FTComponent.ComponentGraphics.FTTextBox.TextType._ea6_ );
				if( sd._f2230_ != null && sd._f2230_.Length > 0 )
				    obj.GraphProps.text_box._f2230_ = new string[] { p };
				if( partlist_settings != null )
				    obj.GraphProps.text_box.PartsListSettings = partlist_settings;

				l._f28a9_();
				obj.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[0];
			    }
		    }
		    else if( input.Name == _f3647_ ) // Table Diagram
		    {
			var l = obj.GraphProps.Layers[0];
			var shapes = l._f28a7_;
			if( shapes != null )
			{
			    var text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.Normal;
			    // A Table can hold only one kind of table. If several were read, the first
			    // non-null one in this fixed order sets both the text type and the data attached
			    // below.
			    if( shapes[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text )
			    {
				if( coding_table != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.TerminalAssignmentDiagram;
				else if( switching_tables != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.SwitchingElementsTable;
				else if( cable_map != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.CableMap;
				else if( cable_list != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.CableList;
				else if( rpo_coding_table != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType._e15c_;
				else if( cfd_list != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType._e15b_;
				else if( sections_list != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType.FlexList;
				else if( static_table != null )
				    text_type = FTComponent.ComponentGraphics.FTTextBox.TextType._e15d_;

				FTComponent.ComponentGraphics._c12c_._s23_ sd = shapes[0];
				obj.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox( 
				    sd._f2230_, sd.font_name,
				    sd._f97_, sd._fae0_,
				    sd._f27be_, sd._f2503_, sd._f278c_, sd._f278d_,
				    text_type );

				if( sd._f2230_ != null && sd._f2230_.Length > 0 )
				    obj.GraphProps.text_box._f2230_ = new string[] { p };


				if( coding_table != null )
				    obj.GraphProps.text_box.TerminalAssignmentDiagram = coding_table;
				else if( switching_tables != null )
				    obj.GraphProps.text_box.SwitchingElementsTable = switching_tables;
				else if( cable_map != null )
				    obj.GraphProps.text_box.CableMap = cable_map;
				else if( cable_list != null )
				    obj.GraphProps.text_box.CableList = cable_list;
				else if( rpo_coding_table != null )
				    obj.GraphProps.text_box.ConnectionList = rpo_coding_table;
				else if( cfd_list != null )
				    obj.GraphProps.text_box.ConnectionList = cfd_list;
				else if( sections_list != null )
				    obj.GraphProps.text_box._f2789_ = sections_list;
				else if( static_table != null )
				    obj.GraphProps.text_box._f2788_ = static_table;

				l._f28a9_();
				obj.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[0];
			    }
			}
		    }
		}
		// NA objects, such as those whose library symbol is missing, are returned to the caller
		// but never registered. The indexer overwrites any earlier entry with the same old id.
		if( obj._f26c6_ != FTObject.ObjectType.NA )
		{
		    _f391e_[old_id_str] = obj;
		    components.Add( obj );
		}
		return obj;
	    }
	    return null;
	}
    }
}

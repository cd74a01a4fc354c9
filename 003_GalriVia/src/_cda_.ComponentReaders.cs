/*
 * Reads components of a drawing from the XmlReader in the shared field input. Each reader method
 * consumes the elements of one XML subtree and stores what it finds on an FTComponent or its
 * connectors. ReadComponent starts with the reader on a component's start tag and reads that tag's
 * attributes first. It then walks the children, hands connector, DKI, action and diagram data to
 * the smaller readers, recurses for nested components, and finally registers the component in the
 * caller's table and list. Each loop stops at an end tag, and any child it does not handle goes to
 * _f1b6a_.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System;




namespace GalriVia
{
public partial class _cda_
{
  /// <summary>
  /// Fills component._f1607_ from three child elements, each carrying its value in the _f19d8_
  /// attribute; the caller creates _f1607_ before calling. A missing attribute gives the default
  /// passed to _f1ae0_ or _f1af0_, so an absent flag reads as false.
  /// </summary>
  void ReadDKIData(FTComponent component)
  {
    while(input.Read()) 
    {
      if (input.NodeType == XmlNodeType.Element)
      {
	if (input.Name == _f1992_)
	{
	  if (input.HasAttributes == true)
	  {
	    component._f1607_._f1589_ = _f1ae0_(_f19d8_, "");		
 	  }
	} 
        else if (input.Name == _f19f2_)
        {
  	  if (input.HasAttributes == true)
  	  {
	    component._f1607_._f158b_ = _f1af0_(_f19d8_, false);	
  	  }
	}	
	else if (input.Name == _f19f3_)
	{
   	  if (input.HasAttributes == true)
  	  {
	    component._f1607_._f158a_ = _f1af0_(_f19d8_, false);	
          }
	}
	else _f1b6a_();	
      }
      else if (input.NodeType == XmlNodeType.EndElement) 
      { 
	// The first end tag met ends the read. Unhandled children are skipped by _f1b6a_, so this is
	// normally the DKI element's own end tag, and the reader is left there for the caller's loop.
	return;
      }
    }  
  }   

  /// <summary>
  /// Reads one connector's settings into con._f1624_, which the caller creates beforehand; children
  /// are matched by element name and any other child is skipped.
  /// </summary>
  void ReadConnector(_c9c_ con)
  {
    while(input.Read()) 
    {
      if (input.NodeType == XmlNodeType.Element)
      {
	if (input.Name == _f1992_)
	{
	  if (input.HasAttributes == true)
	  {
	    con._f1624_._f161e_ = _f1ae0_(_f19d8_, "");		
 	  }
	} 
	else if (input.Name == _f1948_)
	{
   	  if (input.HasAttributes == true)
  	  {
            string str = _f1ae0_(_f19d8_, _f1949_);
            // The flag is false only when the text equals _f194b_; a missing attribute is compared
            // as _f1949_.
            con._f1624_._f1622_ = (str != _f194b_);
	  }	 	
	}	
	else if (input.Name == _f1a12_)
	{
   	  if (input.HasAttributes == true)
  	  {
	    con._f1624_.editable = _f1af0_(_f19d8_, false);	
          }
	}
	else if (input.Name == _f19e8_)
	{
   	  if (input.HasAttributes == true)
  	  {
	    con._f1624_._f12d9_ = _f1af0_(_f19d8_, true);	
          }
	}
	else if (input.Name == _f19f8_)
	{
   	  if (input.HasAttributes == true)
  	  {
	    con._f1624_.description = _f1ae0_(_f19d8_, "");	
          }
	}
	else if (input.Name == _f19f7_)
	{
   	  if (input.HasAttributes == true)
  	  {
	    con._f1624_._f161f_ = _f1af0_(_f19d8_, false);	
	    // When the flag is set, the connector takes its owning component's designation. Any
	    // exception here, such as one from a null con.component, is swallowed and the connector
	    // keeps its own designation.
	    if (con._f1624_._f161f_ == true)
	    {
	      try
	      {
	        con.designation = con.component.designation;
  	      }
              catch
	      {		
	      }
	    }
	  }
	}
	else if (input.Name == _f1a9d_)
	{	  
          // This branch reads its attributes without testing HasAttributes, so an element without
          // them gets the empty-string defaults.
          string target = _f1ae0_(_f19d8_, "");	
          con._f1624_._f6e_ = target;

          if (_f1aa6_ == true || _f1aa7_ == true)
          {	  
            // The numeric _f1a9b_ value is read only when _f1aa6_ or _f1aa7_ is set; otherwise
            // _f6c_ keeps its value.
            con._f1624_._f6c_ = _f1aed_(_f1a9b_, 0L);
          }	  

          string comp_ref = _f1ae0_(_f1a9e_, ""); 
          if (!string.IsNullOrEmpty(comp_ref))
	  {		
            try
            {
              // Parsed after dropping the first character, so a letter followed by 42 gives 42. A
              // one-character or non-numeric reference throws, and 0 is stored instead.
              con._f1624_._f1620_ = Convert.ToInt64(comp_ref.Substring(1));
            }
	    catch
	    {
	      con._f1624_._f1620_ = 0;
	    }		    
	  } 
	}      
	else _f1b6a_();
      }
      else if (input.NodeType == XmlNodeType.EndElement) 
      { 
	return;
      }
    }
  }   

  /// <summary>
  /// Turns each _f1a42_ child into an FTComponent._c8e_ and appends it to component._f1592_, which
  /// is created on first use.
  /// </summary>
  void ReadAction(FTComponent component)
  {
  string event_str="", action_str="", target_str="";
  FTComponent._c8e_._f158e_ eventtype = FTComponent._c8e_._f158e_.None;
  FTComponent._c8e_._f158f_ actiontype = FTComponent._c8e_._f158f_.None;

    while(input.Read()) 
    {
      if (input.NodeType == XmlNodeType.Element)
      {
	if (input.Name == _f1a42_)
	{
  	  if (input.HasAttributes == true)
  	  {
	    event_str  = _f1ae0_(_f1992_, null);
	    action_str = _f1ae0_(_f1a51_, null);
	    target_str = _f1ae0_(_f19cc_, null);
	    // When _f19cc_ is absent, the target falls back to the _f1a4f_ attribute. If both are
	    // missing, target_str stays null and no entry is added.
	    if (target_str == null)
	    {
              target_str = _f1ae0_(_f1a4f_, null);      
	    }	      
	    // Reset for each element because the strings are reread every time; without the reset, an
	    // unrecognised event would reuse the previous element's type.
	    eventtype = FTComponent._c8e_._f158e_.None;	      
	    if (event_str == _f1a43_)
	    {
	      eventtype = FTComponent._c8e_._f158e_._e85_;
            }
            else if (event_str == _f1a44_)
	    {
	      eventtype = FTComponent._c8e_._f158e_._e86_;
	    }
            else if (event_str == _f1a45_)
	    {
	      eventtype = FTComponent._c8e_._f158e_._e87_;
	    }
            else if (event_str == _f1a46_)
	    {
	      eventtype = FTComponent._c8e_._f158e_._e88_;
	    }
            else if (event_str == _f1a47_)
	    {
	      eventtype = FTComponent._c8e_._f158e_._e89_;
	    }
	    actiontype = FTComponent._c8e_._f158f_.None;	      
	    if (action_str == _f1a48_)
	    {
	      actiontype = FTComponent._c8e_._f158f_._e8a_;
	    }
	    else if (action_str == _f1a49_)
	    {
	      actiontype = FTComponent._c8e_._f158f_._e8b_;
	    }
	    else if (action_str == _f1a4a_)
	    {
	      actiontype = FTComponent._c8e_._f158f_._e8c_;
	    }
	    else if (action_str == _f1a4b_)
	    {
	      actiontype = FTComponent._c8e_._f158f_._e8d_;
	    }
	    else if (action_str == _f1a4c_)
	    {
	      actiontype = FTComponent._c8e_._f158f_._e8e_;
	    }		

	    // An entry is kept only when its event and action both map to a known type and it has a
	    // target; anything else is dropped silently.
	    if (eventtype != FTComponent._c8e_._f158e_.None && 
	        actiontype != FTComponent._c8e_._f158f_.None && target_str != null)
	    {
	      FTComponent._c8e_ evt = new FTComponent._c8e_(
	      eventtype, target_str, actiontype);			  
	      if (component._f1592_ == null)
	      {
		component._f1592_ = new ArrayList();  
	      }
	      component._f1592_.Add(evt);  
	    }   
	  }	
	}
        else _f1b6a_();
      }
      else if (input.NodeType == XmlNodeType.EndElement)
      {
	return;
      }
    }
  }

  /// <summary>
  /// Splits the CDATA text on newline characters and stores the pieces in the symbol's _f13e4_
  /// list; a later CDATA section replaces an earlier one.
  /// </summary>
  void ReadDiagramData(FTComponent component)
  {
    while(input.Read()) 
    {
      if (input.NodeType == XmlNodeType.CDATA) 
      {       
        // Split keeps empty pieces, so the text "a\nb\n" yields three entries: a, b and an empty
        // string.
        string[] sa = input.Value.Split('\n');         
        ArrayList dl = new ArrayList(sa);
	component._f138f_._f13e4_ = dl;
      } 
      else if (input.NodeType == XmlNodeType.EndElement) 
      { 
	return;
      }          
    }    
  }      
  
  /// <summary>
  /// Builds one FTComponent from the element under the reader and recurses into nested components.
  /// Because of the recursion, children are added to list before their parent. Returns null,
  /// without reading further, when the start tag has no attributes.
  /// </summary>
  FTComponent ReadComponent(
    Dictionary<string, FTComponent._c87_> loaded_symbols,
    Hashtable DKI_to_DEP,
    _c64_._c65_<FTComponent> list,
    List<_s33_> errors,
    string filename
    )
  {
  // Table and parts-list data read from child elements are held in these locals until the children
  // are done, then attached to the text object built at the end.
  _c64_._c70_ sl = null;
  _c64_._c6b_ tad = null;
  _c64_._c6c_ cable_map = null;
  _c64_._c6e_ cable_list = null;
  _c64_._c6f_ st = null;  
  string[] text_id = null;

  if (input.HasAttributes == false) return null;
 
  FTComponent component = new FTComponent(_c84_._f13cd_._cfc_);
  string ident_str = _f1ae0_(_f19c9_, "");

  // Set only for the _f1990_ element. It turns off the six branches in the child loop that test
  // it, so those children fall through to the later tests.
  bool dont_read_blocks = false;

  // The element name picks the kind. An unmatched name leaves the _cfc_ kind given to the
  // constructor, and an object reference read below may still replace it.
  if (input.Name == _f1990_)
  {
    component._f13cf_ = _c84_._f13cd_._e6a_;
    dont_read_blocks = true;
  }
  else if (input.Name == _f1991_)
  {
    component._f13cf_ = _c84_._f13cd_._e6a_;	  
    component._f159b_ = true;
    component._f159f_ = _f1af0_(_f1a23_, false);
  }
  else if (input.Name == _f198f_)				
  {	    
    component._f13cf_ = _c84_._f13cd_.Text;
  }
  else if (input.Name == _f1a21_)				 
  { 
    component._f13cf_ = _c84_._f13cd_._e5f_;
  }
  else if (input.Name == _f1a22_)				 
  { 
    component._f13cf_ = _c84_._f13cd_.Table ;
  }
  else if (input.Name == _f1a27_)				 
  { 			  
    component._f13cf_ = _c84_._f13cd_._e68_;
  }
  else if (input.Name == _f1a2b_)				 
  { 
    component._f13cf_ = _c84_._f13cd_._e69_;
  }
  else if (input.Name == _f1a2d_)				 
  { 			  
    component._f13cf_ = _c84_._f13cd_._e70_;
  }
  else if (input.Name == _f19c3_)				 
  { 
    component._f13cf_ = _c84_._f13cd_._e6f_;
  }
  else if (input.Name == _f1a26_)				 
  { 
    component._f13cf_ = _c84_._f13cd_._e71_;
  }
  else if (input.Name == _f1a25_)				 
  { 
    component._f13cf_ = _c84_._f13cd_._e72_;
  }

  // These attributes are read now because the child loop moves the reader past the start tag; they
  // are used only when the text object is built at the end.
  bool is_link = _f1af0_(_f1a05_, false); 	 
  string link_str = "<...>";
  if (is_link == true)
  {
    link_str = _f1ae0_(_f19d8_, link_str);	 
  }	 
  bool display_ref = _f1af0_(_f1a08_, false);		       
  bool _auto_size = _f1af0_(_f1a5d_, true);
  bool auto_wrap = _f1af0_(_f1a5e_, false);

  long[] framelinkto = null;
  if (_f1aa6_ == true || _f1aa7_ == true)
  {
    framelinkto = _f1aee_(_f19ab_, null);
    // Runs only when _f1aa7_ is set without _f1aa6_. Entries equal to this component's identifier
    // number are rewritten to component.ID, e.g. identifier X7 with entries {7, 9} becomes
    // {component.ID, 9}. Here component.ID is still the constructor's value.
    if (_f1aa6_ == false && framelinkto != null && ident_str != null
        && ident_str.Length >=2)
    {
      for (int i=0;i<framelinkto.Length;i++)
      {
        if (framelinkto[i].ToString() == ident_str.Substring(1))
	{
	  framelinkto[i] = component.ID;	    
        }
      }
    }	     
  } 

  string symref = _f1ae0_(_f19a9_, "");
  // When the reference names a loaded symbol, that symbol becomes the component's _f138f_, and
  // every connector the component enumerates is pointed back at the component.
  if (symref != null && symref.Length > 0 && 
      loaded_symbols.ContainsKey(symref))
  {
    FTComponent._c87_ symbol = loaded_symbols[symref];
    component._f138f_ = symbol;
    foreach(_c9c_ con in component)
    {
      con.component = component;
    }
  }

  // With _f1aa6_ set, the ID is the identifier without its first character; an identifier that
  // does not parse leaves the constructor's ID.
  if (_f1aa6_ == true)
  {	  
    string id_str = _f1ae0_(_f19c9_, "");
    if (id_str.Length > 0)
    {
      try
      {
        component.ID = Convert.ToInt64(id_str.Substring(1));	  
      }
      catch
      {
      }
    }
  }
  
  component._f34e_ = _f1af0_(_f1a21_, true); // parts-list
  // When absent, these default to origin 0,0, zero extent, factors of 1, no rotation and layer 1.
  component._f138f_.origin.X = _f1ada_(_f1965_, 0.0); 
  component._f138f_.origin.Y = _f1ada_(_f1966_, 0.0); 
  component._f138f_.extent.Width  = _f1ada_(_f1970_, 0.0); 
  component._f138f_.extent.Height = _f1ada_(_f1971_, 0.0); 
  component._f138f_._f18f_ = _f1adb_(_f19a3_, 1.0); 
  component._f138f_._f190_ = _f1adb_(_f19a4_, 1.0); 
  component._f138f_.rotation = 
    _f1ada_(_f1980_, 0.0); 
  component._f138f_.layer = _f1aeb_(_f1a11_, 1); 
    
  component._f138f_.visible = _f1af0_(_f1a13_, true); 
  // This uses the kind taken from the element name; a kind later taken from object_ref does not
  // change visibility.
  if (	    
    component._f13cf_ == _c84_._f13cd_._e69_ || 
    component._f13cf_ == _c84_._f13cd_._e70_)
  {
    component._f138f_.visible = false; // terminal strips + cable-bundle !
  }
  if (_f1af0_( _f1a14_, false) == true)
  { 
    component._f138f_.state = 
      FTComponent._c87_.State.Selected;
  }

  component._f138f_.color = _f1af1_(
    _f196a_, Color.Transparent);
  component._f138f_._f13f1_ = _f1aea_(_f1a6c_, 
  FTComponent._c87_._f13f0_
  .Symbols);
  component._f13d8_ = _f1ae0_(_f1a73_, null);
  // A present _f1a73_ value sets _f159d_ and reads its two companion flags; otherwise those keep
  // their constructed values.
  if (component._f13d8_ != null)   
  {
    component._f159d_ = true;
    component._f13d9_ = _f1af0_(_f1a74_, false);
    component._f159e_ = _f1af0_(_f1a75_, false);
  }	  
	     
  string object_ref = _f1ae0_(_f19cc_, "");
  if (object_ref != null && object_ref.Length>0)
  {
    component._f1606_. MoName = object_ref;	     
    component._f13cf_ = _c84_._f13d3_(object_ref);      
    if (component._f13cf_ == _c84_._f13cd_._e67_) 
    {		
      component._f138f_. _f89c_ = _f1ae6_(_f196c_, 
        FTComponent._c87_._f13f2_.Normal);     
    }
  }
  
  // XmlReader gives an empty element no end tag, so reading children of an empty element would
  // consume the parent's siblings.
  if (!input.IsEmptyElement) 
  {	
  int tmp_i = 1;		
  Hashtable con_map = new Hashtable( 10);
  while(input.Read()) 
  {    
    if (input.NodeType == XmlNodeType.Element)
    {	    
      if (input.Name == _f198b_)
      {
  	_c9c_ con = null;
  	if (input.HasAttributes == true)
  	{
	  string con_ref = _f1ae0_(
	    _f19ce_, "");
	  string con_ident = _f1ae0_(
	    _f19c9_, "");
	  
	  // A missing or already-used identifier is replaced by tmp1, tmp2 and so on until an unused
	  // one is found. For example, a second connector named A, after A was mapped, becomes tmp1.
	  // Only identifiers whose connector is found enter the map.
	  while (con_ident.Length <1 || con_map.ContainsKey(
	    con_ident))
	  {
	    con_ident = "tmp"+tmp_i.ToString(); tmp_i++;
	  }  
		
	  if (con_ref != null && con_ref.Length>0  && 
	    con_ident != null && con_ident.Length> 0)
	  { 
            con = component._f1619_(con_ref);
	    if (con != null)
	    {
	      con. MoGateMapping = con_ident;
	      if (con_map.ContainsKey(con_ident) == false)
	      {
	        con_map.Add(con_ident, con);
	      }
	      else 
	      {
		_cc4_.Error("_f161b_");
	      }  
	    }
	   
	  }
        }	    
	// Reads the connector element's children up to its own end tag; ReadConnector stops at each
	// _f19f6_ child's end tag, so this loop continues with the next sibling.
	if (input.IsEmptyElement == false) 
	{	
	  while(input.Read()) 
	  {		
	    if (input.NodeType == 
	      XmlNodeType.Element)
	    {
              if (input.Name == _f19f6_)
	      {
		if (con != null) 
		{
		  if (con._f1624_ == null)
		  {
		    con._f1624_ = new 
		      _c9c_._c9d_();
		  }
		  
		  
		  if (input.IsEmptyElement == false)
		  {
		    ReadConnector(con);
		  }
                }
	        else 
	        {
		  _cc4_.Error(
		    "con==null");
  		  _f1b6a_();
	        }		
	      } else _f1b6a_();
	    }	  
	    else if (input.NodeType == 
	      XmlNodeType.EndElement) 
	    {	  
	      break;
	    }
	  }
        }
      }           
      else if (input.Name == _f19b3_ &&
	_f1ae0_(_f1992_, "") == _f1a1d_)
      {			
        if (input.IsEmptyElement == false && 
	component._f13cf_ == _c84_._f13cd_._e5f_ )
        {
	  sl = _f1b45_();		
        }	
      }		
      else if (input.Name == _f19b3_ &&
	_f1ae0_(_f1992_, "") == _f1a1e_)
      {	
        if (input.IsEmptyElement == false && 
	component._f13cf_ == _c84_._f13cd_.Table )
        {
	  tad = _f1b4a_(_f1aa6_ || _f1aa7_);
        }		
      }	  
      else if (input.Name == _f19b3_ &&
	_f1ae0_(_f1992_, "") == _f1a1f_)
      {	
        if (input.IsEmptyElement == false && 
	component._f13cf_ == _c84_._f13cd_.Table )
        {
	  st = _f1b4e_(_f1aa6_ || _f1aa7_);
        }		
      }	  
      else if (input.Name == _f19b3_ &&
	_f1ae0_(_f1992_, "") == _f1a31_)
      {	
        if (input.IsEmptyElement == false && 
	component._f13cf_ == _c84_._f13cd_.Table )
        {
	  cable_map = _f1b4b_(_f1aa6_ || _f1aa7_);
        }		
      }
      else if (input.Name == _f19b3_ &&
	_f1ae0_(_f1992_, "") == _f1a32_)
      {	
        if (input.IsEmptyElement == false && 
	component._f13cf_ == _c84_._f13cd_.Table )
        {
	  cable_list = _f1b4c_(_f1aa6_ || _f1aa7_);
        }		
      }      
      else if (input.Name == _f19d5_) 
      {	       
	if (component. _f1606_. _f5cd_ == null)
	{	  
          // The parameter set is created on first use from the source found for the component's
          // MoName; identifiers that _f1588_ does not resolve are ignored.
          _cb3_._cb4_ param_source =
          _f4a4_. _f1799_( 
	    component._f1606_.MoName );
          if (param_source != null)
	  {
   	    component. _f1606_. _f5cd_ =
	    param_source. _f178a_();
	  }	  
	}

	string param_ident = _f1ae0_(
	  _f19c9_, "");		
	
	_cb3_._cb4_._cb5_ qp =
	component. _f1606_.
	_f1588_(param_ident);
	if (qp != null)	  
	{		
	  // A missing value attribute sets the parameter to 0.0.
	  qp.SetValue(_f1ada_(
	    _f19d8_, 0.0));
	}	    
      }
      else if (input.Name == _f19f1_)
      {
	if (component. _f1607_ == null)
	{
	  component. _f1607_ = new 
	    FTComponent. _c8d_();	  
	}		  
        if (input.IsEmptyElement == false) 
        {
	  ReadDKIData(component);
	}
      }	
      else if (input.Name == _f19e3_ && 
	dont_read_blocks == false)
      {   		
        if (input.IsEmptyElement == false) 
        {
	  _f1b0c_(component, errors);
	}	
      }
      else if (input.Name == _f1985_)
      {	      
        if (input.IsEmptyElement == false) 
        {
	  text_id = _f1ae1_(_f1984_, null);
        }	      
      }
      else if (input.Name == _f19e4_ && 
	dont_read_blocks == false)
      {   		
        if (input.IsEmptyElement == false) 
        {
	  _f1b0c_(component, errors);
	}	
      }      
      
      else if (input.Name == _f1a2a_ && dont_read_blocks == false)
      {   		
	// Created before the emptiness check, so even an empty element gets an _e68_ object.
	component._e68_ = new FTComponent._c94_();
        if (input.IsEmptyElement == false) 
        {
	  _f1b0c_(component, errors);
	}	
      }
      else if (input.Name == _f1a2c_ && dont_read_blocks == false)
      {   		
        if (input.IsEmptyElement == false) 
        {
	  component._e69_ = new FTComponent._c95_();
          component._e69_.terminals = _f1b07_();
	}	
      }
      else if (input.Name == _f1a2e_ && dont_read_blocks == false)
      {   		
        if (input.IsEmptyElement == false) 
        {
	  component._e70_ = new FTComponent._c99_();
	  component._e70_._f15ee_ = _f1aeb_(_f1a34_, 1);
          component._e70_.cables = 
	    XMLReadCables();
	}	
      }	  
      else if (input.Name == _f1a30_ && dont_read_blocks == false)
      {  
	component._e6f_ = new FTComponent._c97_();
        // Created before the emptiness check, so an empty element still gets an _e6f_ with _f15ec_
        // defaulting to true.
        component._e6f_._f15ec_ = _f1af0_(
	  _f1aa3_, true );

        if (input.IsEmptyElement == false) 
        {
	  _f1b0a_(component._e6f_);
        }
      }
      else if (input.Name == _f1a41_)
      {
        if (input.IsEmptyElement == false) 
	{			 
          ReadAction(component);	  
	}
      }	
      else if (input.Name == _f1a52_)
      {
        if (input.IsEmptyElement == false) 
	{			 
          ReadDiagramData(component);	  
	}
      }	
      else if (input.Name == _f198c_ || // component
        input.Name == _f198f_ ||// text-box
        input.Name == _f1990_ || // group
        input.Name == _f1991_ || // macro	    
        input.Name == _f1a21_ || //parts-list 
        input.Name == _f1a22_ || // table 	 
        input.Name == _f1a26_ || // dimension
        input.Name == _f1a25_ || // func-diag
        input.Name == _f1a27_ || // terminal
        input.Name == _f1a2b_ || // terminal-strip
        input.Name == _f19c3_ || // cable
        input.Name == _f1a2d_)   // cable-bundle 
      {			
	if (input.HasAttributes == true)
  	{
	  string child_ident = _f1ae0_(_f19c9_, "");
	  // Children without an identifier are skipped together with their content.
	  if (child_ident != null && child_ident.Length>0)
          {
	    // The recursive call leaves the reader on the child's end tag, or on its start tag if the
	    // child is empty, so this loop resumes with the next sibling.
	    FTComponent child = ReadComponent(loaded_symbols,DKI_to_DEP,
	     list, errors, filename);
	    if (component._f1598_ == null)
	    {
	      component._f1598_ = new _c64_._c65_<FTComponent>();
	    }	    
	    component._f1598_.Add(child);	    
          }     
	  else _f1b6a_();
        }      
	else _f1b6a_();
       
      } else _f1b6a_();	       
    }
    else if (input.NodeType == XmlNodeType.EndElement) 
    { 
      break;
    }     
    }
  }
   
  _f1b69_(component );  

  // After the loop, the reader is on this component's end tag, or still on its start tag if the
  // element was empty, so input.Name is the component's own element name.
  if (component._f138f_.Layers != null && component._f138f_.Layers.Length > 0)
  {
    if (input.Name == _f198f_ // text-box
       )
    {
     // When the first primitive of the first layer is text, it becomes the text object with its
     // font and layout values. That layer then goes to _f1526_ and Layers becomes empty, so the
     // text lives only in _f1562_.
     FTComponent._c87_._c89_ l = component._f138f_.Layers[0];
     FTComponent._c87_._c89_._s1f_[] s = l._f1525_;
     if (s != null && s[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Text)
     {
	FTComponent._c87_._c89_._s1f_ k = s[0]; 
        component._f138f_._f1562_ = new 
	FTComponent._c87_._c88_(k._f1232_,
 	    k.font_name, k._f81_, k._f67a_, 
	    k._f1457_, k._f101c_, k._f1431_,	
	    k._f1432_, (is_link ?
	    FTComponent._c87_._c88_._f1433_.Link :
	    FTComponent._c87_._c88_._f1433_.Normal));	

	component._f138f_._f1562_._f34f_ = display_ref;
        component._f138f_._f1562_._f1424_ = _auto_size;
        component._f138f_._f1562_._f1425_ = auto_wrap;

	// A link with non-empty text shows link_str as its only line.
	if (is_link && k._f1232_ != null  && 
	  k._f1232_.Length > 0)
	{	    
	  component._f138f_._f1562_._f1232_ = new 
	    string[1]{link_str};
	}  
	    
	component._f138f_._f1562_._f142d_ = 
	  framelinkto;
        
	if (text_id != null) 
	{
	  component._f138f_._f1562_._f1428_ = 
	    text_id;
	}	

  	l._f1526_(); 
	component._f138f_.Layers = 
	  new FTComponent._c87_._c89_[0]; 
      } 
    }
    else
    if (input.Name == _f1a21_) // parts-list
    {
     FTComponent._c87_._c89_ l = component._f138f_.Layers[0];
     FTComponent._c87_._c89_._s1f_[] s = l._f1525_;
     if (s != null && s[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Text)
     {
	FTComponent._c87_._c89_._s1f_ k = s[0]; 
        component._f138f_._f1562_ = new 
	FTComponent._c87_._c88_(k._f1232_,
 	    k.font_name, k._f81_, k._f67a_, 
	    k._f1457_, k._f101c_, k._f1431_,	
	    k._f1432_,
            FTComponent._c87_._c88_._f1433_._e5f_);	
	
	// Any non-empty text is replaced by link_str, which is "<...>" unless the component was
	// flagged as a link.
	if (k._f1232_ != null && k._f1232_.Length >0)
	{	    
	  component._f138f_._f1562_._f1232_ = new 
	    string[1]{link_str};
	}  
	
	if (sl != null)
	{
          component._f138f_._f1562_._f118e_ = sl;
	}	

  	l._f1526_(); 
	component._f138f_.Layers = 
	  new FTComponent._c87_._c89_[0]; 
      }
    }
    else
    if (input.Name == _f1a22_ && // table
      component._f138f_.Layers != null && 
      component._f138f_.Layers.Length> 0)
    {
      FTComponent._c87_._c89_ l = 
	component._f138f_.Layers[0];
      FTComponent._c87_._c89_._s1f_[] s = 
        l._f1525_;
      if (s != null)
      {
      // The first table data found, in the order tad, st, cable_map, cable_list, sets the text
      // type; the same order picks which one is attached. With none found, the type is Normal.
      FTComponent._c87_._c88_._f1433_ t = 
        FTComponent._c87_._c88_._f1433_.Normal;
      if (s[0]._f1455_ == 
        FTComponent._c87_._c89_._s1f_._f144e_.Text)
      {	
	if (tad != null)
	{
	  t = 
      FTComponent._c87_._c88_._f1433_._f142e_;
	}
	else if (st != null)
	{
	  t = 
      FTComponent._c87_._c88_._f1433_.SwitchingElementsTable;
	}
	else if (cable_map != null)
	{
	  t = 
      FTComponent._c87_._c88_._f1433_._f142f_;
	}
	else if (cable_list != null)
	{
	  t = 
      FTComponent._c87_._c88_._f1433_._f1430_;
	}
	
	FTComponent._c87_._c89_._s1f_ k = s[0]; 
        component._f138f_._f1562_ = new 
	FTComponent._c87_._c88_(k._f1232_,
  	    k.font_name, k._f81_, k._f67a_, 
 	    k._f1457_, k._f101c_, k._f1431_, k._f1432_, t);

	if (k._f1232_ != null && k._f1232_.Length >0)
	{	    
	  component._f138f_._f1562_._f1232_ = new 
	    string[1]{link_str};
	}  

        if (tad != null)
        { 
	  component._f138f_._f1562_._f142e_ = tad;
	}
	else if (st != null)
	{
	  component._f138f_._f1562_.SwitchingElementsTable = st;
	}
	else if (cable_map != null)
	{
	  component._f138f_._f1562_._f142f_ = cable_map;
	}
	else if (cable_list != null)
	{
	  component._f138f_._f1562_._f1430_ = cable_list;
	}

  	l._f1526_(); 
	component._f138f_.Layers = 
	  new FTComponent._c87_._c89_[0]; 
      } 
      }
    } 
  }     

  // The indexer overwrites, so a later component with the same identifier replaces the earlier
  // entry. Components without an identifier all share the empty-string key.
  DKI_to_DEP[ident_str] = component;  
  list.Add(component);
  return component;  
}


/// <summary>
/// Delegates to the eleven-parameter overload with a fresh table sized for 1000 entries, discards
/// every string list and ID array, and passes both flags as false.
/// </summary>
public Hashtable _f1b26_(
  string filename, out _c57_._sa_[] entries)
{
  List<string> current_strings, current_sym_strings, current_other_strings;
  string[] str_ids_en, str_ids_sym, str_ids_other;
  return _f1b26_(filename, 
    new Hashtable(1000),
    out entries, 
    out current_strings, out str_ids_en, 
    out current_sym_strings,  out str_ids_sym, 
    out current_other_strings, out str_ids_other,     
    false, false
  ); 
}


/// <summary>
/// Loads into the caller's strings table with both flags set, then merges loaded symbol strings
/// that start with a tilde into current_sym_strings.
/// </summary>
public Hashtable _f1b26_(
  string filename, 		
  Hashtable strings,
  List<string> current_sym_strings
)
{
  List<string> loaded_strings, loaded_sym_strings, loaded_other_strings;
  string[] str_ids_en, str_ids_sym, str_ids_other;
      
  _c57_._sa_[] entries;
  Hashtable tmp = _f1b26_(filename, 
    strings,
    out entries, 
    out loaded_strings, out str_ids_en, 
    out loaded_sym_strings, 
    out str_ids_sym, 
    out loaded_other_strings, out str_ids_other,     
    true ,
    true
  );
	  
  // Each tilde string is added only once; e.g. loaded {~a, b, ~c} with current {~a} gives {~a,
  // ~c}.
  foreach(string s in loaded_sym_strings)
  {
    if (s.StartsWith("~") == true) 
    if (current_sym_strings.Contains(s) == false)
    {
      current_sym_strings.Add(s);
    }
  }
  return tmp;  
}


/// <summary>
/// Loads into a fresh table and passes every string list and ID array back to the caller,
/// discarding only entries; the flags are true, then false.
/// </summary>
public Hashtable _f1b26_(
  string filename, 
  out List<string> current_strings, 
  out string[] str_ids_en,
  out List<string> current_sym_strings, 
  out string[] str_ids_sym,
  out List<string> current_other_strings, 
  out string[] str_ids_other )
{	
  _c57_._sa_[] entries;
  return _f1b26_(filename, 
    new Hashtable(1000),
    out entries, 
    out current_strings, out str_ids_en, 
    out current_sym_strings, 
    out str_ids_sym, 
    out current_other_strings, 
    out str_ids_other,     
    true, 
    false
  ); 
}

}
}

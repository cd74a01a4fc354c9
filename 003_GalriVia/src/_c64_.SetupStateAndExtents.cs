/*
 * Keeps a per-level store of saved states in the _f11b1_ array. Each level holds components and a
 * project in memory, or the paths of temp files written by the caller. _f11bb_ swaps a level out
 * to those files, and the private getters read it back through _cda_ and then delete the file. The
 * class also holds the lock, changed and _ff4_ flags, constructors that load components from a
 * file or wrap a given collection, and a finalizer that deletes leftover temp files. Geometry
 * helpers build bounding boxes, size the sheet from the layer 0 frame, rebuild layer 0 from
 * shifted clones, and map component-local points through rotation for grid offsets and virtual
 * paths.
 */
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System;

namespace GalriVia
{
  public partial class _c64_ // FTProject
  {
    /// <summary>
    /// Takes over another instance's level array and counters. Clone makes a shallow copy of the
    /// _s1d_ array, so both arrays point at the same level data. The source is then given a null
    /// array, which leaves only this instance holding the levels and their temp files. The source
    /// is locked during the copy and unlocked afterwards no matter what its earlier lock state was.
    /// </summary>
    public void _f11b6_( // init_with_copy
      _c64_ circ
      )
    {
      circ._f11c2_();
      _f11b1_ = (_s1d_[]) circ._f11b1_.Clone();
      _f11b2_ = circ._f11b2_;
      _f275_ = circ._f275_;
      _f11b3_ = circ._f11b3_;
      circ._f11b1_ = null;
      circ._f11c4_();
    }

    /// <summary>
    /// Returns a _c71_ for the lowest level below _f275_ whose components are still in memory.
    /// Levels already swapped out to files are skipped. Returns null if there is no array, no such
    /// level, or any exception.
    /// </summary>
    public _c71_ _f11ba_( // GetStates
      string description
      )
    {
      if ( _f11b1_ == null )
        return null;
      try {
        for ( int i = 0; i < _f275_; ++ i ) {
          if ( _f11b1_[i]._f30a_ != null ) {
            _c71_ states = new _c71_(_f11b1_[i]._f30a_,description,_f11b1_[i]._f11af_,i,_f11b1_[i]._f1098_);
            return states;
          }
        }
      } catch {}
      return null; // no state saved
    }

    /// <summary>
    /// Swaps one level out by recording the temp file paths and the factor, then dropping the
    /// in-memory components and project. It does not write the files itself; the caller must have
    /// written them already. It acts only when level is below _f275_ and the level is still in
    /// memory, so a level that is already swapped out keeps its earlier paths.
    /// </summary>
    public void _f11bb_( // SaveState
      int level,
      string ct_temp_file,
      string prj_temp_file,
      double factor
      )
    {
      if ( _f11b1_ != null && _f275_ > level && _f11b1_[level]._f30a_ != null ) {
        _f11b1_[level]._f970_ = ct_temp_file;
        _f11b1_[level]._f971_ = prj_temp_file;
        _f11b1_[level]._f1098_ = factor;
        _f11b1_[level]._f30a_ = null;
        _f11b1_[level]._f11af_ = null;
      }
    }

    /// <summary>
    /// Returns the components of a level, reading them back from the temp file if the level was
    /// swapped out. After the read, the file is deleted and its path cleared, so the read happens
    /// only once. If the reader returns null, the file is deleted anyway and the level stays empty.
    /// Exceptions are swallowed, but the last lines still index _f11b1_[level], so level must be a
    /// valid index.
    /// </summary>
    private _c65_<FTComponent> _f11bc_( int level ) // get_ct
    {
      if ( _f11b1_ == null ) return null;
      try {
        if ( _f11b1_[level]._f30a_ == null && _f11b1_[level]._f970_ != null && File.Exists(_f11b1_[level]._f970_) ) {
          string temp_file = _f11b1_[level]._f970_;
          if ( temp_file != null && File.Exists(temp_file) ) {
            _cda_ xml_read_demand = new _cda_(_f4a4_);
            xml_read_demand._f1aa6_ = true;
            _c64_ circ = xml_read_demand._f1b51_(temp_file,(string) null);
            if ( circ != null )
              _f11b1_[level]._f30a_ = circ._f30a_;
            File.Delete(temp_file);
            _f11b1_[level]._f970_ = null;
          }
        }
      } catch {}
      // The stored factor is copied onto the collection on every call, including when it was
      // already in memory.
      if ( _f11b1_[level]._f30a_ != null )
        _f11b1_[level]._f30a_._f1098_ = _f11b1_[level]._f1098_;
      return _f11b1_[level]._f30a_;
    }

    /// <summary>
    /// Reloads the project of a level in the same one-shot way as _f11bc_. Each _c64_ in the
    /// project's _f10da_ is also moved under target_dir when its path does not start with it,
    /// keeping only the file name. For example, target_dir "D:\w" and file_name "C:\x\a.ct" become
    /// "D:\w\a.ct". Entries whose file is then missing get _f10e0_ set to true.
    /// </summary>
    private _c63_ _f11bd_( // get_prj
      int level,
      string target_dir)
    {
      if ( _f11b1_ == null ) return null;
      try {
        if ( _f11b1_[level]._f11af_ == null && _f11b1_[level]._f971_ != null && File.Exists(_f11b1_[level]._f971_) ) {
          string temp_file = _f11b1_[level]._f971_;
          if ( temp_file != null && File.Exists(temp_file) ) {
            _cda_ xml_read_demand = new _cda_(_f4a4_);
            xml_read_demand._f1aa6_ = true;
            _c63_ xprj = xml_read_demand._f1b72_(temp_file,(_c64_[]) null);
            if ( xprj != null ) {
              if ( xprj._f10da_ != null ) {
                xprj._f10da_._f1095_ = false; // prj designations are meaningless anyway here
                foreach ( _c64_ circ in xprj._f10da_ ) {
                  if ( target_dir != null && !circ.file_name.StartsWith(target_dir) ) {
                    circ.file_name = Path.Combine(target_dir,Path.GetFileName(circ.file_name));
                  }
                  if ( !File.Exists(circ.file_name) ) {
                    circ._f10e0_ = true;
                  }
                }
              }
              _f11b1_[level]._f11af_ = xprj;
            }
            File.Delete(temp_file);
            _f11b1_[level]._f971_ = null;
          }
        }
      } catch {}
      // Copies the level's factor into this instance's own _f1098_, but only when this instance
      // currently has components.
      if ( _f30a_ != null ) {
        _f1098_ = _f11b1_[level]._f1098_;
      }
      return _f11b1_[level]._f11af_;
    }

    public string _f11be_( // GetNewIdentifier
      _c84_._f13ce_ con_type,
      int n
      )
    {
      try {
        if ( _f4a4_ != null	) {
          _cb3_._cb4_ sd = null;
          if ( sd != null )
            return sd._f1794_("ident",n);
        }
      } catch {}
      return null;
    }

    /// <summary>
    /// Looks at each layer 0 component whose _f1562_ has _f1435_ set and whose _f15bc_ is an
    /// FTComponent that is also on layer 0. It searches that symbol's _f160a_ for the first
    /// attribute that points back at the component and has an empty value. If found, it clears the
    /// link in both directions and clears _f142d_. A failure on one component is swallowed so the
    /// loop continues. Returns true if any link was cleared.
    /// </summary>
    public static bool _f11bf_( // _remove_orphans
      _c65_<FTComponent> comps
      )
    {
      bool changed = false;
      foreach ( FTComponent comp in comps ) {
        try {
          if ( comp._f138f_.layer == 0 && comp._f138f_._f1562_ != null && comp._f138f_._f1562_._f1435_ && comp._f15bc_ != null && comp._f15bc_ is FTComponent ) {
            FTComponent sym = (FTComponent) comp._f15bc_; // containing the frame name
            if ( sym._f138f_.layer == 0 ) {
              foreach ( FTComponent._c90_ attr in sym._f160a_ ) {
                if ( attr._f1595_ == comp && string.IsNullOrEmpty(attr.value) ) {
                  attr._f1595_ = null;
                  comp._f15bc_ = null;
                  comp._f138f_._f1562_._f142d_ = null;
                  changed = true;
                  break;
                }
              }
            }
          }
        } catch {}
      }
      return changed;
    }

    /// <summary>
    /// Removes components that have _f1562_ but nothing visible to show: no visible _f1369_, both
    /// counts below 1, and not a Table or _e69_. Matches are collected first and removed
    /// afterwards, because removing from _f30a_ inside the foreach would break the enumeration.
    /// _f10c1_ then marks the instance as changed, even if nothing was removed or an exception
    /// occurred.
    /// </summary>
    public void _f11c1_() // remove unessentials
    {
      try {
        _c65_<FTComponent> del = new _c65_<FTComponent>();
        foreach ( FTComponent comp in _f30a_ ) {
          if ( comp._f1599_ == null && comp._f138f_._f1562_ != null ) { // not yet deleted components with designations != null
            if ( comp._f1369_ == null || comp._f1369_._f138f_.visible == false ) { // attributes
              if ( comp._f160b_ < 1 && comp._f1368_._f15f3_ < 1 ) {
                if (
                  comp._f13cf_ != _c84_._f13cd_.Table &&
                  comp._f13cf_ != _c84_._f13cd_._e69_  // no empty frames
                  ) {
                  // A component without _f1435_ is removed when its _f1232_ is null, empty, or
                  // holds a single null or empty string. If it has a non-empty _f1232_, it is
                  // kept.
                  if (
                    !comp._f138f_._f1562_._f1435_ && // no InstFrames with ports and designation prefix
                    (comp._f138f_._f1562_._f1232_ == null ||
                    comp._f138f_._f1562_._f1232_.Length < 1 || (
                    comp._f138f_._f1562_._f1232_.Length == 1 &&
                    string.IsNullOrEmpty(comp._f138f_._f1562_._f1232_[0]) )
                    ) // no designation
                    ) {
                    del.Add(comp);
                    continue;
                  }
                  // A component with _f1435_ is removed only when its _f142b_ list is null or
                  // empty.
                  if ( comp._f138f_._f1562_._f1435_ /* InstFrame with port designations */ ) {
                    if ( comp._f138f_._f1562_._f142b_ == null || comp._f138f_._f1562_._f142b_.Length < 1 )
                      del.Add(comp);
                  }
                }
              }
            }
          }
        }
        foreach ( FTComponent comp in del ) {
          _f30a_.Remove(comp);
        }
      } catch {}
      _f10c1_();
    }

    // searches for an animated highlighted component or line
    public bool _ff1_()
    {
      // Checks each component, then each line of its connections, and returns true on the first
      // match. Any exception during the walk yields false.
      try {
        if ( _f30a_ != null )
          foreach ( FTComponent comp in _f30a_ ) {
            if ( comp._f138f_._f1384_(FTComponent._c87_._f1381_.AnimatedHighlighted) ) {
              return true;
            }
            foreach ( _c9c_ conn in comp ) {
              if ( conn.line != null && conn.line._f138f_._f1384_(_c80_._c82_._f1381_.AnimatedHighlighted))
                return true;
            }
          }
      } catch {}
      return false;
    }

    /// <summary>
    /// Sets the lock and returns its previous state, so the caller can tell whether it was already
    /// locked. There is no nesting count: one call to _f11c4_ unlocks fully.
    /// </summary>
    public bool _f11c2_() // locked
    {
      bool was_locked = _f1195_;
      _f1195_ = true;
      return was_locked;
    }

    public bool _f11c3_ {
      get {	return _f1195_; }
    }

    public void _f11c4_() // unlocked
    {
      _f1195_ = false;
    }

    public bool Changed {
      get { return _f1193_; }
    }

    public void _f10c1_()
    {
      _f1193_ = true;
    }

    /// <summary>
    /// Clears both the changed flag and the _ff4_ flag. _f10c1_ and _f11c6_ set them one at a time.
    /// </summary>
    public void _f11c5_()
    {
      _f1193_ = false;
      _f1194_ = false;
    }

    /// <summary>
    /// Setting this flag to false resets _f11b2_ to _f275_. Setting it to true leaves _f11b2_
    /// unchanged.
    /// </summary>
    public bool _f10e0_ {
      get { return _f1192_; }
      set {
        _f1192_ = value;
        if ( !_f1192_ )
          _f11b2_ = _f275_;
      }
    }

    public bool _ff4_ {
      get { return _f1194_; }
    }

    public void _f11c6_()
    {
      _f1194_ = true;
    }

    public void _f11c7_()
    {
      _f1194_ = false;
    }

    /// <summary>
    /// Fills layer slot 0 as a non-editable frame layer. Every constructor calls this before
    /// loading. The other 255 slots stay null unless the loader fills them.
    /// </summary>
    void _f11c8_()
    {
      Layers[0] =	new _c66_();
      Layers[0].editable = false;
      Layers[0].description = "~LabelDrawingFrame";
    }

    public long ID = _c5b_._f1067_;
    public _f1113_ _f1114_ = _f1113_._e51_;
    public _f1113_ _f1115_ = _f1113_._e51_;
    public _s15_ _fdeb_ = new _s15_(); // sheet
    public DesignationFormat _f10b0_ = new DesignationFormat();
    public string _f109c_ = "";
    public _c66_[] Layers = new _c66_[256];
    public int _f113f_ = 1;
    public bool _f1140_ = true;
    public _c6a_ _f1142_ = new _c6a_(); // bitmap state
    public string _f118a_ = "1"; // pdf filenumbers
    public _c70_ _f118e_ = new _c70_(); // selection history
    public _c5f_ _f10b2_ = new _c5f_(); // network
    public _c5e_ _f1191_ = new _c5e_(); // page setup

    /// <summary>
    /// A value of -1 means no levels. _f11b3_ sets how far the finalizer's cleanup loop goes.
    /// </summary>
    private int _f11b2_ = -1;  // levels dirs in cache (flattened)
    private int _f11b3_ = -1;  // levels dirs in cache (original)

    /// <summary>
    /// file_name is assigned inside the argument list, so it is set before _cbd_._f17cb_ runs. That
    /// call fills the components, layers, sheet and selection history. The file's UTC last-write
    /// time is stored in _f1185_ as file time. The description comes from the file, or from the
    /// file name without its extension if the file has none. If the loader returns null, or no file
    /// name is given, an empty collection with capacity 100 is created, so _f30a_ is never null
    /// after construction.
    /// </summary>
    public _c64_( // ct from file
      string ct_file_name,
      _cc8_ hwnd, // window handle
      _cb3_ Kb // LibMain
      )
    {
      _f4a4_ = Kb;
      _f11c8_();
      if ( ct_file_name != null ) {
        _cbd_._s29_ descr;
        _c70_ sels;
        _f30a_ = _cbd_._f17cb_(
          file_name = ct_file_name,
          _f4a4_,
          Layers,
          out descr,
          out _fdeb_,
          out sels
          );

        if ( file_name != null && File.Exists(file_name) ) {
          DateTime dt = File.GetLastWriteTimeUtc(file_name);
          _f1185_ = dt.ToFileTime();
        }
        _f118e_ = sels;

        if ( descr._f17ca_ != null && descr._f17ca_.Length > 0 )
          description = descr._f17ca_;
        else
          description = Path.GetFileNameWithoutExtension(file_name);

        _f1193_ = true;
      }
      if ( _f30a_ == null )
        _f30a_ = new _c65_<FTComponent>(100,1.0);
    }

    /// <summary>
    /// Sets up the default sheet with _f110c_ and passes its three values to the page setup.
    /// file_name is set to "" rather than null.
    /// </summary>
    public _c64_( // empty ct
      _cb3_ Kb
      )
    {
      _f4a4_ = Kb;
      _f11c8_();
      _fdeb_._f110c_();
      _f1191_._f1083_(
        _fdeb_._f1107_,
        _fdeb_._f110a_,
        _fdeb_._f1103_);
      _f30a_ = new _c65_<FTComponent>(100,1.0);
      file_name = "";
    }

    /// <summary>
    /// Stores the given collection by reference, so changes made on either side are shared. _f11d6_
    /// uses this constructor only to measure frame components.
    /// </summary>
    public _c64_( // empty ct
      _cb3_ Kb,
      _c65_<FTComponent> comps
      )
    {
      _f4a4_ = Kb;
      _f11c8_();
      _fdeb_._f110c_();
      _f1191_._f1083_(
        _fdeb_._f1107_,
        _fdeb_._f110a_,
        _fdeb_._f1103_);
      _f30a_ = comps;
      file_name = "";
    }

    /// <summary>
    /// Disposes the cached bitmap and deletes the temp files of levels below _f11b3_ that are still
    /// on disk. Each delete has its own guard, so one failure does not stop the others. An instance
    /// whose array was taken by _f11b6_ holds null here and deletes nothing.
    /// </summary>
    ~_c64_() // destructor
    {
      if ( _f1142_.bmp != null )
        _f1142_.bmp.Dispose();
      if ( _f11b1_ != null ) {
        for ( int i = 0; i < _f11b3_; ++ i ) {
          if ( _f11b1_[i]._f970_ != null && File.Exists(_f11b1_[i]._f970_) ) {
            try {
              File.Delete(_f11b1_[i]._f970_);
            } catch {}
          }
          if ( _f11b1_[i]._f971_ != null && File.Exists(_f11b1_[i]._f971_) ) {
            try {
              File.Delete(_f11b1_[i]._f971_);
            } catch {}
          }
        }
      }
    }

    /// <summary>
    /// Collects the components on the given layer first, then removes them. Returns true if the
    /// layer had any components.
    /// </summary>
    public bool _f11c9_( // RemoveLayer: remove all comps with comp.layer == layer
      int layer
      )
    {
      bool rm = false;
      if ( _f30a_ != null && _f30a_.Count > 0 ) {
        _c65_<FTComponent> rm_comps = new _c65_<FTComponent>(_f30a_.Count,_f30a_._f1098_);
        foreach ( FTComponent comp in _f30a_ ) {
          if ( comp._f138f_.layer == layer )
            rm_comps.Add(comp);
        }
        rm = rm_comps.Count > 0;
        foreach ( FTComponent comp in rm_comps ) {
          _f30a_.Remove(comp);
        }
      }
      return rm;
    }

    /// <summary>
    /// Detaches the component from its parent's _f1598_. For each linked connector, it clears the
    /// line on whichever side holds it, checking its own side first. It then breaks both ends of
    /// the link before removing the component from _f30a_.
    /// </summary>
    public void Delete( // remove comp form ct
      FTComponent comp
      )
    {
      FTComponent sym = comp._f1599_;
      if ( sym != null )
        sym._f1598_.Remove(comp);
      foreach ( _c9c_ s in comp ) {
        if ( s.connection != null )	{
          if ( s.line != null ) {
            s.line = null;
          }
          else if ( s.connection.line != null ) {
            s.connection.line = null;
          }
          s.connection.connection = null;
          s.connection = null;
        }
      }
      _f30a_.Remove(comp);
    }

    public static bool _f10d8_(
      _c65_<FTComponent> comps,
      string value1,
      string value2
      )
    {
      return false;
    }

    public bool _f10d8_(
      _c63_ prj,
      Hashtable old_comp_designations, // Key = comp.ID, obj = comp.designation
      bool do_frame_designation
      )
    {
      return false;
    }

    /// <summary>
    /// Builds a map from comp.ID to designation. A duplicate ID is reported through _cc4_.Error,
    /// and the first entry is kept. Returns null if anything throws, for example when _f30a_ is
    /// null.
    /// </summary>
    public Hashtable _f11d1_()
    {
      try {
        Hashtable comp_designation = new Hashtable(_f30a_.Count);
        foreach ( FTComponent comp in _f30a_ ) {
          if ( comp_designation.ContainsKey(comp.ID) ) {
            _cc4_.Error("ContainsKey(comp.ID)");
          } else {
            comp_designation.Add(comp.ID,comp.designation);
          }
        }
        return comp_designation;
      } catch {
      }
      return null;
    }

    /// <summary>
    /// Starts from sentinel values of plus and minus 1e12. It then takes the union of each visible
    /// component's own box and the endpoints of its connection lines, after offsetting those lines
    /// by the connector Origin and by (5,5). For example, a single component with box X=10, Y=20,
    /// W=30, H=40 and no lines gives (10,20,30,40).
    /// </summary>
    public static _se_ _f11d2_( // BoundingBox
      _c65_<FTComponent> comps,
      FTComponent._c87_._c89_._c8a_ options)
    {
      _se_ bounding_box;
      double left = 1e+12;
      double top = 1e+12;
      double right = -1e+12;
      double floor = -1e+12;
      if ( comps.Count > 0 ) {
        foreach ( FTComponent comp in comps ) {
          if ( comp._f138f_.visible ) {
            _se_ comp_bb = comp._f138f_._f11d2_(options);
            left = Math.Min(left,comp_bb.X);
            top = Math.Min(top,comp_bb.Y);
            right = Math.Max(right,comp_bb.X + comp_bb.Width);
            floor = Math.Max(floor,comp_bb.Y + comp_bb.Height);
            foreach ( _c9c_ conn in comp ) {
              if ( conn.line != null ) {
                foreach ( _sc_ line in conn.line ) {
                  line.Offset(conn.Origin);
                  line.Offset(5,5);
                  left = Math.Min(left,Math.Min(line._f168_.X,line._f169_.X));
                  top  = Math.Min(top,Math.Min(line._f168_.Y,line._f169_.Y));
                  right = Math.Max(right,Math.Max(line._f168_.X,line._f169_.X));
                  floor  = Math.Max(floor,Math.Max(line._f168_.Y,line._f169_.Y));
                }
              }
            }
          }
        }
      }
      // If left still holds its sentinel, nothing visible was found, and the box collapses to zero
      // size at the origin.
      if ( left >= 9.99999999999E+11 )
        left = top = right = floor = 0;
      bounding_box = new _se_(left,top,right - left,floor - top);
      return bounding_box;
    }

    public _se_ _f11d2_( // BoundingBox
      FTComponent._c87_._c89_._c8a_ options)
    {
      return _f11d2_(_f30a_,options);
    }

    public _se_ _f11d2_() // BoundingBox
    {
      // Uses the same all-true option set as the static overload below.
      FTComponent._c87_._c89_._c8a_ options = new FTComponent._c87_._c89_._c8a_(true,true,true,true,true,true,true);
      return _f11d2_(_f30a_,options);
    }

    public static _se_ _f11d2_(_c65_<FTComponent> comps) // BoundingBox
    {
      FTComponent._c87_._c89_._c8a_ options = new FTComponent._c87_._c89_._c8a_(true,true,true,true,true,true,true);
      return _f11d2_(comps,options);
    }

    /// <summary>
    /// The new collection copies the capacity and _f1098_ of _f30a_. The components themselves are
    /// shared, not copied.
    /// </summary>
    public _c65_<FTComponent> _f11d4_( // get comps per Layer
      int layer)
    {
      _c65_<FTComponent> comps = new _c65_<FTComponent>(_f30a_.Count,_f30a_._f1098_);
      foreach ( FTComponent comp in _f30a_ ) {
        if ( comp._f138f_.layer == layer )
          comps.Add(comp);
      }
      return comps;
    }

    /// <summary>
    /// Sets sheet values from the box of the layer 0 frame: its right and bottom edges are scaled
    /// by 2.5/10. For example, left 0 and width 840 gives 210. _f1103_ is set when _f1101_ is
    /// greater than _f1102_, and those two values are then swapped so that _f1101_ ends up no
    /// larger than _f1102_.
    /// </summary>
    public void _f11d5_( // layer 0 (frame) drawing sheet setup
      )
    {
      try {
        _c65_<FTComponent> frame_comps = _f11d4_(0);
        if ( frame_comps != null && frame_comps.Count > 0 ) {
          FTComponent._c87_._c89_._c8a_ options = new FTComponent._c87_._c89_._c8a_(true,true,true,true,true,true,true);
          options._f1514_ = true;
          _se_ bb = _f11d2_(frame_comps,options);
          _fdeb_._f1105_ = (bb.Left + bb.Width) * 2.5 / 10.0;
          _fdeb_._f1108_ = (bb.Top + bb.Height) * 2.5 / 10.0;
          _fdeb_._f1103_ = _fdeb_._f1101_ > _fdeb_._f1102_;
          if ( _fdeb_._f1103_ ) {
            double tmp = _fdeb_._f1101_;
            _fdeb_._f1101_ = _fdeb_._f1102_;
            _fdeb_._f1102_ = tmp;
          }
        }
      } catch {}
    }

    /// <summary>
    /// Replaces layer 0 with clones of frame_comps. The old layer 0 is removed first; if it was
    /// empty, _f1191_._f1082_ is set. Each clone is shifted by the originals' top-left corner, so
    /// the frame starts at the origin, and its lines are also moved to layer 0 in the Normal state.
    /// Orphan links are cleared afterwards, and the sheet is recomputed if _f1104_ is set. Returns
    /// the originals' box, or an empty _se_ when frame_comps is null.
    /// </summary>
    public _se_ _f11d6_( // use as frame, return orig BoundingBox of frame_comps
      _c65_<FTComponent> frame_comps)
    {
      _se_ BoundingBox = new _se_();
      bool locked = _f11c9_(0);
      try {
        if ( !locked )
          _f1191_._f1082_ = true;
        if ( frame_comps != null ) {
          _c64_ cc = new _c64_(_f4a4_,frame_comps);
          BoundingBox = cc._f11d2_();
          foreach ( FTComponent comp in cc.Clone(true,true,true) ) { // clone, no history
            comp._f138f_.state = FTComponent._c87_.State.Normal;
            comp._f138f_.origin.X -= BoundingBox.Left;
            comp._f138f_.origin.Y -= BoundingBox.Top;
            comp._f138f_.layer = 0; // frame drawing layer of this circuit
            foreach ( _c9c_ conn in comp ) {
              if ( conn.line != null ) {
                conn.line._f138f_.layer = 0;
                conn.line._f138f_.state = _c80_._c82_.State.Normal;
              }
            }
            _f30a_.Add(comp);
          }
          _f11bf_(_f30a_);
        }
        if ( _fdeb_._f1104_ ) {
          _f11d5_();
        }
      } catch {
      }
      return BoundingBox;
    }

    /// <summary>
    /// Adds one empty attribute to this instance's _f160a_ for each distinct name in _f142b_ of the
    /// _f1435_ frame components that have no _f15bc_. Names already present, and names starting
    /// with "%", are skipped. The dictionary prevents duplicates both from the existing list and
    /// across components.
    /// </summary>
    public void _f11d8_( // collect the comp attribute types
      _c65_<FTComponent> frame_comps // the selected frame comps (comp.layer == 0)
      )
    {
      try {
        System.Collections.Generic.Dictionary<string,bool> names = new System.Collections.Generic.Dictionary<string,bool>();
        if ( _f160a_ != null )
          foreach ( FTComponent._c90_ attr in _f160a_ ) {
            if ( !names.ContainsKey(attr.name) )
              names.Add(attr.name,true);
          }
        foreach ( FTComponent comp in frame_comps ) {
          if ( comp._f138f_._f1562_ != null && comp._f138f_._f1562_._f1435_ && comp._f15bc_ == null /*only once*/ ) { // InstFrame
            foreach ( string name in comp._f138f_._f1562_._f142b_ ) {
              if ( !names.ContainsKey(name) && !name.StartsWith("%") ) { // not yet included
                _f160a_.Add(new FTComponent._c90_(name,"",""));
                names.Add(name,true);
              }
            }
          }
        }
      } catch {
      }
    }

    /// <summary>
    /// Replaces the page setup with a clone of the given one, but keeps the current _f1082_ flag.
    /// Every _f1080_ entry is shifted by offset_x and every _f107e_ entry by offset_y. Passing null
    /// leaves everything unchanged.
    /// </summary>
    public void _f11d9_(
      _c5e_ page_setup, // new pls or null
      double offset_x,
      double offset_y
      )
    {
      if ( page_setup != null ) {
        bool old_limit_flag = _f1191_._f1082_;
        _f1191_ = page_setup.Clone();
        _f1191_._f1082_ = old_limit_flag;
        // apply offset
        for ( int i = 0; i < _f1191_._f1080_.Length; ++ i )
          _f1191_._f1080_[i] += offset_x;
        for ( int i = 0; i < _f1191_._f107e_.Length; ++ i )
          _f1191_._f107e_[i] += offset_y;
      }
    }

    /// <summary>
    /// Measures how far pt is from the nearest grid multiple, in units of 1/10000 truncated to int.
    /// For example, X=12.34 and grid 5 give 123400 minus 100000, an offset of 23400. An offset
    /// smaller in size than the current minimum replaces both the grid offset and the minimum. full
    /// becomes true only when both axes improved in this call, and it is never set back to false
    /// here.
    /// </summary>
    void _f11e4_(
      PointD pt,
      double grid,
      ref double grid_offset_x,
      ref double grid_offset_y,
      ref double min_offset_x,
      ref double min_offset_y,
      ref bool full
      )
    {
      int counter = 0;
      if ( grid > 0 ) {
        int org_x = (int) (pt.X * 10000);
        int rounded_x = (int) (Math.Round((pt.X / grid)) * grid * 10000);
        double offset_x = org_x - rounded_x;
        if ( Math.Abs(offset_x) < min_offset_x ) {
          grid_offset_x = offset_x;
          min_offset_x = Math.Abs(grid_offset_x);
          ++ counter;
        }
        // y
        int org_y = (int) (pt.Y * 10000);
        int rounded_y = (int) (Math.Round((pt.Y / grid)) * grid * 10000);
        double offset_y = org_y - rounded_y;
        if ( Math.Abs(offset_y) < min_offset_y ) {
          grid_offset_y = offset_y;
          min_offset_y = Math.Abs(grid_offset_y);
          ++ counter;
        }
      }
      if ( counter > 1 )
        full = true;
    }

    /// <summary>
    /// Scales the local point by _f13e5_ and _f13e6_ and rotates it with _c84_._f13d4_ (selector 1
    /// for x, 0 for y). It then places the point relative to the center of _f13de_ at _f13dd_, adds
    /// the margins, and passes it to _f11e4_. The full flag is discarded.
    /// </summary>
    void _f11e6_(
      FTComponent comp,
      double x, // comp coordinates
      double y, // comp coordinates
      double margin_x, // margin required
      double margin_y, // margin required
      double grid,
      ArrayList x_comp_points,
      ArrayList y_comp_points,
      ref double min_offset_x, // for optimizing the grid offset
      ref double min_offset_y, // for optimizing the grid offset
      ref double grid_offset_x, // current grid offset x
      ref double grid_offset_y // current grid offset y
      )
    {
      double static_comp_point_x = x * comp._f138f_._f13e5_;
      double static_comp_point_y = y * comp._f138f_._f13e6_;
      double off_x = _c84_._f13d4_(1,comp._f138f_.rotation,static_comp_point_x,static_comp_point_y);
      double off_y = _c84_._f13d4_(0,comp._f138f_.rotation,static_comp_point_x,static_comp_point_y);
      PointD pt = comp._f138f_._f13dd_ + new _sd_(
        comp._f138f_._f13de_.Width / 2 + margin_x + off_x,
        comp._f138f_._f13de_.Height / 2 + margin_y +  off_y);
      bool full = false;
      _f11e4_(pt,grid ,ref grid_offset_x, ref grid_offset_y,ref min_offset_x,ref min_offset_y,ref full);
    }

    /// <summary>
    /// Uses the same mapping, but with _f18f_ and _f190_ scaling, origin and extent. xy_offset is
    /// added to both axes.
    /// </summary>
    public static PointD _f11e9_( // get_comp_wire_point
      FTComponent comp,
      double x, // comp coordinates
      double y, // comp coordinates
      double xy_offset
      )
    {
      double static_comp_point_x = x * comp._f138f_._f18f_;
      double static_comp_point_y = y * comp._f138f_._f190_;
      double off_x = _c84_._f13d4_(1,comp._f138f_.rotation,static_comp_point_x,static_comp_point_y);
      double off_y = _c84_._f13d4_(0,comp._f138f_.rotation,static_comp_point_x,static_comp_point_y);
      PointD pt = comp._f138f_.origin + new _sd_(
        comp._f138f_.extent.Width / 2 + off_x + xy_offset,
        comp._f138f_.extent.Height / 2 + off_y + xy_offset);
      return pt;
    }

    /// <summary>
    /// Records each mapped point, shifted by -5, only once. Its x and y keys are the coordinates
    /// times 10000, truncated to int.
    /// </summary>
    void _f11ea_( // for subnet_path virtualization
      FTComponent comp,
      double x, // comp coordinates
      double y, // comp coordinates
      System.Collections.Generic.Dictionary<int,bool> x_keys,
      System.Collections.Generic.Dictionary<int,bool> y_keys,
      System.Collections.Generic.Dictionary<PointD,bool> static_comp_points)
    {
      PointD pt = _f11e9_(comp,x,y,-5);
      if ( !static_comp_points.ContainsKey(pt) ) {
        static_comp_points.Add(pt,true);
        int key_x = (int) (pt.X * 10000);
        int key_y = (int) (pt.Y * 10000);
        if ( !x_keys.ContainsKey(key_x) ) x_keys.Add(key_x,true);
        if ( !y_keys.ContainsKey(key_y) ) y_keys.Add(key_y,true);
      }
    }

    /// <summary>
    /// Adds one black segment of width 1.0, with no end caps, between two mapped local points, each
    /// shifted by -5. Each call appends its own _s1f_ entry.
    /// </summary>
    void _f11ed_( // used for the subnet virtualization as well as for the grid setup as well
      FTComponent c,
      double x1, double y1, // two static comp coords
      double x2, double y2,
      List<FTComponent._c87_._c89_._s1f_> virt_path) // virt path
    {
      FTComponent._c87_._c89_._s1f_ l = new FTComponent._c87_._c89_._s1f_();
      PointD a = _f11e9_(c,x1,y1,-5);
      PointD b = _f11e9_(c,x2,y2,-5);
      l.AddLine(a,b,1.0,Color.Black,LineStyle.STY_STDLINE,_f17b6_.CAP_NONE,_f17b6_.CAP_NONE);
      virt_path.Add(l);
    }
  } // _c64_ // FTProject
}

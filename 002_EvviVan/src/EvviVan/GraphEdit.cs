/*
 * Tracks which editing mode the graph editor form is in and answers mode queries, keeping the mode
 * in _f296_ with a permanent flag _f297_, a companion state _f29e_ and a component type _f299_.
 * Most SetMode methods clear _f297_, set _f296_ and reset _f29e_ to _e2f_, and some only switch
 * when SharedResources._f2517_ approves a feature. The _f4cd_ and _f4ce_ methods decide, from the
 * components in _f288_, whether a connector is already referenced or is an acceptable target.
 * _f4d9_ removes the connectors that _f288_ hands back, detaching both ends of each link and
 * recording the change on _f288_ and its project.
 */
using GalriVia;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    public partial class _c17_ : Form
    {
        /// <summary>
        /// Splits the point into X and Y and forwards them, with the same panel, to the
        /// three-argument overload.
        /// </summary>
        public void _f46c_(Point p, Panel panel)
        {
            _f46c_(p.X, p.Y, panel);
        }

        /// <summary>
        /// Converts the screen point to unzoomed coordinates by dividing by zoom and truncating, so
        /// with p = (150, 75) and zoom = 1.5 the origin becomes (100, 50). It then sets _f28f_,
        /// switches the mode to _e3_ and calls _f21d7_ on _f288_.
        /// </summary>
        public void _f48f_(Point p)
        {
            this._f291_.X = (int)((double)p.X / zoom);
            this._f291_.Y = (int)((double)p.Y / zoom);
            // The chained assignment zeroes Width and Height together, so the rectangle starts as
            // a single point at the stored origin.
            this._f291_.Width = (this._f291_.Height = 0);
            this._f28f_ = true;
            this._f296_ = EditMode._e3_;
            this._f288_._f21d7_();
        }

        /// <summary>
        /// True after _f491_, or after SetMode_AddComponent, _f4d0_ or SetMode_AddVMeter2 were
        /// passed true. Most other SetMode methods reset it to false.
        /// </summary>
        public bool IsPermanent()
        {
            return this._f297_;
        }

        public void _f491_()
        {
            this._f297_ = true;
        }

        /// <summary>
        /// Copies the eight arguments into fields _f492_ to _f499_ unchanged and without
        /// validation. Nothing in this file reads those fields back.
        /// </summary>
        public void _f49a_(string _device_designation_, string _next_terminal_designation, bool _measure_current_if1_, bool _measure_current_if2_, bool _measure_current_if3_, int _terminal_layer, bool _measure_internal_gates_, bool _measure_NV_gates_)
        {
            this._f492_ = _device_designation_;
            this._f493_ = _next_terminal_designation;
            this._f494_ = _measure_current_if1_;
            this._f495_ = _measure_current_if2_;
            this._f496_ = _measure_current_if3_;
            this._f497_ = _terminal_layer;
            this._f498_ = _measure_internal_gates_;
            this._f499_ = _measure_NV_gates_;
        }

        /// <summary>
        /// The only SetMode method in this group that takes the permanent flag from the caller. It
        /// also stores the type in _f299_.
        /// </summary>
        public void SetMode_AddComponent(FTObject._c297_ type, bool permanent_mode)
        {
            this._f297_ = permanent_mode;
            this._f296_ = EditMode._ee_;
            this._f29e_ = _f298_._e2f_;
            this._f299_ = type;
        }

        public void SetMode_AddValve()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e10_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddPowerElement()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e23_;
            this._f29e_ = _f298_._e2f_;
        }

        /// <summary>
        /// Besides switching mode, empties _f29d_ so the new mode starts with no entries left over
        /// from earlier use.
        /// </summary>
        public void SetMode_DrawPolyLine()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawPolyLine;
            this._f29e_ = _f298_._e2f_;
            this._f29d_.Clear();
        }

        public void SetMode_DrawRectangle()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawRectangle;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_DrawCircle()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawCircle;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_DrawEllipse()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawEllipse;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddText()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawText;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddDrawing()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e11_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_DrawLine()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e12_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddPowerDevice()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e13_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_EditText()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e14_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_EditFlexList()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e15_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_EditTextAlignment()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e17_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_EditFlexListItems()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e16_;
            this._f29e_ = _f298_._e2f_;
        }

        /// <summary>
        /// Switches only when SharedResources._f2517_ approves FlexList. Otherwise the mode, _f297_
        /// and _f29e_ stay as they were and the caller is not told.
        /// </summary>
        public void SetMode_EditFlexTraceShowflow()
        {
            if (SharedResources._f2517_(SharedResources._f2511_.FlexList))
            {
                this._f297_ = false;
                this._f296_ = EditMode._e29_;
                this._f29e_ = _f298_._e2f_;
            }
        }

        public void SetMode_EditImage()
        {
            this._f297_ = false;
            this._f296_ = EditMode.DrawImage;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddTestPoint()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e1e_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddTestGroup()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e1f_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddComputeMechanical()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e20_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_EditComputeMechanical()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e21_;
            this._f29e_ = _f298_._e2f_;
        }

        public void SetMode_AddFreeMove()
        {
            this._f297_ = false;
            this._f296_ = EditMode._e22_;
            this._f29e_ = _f298_._e2f_;
        }

        /// <summary>
        /// Gated on Diagnosis like the next method. The type is kept in edit_vmeter_type, which
        /// _f4ca_(type) and _f4ce_ compare against later.
        /// </summary>
        public void SetMode_EditVMeter(FTComponent._c143_._ce7_ type)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
            {
                this._f297_ = false;
                this._f296_ = EditMode._e24_;
                this._f29e_ = _f298_._e2f_;
                this.edit_vmeter_type = type;
            }
        }

        /// <summary>
        /// Needs Diagnosis approval, a non-null _f288_ and a nonzero _f203a_. Unlike the other
        /// setters it leaves _f29e_ untouched.
        /// </summary>
        public void SetMode_SwitchSim()
        {
            if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && this._f288_ != null && this._f288_._f203a_ != 0)
            {
                this._f297_ = false;
                this._f296_ = EditMode._e2b_;
            }
        }

        public bool IsMode_AddComponent()
        {
            return this._f296_ == EditMode._ee_;
        }

        public bool IsMode_AddValve()
        {
            return this._f296_ == EditMode._e10_;
        }

        public bool IsMode_AddPowerElement()
        {
            return this._f296_ == EditMode._e23_;
        }

        public bool IsMode_DrawPolyLine()
        {
            return this._f296_ == EditMode.DrawPolyLine;
        }

        public bool IsMode_DrawRectangle()
        {
            return this._f296_ == EditMode.DrawRectangle;
        }

        public bool IsMode_DrawCircle()
        {
            return this._f296_ == EditMode.DrawCircle;
        }

        public bool IsMode_DrawEllipse()
        {
            return this._f296_ == EditMode.DrawEllipse;
        }

        public bool IsMode_AddText()
        {
            return this._f296_ == EditMode.DrawText;
        }

        public bool IsMode_EditText()
        {
            return this._f296_ == EditMode._e14_;
        }

        public bool IsMode_EditFlexList()
        {
            return this._f296_ == EditMode._e15_;
        }

        public bool IsMode_EditTextAlignment()
        {
            return this._f296_ == EditMode._e17_;
        }

        public bool IsMode_EditFlexTraceShowflow()
        {
            return this._f296_ == EditMode._e29_;
        }

        public bool IsMode_AddDrawing()
        {
            return this._f296_ == EditMode._e11_;
        }

        public bool IsMode_DrawLine()
        {
            return this._f296_ == EditMode._e12_;
        }

        public bool IsMode_AddPowerDevice()
        {
            return this._f296_ == EditMode._e13_;
        }

        public bool IsMode_EditFlexListItems()
        {
            return this._f296_ == EditMode._e16_;
        }

        public bool IsMode_EditImage()
        {
            return this._f296_ == EditMode.DrawImage;
        }

        public bool IsMode_AddTestPoint()
        {
            return this._f296_ == EditMode._e1e_;
        }

        public bool IsMode_AddTestGroup()
        {
            return this._f296_ == EditMode._e1f_;
        }

        public bool IsMode_AddComputeMechanical()
        {
            return this._f296_ == EditMode._e20_;
        }

        public bool IsMode_EditComputeMechanical()
        {
            return this._f296_ == EditMode._e21_;
        }

        public bool IsMode_AddFreeMove()
        {
            return this._f296_ == EditMode._e22_;
        }

        public bool IsMode_NormalMode()
        {
            return this._f296_ == EditMode.NormalMode;
        }

        /// <summary>
        /// True only when the mode is _e24_ and the stored edit_vmeter_type equals the argument.
        /// The parameterless overload below checks the mode alone.
        /// </summary>
        public bool _f4ca_(FTComponent._c143_._ce7_ type)
        {
            return this._f296_ == EditMode._e24_ && this.edit_vmeter_type == type;
        }

        public bool _f4ca_()
        {
            return this._f296_ == EditMode._e24_;
        }

        /// <summary>
        /// True for any of the three modes _e26_, _e27_ or _e28_. No setter in this file switches
        /// to them.
        /// </summary>
        public bool _f4cb_()
        {
            return this._f296_ == EditMode._e26_ || this._f296_ == EditMode._e27_ || this._f296_ == EditMode._e28_;
        }

        public bool _f4cc_()
        {
            return this._f296_ == EditMode._e2b_;
        }

        /// <summary>
        /// Scans every component of _f288_ whose _f26c6_ is _e13c_ and whose _e13c_ holds a
        /// non-null _f2ad2_ list of IDs, returning true on the first ID equal to con.ID. It gives
        /// false when Diagnosis is not approved, when con is null, or when anything throws during
        /// the scan. The cost grows with components times listed IDs.
        /// </summary>
        public bool _f4cd_(FTConnector con)
        {
            try
            {
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && con != null)
                {
                    foreach (FTComponent ftcomponent in this._f288_.Components)
                    {
                        if (ftcomponent._f26c6_ == FTObject.ObjectType._e13c_ && ftcomponent._e13c_ != null && ftcomponent._e13c_._f2ad2_ != null)
                        {
                            foreach (long num in ftcomponent._e13c_._f2ad2_)
                            {
                                if (num == con.ID)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        public bool _f4cd_(FTComponent comp)
        {
            try
            {
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && comp != null)
                {
                    // Enumerates the component as a sequence of connectors. Each one goes through
                    // the connector overload, so the Diagnosis check repeats per connector and the
                    // first hit returns true.
                    foreach (FTConnector con in (IEnumerable)comp)
                    {
                        if (this._f4cd_(con))
                        {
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
        /// Applies the component overload to _f2ae_. A null _f2ae_ simply yields false.
        /// </summary>
        public bool _f4cd_()
        {
            return this._f4cd_(this._f2ae_);
        }

        /// <summary>
        /// Decides whether con is an acceptable connector. When _f29c_ is positive, the component
        /// with that ID sets the rules. Otherwise a nonzero edit_vmeter_type decides by the
        /// connector's _f1d68_. Any path that returns nothing, including a caught exception, ends
        /// in true.
        /// </summary>
        public bool _f4ce_(FTConnector con)
        {
            try
            {
                if (con != null && this._f29c_ > 0L)
                {
                    FTComponent ftcomponent = this._f288_._f3e2_(this._f29c_);
                    // A nonzero _c297_ on the looked-up component that differs from the
                    // connector's _f1d68_ is a mismatch. The two checks below allow it only in one
                    // case: the component is _e16b_, the connector is Pneumatic or Hydraulic, and
                    // _f2ad5_ reports the component does not already have the other medium.
                    if (ftcomponent != null && ftcomponent._e13c_._c297_ != 0 && ftcomponent._e13c_._c297_ != con._f1d68_)
                    {
                        if (ftcomponent._e13c_._c297_ == FTObject._c297_._e16b_ && con._f1d68_ == FTObject._c297_.Pneumatic && !ftcomponent._e13c_._f2ad5_(this._f288_, FTObject._c297_.Hydraulic))
                        {
                            // Example: an _e16b_ component without Hydraulic and a Pneumatic
                            // connector give true, unless the connector's component is of type
                            // _e133_, in which case _f2acf_ on _f2901_ decides.
                            return con.component._f26c6_ != FTObject.ObjectType._e133_ || FTComponent._c143_._f2acf_(ftcomponent._e13c_._f2901_);
                        }
                        if (ftcomponent._e13c_._c297_ == FTObject._c297_._e16b_ && con._f1d68_ == FTObject._c297_.Hydraulic && !ftcomponent._e13c_._f2ad5_(this._f288_, FTObject._c297_.Pneumatic))
                        {
                            return con.component._f26c6_ != FTObject.ObjectType._e133_ || FTComponent._c143_._f2acf_(ftcomponent._e13c_._f2901_);
                        }
                        // Any other mismatch of medium is rejected.
                        return false;
                    }
                    else if (ftcomponent != null && con.component._f26c6_ == FTObject.ObjectType._e133_)
                    {
                        // With matching media, or a zero _c297_, only connectors whose component
                        // is _e133_ are checked further. All others fall through to true.
                        return FTComponent._c143_._f2acf_(ftcomponent._e13c_._f2901_);
                    }
                }
                else if (this.edit_vmeter_type != 0)
                {
                    // Electric connectors need _f2ace_ to accept the stored type, while Pneumatic
                    // and Hydraulic both need _f2acd_. A connector of any other medium is
                    // rejected.
                    if (con._f1d68_ == FTObject._c297_.Electric && FTComponent._c143_._f2ace_(this.edit_vmeter_type))
                    {
                        return true;
                    }
                    if (con._f1d68_ == FTObject._c297_.Pneumatic && FTComponent._c143_._f2acd_(this.edit_vmeter_type))
                    {
                        return true;
                    }
                    if (con._f1d68_ == FTObject._c297_.Hydraulic && FTComponent._c143_._f2acd_(this.edit_vmeter_type))
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
            }
            // Reached when no branch returned, for example when _f29c_ is not positive and
            // edit_vmeter_type is zero, or when the lookup finds no component.
            return true;
        }

        public void _f4cf_()
        {
            this._f296_ = EditMode._e1c_;
        }

        /// <summary>
        /// Uses Pneumatic and non-permanent as defaults for the two-argument overload.
        /// </summary>
        public void _f4d0_()
        {
            this._f4d0_(FTObject._c297_.Pneumatic, false);
        }

        /// <summary>
        /// Sets mode, type and permanent flag, but unlike most setters leaves _f29e_ as it was.
        /// </summary>
        public void _f4d0_(FTObject._c297_ type, bool permanent_mode)
        {
            this._f296_ = EditMode._eb_;
            this._f299_ = type;
            this._f297_ = permanent_mode;
        }

        public bool IsMode_AddVMeter1()
        {
            return this._f296_ == EditMode._eb_;
        }

        public void SetMode_AddVMeter2(FTObject._c297_ type, bool permanent_mode)
        {
            this._f296_ = EditMode._ef_;
            this._f299_ = type;
            this._f297_ = permanent_mode;
        }

        public bool IsMode_AddVMeter2()
        {
            return this._f296_ == EditMode._ef_;
        }

        /// <summary>
        /// Changes only the mode. _f297_, _f29e_ and _f299_ keep their previous values, as they do
        /// in SetMode_AddConMultiplicity.
        /// </summary>
        public void SetMode_AddMasterValve()
        {
            this._f296_ = EditMode._ec_;
        }

        public bool IsMode_AddMasterValve()
        {
            return this._f296_ == EditMode._ec_;
        }

        public void SetMode_AddConMultiplicity()
        {
            this._f296_ = EditMode._ed_;
        }

        public bool _f4d7_()
        {
            return this._f296_ == EditMode._ed_;
        }

        public bool _f4d8_()
        {
            return this._f296_ == EditMode._e1c_;
        }

        /// <summary>
        /// Deletes the connectors listed by _f24c9_ as one change on _f288_. It opens with
        /// _f21d5_(true), then commits with SetChangedFlag and _f220a_ under the name
        /// ~ActionDeleteConnector, or calls _f220c_ if the outer block throws. A null or empty list
        /// does nothing, and _f21d5_ is not called.
        /// </summary>
        public void _f4d9_()
        {
            List<FTConnector> list = this._f288_._f24c9_();
            if (list != null && list.Count > 0)
            {
                this._f288_._f21d5_(true);
                try
                {
                    foreach (FTConnector ftconnector in list)
                    {
                        if (ftconnector.component != null)
                        {
                            if (ftconnector.connection != null)
                            {
                                // A link stores its line on one side only. If this connector is
                                // connected but has no line, the partner is the side to clear.
                                FTConnector ftconnector2 = ftconnector;
                                if (ftconnector2.connection != null && ftconnector2.line == null)
                                {
                                    ftconnector2 = ftconnector2.connection;
                                }
                                if (ftconnector2.line != null)
                                {
                                    if (ftconnector2.connection != null)
                                    {
                                        // The partner's back-reference is cleared before this
                                        // side's own connection is dropped, because afterwards the
                                        // partner could no longer be reached. Neither end keeps
                                        // pointing at the other.
                                        ftconnector2.connection.connection = null;
                                    }
                                    ftconnector2.connection = null;
                                    ftconnector2.line = null;
                                }
                            }
                            try
                            {
                                // Errors here are swallowed per connector, so one failure does not
                                // stop the rest. The ID is added to _f201c_ only if _f2af2_ did
                                // not throw.
                                ftconnector.component.changed = true;
                                ftconnector.component._f2af2_(ftconnector);
                                this._f288_.Components._f201c_.Add(ftconnector.ID);
                            }
                            catch
                            {
                            }
                        }
                    }
                    this._f288_.SetChangedFlag();
                    this._f288_._f220a_("~ActionDeleteConnector", true);
                    // The owning project is marked changed only when ParentWnd finds it and its
                    // _f32a9_ is non-null.
                    FTProject ftproject = this.ParentWnd._f7d6_(this._f288_);
                    if (ftproject != null && ftproject._f32a9_ != null)
                    {
                        ftproject.SetChangedFlag(this._f288_);
                    }
                }
                catch
                {
                    this._f288_._f220c_();
                }
            }
        }

        /// <summary>
        /// True when Control is held or the given layer is not editable. For example, a
        /// non-editable layer 2 gives true whatever keys are down. An invalid layer index, or
        /// anything else that throws, gives false.
        /// </summary>
        private bool _f4da_(int layer)
        {
            try
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control || !this._f288_.Layers[layer].editable)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}

/*
 * Rebuilds this component's graphic layers from a template component, then swaps them in while
 * keeping existing connectors, connections and placement. The template is one of two shared
 * components. Each of its named layers is cloned into a one-layer holder component, and the
 * caller's flags and selected components decide which holders are used. The layers are collected
 * in order: left side, then up to four bodies, then right side. The left and right sides come
 * either from fixed inline offsets or from AddActuatorSideLayers, which uses grid indices from
 * ExtractSymPilotPositionInfo. Connectors of layers that disappear are moved onto matching new
 * connectors or removed from the circuit. The symbol is then recentred so its main connector stays
 * put, with rotation and _f0_/_f1_ reset during the work and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace GalriVia
{
	#region FTComponent class

	public partial class FTComponent : FTObject, System.Collections.IEnumerable
	{
		/// <summary>
		/// circ_comps is the collection that removed objects are passed to through
		/// FTCircuit._f2179_, and its _f1ddc_ is handed to _f2b16_. pins selects the "CON"+pins
		/// layer in both template and component. The _f2f1x_ flags gate pilot, support and
		/// domL/domR layers and the springs. _f29af_ to _f29b2_ pair with symBody1 to symBody4. Any
		/// exception inside is swallowed.
		/// </summary>
		public void _f85a_(FTCircuit._cee_<FTComponent> circ_comps, int pins, bool remove_lost_connector_obects, bool _f2f10_, bool _f2f11_, bool _f2f12_, bool _f2f13_, bool _f2f14_, bool _f2f15_, bool _f2f16_, bool _f2f17_, bool _f2f18_, bool _f2f19_, bool _f2f1a_, bool _f29af_, bool _f29b0_, bool _f29b1_, bool _f29b2_, FTComponent symLeftManualAct_selected_comp, FTComponent symRightManualAct_selected_comp, FTComponent symLeftElPneuAct_selected_comp, FTComponent symRightElPneuAct_selected_comp, FTComponent symLeftMechAct_selected_comp, FTComponent symRightMechAct_selected_comp, FTComponent symBody1_selected_comp, FTComponent symBody2_selected_comp, FTComponent symBody3_selected_comp, FTComponent symBody4_selected_comp)
		{
			// inline_layout chooses the inline branches, which use their own fixed offsets.
			// Otherwise AddActuatorSideLayers places each side using the indices computed below.
			bool inline_layout = SharedResources._f2540_;

			FTComponent src_set = SharedResources._f254e_;

			FTComponent src_unset = SharedResources._f254d_;

			// The template comes from shared resources, chosen by _f2a46_. Every layer name below
			// is looked up in it.
			FTComponent src = _f2a46_ ? src_set : src_unset;

			// Rotation and both factors are neutralised so the layout works unrotated. The old
			// values are restored after the try/catch, and old_rotation and old_scalex also feed
			// the origin correction near the end.
			double old_rotation = GraphProps.rotation;
			double old_scalex = GraphProps._f0_;
			double old_scaley = GraphProps._f1_;
			double ext_extv_spring_scale = 1.0;

			GraphProps.rotation = 0;
			GraphProps._f0_ = GraphProps._f1_ = 1.0;

			try
			{
				Dictionary<FTConnector, PointD> layers_conns_dict_bck = new Dictionary<FTConnector, PointD>();
				foreach (FTConnector conn in this)
				{
					// _f2b1e_ is set back to true after _f2b18_ so the last loop of this method
					// can find these connectors again, clear the flag and call _f2b16_.
					if (conn._f2b1e_)
					{
						conn._f2b18_();
						conn._f2b1e_ = true;
					}

					// _f2b0c_ of each existing connector is saved here and written back right
					// after _f2761_.
					layers_conns_dict_bck.Add(conn, conn.GraphProps._f2b0c_);
				}

				// The spring factor is this component's CON layer height divided by the
				// template's. For example, 36 over 24 gives 1.5 for _f2761_. Without that layer in
				// this component, it stays 1.0.
				RectangleD spring_src_layer_ex = new RectangleD();
				foreach (ComponentGraphics._c12c_ l in src.GraphProps.Layers)
					if (string.Equals(l.name, "CON" + pins.ToString()))
					{
						spring_src_layer_ex = l.GetRealExtent();
						break;
					}
				foreach (ComponentGraphics._c12c_ l in GraphProps.Layers)
					if (string.Equals(l.name, "CON" + pins.ToString()))
					{
						ext_extv_spring_scale = l.GetRealExtent().Height / spring_src_layer_ex.Height;
						break;
					}

				// All offsets derive from these values: the vertical step is half the height (12)
				// and the horizontal step is three quarters of the width (18).
				double spring_width = 24, spring_height = 24;

				FTComponent
						spLb = null, spLt = null, spLs = null, spRb = null, spRt = null, spRs = null,
						pilotL = null, pilotR = null,
						extL1 = null, extL2 = null, extL3 = null, extR1 = null, extR2 = null, extR3 = null,
						extv_1 = null, extv_2 = null, extsupL = null, extsupR = null, domL = null, domR = null,
						conLayer = null;

				// Each template layer gets its own holder with its reference point zeroed and its
				// extent taken from its real extent, so later code can clone Layers[0] of the
				// holder.
				foreach (ComponentGraphics._c12c_ l in src.GraphProps.Layers)
				{
					// Copy the layers from the source component and insert them where we want
					FTComponent c = new FTComponent(ObjectType.Component);
					c.GraphProps.Layers = new ComponentGraphics._c12c_[1];
					ComponentGraphics._c12c_ l_out = l.Clone(true, true);
					c.GraphProps.Layers[0] = l_out;
					l_out.reference_y = l_out.reference_x = 0.0;

					RectangleD cr = l_out.GetRealExtent();
					c.GraphProps.extent = new _s19_(cr.Width, cr.Height);

					// conLayer is tested outside the else-if chain. A later layer with the same
					// name replaces an earlier match.
					if (string.Equals(l.name, "CON" + pins.ToString())) conLayer = c;
					// Pilot, support and domL/domR slots fill only when their flags allow. PLTL
					// and PPLTL both feed pilotL, so the later one in template order wins when
					// both flags are set. DOML1 or DOML2 is picked by _f2f17_, and DOMR1 or DOMR2
					// by _f2f18_, each only with _f2f16_.
					if (string.Equals(l.name, "SPLB")) spLb = c;
					else if (string.Equals(l.name, "SPRB")) spRb = c;
					else if (string.Equals(l.name, "SPLT")) spLt = c;
					else if (string.Equals(l.name, "SPRT")) spRt = c;
					else if (string.Equals(l.name, "SPLS")) spLs = c;
					else if (string.Equals(l.name, "SPRS")) spRs = c;
					else if (string.Equals(l.name, "PLTL") && _f2f10_) pilotL = c;
					else if (string.Equals(l.name, "PLTR") && _f2f11_) pilotR = c;
					else if (string.Equals(l.name, "PPLTL") && _f2f12_) pilotL = c;
					else if (string.Equals(l.name, "PPLTR") && _f2f13_) pilotR = c;
					else if (string.Equals(l.name, "EXTL1")) extL1 = c;
					else if (string.Equals(l.name, "EXTL2")) extL2 = c;
					else if (string.Equals(l.name, "EXTL3")) extL3 = c;
					else if (string.Equals(l.name, "EXTR1")) extR1 = c;
					else if (string.Equals(l.name, "EXTR2")) extR2 = c;
					else if (string.Equals(l.name, "EXTR3")) extR3 = c;
					else if (string.Equals(l.name, "EXTV1")) extv_1 = c;
					else if (string.Equals(l.name, "EXTV2")) extv_2 = c;
					else if (string.Equals(l.name, "EXTSUPL") && _f2f14_) extsupL = c;
					else if (string.Equals(l.name, "EXTSUPR") && _f2f15_) extsupR = c;
					else if (string.Equals(l.name, "DOML1") && _f2f16_ && _f2f17_) domL = c;
					else if (string.Equals(l.name, "DOML2") && _f2f16_ && !_f2f17_) domL = c;
					else if (string.Equals(l.name, "DOMR1") && _f2f16_ && _f2f18_) domR = c;
					else if (string.Equals(l.name, "DOMR2") && _f2f16_ && !_f2f18_) domR = c;
				}

				FTComponent symLeftManualAct = symLeftManualAct_selected_comp;
				FTComponent symRightManualAct = symRightManualAct_selected_comp;
				FTComponent symLeftElPneuAct = symLeftElPneuAct_selected_comp;
				FTComponent symRightElPneuAct = symRightElPneuAct_selected_comp;
				FTComponent symLeftMechAct = symLeftMechAct_selected_comp;
				FTComponent symRightMechAct = symRightMechAct_selected_comp;

				FTComponent symBody1 = symBody1_selected_comp;
				FTComponent symBody2 = symBody2_selected_comp;
				FTComponent symBody3 = symBody3_selected_comp;
				FTComponent symBody4 = symBody4_selected_comp;

				int symLeft_ElPneuAct_y_pos, spring_y_pos, symLeft_MechAct_y_pos, symLeft_ManualAct_y_pos,
						symLeft_ElPneuAct_x_pos, symLeft_MechAct_x_pos, symLeft_ManualAct_x_pos;
				double
						symLeft_MechAct_scale, symLeft_ManualAct_scale;
				// These indices are read only by AddActuatorSideLayers. The right side's spring
				// index lands in _symRight_y_pos.
				ExtractSymPilotPositionInfo(
					_f2f19_, pilotL, symLeftManualAct, symLeftElPneuAct, symLeftMechAct,
					out symLeft_ElPneuAct_y_pos, out spring_y_pos, out symLeft_MechAct_y_pos, out symLeft_ManualAct_y_pos,
					out symLeft_ElPneuAct_x_pos, out symLeft_MechAct_x_pos, out symLeft_ManualAct_x_pos,
					out symLeft_MechAct_scale, out symLeft_ManualAct_scale);

				int symRight_ElPneuAct_y_pos, _symRight_y_pos, symRight_MechAct_y_pos, symRight_ManualAct_y_pos,
						symRight_ElPneuAct_x_pos, symRight_MechAct_x_pos, symRight_ManualAct_x_pos;
				double
						symRightMechAct_scale, symRightManualAct_scale;
				ExtractSymPilotPositionInfo(
					_f2f1a_, pilotR, symRightManualAct, symRightElPneuAct, symRightMechAct,
					out symRight_ElPneuAct_y_pos, out _symRight_y_pos, out symRight_MechAct_y_pos, out symRight_ManualAct_y_pos,
					out symRight_ElPneuAct_x_pos, out symRight_MechAct_x_pos, out symRight_ManualAct_x_pos,
					out symRightMechAct_scale, out symRightManualAct_scale);

				// Symbol for LEFT spring:
				FTComponent springL = null;
				// A spring exists only when _f2f19_ is set. In inline layout spLt replaces spLb
				// when there is an ElPneu actuator or pilot, and spLs overrides both when a manual
				// or mechanical actuator or domL exists. For example, manual plus ElPneu gives
				// spLs.
				if (_f2f19_)
				{
					springL = spLb;
					if (inline_layout)
					{
						if (symLeftElPneuAct != null || pilotL != null) springL = spLt;
						if (symLeftManualAct != null || symLeftMechAct != null || domL != null)
							springL = spLs;
					}
				}

				// Symbol for RIGHT spring:
				FTComponent springR = null;
				if (_f2f1a_)
				{
					springR = spRb;
					if (inline_layout)
					{
						if (symRightElPneuAct != null || pilotR != null) springR = spRt;
						if (symRightManualAct != null || symRightMechAct != null || domR != null)
							springR = spRs;
					}
				}

				// The count is 1 for _f2f10_, or 3 for _f2f12_ when _f2f10_ is clear, plus one for
				// _f2f14_. For example, _f2f12_ with _f2f14_ gives 4. The right side mirrors this
				// with _f2f11_, _f2f13_ and _f2f15_.
				int pilotL_out_pins = 0;
				if (_f2f10_) pilotL_out_pins = 1;
				else if (_f2f12_) pilotL_out_pins = 3;
				if (_f2f14_) pilotL_out_pins++;
				_c1aa_.Verify(_f2633_._f2a24_("pilotL", pilotL_out_pins) != null);

				int pilotR_out_pins = 0;
				if (_f2f11_) pilotR_out_pins = 1;
				else if (_f2f13_) pilotR_out_pins = 3;
				if (_f2f15_) pilotR_out_pins++;
				_c1aa_.Verify(_f2633_._f2a24_("pilotR", pilotR_out_pins) != null);

				// "springL" is true only when a left spring was chosen and _f29ad_ returns false
				// for both manual actuators.
				_c1aa_.Verify(_f2633_._f2a24_("springL", springL != null && !_f29ad_(symLeftManualAct) && !_f29ad_(symRightManualAct)) != null);

				_c1aa_.Verify(_f2633_._f2a24_("springR", springR != null && !_f29ad_(symLeftManualAct) && !_f29ad_(symRightManualAct)) != null);

				_f2633_._f2a24_("dirL", _f29ae_(symLeftMechAct));

				_f2633_._f2a24_("dirR", _f29ae_(symRightMechAct));

				// Each value is 5 when both named flags are set, otherwise 10.
				_f2633_._f2a24_("aFL", (_f2f16_ == true && _f2f18_ == true) ? 5 : 10);

				_f2633_._f2a24_("aFR", (_f2f16_ == true && _f2f17_ == true) ? 5 : 10);

				// new_layers receives the final layer order. relPos is the running position
				// advanced by _f86e_ and read by every _f86d_ placement after it.
				List<ComponentGraphics._c12c_> new_layers = new List<ComponentGraphics._c12c_>();
				double relPos = 0;

				// Connectors to be found after new layers are created
				FTConnector symLeftMechActConn = null, symLeftElPneuActMechConn = null, symLeftElPneuActPneumaticConn = null, symLeftElPneuActHydraulicConn = null;
				FTConnector symRightMechActConn = null, symRightElPneuActMechConn = null, symRightElPneuActPneumaticConn = null, symRightElPneuActHydraulicConn =
						null;

				if (!inline_layout)
					AddActuatorSideLayers(
						-1.0, spring_width, spring_height, pilotL, extL3, extv_1, extv_2, extsupL, domL,
						symLeftManualAct, symLeftElPneuAct, symLeftMechAct,
						symLeft_ElPneuAct_y_pos, spring_y_pos, symLeft_MechAct_y_pos, symLeft_ManualAct_y_pos,
						symLeft_ElPneuAct_x_pos, symLeft_MechAct_x_pos, symLeft_ManualAct_x_pos,
						symLeft_MechAct_scale, symLeft_ManualAct_scale,
						springL, new_layers, ref relPos,
						ref symLeftMechActConn, ref symLeftElPneuActMechConn,
						ref symLeftElPneuActPneumaticConn, ref symLeftElPneuActHydraulicConn);
				else
				{
					// relPos is still 0 here, so overflow compares directly with 0 and with
					// -spring_width. For example, a mechanical layer with manual and ElPneu, a
					// spring and no pilot shifts -18 twice to -36, which is below -24, so extL2 is
					// added. A single shift gives extL1.
					bool ext_left_overflow = false, ext_left2m_overflow = false;
					if (symLeftMechAct != null)
					{
						ComponentGraphics._c12c_ layerLeftMechAct = symLeftMechAct.GraphProps.Layers[0].Clone(true, true);
						new_layers.Add(layerLeftMechAct);
						symLeftMechActConn = layerLeftMechAct._f28b5_(_c297_._e1d6_);

						if (symLeftManualAct != null || symLeftElPneuAct != null)
						{
							// Sharing the side with another actuator sets _f0_ to 0.7, moves the
							// layer by 12, and adds an 18 shift for a spring without a pilot.
							// Further 18 shifts come from manual plus ElPneu and from a pilot.
							layerLeftMechAct._f0_ = 0.7;
							layerLeftMechAct.reference_y -= spring_height / 2;
							if (springL != null && pilotL == null) layerLeftMechAct.reference_x -= spring_width * 3 / 4;
						}

						if (symLeftManualAct != null && symLeftElPneuAct != null)
							layerLeftMechAct.reference_x -= spring_width * 3 / 4;
						if (pilotL != null) layerLeftMechAct.reference_x -= spring_width * 3 / 4;

						if (layerLeftMechAct.reference_x < 0) ext_left_overflow = true;
						if (layerLeftMechAct.reference_x < -spring_width) ext_left2m_overflow = true;
					}
					if (symLeftManualAct != null)
					{
						ComponentGraphics._c12c_ layerLeftManualAct = symLeftManualAct.GraphProps.Layers[0].Clone(true, true);
						new_layers.Add(layerLeftManualAct);
						if (symLeftElPneuAct != null)
						{
							layerLeftManualAct._f0_ = 0.7;
							layerLeftManualAct.reference_y -= spring_height / 2;
							if (springL != null && pilotL == null) layerLeftManualAct.reference_x -= spring_width * 3 / 4;
						}

						if (pilotL != null) layerLeftManualAct.reference_x -= spring_width * 3 / 4;

						if (layerLeftManualAct.reference_x < 0) ext_left_overflow = true;
						if (layerLeftManualAct.reference_x < -spring_width) ext_left2m_overflow = true;
					}

					// At most one extension is added, and extL2 wins over extL1. It goes in before
					// the ElPneu layer.
					if (ext_left2m_overflow) new_layers.Add(extL2.GraphProps.Layers[0].Clone(true, true));
					else if (ext_left_overflow) new_layers.Add(extL1.GraphProps.Layers[0].Clone(true, true));

					if (symLeftElPneuAct != null)
					{
						ComponentGraphics._c12c_ layerLeftElPneuAct = symLeftElPneuAct.GraphProps.Layers[0].Clone(true, true);
						new_layers.Add(layerLeftElPneuAct);

						// The connectors are looked up by type before the pilot shift moves the
						// layer.
						symLeftElPneuActMechConn = layerLeftElPneuAct._f28b5_(_c297_._e1d4_);
						symLeftElPneuActPneumaticConn = layerLeftElPneuAct._f28b5_(_c297_.Pneumatic);
						symLeftElPneuActHydraulicConn = layerLeftElPneuAct._f28b5_(_c297_.Hydraulic);
						if (pilotL != null) layerLeftElPneuAct.reference_x -= spring_width * 3 / 4;
					}
					if (pilotL != null) new_layers.Add(pilotL.GraphProps.Layers[0].Clone(true, true));
					if (extsupL != null) new_layers.Add(extsupL.GraphProps.Layers[0].Clone(true, true));
					if (springL != null) new_layers.Add(springL.GraphProps.Layers[0].Clone(true, true));

					// domL follows the spring, with extL3 between them when a spring exists. tmp
					// keeps the counter k for the bodies untouched.
					if (domL != null)
					{
						if (springL != null) new_layers.Add(extL3.GraphProps.Layers[0].Clone(true, true));
						int tmp = 0;
						_f86e_(domL, new_layers, ref relPos, ref tmp);
					}
				}

				// Create and add the main body based on 1/2/3/4 selection during component initialization
				int k = 0;
				// Each body flag places conLayer through _f86d_ at the current relPos before that
				// body. k is shared by all four _f86e_ calls, and a null body also skips its flag.
				if (symBody1 != null)
				{
					if (_f29af_) _f86d_(new_layers, conLayer, relPos);
					_f86e_(symBody1, new_layers, ref relPos, ref k);
				}
				if (symBody2 != null)
				{
					if (_f29b0_) _f86d_(new_layers, conLayer, relPos);
					_f86e_(symBody2, new_layers, ref relPos, ref k);
				}
				if (symBody3 != null)
				{
					if (_f29b1_) _f86d_(new_layers, conLayer, relPos);
					_f86e_(symBody3, new_layers, ref relPos, ref k);
				}
				if (symBody4 != null)
				{
					if (_f29b2_) _f86d_(new_layers, conLayer, relPos);
					_f86e_(symBody4, new_layers, ref relPos, ref k);
				}

				if (!inline_layout)
					AddActuatorSideLayers(
						1.0, spring_width, spring_height, pilotR, extR3, extv_1, extv_2, extsupR, domR,
						symRightManualAct, symRightElPneuAct, symRightMechAct,
						symRight_ElPneuAct_y_pos, _symRight_y_pos, symRight_MechAct_y_pos,
						symRight_ManualAct_y_pos,
						symRight_ElPneuAct_x_pos, symRight_MechAct_x_pos, symRight_ManualAct_x_pos,
						symRightMechAct_scale, symRightManualAct_scale,
						springR, new_layers, ref relPos,
						ref symRightMechActConn, ref symRightElPneuActMechConn,
						ref symRightElPneuActPneumaticConn, ref symRightElPneuActHydraulicConn);
				else
				{
					// The right side mirrors the left with += shifts and domR first, so domR sits
					// next to the bodies. Overflow is measured from relPos because placement
					// starts where the bodies ended. For example, relPos 100 with a layer at 136
					// gives 36 > 24, so extR2 is added.
					bool ext_right_overflow = false, ext_right2m_overflow = false;

					if (domR != null)
					{
						if (springR != null) _f86d_(new_layers, extR3, relPos);
						int tmp = 0;
						_f86e_(domR, new_layers, ref relPos, ref tmp);
					}

					if (symRightMechAct != null)
					{
						ComponentGraphics._c12c_ layerRightMechAct = _f86d_(new_layers, symRightMechAct, relPos);
						symRightMechActConn = layerRightMechAct._f28b5_(_c297_._e1d6_);

						if (symRightManualAct != null || symRightElPneuAct != null)
						{
							layerRightMechAct._f0_ = 0.7;
							layerRightMechAct.reference_y -= spring_height / 2;
							if (springR != null && pilotR == null)
								layerRightMechAct.reference_x += spring_width * 3 / 4;
						}
						if (symRightManualAct != null && symRightElPneuAct != null)
							layerRightMechAct.reference_x += spring_width * 3 / 4;
						if (pilotR != null) layerRightMechAct.reference_x += spring_width * 3 / 4;

						if (layerRightMechAct.reference_x - relPos > 0) ext_right_overflow = true;
						if (layerRightMechAct.reference_x - relPos > spring_width)
							ext_right2m_overflow = true;
					}
					if (symRightManualAct != null)
					{
						ComponentGraphics._c12c_ layerRightManualAct = _f86d_(new_layers, symRightManualAct, relPos);

						if (symRightElPneuAct != null)
						{
							layerRightManualAct._f0_ = 0.7;
							layerRightManualAct.reference_y -= spring_height / 2;
							if (springR != null && pilotR == null)
								layerRightManualAct.reference_x += spring_width * 3 / 4;
						}
						if (pilotR != null) layerRightManualAct.reference_x += spring_width * 3 / 4;

						if (layerRightManualAct.reference_x - relPos > 0) ext_right_overflow = true;
						if (layerRightManualAct.reference_x - relPos > spring_width)
							ext_right2m_overflow = true;
					}

					if (ext_right2m_overflow) _f86d_(new_layers, extR2, relPos);
					else if (ext_right_overflow) _f86d_(new_layers, extR1, relPos);

					if (symRightElPneuAct != null)
					{
						ComponentGraphics._c12c_ layerRightElPneuAct = _f86d_(new_layers, symRightElPneuAct, relPos);

						symRightElPneuActMechConn = layerRightElPneuAct._f28b5_(_c297_._e1d4_);
						symRightElPneuActPneumaticConn = layerRightElPneuAct._f28b5_(_c297_.Pneumatic);
						symRightElPneuActHydraulicConn = layerRightElPneuAct._f28b5_(_c297_.Hydraulic);
						if (pilotR != null) layerRightElPneuAct.reference_x += spring_width * 3 / 4;
					}

					if (pilotR != null) _f86d_(new_layers, pilotR, relPos);
					if (extsupR != null) _f86d_(new_layers, extsupR, relPos);
					if (springR != null) _f86d_(new_layers, springR, relPos);
				}

				// With no layers built, the old layers stay and only rotation, scale and _f26fc_
				// run.
				if (new_layers.Count > 0)
				{
					PointD cmain_conn_origin = new PointD();
					// Only old layers owning connectors are backed up. Dictionary.Add throws on a
					// duplicate name or ID; the catch swallows it, and the layers stay unchanged
					// because the swap has not happened yet.
					Dictionary<string, ComponentGraphics._c12c_> old_layers_dict_bck = new Dictionary<string, ComponentGraphics._c12c_>();
					Dictionary<long, PointD> old_layers_conn_dict_bck = new Dictionary<long, PointD>();
					foreach (ComponentGraphics._c12c_ ol in GraphProps.Layers)
						if (ol._f2884_ != null && ol._f2884_.Length > 0)
						{
							old_layers_dict_bck.Add(ol.name, ol);
							// The CON layer's first connector origin is kept so the code can later
							// tell whether the main connector moved.
							if (ol.name.StartsWith("CON")) cmain_conn_origin = ol._f2884_[0].Origin;

							foreach (FTConnector conn in ol._f2884_)
								old_layers_conn_dict_bck.Add(conn.ID, conn.Origin);
						}

					int id = 0;

					GraphProps.Layers = new ComponentGraphics._c12c_[new_layers.Count];
					foreach (ComponentGraphics._c12c_ l in new_layers)
					{
						// A matching name hands over the old connector array, _f2886_ and
						// reference_y_before_move, so existing connections survive. Removing the
						// entry leaves only vanished layers in old_layers_dict_bck. Unmatched
						// layers keep their cloned connectors, re-pointed to this component.
						GraphProps.Layers[id++] = l;
						if (old_layers_dict_bck.ContainsKey(l.name))
						{
							ComponentGraphics._c12c_ ol = old_layers_dict_bck[l.name];
							l._f2886_ = ol._f2886_;
							l.reference_y_before_move = ol.reference_y_before_move;
							l._f2884_ = ol._f2884_;
							old_layers_dict_bck.Remove(l.name);
						}
						else
						{
							if (l._f2884_ != null)
								foreach (FTConnector conn in l._f2884_) conn.component = this;
						}
					}

					// Connectors of vanished layers are handled only when
					// remove_lost_connector_obects is set.
					if (remove_lost_connector_obects && old_layers_dict_bck.Count > 0)
					{
						foreach (ComponentGraphics._c12c_ hold_l in old_layers_dict_bck.Values)
						{
							foreach (FTConnector hold_c in hold_l._f2884_)
							{
								// The side is decided by the layer name ending in R,
								// case-insensitive; any other name means left. The replacement
								// must match _f2b21_. Designation, connection (relinked both
								// ways), line and _f2b1b_ then move over.
								if (hold_c._f1d68_ == _c297_.Pneumatic || hold_c._f1d68_ == _c297_.Hydraulic)
								{
									FTConnector new_pCon =
											hold_l.name.ToUpper().EndsWith("R")
											? symRightElPneuActPneumaticConn
											: symLeftElPneuActPneumaticConn;
									FTConnector new_hCon =
											hold_l.name.ToUpper().EndsWith("R")
											? symRightElPneuActHydraulicConn
											: symLeftElPneuActHydraulicConn;
									FTConnector new_c =
											(hold_c._f1d68_ == _c297_.Pneumatic)
											? new_pCon
											: new_hCon;

									if (new_c != null && new_c._f2b21_ == hold_c._f2b21_)
									{
										new_c.designation = hold_c.designation;

										if (hold_c.connection != null)
										{
											new_c.connection = hold_c.connection;
											new_c.connection.connection = new_c;
											hold_c.connection = null;

											if (hold_c.line != null)
											{
												new_c.line = hold_c.line;
												new_c.line.connector = new_c;
												hold_c.line = null;

												// Update the new line x,y origin since the connector origin has 
												// moved to the new connector.
												new_c._f2b52_(new_c, new_c.GraphProps._f2b0c_.X - hold_c.GraphProps._f2b0c_.X, new_c.GraphProps._f2b0c_.Y - hold_c.GraphProps._f2b0c_.Y);
											}
											else
												new_c.connection._f2b52_(new_c, new_c.GraphProps._f2b0c_.X - hold_c.GraphProps._f2b0c_.X, new_c.GraphProps._f2b0c_.Y - hold_c.GraphProps._f2b0c_.Y);
										}

										if (hold_c._f2b1b_ != null)
										{
											new_c._f2b1b_ = hold_c._f2b1b_;
											new_c._f2b1b_._f2a75_ = new_c;
											hold_c._f2b1b_ = null;
										}
									}
									else	// there are no more connector for actuator of this type. Dump everything.
									{
										// _f2b41_ undoes the connection. The _f2b1b_ object and
										// the component from _f2b2d_ are removed from the group's
										// _f2a35_ and passed to FTCircuit._f2179_.
										if (hold_c.connection != null) hold_c._f2b41_();

										if (hold_c._f2b1b_ != null)
										{
											if (hold_c._f2b1b_.GroupParent != null && hold_c._f2b1b_.GroupParent._f2a35_.Contains(hold_c._f2b1b_))
												hold_c._f2b1b_.GroupParent._f2a35_.Remove(hold_c._f2b1b_);
											FTCircuit._f2179_(circ_comps, hold_c._f2b1b_);
										}

										FTComponent cm = hold_c._f2b2d_(circ_comps);

										if (cm != null)
										{
											if (hold_c.component.GroupParent != null && hold_c.component.GroupParent._f2a35_.Contains(cm))
												hold_c.component.GroupParent._f2a35_.Remove(cm);
											FTCircuit._f2179_(circ_comps, cm);
										}
									}
								}
								else if (hold_c._f1d68_ == _c297_._e1d6_ || hold_c._f1d68_ == _c297_._e1d4_)
								{
									// For these types the mechanical connector is chosen by
									// "MECHR" anywhere in the name, and the _e1d4_ one by a
									// trailing R. There is no _f2b21_ check; only designation and
									// _f2b1b_ move, and connections stay on the old connector.
									FTConnector new_mCon =
											hold_l.name.ToUpper().Contains("MECHR")
											? symRightMechActConn
											: symLeftMechActConn;
									FTConnector new_eCon =
											hold_l.name.ToUpper().EndsWith("R")
											? symRightElPneuActMechConn
											: symLeftElPneuActMechConn;
									FTConnector new_c =
											hold_c._f1d68_ == _c297_._e1d6_ ? new_mCon : new_eCon;
									if (new_c != null)
									{
										new_c.designation = hold_c.designation;

										if (hold_c._f2b1b_ != null)
										{
											new_c._f2b1b_ = hold_c._f2b1b_;
											new_c._f2b1b_._f2a75_ = new_c;
											hold_c._f2b1b_ = null;
										}
									}
								}
							}
						}
					}

					// A group left with fewer than two members in _f2a35_ is removed through
					// _f2179_ and unlinked.
					if (GroupParent != null && GroupParent._f2a35_.Count < 2)
					{
						FTCircuit._f2179_(circ_comps, GroupParent);
						GroupParent = null;
						GraphProps._f271f_ = null;
					}

					// save go.origin and go.extend so that they won't be modified after the call to _f2761_
					PointD cOrigin = GraphProps.origin;
					_s19_ cExtent = GraphProps.extent;
					PointD cOriginS = GraphProps._f2720_;
					_s19_ cExtentS = GraphProps._f2721_;
					GraphProps._f2761_(ext_extv_spring_scale, true, false);
					GraphProps.origin = cOrigin;
					GraphProps.extent = cExtent;
					GraphProps._f2720_ = cOriginS;
					GraphProps._f2721_ = cExtentS;

					// Only connectors present at the start get their _f2b0c_ back. New ones keep
					// what _f2761_ gave them.
					foreach (FTConnector conn in this)
						if (layers_conns_dict_bck.ContainsKey(conn))
							conn.GraphProps._f2b0c_ = layers_conns_dict_bck[conn];

					// Get new bounding extent of the component and translate
					// everything to have the existing connectors in the same place.
					double xL = 0, xR = 0, yT = 0, yB = 0;
					// Bounds start at zero, so the box always contains (0,0). For example, layers
					// spanning x -30 to 50 and y 0 to 40 give centre (10, 20), and every reference
					// moves by (-10, -20).
					foreach (ComponentGraphics._c12c_ l in GraphProps.Layers)
					{
						RectangleD rg = l.GetRealExtent();
						if (rg.X < xL) xL = rg.X;
						if (rg.X + rg.Width > xR) xR = rg.X + rg.Width;
						if (rg.Y < yT) yT = rg.Y;
						if (rg.Y + rg.Height > yB) yB = rg.Y + rg.Height;
					}

					double xMed = (xL + xR) / 2;
					double yMed = (yT + yB) / 2;
					double rotDeltaX = 0;
					foreach (ComponentGraphics._c12c_ l in GraphProps.Layers)
					{
						l.reference_x -= xMed;
						l.reference_y -= yMed;
						// rotDeltaX is how far the main connector moved horizontally compared with
						// before. The last CON layer with connectors wins.
						if (l.name.StartsWith("CON") && l._f2884_ != null && l._f2884_.Length > 0)
							rotDeltaX = l._f2884_[0].Origin.X - cmain_conn_origin.X;
					}

					RectangleD rgb = GraphProps.GetRealExtent();
					// When FTCompare._f2fe1_ accepts rotDeltaX, the origin shifts by half the size
					// change to stay centred. For example, a width going from 100 to 140 moves X
					// by -20.
					if (FTCompare._f2fe1_(rotDeltaX))
						GraphProps.origin = new PointD(
								GraphProps.origin.X + GraphProps.extent.Width / 2 - rgb.Width / 2,
								GraphProps.origin.Y + GraphProps.extent.Height / 2 - rgb.Height / 2);
					else // It's rotated
					{
						// kadX and kadY come from FTObject._f26ca_ with selectors 1 and 0, the old
						// rotation and the scaled shift. They are subtracted so the main connector
						// keeps its position in the original orientation.
						double kadX = FTObject._f26ca_(1, old_rotation, rotDeltaX * old_scalex, 0);
						double kadY = FTObject._f26ca_(0, old_rotation, rotDeltaX * old_scalex, 0);
						GraphProps.origin = new PointD(
								GraphProps.origin.X - kadX + GraphProps.extent.Width / 2 - rgb.Width / 2,
								GraphProps.origin.Y - kadY + GraphProps.extent.Height / 2 - rgb.Height / 2);
					}

					GraphProps.extent = new _s19_(rgb.Width, rgb.Height);

					if (remove_lost_connector_obects)
					{
						// Each object attached via _f2b1b_ moves by the distance its connector
						// moved, using the origins saved by ID before the swap.
						foreach (FTConnector conn in this)
							if (conn._f2b1b_ != null && old_layers_conn_dict_bck.ContainsKey(conn.ID))
								conn._f2b1b_.GraphProps.origin.Offset(
										conn.Origin.X - old_layers_conn_dict_bck[conn.ID].X,
										conn.Origin.Y - old_layers_conn_dict_bck[conn.ID].Y);
					}

					foreach (FTConnector conn in this)
					{
						// This clears the flags re-set at the start and calls _f2b16_ only for
						// visible connectors.
						if (conn._f2b1e_)
						{
							conn._f2b1e_ = false;
							if (conn.GraphProps.visible) conn._f2b16_(circ_comps._f1ddc_, false);
						}
					}
				}
			}
			catch
			{
				// ignored
			}

			// Restoring after the catch means rotation and _f0_/_f1_ return even when the rebuild
			// throws, and _f26fc_ always runs last.
			GraphProps.rotation = old_rotation;
			GraphProps._f0_ = old_scalex;
			GraphProps._f1_ = old_scaley;
			_f26fc_();
		}

		/// <summary>
		/// Determines the vertical and horizontal positions of the actuator and spring symbols
		/// on one side of the valve and the scale factors of the manual and mechanical actuators.
		/// </summary>
		private static void ExtractSymPilotPositionInfo(
				bool has_spring, FTComponent pilot, FTComponent act_man, FTComponent act_elpneu, FTComponent act_mech,
				out int act_elpneu_y_pos, out int spring_y_pos, out int act_mech_y_pos, out int act_man_y_pos,
				out int act_elpneu_x_pos, out int act_mech_x_pos, out int act_man_x_pos,
				out double act_mech_xy_scal, out double act_man_xy_scal
		)
		{
			// Outputs start at 0 and scales at 1. The y indices count 12-unit steps and the x
			// indices count 18-unit steps, applied in AddActuatorSideLayers.
			act_elpneu_y_pos = 0;
			spring_y_pos = 0;
			act_mech_y_pos = 0;
			act_man_y_pos = 0;

			act_elpneu_x_pos = 0;
			act_mech_x_pos = 0;
			act_man_x_pos = 0;

			act_mech_xy_scal = 1;
			act_man_xy_scal = 1;

			// Without a pilot, an ElPneu actuator, a spring and a mechanical actuator give spring
			// 1, mechanical 2 and manual 3. act_elpneu_y_pos stays 0 on every path.
			if (pilot == null)
			{
				if (act_elpneu != null)
				{
					spring_y_pos += 1;
					act_man_y_pos += 1;
					act_mech_y_pos += 1;
				}
				if (has_spring)
				{
					act_man_y_pos += 1;
					act_mech_y_pos += 1;
				}
				if (act_mech != null) act_man_y_pos += 1;
			}
			else
			{
				// With a pilot, every x index is 1 and the spring sits above each present
				// actuator, at least at 1. ElPneu, mechanical and manual together give 3.
				act_elpneu_x_pos += 1;
				act_man_x_pos += 1;
				act_mech_x_pos += 1;

				if (act_elpneu != null)
				{
					spring_y_pos += 1;
					act_man_y_pos += 1;
					act_mech_y_pos += 1;
				}
				if (act_mech != null)
				{
					spring_y_pos += 1;
					act_man_y_pos += 1;
				}
				if (act_man != null) spring_y_pos += 1;
				if (spring_y_pos < 1) spring_y_pos += 1;
			}

			// A moved actuator, or one sharing the side, gets 0.75. A lone manual actuator with no
			// pilot, spring or ElPneu keeps 1.
			if (act_man_y_pos > 0 || act_man_x_pos > 0 || act_mech != null) act_man_xy_scal = 0.75;
			if (act_mech_y_pos > 0 || act_mech_x_pos > 0 || act_man != null) act_mech_xy_scal = 0.75;
		}

		/// <summary>
		/// dir is -1 for the left and +1 for the right. Layers are moved by y -= 12×index and x +=
		/// dir×18×index. For example, left with x index 1 and y index 2 moves by (-18, -24). dom
		/// comes first on the right and last on the left.
		/// </summary>
		private void AddActuatorSideLayers(double dir, double spring_width, double spring_height, FTComponent pilot, FTComponent ext_3,
			FTComponent extv_1, FTComponent extv_2, FTComponent extsup, FTComponent dom,
			FTComponent act_man, FTComponent act_elpneu, FTComponent act_mech,
			int act_elpneu_y_pos, int spring_y_pos, int act_mech_y_pos, int act_man_y_pos,
			int act_elpneu_x_pos, int act_mech_x_pos, int act_man_x_pos,
			double act_mech_xy_scal, double act_man_xy_scal,
			FTComponent spring,
			List<ComponentGraphics._c12c_> layers, ref double x,
			ref FTConnector mech, ref FTConnector el, ref FTConnector pneu, ref FTConnector hyd
		)
		{
			if (dom != null && dir > 0)
			{
				if (spring != null) _f86d_(layers, ext_3, x);
				int tmp = 0;
				_f86e_(dom, layers, ref x, ref tmp);
			}

			if (pilot != null) _f86d_(layers, pilot, x);

			if (act_elpneu != null)
			{
				ComponentGraphics._c12c_ layerElpneu = _f86d_(layers, act_elpneu, x);

				el = layerElpneu._f28b5_(_c297_._e1d4_);
				pneu = layerElpneu._f28b5_(_c297_.Pneumatic);
				hyd = layerElpneu._f28b5_(_c297_.Hydraulic);

				layerElpneu.reference_y -= spring_height / 2 * act_elpneu_y_pos;
				layerElpneu.reference_x += dir * (spring_width * 3 / 4 * act_elpneu_x_pos);
			}

			if (act_mech != null)
			{
				ComponentGraphics._c12c_ layerMech = _f86d_(layers, act_mech, x);

				mech = layerMech._f28b5_(_c297_._e1d6_);

				layerMech.reference_y -= spring_height / 2 * act_mech_y_pos;
				layerMech.reference_x += dir * (spring_width * 3 / 4 * act_mech_x_pos);

				ApplyActuatorScale(act_mech_xy_scal, layerMech);
			}

			if (act_man != null)
			{
				ComponentGraphics._c12c_ layerMan = _f86d_(layers, act_man, x);

				layerMan.reference_y -= spring_height / 2 * act_man_y_pos;
				layerMan.reference_x += dir * (spring_width * 3 / 4 * act_man_x_pos);

				ApplyActuatorScale(act_man_xy_scal, layerMan);
			}

			if (spring != null)
			{
				ComponentGraphics._c12c_ layerSpring = _f86d_(layers, spring, x);

				layerSpring.reference_y -= spring_height / 2 * spring_y_pos;

				// A spring index of 3 or more adds extv_2, and exactly 2 adds extv_1.
				if (spring_y_pos > 2) _f86d_(layers, extv_2, x);
				else if (spring_y_pos > 1) _f86d_(layers, extv_1, x);
			}

			if (extsup != null) _f86d_(layers, extsup, x);

			if (dom != null && dir < 0)
			{
				// On the left, ext_3 is cloned straight into the list rather than placed through
				// _f86d_.
				if (spring != null) layers.Add(ext_3.GraphProps.Layers[0].Clone(true, true));
				int tmp = 0;
				_f86e_(dom, layers, ref x, ref tmp);
			}
		}

		/// <summary>
		/// Applies the XY scale factor to the given symbol layer.
		/// </summary>
		/// <param name="act_xy_scal">
		/// The X and Y scale factors to scale the destination symbol layer.
		/// </param>
		/// <param name="layer">
		/// Destination symbol layer object.
		/// </param>
		private static void ApplyActuatorScale(double act_xy_scal, FTComponent.ComponentGraphics._c12c_ layer)
		{
			// With the factor 1 by FTCompare._f2c54_, only _f0_ and _f1_ change and the primitives
			// stay as they are.
			layer._f0_ = act_xy_scal;
			layer._f1_ = act_xy_scal;
			if (!FTCompare._f2c54_(act_xy_scal, 1))
			{
				// Primitives are cloned so the layer's own list is replaced only via _f28aa_.
				ComponentGraphics._c12c_._s23_[] pr = new ComponentGraphics._c12c_._s23_[layer.get_prim_count];
				var id = 0;
				foreach (var pd in layer._f28a7_)
				{
					pr[id] = pd.Clone();
					// Only vertical lines starting at x1 and y1 accepted by _f2fe1_ are changed.
					// Their y2 is divided by the factor, so with 0.75 a y2 of 12 becomes 16.
					if (pd._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line
							&& FTCompare._f2c54_(pr[id].x1, pr[id].x2) && FTCompare._f2fe1_(pr[id].x1)
							&& FTCompare._f2fe1_(pr[id].y1))
					{
						pr[id].y2 /= act_xy_scal;
					}
					++id;
				}
				layer._f28aa_(pr);
			}
		}
	} /* FTComponent */

	#endregion /* FTComponent class */
}

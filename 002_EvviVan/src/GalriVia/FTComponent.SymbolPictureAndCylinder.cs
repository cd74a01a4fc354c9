/*
 * Holds FTComponent helpers for building component graphics. One set emits min/max point pairs in
 * X order, snaps a raw spacing to a fixed ladder of step values, formats numbers with decimals
 * suited to a step, and merges child part extents. _f299c_ copies a picture's layer from a library
 * into layer 0 and adds hidden overlay layers for certain model names. _f854_ rebuilds a cylinder
 * symbol from a shared template's layers and places piston, rod, cushion and springs by the
 * piston's relative position. It then moves existing connectors and their connections onto the new
 * layers and recentres the symbol. The remaining static helpers clone layers and classify actuator
 * components by their first layer name.
 */
namespace GalriVia;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using FTC = FTCircuit;

#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8632

public partial class FTComponent : FTObject, IEnumerable
{
	#region Public Functions
	/// <summary>
	/// For each index below count, passes the set points of pair i to _f295a_ in increasing X
	/// order, so every array needs at least count elements. A min Y of double.MaxValue or a max Y
	/// of double.MinValue marks that point unset, and only the set one is passed. Example: min
	/// (5,2), max (3,7) gives max first, then min.
	/// </summary>
	private void _f2996_(int count, PointD[] minPoints, PointD[] maxPoints, bool[] minFirst)
	{
		for (int i = 0; i < count; i++)
		{
			// Points that coincide within 1e-06 on both axes are passed once. This check runs
			// before the unset checks.
			if (Math.Abs(minPoints[i].X - maxPoints[i].X) < 1e-06 && Math.Abs(minPoints[i].Y - maxPoints[i].Y) < 1e-06)
				_f295a_(minPoints[i].X, minPoints[i].Y);
			else if (minPoints[i].Y < double.MaxValue && maxPoints[i].Y > double.MinValue)
			{
				// Only exact X equality lets minFirst[i] decide the order. X values that differ by
				// less than 1e-06 are still ordered by the strict comparisons below.
				bool x_unmebered_eqyal = minPoints[i].X == maxPoints[i].X;
				if (minPoints[i].X < maxPoints[i].X || (x_unmebered_eqyal && minFirst[i]))
				{
					_f295a_(minPoints[i].X, minPoints[i].Y);
					_f295a_(maxPoints[i].X, maxPoints[i].Y);
				}
				else if (minPoints[i].X > maxPoints[i].X || (x_unmebered_eqyal && !minFirst[i]))
				{
					_f295a_(maxPoints[i].X, maxPoints[i].Y);
					_f295a_(minPoints[i].X, minPoints[i].Y);
				}
			}
			else if (minPoints[i].Y < double.MaxValue)
				_f295a_(minPoints[i].X, minPoints[i].Y);
			else if (maxPoints[i].Y > double.MinValue)
				_f295a_(maxPoints[i].X, maxPoints[i].Y);
		}
	}

	/// <summary>
	/// Decimal count is -(int)Log10(|step/9|), clamped at zero; the int cast truncates toward zero.
	/// Example: step 0.5 gives log10(0.0556) = -1.255, truncated to -1, so "F1". Step 100 gives
	/// log10(11.1) = 1.05, so -1, clamped to 0 decimals.
	/// </summary>
	private static string _f2998_(NumberFormatInfo format, double step, double value)
	{	
		// Math.Round rejects more than 15 decimals, so a tiny step such as 1e-17 (round 17) throws
		// and lands in the fallback below.
		try
		{
			var round = -(int)Math.Log10(Math.Abs(step / 9));
			if (round < 0)
				round = 0;
			return string.Format(format, "{0:F" + round.ToString() + "}", Math.Round(value, round));
		}
		catch
		{
			// Each following test that holds overrides the earlier text, so the smallest matching
			// threshold on step/2 wins. Example: step 1e-17 ends with G7 after rounding to 6
			// places.
			var text = string.Format(format, "{0:G3}", Math.Round(value, 2));
			if ((step / 2) < 1) text = string.Format(format, "{0:G4}", Math.Round(value, 1));
			if ((step / 2) < 0.1) text = string.Format(format, "{0:G5}", Math.Round(value, 2));
			if ((step / 2) < 0.01) text = string.Format(format, "{0:G5}", Math.Round(value, 3));
			if ((step / 2) < 0.001) text = string.Format(format, "{0:G6}", Math.Round(value, 4));
			if ((step / 2) < 0.0001) text = string.Format(format, "{0:G6}", Math.Round(value, 5));
			if ((step / 2) < 0.00001) text = string.Format(format, "{0:G7}", Math.Round(value, 6));

			return (text);
		}

	}


	/// <summary>
	/// Scales the value range to the given spacing and snaps the result up to the next ladder
	/// value. Example: range 0..300, spacing 50, size 400 gives 37.5, which snaps to 50. A zero or
	/// negative range becomes 0.00001. NaN, as from 0/0, fails every test and becomes 20000000.
	/// </summary>
	private static double _f2999_(double size, double spacing, double min_v, double max_v)
	{
		double step = (max_v - min_v) * spacing / size;
		// Past 10000 the ladder jumps straight to 50000, 100000 and so on. Anything above 10000000
		// becomes 20000000.
		if (step <= 0.00001)
			step = 0.00001;
		else if (step <= 0.0001)
			step = 0.0001;
		else if (step <= 0.001)
			step = 0.001;
		else if (step <= 0.01)
			step = 0.01;
		else if (step <= 0.1)
			step = 0.1;
		else if (step <= 1)
			step = 1;
		else if (step <= 2)
			step = 2;
		else if (step <= 5)
			step = 5;
		else if (step <= 10)
			step = 10;
		else if (step <= 20)
			step = 20;
		else if (step <= 25)
			step = 25;
		else if (step <= 50)
			step = 50;
		else if (step <= 100)
			step = 100;
		else if (step <= 200)
			step = 200;
		else if (step <= 250)
			step = 250;
		else if (step <= 500)
			step = 500;
		else if (step <= 1000)
			step = 1000;
		else if (step <= 2000)
			step = 2000;
		else if (step <= 2500)
			step = 2500;
		else if (step <= 5000)
			step = 5000;
		else if (step <= 10000)
			step = 10000;
		else if (step <= 50000)
			step = 50000;
		else if (step <= 100000)
			step = 100000;
		else if (step <= 500000)
			step = 500000;
		else if (step <= 1000000)
			step = 1000000;
		else if (step <= 5000000)
			step = 5000000;
		else if (step <= 10000000)
			step = 10000000;
		else
			step = 20000000;

		// Ladder values of 1 and up survive the int cast unchanged. Fractional ones cast to 0, so
		// the double step is returned instead.
		int result = (int)step;
		if (result > 0)
			return result;

		return step;
	}

	/// <summary>
	/// Starts from the real extent of the component returned by _f2a52_(). Each part yielded by
	/// _f2aef_() on every entry of its _f2a56_ is then folded in with Combine.
	/// </summary>
	public RectangleD _f299b_()
	{
		var extent = _f2a52_().GraphProps.GetRealExtent();
		foreach (FTComponent child in _f2a52_()._f2a56_)
			foreach (FTComponent part in child._f2aef_() )
			{
				var partExtent = part.GraphProps.GetRealExtent();
				extent.Combine(partExtent);
			}
		return extent;
	}

	/// <summary>
	/// Loads the picture named by the "picture" property, or by the library entry for _f26c5_, into
	/// layer 0. On first build (not isUpdate) it also adds model-specific overlay layers, then an
	/// optional CAM layer. No library, a null picture or any exception sets _f2738_ to _e13d_. A
	/// missing library entry leaves _f2738_ as it was.
	/// </summary>
	public void _f299c_(_c166_ library, double scale, bool isUpdate)
	{
		try
		{
			// Later steps write into Layers[0], so an empty layer array gets a "default" layer
			// first.
			if (GraphProps.Layers.Length < 1)
				GraphProps._f275e_("default");

			string picture = _f2633_._f2a22_("picture");
			// On update, an unchanged picture returns at once. Otherwise the value is stored in
			// "prev_picture" so the next call with the same picture is skipped.
			if (isUpdate && picture != null)
			{
				if (GetAttributeValue("prev_picture")== picture)
					return;
				SetAttribute("prev_picture", picture, "");
			}

			if (library != null)
			{
				_c166_._c167_ entry = library._f2e0c_(_f26c5_);
				if (entry != null)
				{
					// The component's own picture property wins. The entry's _f2d1f_ is used only
					// when the property is null or empty.
					if (string.IsNullOrEmpty(picture))
						picture = entry._f2d1f_;

					// This unbraced if governs the whole else-if chain down to the Flowmeter
					// block, so none of the model-specific overrides run on update.
					if (!isUpdate)
						if (_f2633_.MoName is not null && _f2633_.MoName == "Pneu.ValveGroup.TAA_FS4")
						{
							// An "initialPosNo" of 1 selects the alternate picture. A missing
							// attribute or any other value gives the plain one.
							if (_f2633_._f2a21_("initialPosNo", out int pos) && pos == 1)
								picture = "pg1b.pic";
							else
								picture = "pg1.pic";
						}
						else if (_f2633_.MoName is not null && _f2633_.MoName == "Pneu.ValveGroup.TAB_FS4")
						{
							if (_f2633_._f2a21_("initialPosNo", out int pos) && pos == 2)
								picture = "pg2b.pic";
							else
								picture = "pg2.pic";
						}
						else if (_f2633_.MoName is not null && _f2633_.MoName == "Pneu.Actuator.SemiRotaryMotor2")
						{
							// The picture depends on whether the start position is below half the
							// maximum. If either attribute is missing, the picture chosen earlier
							// stays.
							if (_f2633_._f2a20_("motor.xStartIn", out double startPos) &&
								_f2633_._f2a20_("motor.xMaxIn", out double maxPos))
								if (startPos < maxPos / 2) picture = "par1o.pic";
								else
									picture = "par1u.pic";
							// The TRI layer is created even when SharedResources._f254f_ is null,
							// in which case it stays empty. It is shifted to reference_x -4 and
							// hidden.
							ComponentGraphics._c12c_ triLayer = this.GraphProps._f275e_("TRI");
							FTComponent resources = SharedResources._f254f_;
							if (resources != null)
							{
								ComponentGraphics._c12c_ sourceLayer = resources.GraphProps._f2763_("TRI");
								if (sourceLayer != null)
									triLayer._f28aa_(sourceLayer.Clone(true, true)._f28a7_);
							}

							triLayer.reference_x = -4;
							triLayer.visible = false;
						}
						else if (_f2633_.MoName is not null && _f2633_.MoName == "Pneu.Sensor.Flowmeter")
						{
							ComponentGraphics._c12c_ sourceLayer;
							var volumeLayer = this.GraphProps._f275e_("VOLM");
							var resources = SharedResources._f254f_;
							if (resources != null)
							{
								sourceLayer = resources.GraphProps._f2763_("VOLM");
								if (sourceLayer != null)
									volumeLayer._f28aa_(sourceLayer.Clone(true, true)._f28a7_);
							}

							// The volume layer is shown only when MEASURE_VOL starts with "T" in
							// any case, such as "true". An empty or missing value hides it.
							string mode_name = _f2adf_("MEASURE_VOL");
							bool showVolume = (!string.IsNullOrEmpty(mode_name) && mode_name.ToUpper().StartsWith("T"));
							volumeLayer.visible = showVolume;

						}
					// DistanceRule gets no picture even on update, which leads to the _e13d_ state
					// below.
					if (_f2633_.MoName is not null && _f2633_.MoName == "Mech.FS3.DistanceRule")
						picture = null;
					if (picture != null)
					{
						// A comma-separated list uses only its first, trimmed name. Example:
						// "a.pic, b.pic" becomes "a.pic".
						if (picture.Contains(","))
						{
							string[] parts = picture.Split(',');
							picture = parts[0].Trim();
						}
						// Library keys are matched upper-cased. An unknown name leaves layer 0 and
						// _f2738_ untouched.
						if (library._f17bc_.ContainsKey(picture.ToUpper()))
						{
							// Works on a clone so the scaling and shifting below leave the library
							// entry as it is.
							FTComponent libraryComponent = library._f17bc_[picture.ToUpper()].Clone(true, true, false);
							if (!FTCompare._f2c54_(scale, 1) )
							{
								libraryComponent.GraphProps._f2761_(scale, true, false);
							}

							// The default offsets centre the library graphic on this component.
							// Example: library width 40 and own width 30 give offsetX 5, so the
							// layer moves by -5.
							double offsetX = (libraryComponent.GraphProps.extent.Width - GraphProps.extent.Width) / 2;
							double offsetY = (libraryComponent.GraphProps.extent.Height - GraphProps.extent.Height) / 2;
							// When layer 0's _f28a6_ is positive, the offsets are instead taken
							// from the first connector's _f2b0c_. They become library origin minus
							// half the library extent minus that position.
							if (GraphProps.Layers[0]._f28a6_ > 0)
							{
								FTConnector firstConnector = GraphProps.Layers[0]._f2884_[0];
								offsetX = libraryComponent.GraphProps.origin.X - libraryComponent.GraphProps.extent.Width / 2 - firstConnector.GraphProps._f2b0c_.X;
								offsetY = libraryComponent.GraphProps.origin.Y - libraryComponent.GraphProps.extent.Height / 2 - firstConnector.GraphProps._f2b0c_.Y;
							}
							// Only the clone's first layer is shifted and handed to this
							// component's layer 0.
							ComponentGraphics._c12c_ libraryLayer = libraryComponent.GraphProps.Layers[0];
							libraryLayer._f286d_(-offsetX, -offsetY);
							GraphProps.Layers[0]._f28aa_(libraryLayer._f28a7_);
							GraphProps._f2738_ = ComponentGraphics._f2736_.Normal;
						}
					}
					else
					{
						GraphProps._f2738_ = ComponentGraphics._f2736_._e13d_;
					}


					// The CAM layer is added only when an "actuated" entry exists and no CAM layer
					// is present yet, so repeated calls do not stack overlays.
					if (GraphProps.Layers != null && GraphProps.Layers.Length > 0 )
						if (_f2633_._f9bb_("actuated") != null)
						if (GraphProps._f2763_("CAM") == null)
						{
							double baseX = -GraphProps.extent.Width / 2;
							double widthFactor = -0.5;
							string sourceName = "ARROW";
							// For "hupe" the SND graphic is anchored at the right edge. Otherwise
							// ARROW is anchored at the left edge.
							if (_f26c5_ != null && _f26c5_ == "hupe")
							{
								sourceName = "SND";
								baseX = GraphProps.extent.Width / 2;
								widthFactor = -0.5;
							}
							ComponentGraphics._c12c_ camLayer = this.GraphProps._f275e_("CAM");
							FTComponent resources = SharedResources._f254f_;
							if (resources != null)
							{
								ComponentGraphics._c12c_ sourceLayer = resources.GraphProps._f2763_(sourceName);
								if (sourceLayer != null)
									camLayer._f28aa_(sourceLayer.Clone(true, true)._f28a7_);
							}

							// Computed after filling, because it uses the copied content's width.
							// Example: extent width 20 and arrow width 6 give -10 - 3 = -13. For
							// "hupe" they give 10 - 3 = 7.
							camLayer.reference_x = baseX + widthFactor * camLayer.GetRealExtent().Width;
							camLayer.visible = false;
						}
				}
			}
			else
				// no library
				GraphProps._f2738_ = ComponentGraphics._f2736_._e13d_;
		}
		catch
		{
			// Any failure in the steps above ends in the same no-picture state.
			GraphProps._f2738_ = ComponentGraphics._f2736_._e13d_;
		}
	}

	/// <summary>
	/// Rebuilds the cylinder symbol from template layers. Rotation and the _f0_/_f1_ values are
	/// neutralised while it works and restored after the try. That restore also runs when the body
	/// throws, because the empty catch swallows every exception. Parts are chosen by the flags and
	/// by cyl_type's layer name, then positioned along the stroke by piston_pos/piston_max_pos. The
	/// attributes describing the result are written through _f2a24_, and each call is checked with
	/// _c1aa_.Verify.
	/// </summary>
	public void _f854_(FTC._cee_<FTComponent> circ_comps, bool remove_lost_connector_obects, double piston_pos, double piston_max_pos, bool is_single_acting_re, bool is_single_acting_ex, bool is_double_acting, bool has_left_spring, bool has_right_spring, bool has_cushioning, bool has_adjustable_cushioning, bool has_pps_cushioning, FTComponent cyl_type, FTComponent piston, FTComponent piston_rod)
	{
		// _f2a43_ selects which shared template supplies the layers.
		FTComponent template = _f2a43_ ? SharedResources._f254c_ : SharedResources._f254b_;
		double oldRotation = GraphProps.rotation;
		double oldScaleX = GraphProps._f0_;
		double oldScaleY = GraphProps._f1_;
		double layerScale = 1;
		// Layer geometry below is computed with rotation 0 and _f0_ = _f1_ = 1. The old values are
		// reapplied at the end and also feed the origin correction.
		GraphProps.rotation = 0;
		GraphProps._f0_ = GraphProps._f1_ = 1;
		try
		{
			Dictionary<FTConnector, PointD> connectorPositions = new Dictionary<FTConnector, PointD>();
			// Connectors flagged _f2b1e_ get _f2b18_ called and the flag set again. At the end,
			// each flagged connector is cleared and, if visible, gets _f2b16_. Positions are
			// snapshotted here so they can be restored after rescaling.
			foreach (FTConnector connector in this)
			{
				if (connector._f2b1e_)
				{
					connector._f2b18_();
					connector._f2b1e_ = true;
				}
				connectorPositions.Add(connector, connector.GraphProps._f2b0c_);
			}
			// The first layer named CON... fixes the scale. Example: own CON height 12 against
			// template CON height 24 gives layerScale 0.5. Without a match, layerScale stays 1.
			RectangleD conExtent = new RectangleD();
			string conName = "";
			foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers)
				if (layer.name.StartsWith("CON"))
				{
					conName = layer.name;
					conExtent = layer.GetRealExtent();
					break;
				}
			foreach (ComponentGraphics._c12c_ templateLayer in template.GraphProps.Layers)
				if (templateLayer.name == conName)
				{
					var templateExtent = templateLayer.GetRealExtent();
					layerScale = conExtent.Height / templateExtent.Height;
					break;
				}
			// stroke = 54 - 2*6 - 12 = 30. A piston at 50 of 100 gives relativePos 0.5, so moving
			// parts shift by 15. A non-positive maximum keeps relativePos at 0, the retracted
			// position.
			double length = 54; // nominal length
			double height = 24; // nominal length of cylinder = nominal pitch
			double startOffset = 6; // start of the library bitmap
			double cushionWidth = 3; // place (box width) for damping
			double pistonWidth = 12;
			double springWidth = 36; // spring width
			double stroke = length - 2 * startOffset - pistonWidth;
			double relativePos = 0;
			try
			{
				if (piston_max_pos > 0)
					relativePos = piston_pos / piston_max_pos;
			}
			catch
			{
				relativePos = 0;
			}
			FTComponent con = null; // con
			FTComponent body = null; // cyl body
			FTComponent cushion = null; // st. damp
			FTComponent adjustableCushion = null; // adj.damp
			FTComponent springLeft = null; // spr left
			FTComponent springRight = null; // spr right
			FTComponent leftHole = null;
			FTComponent connectionCover = null;
			FTComponent rightHole = null;
			// Every template layer becomes a one-layer part at reference (0,0), keyed by layer
			// name. Hashtable.Add throws on a duplicate name, which aborts the rebuild through the
			// outer catch.
			Hashtable parts = new Hashtable();
			foreach (ComponentGraphics._c12c_ templateLayer in template.GraphProps.Layers)
			{
				FTComponent part = new FTComponent(ObjectType.Component);
				part.GraphProps.Layers = new ComponentGraphics._c12c_[1];
				ComponentGraphics._c12c_ partLayer = templateLayer.Clone(true, true);
				part.GraphProps.Layers[0] = partLayer;
				partLayer.reference_y = partLayer.reference_x = 0;
				RectangleD partExtent = partLayer.GetRealExtent();
				part.GraphProps.extent = new _s19_(partExtent.Width, partExtent.Height);
				parts.Add(templateLayer.name, part);
				// If more than one acting flag is set, the matching layer that comes last in the
				// template wins con.
				if (templateLayer.name.Equals("CON1"))
				{
					if (is_single_acting_re)
						con = part;
				}

				if (templateLayer.name.Equals("CON1EX"))
				{
					if (is_single_acting_ex)
						con = part;
				}

				if (templateLayer.name.Equals("CON2"))
				{
					if (is_double_acting)
						con = part;
				}

				if (templateLayer.name.Equals("SPL_S"))
				{
					if (has_left_spring)
						springLeft = part;
				}

				if (templateLayer.name.Equals("SPR_S"))
				{
					if (has_right_spring)
						springRight = part;
				}

				// CU_S_1 is for plain cushioning only, CU_S_2 for adjustable and CU_S_4 for the
				// pps kind. CU_S_3 is kept apart and replaces cushion only when the piston layer
				// is PS_3.
				if (templateLayer.name.Equals("CU_S_1"))
				{
					if (has_cushioning && !has_adjustable_cushioning && !has_pps_cushioning)
						cushion = part;
				}

				if (templateLayer.name.Equals("CU_S_2"))
				{
					if (has_cushioning)
						if (has_adjustable_cushioning)
							cushion = part;
				}

				if (templateLayer.name.Equals("CU_S_4"))
				{
					if (has_cushioning)
						if (has_pps_cushioning)
							cushion = part;
				}

				if (templateLayer.name.Equals("CU_S_3"))
				{
					if (has_cushioning)
						if (has_adjustable_cushioning)
							adjustableCushion = part;
				}

				// These three wall pieces are always collected. They are used only for tandem
				// cylinders.
				if (templateLayer.name.Equals("MC_L"))
					leftHole = part;
				if (templateLayer.name.Equals("MC_C_L"))
					connectionCover = part;
				if (templateLayer.name.Equals("MC_R"))
					rightHole = part;
			}
			List<ComponentGraphics._c12c_> layers = new List<ComponentGraphics._c12c_>();
			bool isTandem = false;
			bool hasDoubleRod = false;
			bool tandemWithCover = false;
			// cyl_type's first layer name is split on '_': part 1 "T" means tandem and part 2 "2"
			// means double rod. Example: "X_T_2" gives tandem, double rod, a cover (the name ends
			// in "2") and body "B_T_2". "X_T_2_1" gives no cover.
			if (cyl_type != null && cyl_type.GraphProps.Layers != null &&
				cyl_type.GraphProps.Layers.Length > 0)
			{
				string typeName = cyl_type.GraphProps.Layers[0].name;
				string[] typeParts = typeName.Split('_');
				if (typeParts.Length >= 3)
				{
					if (typeParts[1] == "T") isTandem = true;
					if (typeParts[2] == "2") hasDoubleRod = true;
					if (isTandem) if (hasDoubleRod && typeName.EndsWith("2")) tandemWithCover = true;
					string bodyName = "B_" + typeParts[1] + "_" + typeParts[2];
					if (parts.ContainsKey(bodyName))
						body = (FTComponent)parts[bodyName];
				}
			}

			if (con != null)
			{
				ComponentGraphics._c12c_ conLayer = con.GraphProps.Layers[0].Clone(true, true);
				if (conLayer._f2884_ != null)
				{
					// The letter is reset before each use, so every connector left of x 27 (half
					// of 54) is named "A" and every one right of it "B".
					char letter = 'A';
					bool hasLeft = false;
					bool hasRight = false;
					foreach (FTConnector connector in conLayer._f2884_)
					{
						if (connector.GraphProps._f2b0c_.X < length / 2)
						{
							letter = 'A';
							hasLeft = true;
						}
						else
						{
							letter = 'B';
							hasRight = true;
						}
						connector._f2b21_ = (letter++).ToString();
					}
					// The first connector's medium sets the model name. The left/right flags
					// record which sides have ports.
					if (conLayer._f2884_[0]._f1d68_ == _c297_.Pneumatic)
					{
						_f2633_.MoName = "Pneu.Actuator.CYL_CONF";
						_c1aa_.Verify(_f2633_._f2a24_("connector_left", hasLeft) != null);
						_c1aa_.Verify(_f2633_._f2a24_("connector_right", hasRight) != null);
					}
					else if (conLayer._f2884_[0]._f1d68_ == _c297_.Hydraulic)
					{
						_f2633_.MoName = "Hyd.Actuator.CYL_CONF";
						_c1aa_.Verify(_f2633_._f2a24_("connector_left", hasLeft) != null);
						_c1aa_.Verify(_f2633_._f2a24_("connector_right", hasRight) != null);
					}
				}
				// A tandem connection layer is lowered by half the nominal height, 12.
				if (isTandem)
					conLayer.reference_y += height / 2;
				layers.Add(conLayer);
			}

			if (body != null)
			{
				ComponentGraphics._c12c_ bodyLayer = body.GraphProps.Layers[0].Clone(true, true);
				layers.Add(bodyLayer);
			}

			_c1aa_.Verify(_f2633_._f2a24_("cylNumber", isTandem ? 2 : 1) != null);
			if (piston != null)
			{
				ComponentGraphics._c12c_ pistonLayer = piston.GraphProps.Layers[0].Clone(true, true);
				if (isTandem)
				{
					// Replace swaps every 'S' for 'T', e.g. "PS_3" to "PT_3". If that variant is
					// missing, the single-cylinder layer stays.
					string pistonName = pistonLayer.name.Replace("S", "T");
					if (parts.ContainsKey(pistonName))
					{
						piston = (FTComponent)parts[pistonName];
						pistonLayer = piston.GraphProps.Layers[0].Clone(true, true);
					}
				}
				// Piston x = startOffset + relativePos*stroke. Example: relativePos 0.5 gives 6 +
				// 15 = 21.
				pistonLayer.reference_x += startOffset; // t
				pistonLayer.reference_x += (relativePos * stroke); // x
				layers.Add(pistonLayer);
				// A PS_3 piston uses the adjustable cushion layer, but only when both cushion
				// parts exist.
				if (cushion != null && adjustableCushion != null)
					if (pistonLayer.name == "PS_3")
						cushion = adjustableCushion;
			}

			if (cushion != null)
			{
				ComponentGraphics._c12c_ cushionLayer = cushion.GraphProps.Layers[0].Clone(true, true);
				if (isTandem)
				{
					string cushionName = cushionLayer.name.Replace("S", "T");
					if (parts.ContainsKey(cushionName))
					{
						cushion = (FTComponent)parts[cushionName];
						cushionLayer = cushion.GraphProps.Layers[0].Clone(true, true);
					}
				}
				// The cushion sits cushionWidth left of the piston: 6 - 3 + relativePos*30.
				cushionLayer.reference_x += startOffset - cushionWidth; // t
				cushionLayer.reference_x += (relativePos * stroke); // x
				layers.Add(cushionLayer);
			}

			// Both damping attributes only reflect whether any cushion layer was chosen.
			_c1aa_.Verify(_f2633_._f2a24_("damping_left", cushion != null) != null);
			_c1aa_.Verify(_f2633_._f2a24_("damping_right", cushion != null) != null);
			if (piston_rod != null)
			{
				ComponentGraphics._c12c_ rodLayer = piston_rod.GraphProps.Layers[0].Clone(true, true);
				try
				{
					// Rods ending _3, _4 or _6 add an LC layer that does not move with the piston.
					// A missing LC part throws into the empty catch, and the rod is still built.
					if (rodLayer.name.EndsWith("_3") ||
					rodLayer.name.EndsWith("_4") ||
					rodLayer.name.EndsWith("_6"))
					{
						FTComponent lcPart = null;
						lcPart = (FTComponent)parts[(isTandem) ? "LC_T" : "LC_S"];
						ComponentGraphics._c12c_ lcLayer = lcPart.GraphProps.Layers[0].Clone(true, true);
						if (cushion != null) lcLayer.reference_x += cushionWidth;
						layers.Add(lcLayer);
					}
				}
				catch {}

				// The tandem walls exist only when the tandem rod variant is found. Each sits just
				// right of piston and cushion, at 6 (+3 with cushion) (+12 with piston) +
				// relativePos*30.
				if (isTandem)
				{
					string rodName = rodLayer.name.Replace("S", "T");
					if (parts.ContainsKey(rodName))
					{
						piston_rod = (FTComponent)parts[rodName];
						rodLayer = piston_rod.GraphProps.Layers[0].Clone(true, true);
						ComponentGraphics._c12c_ wallLayer = rightHole.GraphProps.Layers[0].Clone(true, true);
						wallLayer.reference_x += startOffset;
						if (cushion != null)
							wallLayer.reference_x += cushionWidth;
						if (piston != null)
							wallLayer.reference_x += pistonWidth;
						wallLayer.reference_x += (relativePos * stroke); // x
						layers.Add(wallLayer);
						if (tandemWithCover)
						{
							// With a cover, the second wall uses the connection cover when
							// cushioned, and the left hole otherwise.
							if (cushion != null) wallLayer = connectionCover.GraphProps.Layers[0].Clone(true, true);
							else
							wallLayer = leftHole.GraphProps.Layers[0].Clone(true, true);
							wallLayer.reference_x += startOffset;
							if (cushion != null)
								wallLayer.reference_x += cushionWidth;
							if (piston != null)
								wallLayer.reference_x += pistonWidth;
							wallLayer.reference_x += relativePos * stroke; // x
							layers.Add(wallLayer);
						}
					}
				}
				if (hasDoubleRod)
				{
					// Every underscore becomes "_D_", and with a cushion "_D_C_". Example: "PR_1"
					// becomes "PR_D_1" and then "PR_D_C_1". The variant is used only if present.
					string rodVariant = rodLayer.name.Replace("_", "_D_");
					if (cushion != null)
						rodVariant = rodVariant.Replace("_D_", "_D_C_");
					if (parts.ContainsKey(rodVariant))
					{
						piston_rod = (FTComponent)parts[rodVariant];
						rodLayer = piston_rod.GraphProps.Layers[0].Clone(true, true);
					}
				}
				// Example: cushion, piston and relativePos 1 put the rod at 6 + 3 + 12 + 30 = 51.
				rodLayer.reference_x += startOffset;
				if (cushion != null)
					rodLayer.reference_x += cushionWidth;
				if (piston != null)
					rodLayer.reference_x += pistonWidth;
				rodLayer.reference_x += (relativePos * stroke); // x
				layers.Add(rodLayer);
			}

			_c1aa_.Verify(_f2633_._f2a24_("rod_right", piston_rod != null) != null);
			// rod_left is true only when a rod exists and the cylinder is double-rod.
			_c1aa_.Verify(_f2633_._f2a24_("rod_left", piston_rod == null ? false : hasDoubleRod) != null);
			if (springLeft != null)
			{
				ComponentGraphics._c12c_ springLeftLayer = springLeft.GraphProps.Layers[0].Clone(true, true);
				if (isTandem)
				{
					// A found tandem variant is lowered here, and again by the same half height
					// below, 24 in total.
					string springLeftName = springLeftLayer.name.Replace("_S", "_T");
					if (parts.ContainsKey(springLeftName))
					{
						springLeft = (FTComponent)parts[springLeftName];
						springLeftLayer = springLeft.GraphProps.Layers[0].Clone(true, true);
						springLeftLayer.reference_y += height / 2;
					}
				}
				// At relativePos 0 this gives 0 + 6/36 = 0.1667. At 1 it gives 1.
				springLeftLayer._f0_ = relativePos + (1 - relativePos) * startOffset / springWidth; // x
				springLeftLayer.reference_y += height / 2;
				layers.Add(springLeftLayer);
			}

			_c1aa_.Verify(_f2633_._f2a24_("spring_left", springLeft != null) != null);
			if (springRight != null)
			{
				ComponentGraphics._c12c_ springRightLayer = springRight.GraphProps.Layers[0].Clone(true, true);
				if (isTandem)
				{
					string springRightName = springRightLayer.name.Replace("_S", "_T");
					if (parts.ContainsKey(springRightName))
					{
						springRight = (FTComponent)parts[springRightName];
						springRightLayer = springRight.GraphProps.Layers[0].Clone(true, true);
						springRightLayer.reference_y += height / 2;
					}
				}

				springRightLayer.reference_x += length; // width
				// Mirrors the left spring from x = 54: 1 at relativePos 0 and 0.1667 at
				// relativePos 1.
				springRightLayer._f0_ = (1 - relativePos) + relativePos * startOffset / springWidth; // x
				springRightLayer.reference_y += height / 2;

				layers.Add(springRightLayer);
			}

			_c1aa_.Verify(_f2633_._f2a24_("spring_right", springRight != null) != null);
			// With no parts selected, the existing layers are kept untouched.
			if (layers.Count > 0)
			{
				PointD conOrigin = new PointD();
				var oldLayers = new Dictionary<string, ComponentGraphics._c12c_>();

				// Only old layers that carry connectors are indexed. A duplicate layer name makes
				// Add throw into the outer catch. conOrigin comes from the last such CON layer's
				// first connector.
				foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers)
					if (layer._f2884_ != null && layer._f2884_.Length > 0)
					{
						oldLayers.Add(layer.name, layer);
						if (layer.name.StartsWith("CON"))
							conOrigin = layer._f2884_[0].Origin;
					}

				FTConnector firstConnector = null;
				FTConnector secondConnector = null;
				int index = 0;
				// A new layer with the same name as an old one takes over its connectors, _f2886_
				// and reference_y_before_move, and those connectors are repointed to it. Fresh
				// template connectors are bound to this component. The last such layer supplies
				// firstConnector and secondConnector.
				GraphProps.Layers = new ComponentGraphics._c12c_[layers.Count];
				foreach (ComponentGraphics._c12c_ newLayer in layers)
				{
					GraphProps.Layers[index++] = newLayer;
					if (oldLayers.ContainsKey(newLayer.name) )
					{
						var oldLayer = oldLayers[newLayer.name];
						newLayer._f2884_ = oldLayer._f2884_;
						newLayer._f2886_ = oldLayer._f2886_;
						newLayer.reference_y_before_move = oldLayer.reference_y_before_move;
						foreach (FTConnector connector in oldLayer._f2884_)
							connector.layer = newLayer;
						oldLayers.Remove(newLayer.name);
					}
					else if (newLayer._f2884_ != null)
					{
						foreach (FTConnector connector in newLayer._f2884_)
							connector.component = this;
						firstConnector = newLayer._f2884_[0];
						if (newLayer._f2884_.Length > 1)
							secondConnector = newLayer._f2884_[1];
					}
				}

				// Leftover old layers hand their first and second connectors' designation, _f2b1b_
				// and connection onto the fresh connectors. A connection's line goes with it, and
				// both back-references are updated. Any other connector, or one with no fresh
				// counterpart, is disconnected, and the objects linked to it are dropped from the
				// group and the circuit via FTC._f2179_.
				if (remove_lost_connector_obects)
				{
					if (oldLayers.Count > 0)
					{
						foreach (var lostLayer in oldLayers.Values)
							foreach (FTConnector lostConnector in lostLayer._f2884_)
							{
								if (lostConnector == lostLayer._f2884_[0] && firstConnector != null)
								{
									firstConnector.designation = lostConnector.designation;
									if (lostConnector.connection != null)
									{
										firstConnector.connection = lostConnector.connection;
										firstConnector.connection.connection = firstConnector;
										lostConnector.connection = null;
										if (lostConnector.line != null)
										{
											firstConnector.line = lostConnector.line;
											firstConnector.line.connector = firstConnector;
											lostConnector.line = null;
										}
									}

									if (lostConnector._f2b1b_ != null)
									{
										firstConnector._f2b1b_ = lostConnector._f2b1b_;
										firstConnector._f2b1b_._f2a75_ = firstConnector;
										lostConnector._f2b1b_ = null;
									}
								}
								else if (lostLayer._f2884_.Length > 1 && lostConnector == lostLayer._f2884_[1] && secondConnector != null)
								{
									secondConnector.designation = lostConnector.designation;
									if (lostConnector.connection != null)
									{
										secondConnector.connection = lostConnector.connection;
										secondConnector.connection.connection = secondConnector;
										lostConnector.connection = null;
										if (lostConnector.line != null)
										{
											secondConnector.line = lostConnector.line;
											secondConnector.line.connector = secondConnector;
											lostConnector.line = null;
										}
									}

									if (lostConnector._f2b1b_ != null)
									{
										secondConnector._f2b1b_ = lostConnector._f2b1b_;
										secondConnector._f2b1b_._f2a75_ = secondConnector;
										lostConnector._f2b1b_ = null;
									}
								}
								else
								{
									if (lostConnector.connection != null)
										lostConnector._f2b41_();
									if (lostConnector._f2b1b_ != null)
									{
										if (lostConnector._f2b1b_.GroupParent != null &&
											lostConnector._f2b1b_.GroupParent._f2a35_.Contains(lostConnector._f2b1b_))
											lostConnector._f2b1b_.GroupParent._f2a35_.Remove(lostConnector._f2b1b_);
										FTC._f2179_(circ_comps, lostConnector._f2b1b_);
									}

									FTComponent attached = lostConnector._f2b2d_(circ_comps);
									if (attached != null)
									{
										if (lostConnector.component.GroupParent != null &&
										lostConnector.component.GroupParent._f2a35_.Contains(attached))
											lostConnector.component.GroupParent._f2a35_.Remove(attached);
										FTC._f2179_(circ_comps, attached);
									}
								}
							}
					}
				}

				// A group left with fewer than two members is removed from the circuit and
				// detached.
				if (GroupParent != null && GroupParent._f2a35_.Count < 2)
				{
					FTC._f2179_(circ_comps, GroupParent);
					GroupParent = null;
					GraphProps._f271f_ = null;
				}

				// _f2761_ rescales the layers, but the saved origin, extent, _f2720_ and _f2721_
				// are put back. Connector positions are also restored from the snapshot, so only
				// layer content changes scale.
				PointD savedOrigin = GraphProps.origin;
				_s19_ savedExtent = GraphProps.extent;
				PointD savedOrigin2 = GraphProps._f2720_;
				_s19_ savedExtent2 = GraphProps._f2721_;
				GraphProps._f2761_(layerScale, true, false);
				GraphProps.origin = savedOrigin;
				GraphProps.extent = savedExtent;
				GraphProps._f2720_ = savedOrigin2;
				GraphProps._f2721_ = savedExtent2;
				foreach (FTConnector connector in this)
					if (connectorPositions.ContainsKey(connector))
						connector.GraphProps._f2b0c_ = connectorPositions[connector];
				// The box starts at 0, so it always includes (0,0). Example: layers spanning X
				// 0..54 give centerX 27 and end at -27..27.
				double minX = 0;
				double maxX = 0;
				double minY = 0;
				double maxY = 0;

				double conShift = 0;
				foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers)
				{
					RectangleD layerExtent = layer.GetRealExtent();
					if (layerExtent.X < minX)
						minX = layerExtent.X;
					if (layerExtent.X + layerExtent.Width > maxX)
						maxX = layerExtent.X + layerExtent.Width;
					if (layerExtent.Y < minY)
						minY = layerExtent.Y;
					if (layerExtent.Y + layerExtent.Height > maxY)
						maxY = layerExtent.Y + layerExtent.Height;
				}
				double centerX = (minX + maxX) / 2;
				double centerY = (minY + maxY) / 2;
				foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers)
				{
					layer.reference_x -= centerX;
					layer.reference_y -= centerY;
					// conShift is how far the CON layer's first connector moved compared with
					// before the rebuild.
					if (layer.name.StartsWith("CON")) if (layer._f2884_ != null && layer._f2884_.Length > 0)
						conShift = layer._f2884_[0].Origin.X - conOrigin.X;
				}
				RectangleD newExtent = GraphProps.GetRealExtent();
				// With no connector shift, the origin keeps the old centre: origin + old half
				// extent - new half extent. Example: width 60 to 50 adds 5. Otherwise
				// conShift*oldScaleX is also taken off, passed through FTObject._f26ca_ with the
				// old rotation.
				if (FTCompare._f2fe1_(conShift))
					GraphProps.origin = new PointD(
						GraphProps.origin.X + GraphProps.extent.Width / 2 - newExtent.Width / 2,
						GraphProps.origin.Y + GraphProps.extent.Height / 2 - newExtent.Height / 2);
				else
				{
					double shiftX = FTObject._f26ca_(1, oldRotation, conShift * oldScaleX, 0);
					double shiftY = FTObject._f26ca_(0, oldRotation, conShift * oldScaleX, 0);
					GraphProps.origin = new PointD(GraphProps.origin.X - shiftX +
					GraphProps.extent.Width / 2 - newExtent.Width / 2,
						GraphProps.origin.Y - shiftY +
						GraphProps.extent.Height / 2 - newExtent.Height / 2);
				}
				GraphProps.extent = new _s19_(newExtent.Width, newExtent.Height);
				foreach (FTConnector connector in this)
					if (connector._f2b1e_)
					{
						connector._f2b1e_ = false;
						if (connector.GraphProps.visible)
							connector._f2b16_(circ_comps._f1ddc_, false);
					}
			}
		}
		catch {}
		// These lines run even after a swallowed exception, so rotation and _f0_/_f1_ always
		// return to their starting values.
		GraphProps.rotation = oldRotation;
		GraphProps._f0_ = oldScaleX;
		GraphProps._f1_ = oldScaleY;
	}

	/// <summary>
	/// Appends a clone of lc's first layer, shifted right by x, and returns it. Throws if lc has no
	/// layers.
	/// </summary>
	private ComponentGraphics._c12c_ _f86d_(List<ComponentGraphics._c12c_> layers, FTComponent lc, double x)
	{
		ComponentGraphics._c12c_ layer = lc.GraphProps.Layers[0].Clone(true, true);
		layer.reference_x += x;
		layers.Add(layer);
		return layer;
	}

	/// <summary>
	/// Appends a clone of body's first layer at x, then advances x by its width and increments
	/// count, so calls chain pieces side by side. Example: x 0 and width 20 leave x at 20.
	/// </summary>
	private static void _f86e_(FTComponent body, List<ComponentGraphics._c12c_> layers, ref double x, ref int count)
	{
		ComponentGraphics._c12c_ layer = body.GraphProps.Layers[0].Clone(true, true);
		layer.reference_x += x;
		RectangleD extent = layer.GetRealExtent();
		layers.Add(layer);
		count++;
		x += extent.Width;
	}

	/// <summary>
	/// True when the first layer name starts with "AMAN" in any case and ends in 2, 4, 6 or 8.
	/// Example: "aman4" is true and "AMAN3" is false. A null argument or missing layers yields
	/// false.
	/// </summary>
	public static bool _f29ad_(FTComponent act)
	{
		try
		{
			if (act != null)
			{
				string layer_name = act.GraphProps.Layers[0].name;
				if (layer_name.ToUpper().StartsWith("AMAN"))
					if (layer_name.EndsWith("2") || layer_name.EndsWith("4") ||
						layer_name.EndsWith("6") || layer_name.EndsWith("8"))
						return true;
			}
		}
		catch {}

		return false;
	}

	/// <summary>
	/// The prefix test ignores case, but the suffix test does not: "AMECHa" gives 1, "AMECHb" gives
	/// -1, and "AMECHA" gives 0. Exceptions also give 0.
	/// </summary>
	private static int _f29ae_(FTComponent act)
	{
		try
		{
			if (act != null)
			{
				string layer_name = act.GraphProps.Layers[0].name;
				if (layer_name.ToUpper().StartsWith("AMECH") && layer_name.EndsWith("a")) return 1;

				if (layer_name.ToUpper().StartsWith("AMECH") && layer_name.EndsWith("b")) return -1;
			}
		}
		catch {}

		return 0;
	}

	#endregion
}

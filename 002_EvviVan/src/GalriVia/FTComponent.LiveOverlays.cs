/*
 * Draws a component's live-state overlays on top of its normal graphics: state lamps, bit bars,
 * value readouts, cams, scale markers and pin labels. The method picks overlay sections by testing
 * the model name and a second type string against fixed prefixes and exact names, then reads
 * preset or simulated values through the model's typed getters. A null custom-draw hook switches
 * all of this off, because the custom path returns at once. Fills that show live state need a
 * drawing phase other than None, while most labels are drawn either way. Shared drawing state on
 * GraphProps is changed along the way: layer visibility, and rotation for a short time. The last
 * step draws the text graphics.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;

#endregion

namespace GalriVia {
    public partial class FTComponent : FTObject, IEnumerable {
        /// <summary>
        /// Works for either back end: some sections choose engine_3d when it is non-null and fall
        /// back to the GDI+ Graphics, others call engine_3d directly. Coordinates handed to _f28e3_
        /// and DrawLine are PointD offsets in component units from the symbol centre; the
        /// hand-built geometry in the scale sections is turned into screen space by adding
        /// GraphProps.center, multiplying by zoom and adding the screen-space center.
        /// </summary>
        public void _f2911_(
            Graphics g,
            _c166_._c167_ extent_3d,
            _c14b_ engine_3d,
            double zoom,
            double dpi_scale,
            Point center,
            bool is_screen,
            FTCircuit._f2039_ drawing_phase,
            FTCircuit._f202a_ gfc_display,
            FTCircuit circ) {
            // Every overlay section runs inside this try, so the first exception ends the call
            // quietly. Any overlays after the failing step are lost for this frame, including the
            // text graphics at the end, but the caller goes on drawing other components.
            try {
                // With phase None there is no simulation state to show. Fills and highlight
                // colours test this flag, but the fixed captions, numbers and pin names are still
                // drawn, so a stopped circuit shows the labelled symbol without live marks.
                var valid_data =
                    drawing_phase != FTCircuit._f2039_.None;

                #region GraphProps.custom_draw

                // A custom draw hook takes over the whole overlay: after Draw_Custom the method
                // returns, so none of the sections below and no text graphics are drawn for this
                // component.
                if (GraphProps.custom_draw != null) {
                    Draw_Custom(g, engine_3d, zoom, center,
                        is_screen, drawing_phase, circ);
                    return;
                }

                #endregion

                // A state diagram draws its table of curves (it has no model).
                if (_f26c6_ == FTObject.ObjectType._e13b_ && GraphProps._e13b_ != null)
                    _f295b_(g, engine_3d, zoom, center, is_screen, drawing_phase, circ);

                // Every model-specific section sits inside this test. When the model has no name,
                // the flow goes straight to the optional text-graphics step at the end.
                if (_f2633_.MoName != null) {
                    // Used for the numeric readouts below, so decimal separators follow this
                    // shared provider and not the thread culture; the Voltmeter integer branch is
                    // the one place that does not use it.
                    var format_provider = SharedResources._f3a_;

                    #region GRAFCET

                    if (_f2633_ != null) {
                        // Prefix match, so every GrafcetPLC variant gets the centred
                        // 13-point-scaled caption; the variant suffix only decides the number of
                        // I/O pairs.
                        if (_f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_")) {
                            _f28e3_(g, engine_3d, zoom, dpi_scale, 13 * zoom, center,
                                "GRAFCET PLC", new PointD(),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);
                            // Extent values are divided by dpi_scale here, so dw and dh below are
                            // in the same units as the other label offsets and not in scaled
                            // extent units.
                            var h = GraphProps.extent.Height / dpi_scale;
                            var w = GraphProps.extent.Width / dpi_scale;

                            // Eight input/output pairs unless the name carries a size tag.
                            var n_inputs_outputs = 8;
                            if (_f2633_.MoName.Contains("16I16Q")) {
                                n_inputs_outputs = 16;
                            }

                            // Tested after the 16 tag, so a name holding both tags ends up with
                            // 32.
                            if (_f2633_.MoName.Contains("32I32Q")) {
                                n_inputs_outputs = 32;
                            }

                            // The width is split into n_inputs_outputs + 1 equal steps. For
                            // example w = 270 with 8 pairs gives dw = 30, so the labels sit on a
                            // 30-unit pitch and leave one spare step for the supply captions.
                            var dw = w / (n_inputs_outputs + 1);
                            // dh puts the input row above the centre and the output row below it,
                            // each about 27 percent of the height away; h = 148 gives dh = 40.
                            var dh = h / 3.7;

                            // Vertical line from 3 to 32 units below the centre, drawn as a fixed
                            // part of the GRAFCET symbol and not tied to any state.
                            DrawLine(g, engine_3d, zoom, dpi_scale,
                                new PointD(0, 3), new PointD(0, 32),
                                center);

                            // Red brush, fetched once and shared by every active-pin fill in the
                            // loop.
                            var color0 = SharedResources
                                ._f25d9_(Color.Red);

                            // X is (-1 - n/2) * dw + dw, one pitch left of the first pin label.
                            // With n = 8 and dw = 30 this is -120, while I0 sits at -90. 24V goes
                            // on the input row and 0V on the output row.
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, "24V", new PointD(
                                    (-1 - n_inputs_outputs / 2.0) * dw + dw,
                                    -dh));
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, "0V", new PointD(
                                    (-1 - n_inputs_outputs / 2.0) * dw + dw,
                                    dh));

                            // Handles pin i of both rows in one pass. Names are built as "in"+i
                            // and "out"+i, so the model has to use zero-based, unpadded indices.
                            for (var i = 0; i < n_inputs_outputs; i++) {
                                var pin_name = ("in" + i);
                                // Only pins that exist on the model get a lamp or label, so a
                                // model with gaps in its numbering leaves those slots empty.
                                if (_f2633_._f9bb_(pin_name) != null) {
                                    // The red lamp needs both live data and a true value for the
                                    // pin; with no data only the I-label is drawn.
                                    if (valid_data && _f2633_
                                                       ._f2a1f_(pin_name)) {
                                        // The third argument chooses the row: -1 for inputs here,
                                        // 1 for outputs in the matching call below. The same index
                                        // and count keep a lamp under its label.
                                        var pts1 = GetBoundsToCenter_X(n_inputs_outputs,
                                            i, -1, 1, zoom, dpi_scale,
                                            center.X, center.Y);
                                        // The fill is drawn first and then the black outline on
                                        // top of the same points, so the outline stays visible
                                        // over the red fill.
                                        engine_3d._f2b92_(color0, pts1);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE), pts1);
                                    }

                                    // X is (i - n/2) * dw + dw; with n = 8 and dw = 30, I0 lands
                                    // at -90 and I7 at 120, so the labels run left to right in pin
                                    // order.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, "I" + i, new PointD(
                                            (i - n_inputs_outputs / 2.0) * dw + dw,
                                            -dh));
                                }

                                // Output pins mirror the input handling, with the row selector set
                                // to 1 and labels at +dh.
                                var pin_name2 = ("out" + i);
                                if (_f2633_._f9bb_(pin_name2) != null) {
                                    if (valid_data
                                        && _f2633_._f2a1f_(pin_name2)) {
                                        var pts2 = GetBoundsToCenter_X(n_inputs_outputs,
                                            i, 1, 1, zoom, dpi_scale,
                                            center.X, center.Y);
                                        engine_3d._f2b92_(color0, pts2);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE), pts2);
                                    }

                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, "Q" + i, new PointD(
                                            (i - n_inputs_outputs / 2.0) * dw + dw,
                                            dh));
                                }
                            }
                        }
                    }

                    #endregion

                    #region MultiPin

                    // This section and the ones after it test the second type string, not the
                    // model name, so a component can match one of these and a model-name section
                    // at the same time.
                    if (_f26c5_ != null) {
                        if (_f26c5_.StartsWith("MultiPin")) {
                            // Boolean value picks which translation key goes through TransProg;
                            // the caption sits 116 units below the centre in the small
                            // 7-point-scaled font.
                            var s = _f2633_._f2a1f_("HardwarePrio")
                                ? "~HardwarePriorityActive"
                                : "~HardwarePriorityInactive";
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                7 * zoom, center,
                                SharedResources.TransProg(s),
                                new PointD(0, 116));

                            var str = "";
                            // The stored module index is zero-based and shown one-based: a value
                            // of 0 is drawn as "Module 1". If the value is missing, an empty
                            // string is still passed to the drawing call at 116 units above the
                            // centre.
                            if (_f2633_._f2a21_(
                                "EZP_MOD", out int pValueInt)) {
                                str = "Module " + (pValueInt + 1);
                            }

                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                7 * zoom, center, str,
                                new PointD(0, -116));

                            // The numbers and pin labels for the left column are drawn only inside
                            // this branch, so a model without BITMASK shows none of them.
                            if (_f2633_._f2a21_("BITMASK",
                                    out int pValueInt_In)) {
                                // Green with alpha 192, so a lit square partly shows the symbol
                                // under it.
                                var br = SharedResources._f25d9_(
                                    Color.FromArgb(192, 0, 255, 0));
                                // Only bits 0 to 5 are looked at; higher bits of the mask have no
                                // effect on the display.
                                for (var i = 0; i < 6; i++) {
                                    if (valid_data && ((pValueInt_In >> i) & 1)
                                                   != 0) {
                                        var p = GetBoundsToCenter_X(6, i, -1, zoom,
                                            dpi_scale, center.X, center.Y);
                                        // The point from GetBoundsToCenter_X is the centre of a
                                        // square 20 units on a side, scaled by zoom and cut to
                                        // whole pixels by the int casts.
                                        engine_3d._f2b8e_( br, new Rectangle(
                                            (int)(p.X - 10 * zoom),
                                            (int)(p.Y - 10 * zoom),
                                            (int)(20 * zoom),
                                            (int)(20 * zoom)));
                                    }

                                    // Inputs carry the even numbers 0, 2, ... 10. Y is (i - 3) *
                                    // 32 + 26, so row 0 sits at -70 and row 5 at 90, on a 32-unit
                                    // pitch.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, string.Format("{0}", i * 2),
                                        new PointD(-26, (i - 3) * 32 + 26),
                                        ComponentGraphics._f273a_.Left,
                                        ComponentGraphics._f273b_.Bottom);

                                    // Optional user label per row, read from "labelI" plus the
                                    // zero-based row; empty or missing labels are skipped.
                                    var s_left = _f2633_._f2a22_(
                                        "labelI" + i);
                                    if (!string.IsNullOrEmpty(s_left)) {
                                        _f28e3_(g, engine_3d, zoom, dpi_scale, center, s_left,
                                            new PointD(-21, (i - 3) * 32 + 32 - 2), 
                                            ComponentGraphics._f273a_.Left,
                                            ComponentGraphics._f273b_.Center);
                                    }
                                }
                            }

                            // Output column: same layout with a yellow 192-alpha brush, row
                            // selector 1 and the odd numbers 1, 3, ... 11.
                            if (_f2633_._f2a21_("BITMASK_OUT",
                                    out int pValueInt_Out)) {
                                var br = SharedResources._f25d9_(
                                    Color.FromArgb(192, 255, 255, 0));
                                for (var i = 0; i < 6; i++) {
                                    if (valid_data && ((pValueInt_Out >> i) & 1)
                                                   != 0) {
                                        var p = GetBoundsToCenter_X(6, i, 1, zoom,
                                            dpi_scale, center.X, center.Y);
                                        engine_3d._f2b8e_( br, new Rectangle(
                                            (int)(p.X - 10 * zoom),
                                            (int)(p.Y - 10 * zoom),
                                            (int)(20 * zoom),
                                            (int)(20 * zoom)));
                                    }

                                    // X is 42 here against -26 on the input side, and both use
                                    // left alignment, so the numbers frame the symbol on both
                                    // sides.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, string.Format("{0}", i * 2 + 1),
                                        new PointD(42, (i - 3) * 32 + 26),
                                        ComponentGraphics._f273a_.Left,
                                        ComponentGraphics._f273b_.Bottom);

                                    var s_left =
                                        _f2633_._f2a22_("labelO" + i);
                                    if (!string.IsNullOrEmpty(s_left)) {
                                        _f28e3_(g, engine_3d, zoom, dpi_scale,
                                            center, s_left,
                                            new PointD(21, (i - 3) * 32 + 32 + 6),
                                            ComponentGraphics._f273a_.Right,
                                            ComponentGraphics._f273b_.Center);
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region DDE

                    // Each DDE check is a separate prefix test. The two prefixes cannot both match
                    // one string, so at most one DDE overlay is drawn.
                    if (_f26c5_ != null) {
                        if (_f26c5_.StartsWith("DDEOut")) {
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                13 * zoom,
                                center, "FluidSIM Out",
                                new PointD(0, 18),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);

                            DrawLine(g, engine_3d, zoom, dpi_scale,
                                new PointD(0, 3), new PointD(0, 32),
                                center);
                            // Eight bits are shown, one bar per bit, filled with the shared
                            // flow-animation brush and outlined in black; the number labels are
                            // drawn only when BITMASK exists.
                            if (_f2633_._f2a21_(
                                "BITMASK", out int pValueInt_Out)) {
                                var br = GetDefaultSolidBrushForFlowAnimation();
                                for (var i = 0; i < 8; i++) {
                                    if (valid_data && ((pValueInt_Out >> i) & 1)
                                                   != 0) {
                                        // This overload takes no pin count; its last argument is
                                        // false here and in the DDEIn call, while the AnaOutput
                                        // and AnaInput calls pass the range-mode test in that
                                        // place.
                                        var pts1 = GetBoundsToCenter_X(i, -1.0, 1, zoom,
                                            dpi_scale, center.X, center.Y,
                                            false);
                                        engine_3d._f2b92_( br, pts1);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE),
                                            pts1);
                                    }

                                    // X is (i - 4) * 18 + 9, giving -63 for bit 0 and 63 for bit 7
                                    // on an 18-unit pitch centred on the symbol.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, i.ToString(),
                                        new PointD((i - 4) * 18 + 9, -15.5),
                                        ComponentGraphics._f273a_.Center,
                                        ComponentGraphics._f273b_.Center);
                                }
                            }
                        }
                    }

                    if (_f26c5_ != null) {
                        // Mirror of DDEOut: caption above the centre, connector line on the upper
                        // side, bars with row selector 1.0 and bit numbers at y 15.
                        if (_f26c5_.StartsWith("DDEIn")) {
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                13 * zoom,
                                center, "FluidSIM In",
                                new PointD(0, -18),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);
                            DrawLine(g, engine_3d, zoom, dpi_scale,
                                new PointD(0, -32), new PointD(0, -3),
                                center);
                            if (_f2633_._f2a21_(
                                "BITMASK", out int pValueInt_In)) {
                                var br = GetDefaultSolidBrushForFlowAnimation();
                                for (var i = 0; i < 8; i++) {
                                    if (valid_data && ((pValueInt_In >> i) & 1)
                                                   != 0) {
                                        var pts1 = GetBoundsToCenter_X(i, 1.0, 1, zoom,
                                            dpi_scale, center.X, center.Y,
                                            false);
                                        engine_3d._f2b92_( br, pts1);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE),
                                            pts1);
                                    }

                                    // Bit numbers sit below the centre here, where DDEOut puts
                                    // them above at -15.5.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center, i.ToString(),
                                        new PointD((i - 4) * 18 + 9, 15),
                                        ComponentGraphics._f273a_.Center,
                                        ComponentGraphics._f273b_.Center);
                                }
                            }
                        }
                    }

                    #endregion

                    #region AnaOutput

                    if (_f26c5_ != null) {
                        // Up to two analogue channels, v1 and v2, each drawn as a bar whose length
                        // follows the value.
                        if (_f26c5_.StartsWith("AnaOutput")) {
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                13 * zoom,
                                center, "Analog Out",
                                new PointD(0, 18),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);
                            DrawLine(g, engine_3d, zoom, dpi_scale,
                                new PointD(0, 3), new PointD(0, 32),
                                center);

                            // The initial 0 is replaced by the out value of the getter; the result
                            // is used to map both channels.
                            var preset_range_mode = 0;
                            _f2633_._f2a21_(
                                "range_mode", out preset_range_mode);
                            if (_f2633_._f2a20_("v1", out double v1)) {
                                // Mode 1 maps a signed range onto a positive one with v / 2 + 5:
                                // -10 becomes 0, 0 becomes 5 and 10 becomes 10, so a negative
                                // input such as -4 is drawn as 3.
                                if (preset_range_mode == 1)
                                    v1 = v1 / 2 + 5;
                                if (valid_data)
                                    if (v1 > 0 || (preset_range_mode == 1 && v1 >= 0)) {
                                        var br = GetDefaultSolidBrushForFlowAnimation();
                                        // Bar length is the value divided by 4, so a value of 10
                                        // gives 2.5; slot 1 serves the first channel and slot 5
                                        // the second.
                                        var pts1 = GetBoundsToCenter_X(1, -1, v1 / 4,
                                            zoom, dpi_scale,
                                            center.X, center.Y,
                                            preset_range_mode == 1);
                                        engine_3d._f2b92_( br, pts1);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE),
                                            pts1);
                                    }

                                // The channel digit is drawn whenever the value exists, even
                                // without live data or with a value too small for a bar.
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    center,
                                    "0",
                                    new PointD(-36, -15.5),
                                    ComponentGraphics._f273a_.Center,
                                    ComponentGraphics._f273b_.Center);
                            }

                            // Second channel: same mapping and threshold as v1, using slot 5 and a
                            // digit at x 36.
                            if (_f2633_._f2a20_("v2", out double v2)) {
                                if (preset_range_mode == 1)
                                    v2 = v2 / 2 + 5;
                                if (valid_data)
                                    if (v2 > 0 || (preset_range_mode == 1 && v2 >= 0)) {
                                        var br = GetDefaultSolidBrushForFlowAnimation();
                                        var pts1 = GetBoundsToCenter_X(5, -1, v2 / 4,
                                            zoom, dpi_scale,
                                            center.X, center.Y,
                                            preset_range_mode == 1);
                                        engine_3d._f2b92_( br, pts1);
                                        engine_3d._f2b86_(
                                            SharedResources._f25d7_(
                                                zoom, Color.Black, 0.0, LineStyle.STY_STDLINE),
                                            pts1);
                                    }

                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    center,
                                    "1",
                                    new PointD(36, -15.5),
                                    ComponentGraphics._f273a_.Center,
                                    ComponentGraphics._f273b_.Center);
                            }
                        }
                    }

                    #endregion

                    #region AnaInput

                    if (_f26c5_ != null) {
                        // Four channels, v1 to v4, each drawn as a bar on the lower side of the
                        // symbol.
                        if (_f26c5_.StartsWith("AnaInput")) {
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                13 * zoom,
                                center, "Analog In",
                                new PointD(0, -18),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);
                            DrawLine(g, engine_3d, zoom, dpi_scale,
                                new PointD(0, -32), new PointD(0, -3),
                                center);
                            // Channels that do not exist are skipped entirely, without bar or
                            // digit, so gaps in numbering leave blank slots.
                            for (var i = 0; i < 4; i++)
                                if (_f2633_._f2a20_($"v{i + 1}",
                                        out double p)) {
                                    // Range mode is read again for every channel. The out variable
                                    // is used in the bar condition below, so that condition
                                    // depends on what the getter wrote.
                                    if (_f2633_._f2a21_("range_mode",
                                            out int preset_range_mode)) {
                                        if (preset_range_mode == 1)
                                            p = p / 2 + 5;
                                    }

                                    // The value is scaled by 12.5, rounded and masked to 0..255.
                                    // For example p = 10 gives 125 and p = 4 gives 50, while p =
                                    // 24 gives 300, which the mask turns into 44, so values past
                                    // that span wrap around.
                                    var l0 = (long)Math.Round(p * 125 / 10) & 255;
                                    if (valid_data)
                                        if (l0 > 0 || (preset_range_mode == 1 && l0 >= 0)) {
                                            var br =
                                                GetDefaultSolidBrushForFlowAnimation();
                                            // Slots 0, 2, 4 and 6 are used for the four channels.
                                            // Dividing by 49 makes full scale 125 a bar of about
                                            // 2.55, in the same length units as the
                                            // analogue-output bars.
                                            var pts1 = GetBoundsToCenter_X(2 * i, 1, l0 / 49.0,
                                                zoom,
                                                dpi_scale, center.X, center.Y,
                                                preset_range_mode == 1);
                                            engine_3d._f2b92_( br, pts1);
                                            engine_3d._f2b86_(
                                                SharedResources._f25d7_(
                                                    zoom, Color.Black, 0.0, LineStyle.STY_STDLINE),
                                                pts1);
                                        }

                                    // X is (i - 2) * 36 + 18, giving -54, -18, 18 and 54 for the
                                    // four channels.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        center,
                                        i.ToString(),
                                        new PointD((i - 2) * 36 + 18, 15),
                                        ComponentGraphics._f273a_.Center,
                                        ComponentGraphics._f273b_.Center);
                                }
                        }
                    }

                    #endregion

                    #region Logo

                    // Exact-name match, not a prefix. The caption is the label of connector "A",
                    // falling back to "I" when the connector or its label is missing.
                    if (_f2633_.MoName == "Digital.Logo.Switch") {
                        var sLabel = "I";
                        var conn = _f2afc_("A");
                        if (conn != null && !string.IsNullOrEmpty(conn.label)) {
                            sLabel = conn.label;
                            if (sLabel.Length > 1)
                                if (sLabel.StartsWith("I")) {
                                    var iLabel = 0;
                                    if (int.TryParse(sLabel.Substring(1), out iLabel))
                                        sLabel = sLabel.Substring(0, 1) + iLabel;
                                }
                        }

                        _f28e3_(g, engine_3d, zoom, dpi_scale, center,
                            sLabel, new PointD(0, 0));
                    }

                    // Same label handling for output blocks, with Q as the fallback and as the
                    // prefix that gets normalised.
                    if (_f2633_.MoName == "Digital.Logo.OutputQ") {
                        var sLabel = "Q";
                        var conn = _f2afc_("A");
                        if (conn != null && !string.IsNullOrEmpty(conn.label)) {
                            sLabel = conn.label;
                            if (sLabel.Length > 1)
                                if (sLabel.StartsWith("Q")) {
                                    var iLabel = 0;
                                    if (int.TryParse(sLabel.Substring(1), out iLabel))
                                        sLabel = sLabel.Substring(0, 1) + iLabel;
                                }
                        }

                        _f28e3_(g, engine_3d, zoom, dpi_scale, center,
                            sLabel, new PointD(0, 0));
                    }

                    #endregion

                    #region wave Form of AC_Source

                    // Sets layer visibility from the preset wave form: 1 square, 2 sine, 3
                    // triangle, 4 DC, 5 profile. Any other value hides all five layers. Layers
                    // that the symbol lacks are skipped.
                    if (CB_SHOW_WAVE_FORM && _f2633_._f2a21_("waveForm",
                            out int preset_waveForm)) {
                        var wave_square = GraphProps._f2763_("AC_square");
                        var wave_sinusoid = GraphProps._f2763_("AC_sinusoid");
                        var wave_triangular = GraphProps._f2763_("AC_triangular");
                        var wave_dc = GraphProps._f2763_("DC");
                        var wave_profile = GraphProps._f2763_("Profile");
                        // These flags are written into GraphProps and stay set after this call, so
                        // they affect later draws of the symbol until this code runs again.
                        if (wave_square != null)
                            wave_square.visible = (preset_waveForm == 1);
                        if (wave_sinusoid != null)
                            wave_sinusoid.visible = (preset_waveForm == 2);
                        if (wave_triangular != null)
                            wave_triangular.visible = (preset_waveForm == 3);
                        if (wave_dc != null)
                            wave_dc.visible = (preset_waveForm == 4);
                        if (wave_profile != null)
                            wave_profile.visible = (preset_waveForm == 5);
                    }

                    #endregion

                    #region show preset value of pot(Electrical potential)

                    // Drawn only when no separate attribute text shows the pot property, so the
                    // value does not appear twice on the symbol.
                    if (_f2633_.MoName.StartsWith("ET.Source.Pot") &&
                        GetAttributeTextComponent(FTConst.SHOW_PROP_PREFIX + "pot") == null &&
                        _f2633_._f2a20_("pot", out double preset_electricalPotential)) {
                        // Value rounded to one decimal and then formatted with three significant
                        // digits: 12.34 shows as "12.3V" and 5 as "5V", while 1234 switches to
                        // exponent notation as "1.23E+03V".
                        var s = string.Format(format_provider,
                            "{0:G3}V", Math.Round(preset_electricalPotential, 1));
                        // Ladder symbols get a smaller 6.5-point-scaled centred caption close to
                        // the centre; other symbols get a default-styled caption at (-2, -14).
                        if (_f2633_.MoName.EndsWith("ladder"))
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                6.5 * zoom,
                                center, s,
                                new PointD(0, -6),
                                ComponentGraphics._f273a_.Center,
                                ComponentGraphics._f273b_.Center);
                        else
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s, new PointD(-2, -14));
                    }

                    #endregion

                    #region cam set for valve

                    // Both flags lead to the same code here, and the phase must not be None, so
                    // cams appear only while there is simulation state.
                    if ((DRAW_CAMS || DRAW_CAMS_IF_ACTUATED) &&
                        drawing_phase != FTCircuit._f2039_.None) {
                        // Errors in the cam drawing are caught here, so a failing cam does not
                        // stop the later overlays as the outer catch would.
                        try {
                            // Needs an actuated position above zero that differs from the initial
                            // one; equal positions or a zero actuated position draw no cam.
                            if (_f2633_._f2a21_(
                                    "posNoActuated", out int p0) &&
                                _f2633_._f2a21_(
                                    "posNoInit", out int p1) &&
                                p0 > 0 && p0 != p1) {
                                // Only the sign of the difference matters: actuated above initial
                                // puts the cam on the right edge (+1), below puts it on the left
                                // (-1).
                                var s = Math.Sign(24 * (p0 - p1));
                                var g_mechlayer = SharedResources._f254f_;
                                // Without the shared mechanical layer set there is no template to
                                // copy, so nothing is drawn.
                                if (g_mechlayer != null) {
                                    var x = s * GraphProps.extent.Width / 2.0;
                                    double cam_width = 8;
                                    var name_cam_layer = s < 0 ? "CAM_L" : "CAM_R";
                                    // A MECH layer ending in 4 or 5 on the cam's side switches to
                                    // the ARROW template, moves it 8 units further out and doubles
                                    // the width to 16. The first match ends the search.
                                    foreach (var layer in GraphProps.Layers)
                                        if (layer.name.Contains("MECH"))
                                            if ((s < 0 && (layer.name.EndsWith("L4") ||
                                                           layer.name.EndsWith("L5"))) ||
                                                (s > 0 && (layer.name.EndsWith("R4") ||
                                                           layer.name.EndsWith("R5")))) {
                                                name_cam_layer = "ARROW";
                                                x = s * (GraphProps.extent.Width / 2.0 + 8);
                                                cam_width = 16;
                                                break;
                                            }

                                    // A later AMECH layer on the same side replaces the width from
                                    // the previous step with that layer's own value; only the
                                    // first matching layer is used.
                                    foreach (var layer in GraphProps.Layers) {
                                        if (s < 0 && layer.name.StartsWith("AMECHL")) {
                                            cam_width = layer._f0_;
                                            break;
                                        }

                                        if (s > 0 && layer.name.StartsWith("AMECHR")) {
                                            cam_width = layer._f0_;
                                            break;
                                        }
                                    }

                                    // The template is looked up by name in the shared mechanical
                                    // graphics, not in this component, so each component draws its
                                    // own copy of a shared shape.
                                    var gfcsrc = g_mechlayer.GraphProps
                                        ._f2763_(name_cam_layer);
                                    if (gfcsrc != null) {
                                        var prop =
                                            new ComponentGraphics._c12c_._c12f_(
                                                true, false,
                                                false, false, true, true,
                                                true);
                                        // Drawing works on a clone, and the changed reference
                                        // point, offset and width are set on the copy, so the
                                        // shared template is left as it was.
                                        var gfcdest = gfcsrc.Clone(true, false);
                                        gfcdest.reference_x = gfcdest.reference_y =
                                            0;
                                        gfcdest._f3dc_ = x;
                                        gfcdest._f0_ = cam_width;
                                        // The cam is drawn only through the Graphics object; with
                                        // g null the copy is prepared and then dropped.
                                        if (g != null)
                                            gfcdest.Draw(g,
                                                new PointD(GraphProps.center.X,
                                                    GraphProps.center.Y),
                                                new PointD(0, 0),
                                                GraphProps._f0_, GraphProps._f1_,
                                                GraphProps.rotation, zoom,
                                                center, prop, Color.Black);
                                    }
                                }
                            }
                        } catch {
                            // ignored
                        }
                    }

                    #endregion

                    // Valve readouts are shown only when this display option is set to All. Each
                    // valve family reads either nozzle.level or level and shows it as a percentage
                    // rounded to one decimal with three significant digits, so 42.37 shows as
                    // "42.4%".
                    if (SharedResources._f255c_ ==
                        FTCircuit._f2027_.All) {
                        if (_f2633_.MoName.StartsWith("Pneu.FlowValve.NozzleVariable") &&
                            _f2633_._f2a20_("nozzle.level",
                                out double preset_v)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v, 1));
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s, new PointD(0, -12));
                        }

                        // The hydraulic variants also need the level property to pass
                        // _CheckProperty before the value is read.
                        if (_f2633_.MoName.StartsWith("Hyd.FlowValve.ThrottleValve") &&
                            _CheckProperty("level") &&
                            _f2633_._f2a20_("level", out double preset_v2)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v2, 1));
                            // Tall symbols get the readout 24 units to the right; wide symbols get
                            // it 16 units above the centre.
                            if (GraphProps.extent.Width < GraphProps.extent.Height)
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    center, s, new PointD(24, 0));
                            else
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    center, s, new PointD(0, -16));
                        }

                        if (_f2633_.MoName.StartsWith("Hyd.FlowValve.ShutoffValve") &&
                            _CheckProperty("level") &&
                            _f2633_._f2a20_("level", out double preset_v3)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v3, 1));
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s, new PointD(0, -12));
                        }

                        if (_f2633_.MoName.StartsWith(
                                "Pneu.FlowValve.ThrottleCheckValve") &&
                            _f2633_._f2a20_("nozzle.level",
                                out double preset_v4)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v4, 1));
                            // The label moves above the symbol when any connector reports the
                            // Right position, and otherwise sits 36 units to the left.
                            var isFree = true;
                            foreach (FTConnector connector in this)
                                if (connector._f2b38_() ==
                                    FTConnector.Pos.Right)
                                    isFree = false;
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s,
                                isFree ? new PointD(-36, 0) : new PointD(0, -18));
                        }

                        if (_f2633_.MoName.StartsWith(
                                "Hyd.FlowValve.ThrottleCheckValve") &&
                            _CheckProperty("level") &&
                            _f2633_._f2a20_("level", out double preset_v5)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v5, 1));
                            var isFree = true;
                            foreach (FTConnector connector in this)
                                if (connector._f2b38_() ==
                                    FTConnector.Pos.Right)
                                    isFree = false;
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s,
                                isFree ? new PointD(-36, 0) : new PointD(0, -18));
                        }

                        // Fixed offset down and to the left of this valve group's symbol.
                        if (_f2633_.MoName.StartsWith(
                                "Pneu.ValveGroup.TimeDelayValve") &&
                            _f2633_._f2a20_("nozzle.level",
                                out double preset_v6)) {
                            var s = string.Format(format_provider,
                                "{0:G3}%", Math.Round(preset_v6, 1));
                            _f28e3_(g, engine_3d, zoom,
                                dpi_scale, center, s, new PointD(-57, 23));
                        }
                    }

                    #region FLOW_VELOCITY

                    // The speed readout needs the All setting, a flow display flag and a v
                    // property that is both checked and readable.
                    if (SharedResources._f255a_ ==
                        FTCircuit._f2027_.All)
                        if (display_flow || display_flowPumpMotor)
                            if (_CheckProperty("v") && _f2633_._f2a20_(
                                    "v", out double preset_v)) {
                                // This return leaves the whole method, not just this section: when
                                // printing or without live data, every overlay below and the final
                                // text graphics are skipped for a component that reaches this
                                // point.
                                if (!is_screen || !valid_data) return;
                                preset_v = FTConvert.FromMPerSec(
                                    preset_v, SharedResources._f2563_);
                                // Font factor grows at half rate above zoom 1: zoom 3 gives 2 and
                                // zoom 0.5 gives 0.5, so the label does not swell with the symbol
                                // at high zoom.
                                var f = zoom < 1.0
                                    ? zoom
                                    : 1.0 + (zoom - 1.0) / 2.0;
                                var s = string.Format(format_provider,
                                    "{0:G3}",
                                    Math.Round(preset_v, 3));
                                // The unit suffix is added only when units are switched on, and it
                                // is produced for the same unit the value was converted to.
                                var unit = SharedResources._f2570_
                                    ? " " + FTConvert._f301f_(
                                        SharedResources._f2563_)
                                    : "";
                                // Anchored to the top-left corner of the extent, moved in by the
                                // editable-content margin plus 3 units, and drawn on a
                                // window-coloured background.
                                var x = StrokeTexts.EditableContent.Left + 3;
                                var y = StrokeTexts.EditableContent.Top + 3;
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    8 * f, center,
                                    "v=" + s + unit,
                                    new PointD(-GraphProps.extent.Width / 2 + x,
                                        -GraphProps.extent.Height / 2 + y),
                                    ComponentGraphics._f273a_.Left,
                                    ComponentGraphics._f273b_.Center,
                                    Color.FromKnownColor(KnownColor.Window));
                            }

                    #endregion

                    #region ACCELERATION

                    // Acceleration follows the same rules as the speed readout, including the
                    // early return that ends the whole method.
                    if (SharedResources._f255b_ ==
                        FTCircuit._f2027_.All)
                        if (display_flow || display_flowPumpMotor)
                            if (_CheckProperty("a") && _f2633_._f2a20_(
                                    "a", out double preset_a)) {
                                if (!is_screen || !valid_data) return;
                                preset_a = FTConvert.FromMPerSec2(
                                    preset_a, SharedResources._f2564_);
                                var f = zoom < 1.0
                                    ? zoom
                                    : 1.0 + (zoom - 1.0) / 2.0;
                                var s = string.Format(format_provider,
                                    "{0:G3}",
                                    Math.Round(preset_a, 3));
                                var unit = SharedResources._f2570_
                                    ? " " + FTConvert._f3025_(
                                        SharedResources._f2564_)
                                    : "";
                                var x = StrokeTexts.EditableContent.Left + 3;
                                // The extra 12 units put this line below the speed readout at the
                                // same left edge.
                                var y = StrokeTexts.EditableContent.Top + 3 + 12;
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    8 * f, center,
                                    "a=" + s + unit,
                                    new PointD(-GraphProps.extent.Width / 2 + x,
                                        -GraphProps.extent.Height / 2 + y),
                                    ComponentGraphics._f273a_.Left,
                                    ComponentGraphics._f273b_.Center,
                                    Color.FromKnownColor(KnownColor.Window));
                            }

                    #endregion

                    #region FORCE

                    // Force is shown in both Individual and All modes, and unlike speed and
                    // acceleration it has no early return for printing or missing data.
                    if (SharedResources._f2559_ ==
                        FTCircuit._f2027_.Individual ||
                        SharedResources._f2559_ == FTCircuit._f2027_.All)
                        if (display_flow || display_flowPumpMotor)
                            if (_CheckProperty("F")
                                && _f2633_._f2a20_("F", out double preset_F)) {
                                preset_F = FTConvert.FromN(preset_F,
                                    SharedResources.default_F_unit);
                                // In Individual mode a force of magnitude 0.001 or less is hidden
                                // when use_F_const is set; All mode always shows it.
                                if (SharedResources._f2559_ ==
                                    FTCircuit._f2027_.All ||
                                    Math.Abs(preset_F) > 1e-3 ||
                                    !_f2633_._f2a1f_("use_F_const")) {
                                    var f = zoom < 1.0
                                        ? zoom
                                        : 1.0 + (zoom - 1.0) / 2.0;
                                    var s = string.Format(format_provider,
                                        "{0:G3}",
                                        Math.Round(preset_F, 3));
                                    var unit = SharedResources._f2570_
                                        ? " " + FTConvert._f302b_(
                                            SharedResources.default_F_unit)
                                        : "";
                                    var prop =
                                        new ComponentGraphics._c12c_._c12f_(
                                            true, true,
                                            true, false, false, true,
                                            true);
                                    // Rotation is set to zero only for the extent measurement and
                                    // put back right after, so the label offset is computed from
                                    // the unrotated size while the symbol keeps its rotation.
                                    var rotation = GraphProps.rotation;
                                    GraphProps.rotation = 0.0;
                                    var realextent = GraphProps.GetRealExtent(
                                        prop);
                                    GraphProps.rotation = rotation;
                                    // X is extent.Width / 2 + realWidth / |scale x| - extent.Width
                                    // + 8. With width 40, real width 120 and scale 2 this is 20 +
                                    // 60 - 40 + 8 = 48, just past the drawn right edge.
                                    _f28e3_(g, engine_3d, zoom, dpi_scale,
                                        8 * f, center,
                                        "F=" + s + unit,
                                        new PointD(GraphProps.extent.Width / 2.0 +
                                                   realextent.Width /
                                                   Math.Abs(GraphProps._f0_) -
                                                   GraphProps.extent.Width + 8,
                                            -4),
                                        ComponentGraphics._f273a_.Left,
                                        ComponentGraphics._f273b_.Center,
                                        Color.FromKnownColor(KnownColor.Window), Color.Black);
                                }
                            }

                    #endregion

                    #region SHOW_PROP_OUTPUT_F_AND_SPEED

                    // Prefix match on the rotary motor family; its speed readout sits 30 units
                    // right of the centre.
                    if (_f2633_.MoName.StartsWith("Pneu.Actuator.RotaryMotor")) {
                        // Like the speed readout, this return ends the whole method for printing
                        // or missing data, and the later overlays and text graphics are skipped.
                        if (!is_screen || !valid_data) return;
                        if (_f2633_._f2a20_("motor.rpm",
                                out double preset_v)) {
                            // The sign is dropped, so both directions read the same. Rounding to
                            // one decimal and then G4 turns 1500.04 into "1500" and -12.345 into
                            // "12.3".
                            preset_v = Math.Abs(preset_v);
                            var s = string.Format(format_provider,
                                "{0:G4}", Math.Round(preset_v, 1));
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, s, new PointD(30, 0));
                        }
                    }

                    #endregion

                    #region angle scale

                    // The angle scale needs one of the two drawing targets and a positive xMax
                    // read from the model.
                    if (_f2a3e_)
                        if ((engine_3d != null || g != null)) {
                            var x_max = 180.0;
                            // The 180 default is replaced by the getter's out value, so the scale
                            // is drawn only when xMax was found and is above zero.
                            if (_f2633_._f2a20_("xMax", out x_max) &&
                                x_max > 0) {
                                // Entries without a label are skipped below, so an array of
                                // unlabelled entries draws nothing.
                                var FP_list = _f29ee_(true);
                                if (FP_list != null && FP_list.Length > 0) {
                                    var sx = GraphProps._f0_;
                                    var sy = GraphProps._f1_;
                                    var z = GraphProps.rotation;
                                    var prop =
                                        new ComponentGraphics._c12c_._c12f_(
                                            true, true,
                                            true, false, false, true,
                                            true);
                                    // Same rotation swap as in the force readout, so positions
                                    // come from the unrotated size.
                                    var rotation = GraphProps.rotation;
                                    GraphProps.rotation = 0.0;
                                    var realextent = GraphProps.GetRealExtent(
                                        prop);
                                    GraphProps.rotation = rotation;

                                    foreach (var fp in FP_list)
                                        if (!string.IsNullOrEmpty(fp.label)) {
                                            // Positions are rescaled to a 0..180 range: with xMax
                                            // 90 an entry at 45 maps to 90, halfway up the scale.
                                            var left = fp.left * 180 /
                                                       x_max;
                                            var right = fp.right * 180 /
                                                        x_max;
                                            var center_to = (left + right) / 2;
                                            var labelX =
                                                realextent.Width /
                                                Math.Abs(sx);
                                            var labelY = realextent.Height /
                                                         Math.Abs(sy);
                                            // The label goes 15 units right of the drawn edge. Y
                                            // is labelY * center / 180 - labelY / 2, so 0 maps to
                                            // the top edge, 180 to the bottom and 90 to the
                                            // centre.
                                            var p0 = new PointD(
                                                labelX / 2 + 15,
                                                labelY * center_to / 180 -
                                                labelY /
                                                2);
                                            _f28e3_(g, engine_3d, zoom,
                                                dpi_scale,
                                                center, fp.label, p0,
                                                ComponentGraphics._f273a_.Left,
                                                ComponentGraphics._f273b_.Center,
                                                Color.White);
                                            // The marker starts 4 units right of the edge in
                                            // scaled units; it is 8 units wide, ending 11 units
                                            // short of the label.
                                            var tx = (labelX / 2 + 4) * sx;
                                            // The width is tested on the raw positions, before
                                            // rescaling: entries less than one raw unit wide get a
                                            // single tick line, wider ones a filled band from left
                                            // to right.
                                            if (Math.Abs(fp.left - fp.right) < 1) {
                                                var ty = labelY * sy *
                                                         center_to / 180 -
                                                         labelY * sy / 2;
                                                var center2 =
                                                    GraphProps.center;
                                                // Each corner goes through _f26ca_ with selector 1
                                                // for X and 0 for Y and the rotation z, then is
                                                // moved by the symbol centre, scaled by zoom and
                                                // moved by the screen centre.
                                                var Xt1 = (_f26ca_(1, z, tx,
                                                              ty) +
                                                          center2.X) * zoom + center.X;
                                                var Yt1 = (_f26ca_(0, z, tx,
                                                              ty) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt2 = (_f26ca_(1, z,
                                                              tx + 8 * sx,
                                                              ty) + center2.X) * zoom + center.X;
                                                var Yt2 = (_f26ca_(0, z,
                                                              tx + 8 * sx,
                                                              ty) + center2.Y) * zoom + center.Y;
                                                // The ticks use the 3D engine when it exists and
                                                // GDI+ otherwise, with the same pen width scaled by
                                                // zoom.
                                                if (engine_3d != null)
                                                    engine_3d.AddLine(
                                                        SharedResources
                                                            ._f25d7_(
                                                                SharedResources
                                                                    ._f2545_ *
                                                                zoom,
                                                                Color.Black, 0.0, LineStyle.STY_STDLINE), Xt1,
                                                        Yt1, Xt2, Yt2);
                                                else // gdi+
                                                    g.DrawLine(
                                                        SharedResources
                                                            ._f25d7_(
                                                                SharedResources
                                                                    ._f2545_ *
                                                                zoom,
                                                                Color.Black, 0.0, LineStyle.STY_STDLINE),
                                                        (float)Xt1,
                                                        (float)Yt1, (float)Xt2,
                                                        (float)Yt2);
                                            } else {
                                                // arrow poly
                                                var center2 =
                                                    GraphProps.center;
                                                // Four corners: the inner and outer edge points at
                                                // the left position, then the same pair at the right
                                                // position.
                                                var p = new PointF[4];
                                                var ty1 = labelY * sy *
                                                          left / 180 -
                                                          labelY * sy / 2;
                                                var Xt1 = (_f26ca_(1, z, tx,
                                                              ty1) +
                                                          center2.X) * zoom + center.X;
                                                var Yt1 = (_f26ca_(0, z, tx,
                                                              ty1) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt2 = (_f26ca_(1, z,
                                                              tx + 8 * sx,
                                                              ty1) +
                                                          center2.X) * zoom + center.X;
                                                var Yt2 = (_f26ca_(0, z,
                                                              tx + 8 * sx,
                                                              ty1) +
                                                          center2.Y) * zoom + center.Y;
                                                var ty2 = labelY * sy *
                                                          right / 180 -
                                                          labelY * sy / 2;
                                                var Xt3 = (_f26ca_(1, z, tx,
                                                              ty2) +
                                                          center2.X) * zoom + center.X;
                                                var Yt3 = (_f26ca_(0, z, tx,
                                                              ty2) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt4 = (_f26ca_(1, z,
                                                              tx + 8 * sx,
                                                              ty2) +
                                                          center2.X) * zoom + center.X;
                                                var Yt4 = (_f26ca_(0, z,
                                                              tx + 8 * sx,
                                                              ty2) +
                                                          center2.Y) * zoom + center.Y;
                                                // The corners are stored as 1, 2, 4, 3 so the
                                                // polygon walks around its edge; using 1, 2, 3, 4
                                                // would give a crossed bow-tie shape.
                                                p[0] = new PointF((float)Xt1,
                                                    (float)Yt1);
                                                p[1] = new PointF((float)Xt2,
                                                    (float)Yt2);
                                                p[2] = new PointF((float)Xt4,
                                                    (float)Yt4);
                                                p[3] = new PointF((float)Xt3,
                                                    (float)Yt3);
                                                if (engine_3d != null)
                                                    engine_3d._f2b92_(
                                                        SharedResources
                                                            ._f25d9_(
                                                                Color.Black),
                                                        p);
                                                else // gdi+
                                                    g.FillPolygon(
                                                        SharedResources
                                                            ._f25d9_(
                                                                Color.Black),
                                                        p);
                                            }
                                        }
                                }
                            }
                        }

                    #endregion

                    #region linear scale

                    // The linear scale lays the marks out horizontally above the symbol, while the
                    // angle scale places them vertically beside it.
                    if (_f2a47_)
                        if ((engine_3d != null || g != null)) {
                            var roundScale = false;
                            var x_max = 200.0; // default
                            // If xMax is missing but len exists, the range becomes 105 percent of
                            // len and the wider round-scale layout is used. When xMax exists, len
                            // is not read.
                            if (!_f2633_._f2a20_("xMax", out x_max)
                                && _f2633_._f2a20_("len", out x_max)) {
                                x_max *= 1.05;
                                roundScale = true;
                            }

                            // A non-positive range skips the scale, which also avoids division by
                            // zero below.
                            if (x_max > 0) {
                                var FP_list = _f29e7_(true);
                                if (FP_list != null && FP_list.Length > 0) {
                                    var sx = GraphProps._f0_;
                                    var sy = GraphProps._f1_;
                                    var z = GraphProps.rotation;
                                    var prop =
                                        new ComponentGraphics._c12c_._c12f_(
                                            true, true,
                                            true, false, false, true,
                                            true);
                                    var rotation = GraphProps.rotation;
                                    GraphProps.rotation = 0.0;
                                    var realextent = GraphProps.GetRealExtent(
                                        prop);
                                    GraphProps.rotation = rotation;
                                    // Default layout maps 0..1 onto x -34 to -4; the round-scale
                                    // layout maps it onto -88.25 to 35.75 and lifts the marks by 8
                                    // units.
                                    var xShift = -34.0;
                                    var xScale = 30.0;
                                    var yShift = 0.0;
                                    if (roundScale) {
                                        xShift = -88.25;
                                        xScale = 124;
                                        yShift = -8;
                                    }

                                    foreach (var fp in FP_list)
                                        if (!string.IsNullOrEmpty(fp.label)) {
                                            // Positions are normalised to 0..1: with len 100 the
                                            // range is 105, so an entry at 52.5 gives 0.5, which
                                            // lands at x -26.25 in the round layout.
                                            var left = fp.left / x_max;
                                            var right = fp.right / x_max;
                                            var center_to = (left + right) / 2;
                                            var labelX =
                                                realextent.Width /
                                                Math.Abs(sx);
                                            var labelY = realextent.Height /
                                                         Math.Abs(sy);
                                            // Labels are centred over their mark and sit 8 units
                                            // above the top edge, so they do not cover the marker
                                            // drawn just below them.
                                            var p0 = new PointD(
                                                center_to * xScale + xShift, -labelY / 2 -
                                                                      8 + yShift);
                                            _f28e3_(g, engine_3d, zoom,
                                                dpi_scale,
                                                center, fp.label, p0,
                                                ComponentGraphics._f273a_.Center,
                                                ComponentGraphics._f273b_.Bottom,
                                                Color.White);
                                            // The marker top is 6 units above the top edge; ticks
                                            // and bands reach 8 units down from there.
                                            var ty = (-labelY / 2 - 6 + yShift) * sy;
                                            if (Math.Abs(fp.left - fp.right) < 1) {
                                                // A narrow entry gets a vertical tick at its
                                                // normalised centre, in contrast to the horizontal
                                                // ticks of the angle scale.
                                                var tx = (center_to * xScale+ xShift) * sx;
                                                var center2 =
                                                    GraphProps.center;
                                                var Xt1 = (_f26ca_(1, z, tx,
                                                              ty) +
                                                          center2.X) * zoom + center.X;
                                                var Yt1 = (_f26ca_(0, z, tx,
                                                              ty) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt2 = (_f26ca_(1, z, tx,
                                                              ty + 8 * sy) +
                                                          center2.X) * zoom + center.X;
                                                var Yt2 = (_f26ca_(0, z, tx,
                                                              ty + 8 * sy) +
                                                          center2.Y) * zoom + center.Y;
                                                if (engine_3d != null)
                                                    engine_3d.AddLine(
                                                        SharedResources
                                                            ._f25d7_(
                                                                SharedResources
                                                                    ._f2545_ *
                                                                zoom,
                                                                Color.Black, 0.0, LineStyle.STY_STDLINE), Xt1,
                                                        Yt1, Xt2, Yt2);
                                                else // gdi+
                                                    g.DrawLine(
                                                        SharedResources
                                                            ._f25d7_(
                                                                SharedResources
                                                                    ._f2545_ *
                                                                zoom,
                                                                Color.Black, 0.0, LineStyle.STY_STDLINE),
                                                        (float)Xt1,
                                                        (float)Yt1, (float)Xt2,
                                                        (float)Yt2);
                                            } else {
                                                // arrow poly
                                                var center2 =
                                                    GraphProps.center;
                                                var p = new PointF[4];
                                                // A wide entry gets a band from the normalised left
                                                // edge to the right edge, with corners ordered as in
                                                // the angle scale so the polygon does not cross
                                                // itself.
                                                var tx1 = (left * xScale + xShift) * sx;
                                                var Xt1 = (_f26ca_(1, z, tx1, ty) +
                                                          center2.X) * zoom + center.X;
                                                var Yt1 = (_f26ca_(0, z, tx1, ty) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt2 = (_f26ca_(1, z, tx1,
                                                              ty + 8 * sy) +
                                                          center2.X) * zoom + center.X;
                                                var Yt2 = (_f26ca_(0, z, tx1,
                                                              ty + 8 * sy) +
                                                          center2.Y) * zoom + center.Y;
                                                var tx2 = (right * xScale + xShift) * sx;
                                                var Xt3 = (_f26ca_(1, z, tx2, ty) +
                                                          center2.X) * zoom + center.X;
                                                var Yt3 = (_f26ca_(0, z, tx2, ty) +
                                                          center2.Y) * zoom + center.Y;
                                                var Xt4 = (_f26ca_(1, z, tx2,
                                                              ty + 8 * sy) +
                                                          center2.X) * zoom + center.X;
                                                var Yt4 = (_f26ca_(0, z, tx2,
                                                              ty + 8 * sy) +
                                                          center2.Y) * zoom + center.Y;
                                                p[0] = new PointF((float)Xt1,
                                                    (float)Yt1);
                                                p[1] = new PointF((float)Xt2,
                                                    (float)Yt2);
                                                p[2] = new PointF((float)Xt4,
                                                    (float)Yt4);
                                                p[3] = new PointF((float)Xt3,
                                                    (float)Yt3);
                                                if (engine_3d != null)
                                                    engine_3d._f2b92_(
                                                        SharedResources
                                                            ._f25d9_(
                                                                Color.Black),
                                                        p);
                                                else // gdi+
                                                    g.FillPolygon(
                                                        SharedResources
                                                            ._f25d9_(
                                                                Color.Black),
                                                        p);
                                            }
                                        }
                                }
                            }
                        }

                    #endregion

                    #region ELECTRIC_INST Voltmeter

                    // Voltmeter readout in the centre of the symbol, taken from vInt or vConv.
                    if (_f2633_.MoName.StartsWith("ET.Sensor.Voltmeter")) {
                        // As in the speed readout, this return ends the whole method when printing
                        // or when live data is missing.
                        if (!is_screen || !valid_data) return;
                        // The integrated value vInt is chosen only when both attributes exist and
                        // contain the letter T in either case; otherwise vConv is shown.
                        bool enhanced_meaning =
                            (_f2adf_("CUSTOM_CONVERSION") != null &&
                             _f2adf_("CUSTOM_CONVERSION").ToUpper()
                                 .Contains("T") &&
                             _f2adf_("ACCUMULATED_VALUE") != null &&
                             _f2adf_("ACCUMULATED_VALUE").ToUpper()
                                 .Contains("T"));
                        if (_f2633_._f2a20_(
                            enhanced_meaning ? "vInt" : "vConv", out double pv)) {
                            string sValue;
                            // Values under 100 show two decimals (3.14159 gives "3.14"), larger
                            // values are rounded to a whole number (123.6 gives "124"). Negative
                            // values of any size take the two-decimal branch.
                            if (pv < 100.0)
                                sValue = string.Format(format_provider,
                                    "{0:F2}", Math.Round(pv, 2));
                            else
                                sValue = string.Format(
                                    Math.Round(pv, 0).ToString());
                            _f28e3_(g, engine_3d, zoom, dpi_scale,
                                center, sValue, new PointD(0, -2));
                        }
                    }

                    #endregion

                    #region pin labels

                    // Up to eight input and eight output labels down the sides of the symbol, read
                    // from LabelIn0..7 and LabelOut0..7.
                    if (DRAW_PIN_LABEL)
                        for (var i = 1; i <= 8; i++) {
                            // Rows are spread over the extent height less 15 units in ninths. With
                            // height 150, row 1 is at -60 and row 8 at 45, each 15 units apart.
                            var yLabel = -GraphProps.extent.Height / 2 + (GraphProps.extent.Height - 15) * i / 9;
                            var labelI = _f2633_._f2a22_(
                                "LabelIn" + (i - 1));
                            if (!string.IsNullOrEmpty(labelI)) {
                                var color = Color.Black;
                                // The label turns red only with live data and a true value for the
                                // matching pin, built as "in" plus the zero-based index.
                                if (valid_data && _f2633_._f2a1f_("in" + (i - 1))) 
                                        color = Color.Red;
                                _f28e3_(g, engine_3d, zoom, dpi_scale, center, labelI,
                                    new PointD(-GraphProps.extent.Width / 2 + 18, 24 + yLabel),
                                    ComponentGraphics._f273a_.Left,
                                    ComponentGraphics._f273b_.Center,
                                    Color.Transparent, color);
                            }

                            var labelO =
                                _f2633_._f2a22_(
                                    "LabelOut" + (i - 1));
                            if (!string.IsNullOrEmpty(labelO)) {
                                var color = Color.Black;
                                if (valid_data && _f2633_._f2a1f_("out" + (i - 1)))
                                            color = Color.Red;
                                
                                // Output labels sit 18 units inside the right edge, right-aligned,
                                // 6 units higher than input labels of the same row.
                                _f28e3_(g, engine_3d, zoom, dpi_scale,
                                    center, labelO, new PointD(
                                        GraphProps.extent.Width / 2 - 18,
                                        18 + yLabel),
                                    ComponentGraphics._f273a_.Right,
                                    ComponentGraphics._f273b_.Center,
                                    Color.Transparent, color);
                            }
                        }

                    #endregion
                }

                // Runs for every component that reaches this point, even without a model name, and
                // gets valid_data so its own drawing can tell whether live state exists.
                if (DRAW_TEXT_GRAPHICS)
                    _f28f2_(g, extent_3d, engine_3d, zoom, dpi_scale,
                        center, is_screen, drawing_phase, gfc_display, circ,
                        valid_data);
            } catch {
                // ignored
            }
        }
    }
}

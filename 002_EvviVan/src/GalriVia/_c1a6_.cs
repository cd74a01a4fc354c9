/*
 * Adds one text component for each label and for each connector designation to the component list.
 * Each text is built by Text and linked back to the object it describes; connectors are also
 * linked forward to their text.
 */
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// Brings a circuit read from an older file up to date: the labels that file kept beside its
    /// objects and connectors become text components of their own.
    /// </summary>
    public class _c1a6_
    {
        public void _f2f3a_(FTCircuit._cee_<FTComponent> components, Dictionary<FTConnector, List<FTConnector>> connected_pairs,
            FTCircuit circuit, List<_c1eb_._c1ee_> labels, List<_c1eb_._c1ef_> connector_texts, _c166_ kb)
        {
            foreach (_c1eb_._c1ee_ label in labels)
            {
                // The anchor is the component's origin, else the connector's origin, else (0,0),
                // shifted by the label's offsets; origin (10,20) with offsets (2,-3) places the
                // text at (12,17).
                PointD at = label.comp != null ? label.comp.GraphProps.origin
                    : label.con != null ? label.con.Origin : new PointD(0, 0);
                FTComponent text = Text(label.attrib, label.height, label.halign, label.valign,
                    new PointD(at.X + label.x_offset, at.Y + label.y_offset));
                text.GraphProps.rotation = label.rotation;
                text._f2a75_ = label.obj;
                // Only a component that has no text yet gets this one, so of several labels on a
                // component the first stays its text.
                if (label.comp != null && label.comp._f2645_ == null) label.comp._f2645_ = text;
                components.Add(text);
            }
            foreach (_c1eb_._c1ef_ con_text in connector_texts)
            {
                // Connector designations are always aligned left and top at the connector origin,
                // with no offset or rotation.
                FTComponent text = Text(con_text.designation, con_text.height, FTComponent.ComponentGraphics._f273a_.Left,
                    FTComponent.ComponentGraphics._f273b_.Top, con_text.con.Origin);
                text._f2a75_ = con_text.con;
                con_text.con._f2b1b_ = text;
                components.Add(text);
            }
        }

        private static FTComponent Text(string s, double height, FTComponent.ComponentGraphics._f273a_ halign,
            FTComponent.ComponentGraphics._f273b_ valign, PointD origin)
        {
            FTComponent text = new FTComponent(FTObject.ObjectType.Text);
            // A null string becomes an empty line, and a height of 0 or less becomes 3.5.
            text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new string[] { s ?? "" }, "Arial",
                height > 0 ? height : 3.5, FontStyle.Regular, 0, Color.Black, halign, valign,
                FTComponent.ComponentGraphics.FTTextBox.TextType._ea6_);
            text.GraphProps.origin = origin;
            return text;
        }
    }
}

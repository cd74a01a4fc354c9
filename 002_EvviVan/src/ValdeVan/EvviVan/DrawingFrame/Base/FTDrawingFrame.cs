// The drawing-frame model edited by the drawing-frame tab controls (ValdeVan's DrawingFrame.Base is
// missing from the tree; written from what the controls and EvviVan use).
using System;
using System.Collections.Generic;
using System.Drawing;
using GalriVia;

namespace ValdeVan.EvviVan.DrawingFrame.Base
{
    public enum HorizontalAlignment { left, center, right }
    public enum VerticalAlignment { top, middle, bottom }

    /// <summary>A sheet size in a length unit.</summary>
    public class FTDrawingSize
    {
        public double Width = 297;
        public double Height = 210;
        public FTUnitLength Unit = FTUnitLength.Unit_mm;
        public bool IsLandscape = true;

        public double _fWidthMM { get { return FTConvert.Value2Value(Width, Unit, FTUnitLength.Unit_mm); } }
        public double _fHeightMM { get { return FTConvert.Value2Value(Height, Unit, FTUnitLength.Unit_mm); } }
        /// <summary>Folding marks fit a sheet larger than A4 (210 x 297 mm).</summary>
        public bool _fFoldingMarksPossible { get { return Math.Max(_fWidthMM, _fHeightMM) > 297.5 || Math.Min(_fWidthMM, _fHeightMM) > 210.5; } }

        public void _fSetUnitPageSize_DO_NOT_USE(double width, double height, FTUnitLength unit)
        {
            Width = width;
            Height = height;
            Unit = unit;
        }

        public void ConvertDimensionToNewUnit(FTUnitLength unit, bool round, int decimals)
        {
            Width = FTDrawingFrame.Convert(Width, Unit, unit, round, decimals);
            Height = FTDrawingFrame.Convert(Height, Unit, unit, round, decimals);
            Unit = unit;
        }
    }

    /// <summary>Rows or columns of the page division: a fixed number, or a size (Dimension in Unit).</summary>
    public class FTPageDividerData
    {
        public int FixedNumber;
        public double Dimension = 50;
        public FTUnitLength Unit = FTUnitLength.Unit_mm;
        public string FirstItem = "";
        public PageDivisionData.DividerCountMode NumberingScheme;
        public bool IsDescendingOrder;

        public void ConvertDimensionToNewUnit(FTUnitLength unit, bool round, int decimals)
        {
            Dimension = FTDrawingFrame.Convert(Dimension, Unit, unit, round, decimals);
            Unit = unit;
        }
    }

    /// <summary>A border line of the frame.</summary>
    public class FTBorderLine
    {
        public bool IsVisible = true;
        public double Thickness = 0.5;
        public LineStyle Style = LineStyle.STY_STDLINE;
        public Color Color = Color.Black;
    }

    /// <summary>Distances of a border from the sheet edge (outer) or from the outer border (inner).</summary>
    public class FTMargins
    {
        public double Left, Top, Right, Bottom;
        public FTUnitLength Unit = FTUnitLength.Unit_mm;

        public void ConvertDimensionToNewUnit(FTUnitLength unit, bool round, int decimals)
        {
            Left = FTDrawingFrame.Convert(Left, Unit, unit, round, decimals);
            Top = FTDrawingFrame.Convert(Top, Unit, unit, round, decimals);
            Right = FTDrawingFrame.Convert(Right, Unit, unit, round, decimals);
            Bottom = FTDrawingFrame.Convert(Bottom, Unit, unit, round, decimals);
            Unit = unit;
        }
    }

    /// <summary>Where the title block sits in the frame.</summary>
    public class FTTitleBlockLocation
    {
        public HorizontalAlignment HAlign = HorizontalAlignment.right;
        public VerticalAlignment VAlign = VerticalAlignment.bottom;
    }

    public partial class FTDrawingFrame
    {
        /// <summary>Description of the frame (a "~" key or plain text).</summary>
        public string Name;
        public FTDrawingSize Drawing = new FTDrawingSize();
        /// <summary>Size of the template the frame is made from.</summary>
        public FTDrawingSize Model = new FTDrawingSize();
        public FTPageDividerData PageDividerRowData = new FTPageDividerData { FixedNumber = 4, NumberingScheme = PageDivisionData.DividerCountMode._ea7_ };
        public FTPageDividerData PageDividerColumnData = new FTPageDividerData { FixedNumber = 8, NumberingScheme = PageDivisionData.DividerCountMode._ea6_, FirstItem = "1" };
        public bool ShowPageDivision = true;
        public bool SkipIOinPageDivision = true;
        public bool ShowEdgeMarks;
        public bool ShowCenteringMarks;
        public bool ShowFoldingMarks;
        public FTTitleBlockLocation TitleBlock = new FTTitleBlockLocation();
        /// <summary>The table file (.tbl) the title block is made from.</summary>
        public string TitleBlockTemplateFile = "";
        /// <summary>Outer and inner border lines.</summary>
        public FTBorderLine _f48f9_ = new FTBorderLine(), _f48fa_ = new FTBorderLine();
        /// <summary>Outer and inner border margins.</summary>
        public FTMargins _f48fb_ = new FTMargins { Left = 20, Top = 10, Right = 10, Bottom = 10 }, _f48fc_ = new FTMargins { Left = 5, Top = 5, Right = 5, Bottom = 5 };

        internal static double Convert(double value, FTUnitLength from, FTUnitLength to, bool round, int decimals)
        {
            double result = FTConvert.Value2Value(value, from, to);
            return round ? Math.Round(result, decimals, MidpointRounding.AwayFromZero) : result;
        }
    }

    /// <summary>A standard sheet size offered in the size list (e.g. "A3").</summary>
    public class FTStandardDrawingSizeItem
    {
        public string Name;
        public double Width;
        public double Height;
        public FTUnitLength Unit;

        public FTStandardDrawingSizeItem(string name, double width, double height, FTUnitLength unit)
        {
            Name = name;
            Width = width;
            Height = height;
            Unit = unit;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>A built-in drawing-frame template.</summary>
    public class TemplateOption
    {
        public string Name;
        public string FilePath;

        public TemplateOption(string name, string file_path)
        {
            Name = name;
            FilePath = file_path;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>The title-block attributes (name to value) of a frame.</summary>
    public class DrawingFrameAttributeCollection : Dictionary<string, string>
    {
    }
}

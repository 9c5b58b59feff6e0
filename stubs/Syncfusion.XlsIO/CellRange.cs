// Stand-in for Syncfusion's XlsIO: ranges, their styles, borders and conditional formats,
// handing the work to ClosedXML.
using System.Collections.Generic;
using System.Drawing;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A ClosedXML range. It is its own CellStyle, since a style set through the range applies to
    /// every cell of it.
    /// </summary>
    internal sealed class CellRange : IRange, IStyle
    {
        /// <summary>
        /// Wraps a ClosedXML range.
        /// </summary>
        /// <param name="range">The range.</param>
        internal CellRange(IXLRange range)
        {
            Range = range;
        }

        /// <summary>
        /// The ClosedXML range.
        /// </summary>
        internal IXLRange Range { get; }

        /// <summary>
        /// The colours set on the range's edges, kept for lines set after them.
        /// </summary>
        internal Dictionary<ExcelBordersIndex, Color> BorderColors { get; } = new Dictionary<ExcelBordersIndex, Color>();

        /// <inheritdoc/>
        public string Value
        {
            set => Range.Value = value;
        }

        /// <inheritdoc/>
        public string Text
        {
            set => Range.Value = value;
        }

        /// <inheritdoc/>
        public string Formula
        {
            set => Range.FormulaA1 = value;
        }

        /// <inheritdoc/>
        public string NumberFormat
        {
            set => Range.Style.NumberFormat.Format = value;
        }

        /// <inheritdoc/>
        public System.DateTime DateTime
        {
            set => Range.Value = value;
        }

        /// <inheritdoc/>
        public IStyle CellStyle => this;

        /// <inheritdoc/>
        public IBorders Borders => new RangeBorders(this);

        /// <inheritdoc/>
        public void Merge()
        {
            Range.Merge();
        }

        /// <inheritdoc/>
        public bool WrapText
        {
            set => Range.Style.Alignment.WrapText = value;
        }

        /// <inheritdoc/>
        public ExcelHAlign HorizontalAlignment
        {
            set => Range.Style.Alignment.Horizontal
                = value == ExcelHAlign.HAlignLeft ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.Center;
        }

        /// <inheritdoc/>
        public ExcelVAlign VerticalAlignment
        {
            set => Range.Style.Alignment.Vertical
                = value == ExcelVAlign.VAlignCenter ? XLAlignmentVerticalValues.Center : XLAlignmentVerticalValues.Bottom;
        }

        /// <inheritdoc/>
        public string AddressLocal
        {
            get
            {
                IXLRangeAddress address = Range.RangeAddress;
                return address.FirstAddress.Equals(address.LastAddress)
                    ? address.FirstAddress.ToStringRelative()
                    : address.ToStringRelative();
            }
        }

        /// <inheritdoc/>
        public IConditionalFormats ConditionalFormats => new ConditionalFormats(Range);

        /// <inheritdoc/>
        public double RowHeight
        {
            set
            {
                foreach (IXLRangeRow row in Range.Rows())
                {
                    row.WorksheetRow().Height = value;
                }
            }
        }

        /// <inheritdoc/>
        public double ColumnWidth
        {
            set
            {
                foreach (IXLRangeColumn column in Range.Columns())
                {
                    column.WorksheetColumn().Width = value;
                }
            }
        }

        /// <inheritdoc/>
        public IFont Font => new RangeFont(Range.Style.Font);

        /// <inheritdoc/>
        public Color Color
        {
            set => Range.Style.Fill.BackgroundColor = Rgb(value);
        }

        /// <inheritdoc/>
        public int NumberFormatIndex
        {
            set => Range.Style.NumberFormat.NumberFormatId = value;
        }

        /// <summary>
        /// The ClosedXML colour of a System.Drawing colour; alpha is not carried.
        /// </summary>
        /// <param name="color">The colour.</param>
        /// <returns>The opaque ClosedXML colour.</returns>
        internal static XLColor Rgb(Color color)
        {
            return XLColor.FromArgb(color.R, color.G, color.B);
        }

        /// <summary>
        /// The ClosedXML line of a line style.
        /// </summary>
        /// <param name="style">The line style.</param>
        /// <returns>The ClosedXML line.</returns>
        internal static XLBorderStyleValues Line(ExcelLineStyle style)
        {
            return style == ExcelLineStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
        }
    }

    /// <summary>
    /// The font of a ClosedXML style.
    /// </summary>
    internal sealed class RangeFont : IFont
    {
        /// <summary>
        /// The ClosedXML font.
        /// </summary>
        private readonly IXLFont font;

        /// <summary>
        /// Wraps a ClosedXML font.
        /// </summary>
        /// <param name="font">The font.</param>
        internal RangeFont(IXLFont font)
        {
            this.font = font;
        }

        /// <inheritdoc/>
        public string FontName
        {
            set => font.FontName = value;
        }

        /// <inheritdoc/>
        public bool Bold
        {
            set => font.Bold = value;
        }

        /// <inheritdoc/>
        public double Size
        {
            set => font.FontSize = value;
        }

        /// <inheritdoc/>
        public ExcelKnownColors Color
        {
            set => font.FontColor = XLColor.FromName(value.ToString());
        }

        /// <inheritdoc/>
        public Color RGBColor
        {
            set => font.FontColor = CellRange.Rgb(value);
        }
    }

    /// <summary>
    /// The borders of a ClosedXML range.
    /// </summary>
    internal sealed class RangeBorders : IBorders
    {
        /// <summary>
        /// The range.
        /// </summary>
        private readonly CellRange range;

        /// <summary>
        /// Wraps the borders of a range.
        /// </summary>
        /// <param name="range">The range.</param>
        internal RangeBorders(CellRange range)
        {
            this.range = range;
        }

        /// <inheritdoc/>
        public ExcelLineStyle LineStyle
        {
            set
            {
                IXLBorder border = range.Range.Style.Border;
                border.OutsideBorder = border.InsideBorder = border.DiagonalBorder = CellRange.Line(value);
                border.DiagonalUp = border.DiagonalDown = value != ExcelLineStyle.None;
            }
        }

        /// <inheritdoc/>
        public ExcelKnownColors Color
        {
            set
            {
                IXLBorder border = range.Range.Style.Border;
                border.OutsideBorderColor = border.InsideBorderColor = border.DiagonalBorderColor
                    = XLColor.FromName(value.ToString());
            }
        }

        /// <inheritdoc/>
        public IBorder this[ExcelBordersIndex index] => new RangeBorder(range.Range, index, range.BorderColors);
    }

    /// <summary>
    /// One outer edge of a ClosedXML range, or the diagonals of its cells.
    /// </summary>
    internal sealed class RangeBorder : IBorder
    {
        /// <summary>
        /// The cells the edge runs along: the first or last row or column of the range, or the
        /// whole range for a diagonal.
        /// </summary>
        private readonly IXLRangeBase cells;

        /// <summary>
        /// Which edge this is.
        /// </summary>
        private readonly ExcelBordersIndex index;

        /// <summary>
        /// The colours set on the range's edges.
        /// </summary>
        private readonly IDictionary<ExcelBordersIndex, Color> colors;

        /// <summary>
        /// Wraps one edge of a range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="index">Which edge.</param>
        /// <param name="colors">The colours set on the range's edges.</param>
        internal RangeBorder(IXLRange range, ExcelBordersIndex index, IDictionary<ExcelBordersIndex, Color> colors)
        {
            this.index = index;
            this.colors = colors;
            cells = index switch
            {
                ExcelBordersIndex.EdgeTop => range.FirstRow(),
                ExcelBordersIndex.EdgeBottom => range.LastRow(),
                ExcelBordersIndex.EdgeLeft => range.FirstColumn(),
                ExcelBordersIndex.EdgeRight => (IXLRangeBase)range.LastColumn(),
                _ => range,
            };
        }

        /// <inheritdoc/>
        public ExcelLineStyle LineStyle
        {
            get
            {
                IXLBorder border = cells.FirstCell().Style.Border;
                XLBorderStyleValues line = index switch
                {
                    ExcelBordersIndex.EdgeTop => border.TopBorder,
                    ExcelBordersIndex.EdgeBottom => border.BottomBorder,
                    ExcelBordersIndex.EdgeLeft => border.LeftBorder,
                    ExcelBordersIndex.EdgeRight => border.RightBorder,
                    ExcelBordersIndex.DiagonalDown => border.DiagonalDown ? border.DiagonalBorder : XLBorderStyleValues.None,
                    _ => border.DiagonalUp ? border.DiagonalBorder : XLBorderStyleValues.None,
                };
                return line == XLBorderStyleValues.None ? ExcelLineStyle.None : ExcelLineStyle.Thin;
            }
            set => SetLine(cells.Style.Border, index, value, colors);
        }

        /// <inheritdoc/>
        public Color ColorRGB
        {
            set => SetColor(cells.Style.Border, index, value, colors);
        }

        /// <summary>
        /// Sets the line of one edge, then the colour set on that edge before. ClosedXML drops the
        /// colour of an edge that has no line, so each colour is kept and set again with the line.
        /// </summary>
        /// <param name="border">The ClosedXML border.</param>
        /// <param name="index">Which edge.</param>
        /// <param name="line">The line style.</param>
        /// <param name="colors">The colours set on the edges so far.</param>
        internal static void SetLine(IXLBorder border, ExcelBordersIndex index, ExcelLineStyle line, IDictionary<ExcelBordersIndex, Color> colors)
        {
            switch (index)
            {
                case ExcelBordersIndex.EdgeTop: border.TopBorder = CellRange.Line(line); break;
                case ExcelBordersIndex.EdgeBottom: border.BottomBorder = CellRange.Line(line); break;
                case ExcelBordersIndex.EdgeLeft: border.LeftBorder = CellRange.Line(line); break;
                case ExcelBordersIndex.EdgeRight: border.RightBorder = CellRange.Line(line); break;
                // Both diagonals share one line style; each has its own switch.
                case ExcelBordersIndex.DiagonalDown: border.DiagonalDown = line != ExcelLineStyle.None; break;
                default: border.DiagonalUp = line != ExcelLineStyle.None; break;
            }
            if (line != ExcelLineStyle.None && index >= ExcelBordersIndex.DiagonalDown)
            {
                border.DiagonalBorder = CellRange.Line(line);
            }
            if (colors.TryGetValue(index, out Color color))
            {
                SetColor(border, index, color, colors);
            }
        }

        /// <summary>
        /// Sets the colour of one edge, and keeps it for a line set later.
        /// </summary>
        /// <param name="border">The ClosedXML border.</param>
        /// <param name="index">Which edge.</param>
        /// <param name="color">The colour.</param>
        /// <param name="colors">The colours set on the edges so far.</param>
        internal static void SetColor(IXLBorder border, ExcelBordersIndex index, Color color, IDictionary<ExcelBordersIndex, Color> colors)
        {
            colors[index] = color;
            switch (index)
            {
                case ExcelBordersIndex.EdgeTop: border.TopBorderColor = CellRange.Rgb(color); break;
                case ExcelBordersIndex.EdgeBottom: border.BottomBorderColor = CellRange.Rgb(color); break;
                case ExcelBordersIndex.EdgeLeft: border.LeftBorderColor = CellRange.Rgb(color); break;
                case ExcelBordersIndex.EdgeRight: border.RightBorderColor = CellRange.Rgb(color); break;
                default: border.DiagonalBorderColor = CellRange.Rgb(color); break;
            }
        }
    }

    /// <summary>
    /// Adds ClosedXML conditional formats on a range.
    /// </summary>
    internal sealed class ConditionalFormats : IConditionalFormats
    {
        /// <summary>
        /// The ClosedXML range.
        /// </summary>
        private readonly IXLRange range;

        /// <summary>
        /// Wraps the conditional formats of a range.
        /// </summary>
        /// <param name="range">The range.</param>
        internal ConditionalFormats(IXLRange range)
        {
            this.range = range;
        }

        /// <inheritdoc/>
        public IConditionalFormat AddCondition()
        {
            return new ConditionalFormat(range.AddConditionalFormat());
        }
    }

    /// <summary>
    /// A ClosedXML conditional format. Its rule is set once the settings that make it are known,
    /// whatever order the caller sets them in.
    /// </summary>
    internal sealed class ConditionalFormat : IConditionalFormat
    {
        /// <summary>
        /// The ClosedXML conditional format.
        /// </summary>
        private readonly IXLConditionalFormat format;

        /// <summary>
        /// The colours set on the rule's borders.
        /// </summary>
        private readonly Dictionary<ExcelBordersIndex, Color> borderColors = new Dictionary<ExcelBordersIndex, Color>();

        /// <summary>
        /// The kind of rule set so far.
        /// </summary>
        private ExcelCFType? formatType;

        /// <summary>
        /// The value a CellValue rule compares with, once set.
        /// </summary>
        private string firstFormula;

        /// <summary>
        /// The comparison of a CellValue rule, once set.
        /// </summary>
        private ExcelComparisonOperator? comparison;

        /// <summary>
        /// Wraps a ClosedXML conditional format.
        /// </summary>
        /// <param name="format">The conditional format.</param>
        internal ConditionalFormat(IXLConditionalFormat format)
        {
            this.format = format;
        }

        /// <inheritdoc/>
        public ExcelCFType FormatType
        {
            set
            {
                formatType = value;
                SetRule();
            }
        }

        /// <inheritdoc/>
        public string FirstFormula
        {
            set
            {
                firstFormula = value;
                SetRule();
            }
        }

        /// <inheritdoc/>
        public ExcelComparisonOperator Operator
        {
            set
            {
                comparison = value;
                SetRule();
            }
        }

        /// <inheritdoc/>
        public ExcelPattern FillPattern
        {
            set
            {
                // A background not set before is the sheet's own, where ClosedXML would paint the
                // pattern on black.
                bool noBackground = format.Style.Fill.PatternType == XLFillPatternValues.None;
                format.Style.Fill.PatternType
                    = value == ExcelPattern.LightUpwardDiagonal ? XLFillPatternValues.LightUp : XLFillPatternValues.None;
                if (noBackground)
                {
                    format.Style.Fill.BackgroundColor = XLColor.FromTheme(XLThemeColor.Background1);
                }
            }
        }

        /// <inheritdoc/>
        public Color ColorRGB
        {
            set => format.Style.Fill.PatternColor = CellRange.Rgb(value);
        }

        /// <inheritdoc/>
        public Color BackColorRGB
        {
            set => format.Style.Fill.BackgroundColor = CellRange.Rgb(value);
        }

        /// <inheritdoc/>
        public Color FontColorRGB
        {
            set => format.Style.Font.FontColor = CellRange.Rgb(value);
        }

        /// <inheritdoc/>
        public bool IsBold
        {
            set => format.Style.Font.Bold = value;
        }

        /// <inheritdoc/>
        public Color TopBorderColorRGB
        {
            set => RangeBorder.SetColor(format.Style.Border, ExcelBordersIndex.EdgeTop, value, borderColors);
        }

        /// <inheritdoc/>
        public Color BottomBorderColorRGB
        {
            set => RangeBorder.SetColor(format.Style.Border, ExcelBordersIndex.EdgeBottom, value, borderColors);
        }

        /// <inheritdoc/>
        public Color LeftBorderColorRGB
        {
            set => RangeBorder.SetColor(format.Style.Border, ExcelBordersIndex.EdgeLeft, value, borderColors);
        }

        /// <inheritdoc/>
        public Color RightBorderColorRGB
        {
            set => RangeBorder.SetColor(format.Style.Border, ExcelBordersIndex.EdgeRight, value, borderColors);
        }

        /// <inheritdoc/>
        public ExcelLineStyle TopBorderStyle
        {
            set => RangeBorder.SetLine(format.Style.Border, ExcelBordersIndex.EdgeTop, value, borderColors);
        }

        /// <inheritdoc/>
        public ExcelLineStyle BottomBorderStyle
        {
            set => RangeBorder.SetLine(format.Style.Border, ExcelBordersIndex.EdgeBottom, value, borderColors);
        }

        /// <inheritdoc/>
        public ExcelLineStyle LeftBorderStyle
        {
            set => RangeBorder.SetLine(format.Style.Border, ExcelBordersIndex.EdgeLeft, value, borderColors);
        }

        /// <inheritdoc/>
        public ExcelLineStyle RightBorderStyle
        {
            set => RangeBorder.SetLine(format.Style.Border, ExcelBordersIndex.EdgeRight, value, borderColors);
        }

        /// <summary>
        /// Sets the ClosedXML rule: Blank fires on empty cells; CellValue with Greater fires above
        /// the first formula's value.
        /// </summary>
        private void SetRule()
        {
            if (formatType == ExcelCFType.Blank)
            {
                format.WhenIsBlank();
            }
            else if (formatType == ExcelCFType.CellValue && comparison == ExcelComparisonOperator.Greater && firstFormula != null)
            {
                format.WhenGreaterThan(firstFormula);
            }
        }
    }
}

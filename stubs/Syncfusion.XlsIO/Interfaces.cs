// Stand-in for Syncfusion's XlsIO, which no registry here serves: the interfaces and enums that
// src/ calls, with only the members and values it uses. The classes beside this file hand the
// work to ClosedXML.
using System.Drawing;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A workbook.
    /// </summary>
    public interface IWorkbook
    {
        /// <summary>
        /// The sheets of the workbook.
        /// </summary>
        IWorksheets Worksheets { get; }
    }

    /// <summary>
    /// The sheets of a workbook.
    /// </summary>
    public interface IWorksheets
    {
        /// <summary>
        /// Adds a sheet of that name; refuses a name the workbook already holds.
        /// </summary>
        /// <param name="name">Name of the new sheet.</param>
        /// <returns>The new sheet.</returns>
        IWorksheet Create(string name);
    }

    /// <summary>
    /// A sheet of a workbook.
    /// </summary>
    public interface IWorksheet
    {
        /// <summary>
        /// Moves the sheet to that 0-based tab position.
        /// </summary>
        /// <param name="index">0-based position; 0 is the first tab.</param>
        void Move(int index);

        /// <summary>
        /// One cell, 1-based.
        /// </summary>
        IRange this[int row, int column] { get; }

        /// <summary>
        /// A block of cells, 1-based.
        /// </summary>
        IRange this[int row, int column, int lastRow, int lastColumn] { get; }

        /// <summary>
        /// A cell or a block in A1 notation, such as C10 or C10:C13.
        /// </summary>
        IRange this[string a1] { get; }

        /// <summary>
        /// The used rows, counted from row 1; a cell that only has a style counts as used.
        /// </summary>
        IRange[] Rows { get; }

        /// <summary>
        /// The used columns, counted from column A; a cell that only has a style counts as used.
        /// </summary>
        IRange[] Columns { get; }

        /// <summary>
        /// The hyperlinks of the sheet.
        /// </summary>
        IHyperLinks HyperLinks { get; }
    }

    /// <summary>
    /// A cell or a block of cells.
    /// </summary>
    public interface IRange
    {
        /// <summary>
        /// Sets the value of every cell, as text.
        /// </summary>
        string Value { set; }

        /// <summary>
        /// Sets the text every cell shows.
        /// </summary>
        string Text { set; }

        /// <summary>
        /// Sets an A1 formula, such as =SUM(C10:C13).
        /// </summary>
        string Formula { set; }

        /// <summary>
        /// Sets the number format string.
        /// </summary>
        string NumberFormat { set; }

        /// <summary>
        /// Sets a date value, stored as a date serial.
        /// </summary>
        System.DateTime DateTime { set; }

        /// <summary>
        /// The style of every cell of the range; callers cast it to IExtendedFormat.
        /// </summary>
        IStyle CellStyle { get; }

        /// <summary>
        /// The borders of the range.
        /// </summary>
        IBorders Borders { get; }

        /// <summary>
        /// Merges the range into one cell.
        /// </summary>
        void Merge();

        /// <summary>
        /// Sets whether the text wraps.
        /// </summary>
        bool WrapText { set; }

        /// <summary>
        /// Sets the horizontal alignment.
        /// </summary>
        ExcelHAlign HorizontalAlignment { set; }

        /// <summary>
        /// Sets the vertical alignment.
        /// </summary>
        ExcelVAlign VerticalAlignment { set; }

        /// <summary>
        /// A1 notation without the sheet: C10 for one cell, C10:C13 for a block.
        /// </summary>
        string AddressLocal { get; }

        /// <summary>
        /// The conditional formats of the range.
        /// </summary>
        IConditionalFormats ConditionalFormats { get; }

        /// <summary>
        /// Sets the height of the range's rows.
        /// </summary>
        double RowHeight { set; }

        /// <summary>
        /// Sets the width of the range's columns.
        /// </summary>
        double ColumnWidth { set; }
    }

    /// <summary>
    /// The style of a range.
    /// </summary>
    public interface IStyle : IExtendedFormat
    {
    }

    /// <summary>
    /// The format of every cell of a range.
    /// </summary>
    public interface IExtendedFormat
    {
        /// <summary>
        /// The font.
        /// </summary>
        IFont Font { get; }

        /// <summary>
        /// Sets the fill colour.
        /// </summary>
        Color Color { set; }

        /// <summary>
        /// Sets the horizontal alignment.
        /// </summary>
        ExcelHAlign HorizontalAlignment { set; }

        /// <summary>
        /// Sets a built-in number format: 14 is the date format, 19 the time format.
        /// </summary>
        int NumberFormatIndex { set; }

        /// <summary>
        /// The borders.
        /// </summary>
        IBorders Borders { get; }
    }

    /// <summary>
    /// A font.
    /// </summary>
    public interface IFont
    {
        /// <summary>
        /// Sets the font name.
        /// </summary>
        string FontName { set; }

        /// <summary>
        /// Sets whether the font is bold.
        /// </summary>
        bool Bold { set; }

        /// <summary>
        /// Sets the size in points.
        /// </summary>
        double Size { set; }

        /// <summary>
        /// Sets the colour from a known colour.
        /// </summary>
        ExcelKnownColors Color { set; }

        /// <summary>
        /// Sets the colour.
        /// </summary>
        Color RGBColor { set; }
    }

    /// <summary>
    /// The borders of a range.
    /// </summary>
    public interface IBorders
    {
        /// <summary>
        /// Sets every line of every cell, the diagonals too.
        /// </summary>
        ExcelLineStyle LineStyle { set; }

        /// <summary>
        /// Sets the colour of every line of every cell, the diagonals too.
        /// </summary>
        ExcelKnownColors Color { set; }

        /// <summary>
        /// One outer edge of the range, or the diagonals of its cells.
        /// </summary>
        IBorder this[ExcelBordersIndex index] { get; }
    }

    /// <summary>
    /// One edge of a range.
    /// </summary>
    public interface IBorder
    {
        /// <summary>
        /// The line style.
        /// </summary>
        ExcelLineStyle LineStyle { get; set; }

        /// <summary>
        /// Sets the line colour.
        /// </summary>
        Color ColorRGB { set; }
    }

    /// <summary>
    /// The conditional formats of a range.
    /// </summary>
    public interface IConditionalFormats
    {
        /// <summary>
        /// Adds a rule on the range.
        /// </summary>
        /// <returns>The new rule.</returns>
        IConditionalFormat AddCondition();
    }

    /// <summary>
    /// A conditional format: a rule on its range, with the fill, font and borders it applies.
    /// </summary>
    public interface IConditionalFormat
    {
        /// <summary>
        /// Sets the kind of rule.
        /// </summary>
        ExcelCFType FormatType { set; }

        /// <summary>
        /// Sets the value a CellValue rule compares with.
        /// </summary>
        string FirstFormula { set; }

        /// <summary>
        /// Sets how a CellValue rule compares.
        /// </summary>
        ExcelComparisonOperator Operator { set; }

        /// <summary>
        /// Sets the fill pattern.
        /// </summary>
        ExcelPattern FillPattern { set; }

        /// <summary>
        /// Sets the colour of the fill pattern.
        /// </summary>
        Color ColorRGB { set; }

        /// <summary>
        /// Sets the fill colour.
        /// </summary>
        Color BackColorRGB { set; }

        /// <summary>
        /// Sets the font colour.
        /// </summary>
        Color FontColorRGB { set; }

        /// <summary>
        /// Sets whether the font is bold.
        /// </summary>
        bool IsBold { set; }

        /// <summary>
        /// Sets the top border colour.
        /// </summary>
        Color TopBorderColorRGB { set; }

        /// <summary>
        /// Sets the bottom border colour.
        /// </summary>
        Color BottomBorderColorRGB { set; }

        /// <summary>
        /// Sets the left border colour.
        /// </summary>
        Color LeftBorderColorRGB { set; }

        /// <summary>
        /// Sets the right border colour.
        /// </summary>
        Color RightBorderColorRGB { set; }

        /// <summary>
        /// Sets the top border line.
        /// </summary>
        ExcelLineStyle TopBorderStyle { set; }

        /// <summary>
        /// Sets the bottom border line.
        /// </summary>
        ExcelLineStyle BottomBorderStyle { set; }

        /// <summary>
        /// Sets the left border line.
        /// </summary>
        ExcelLineStyle LeftBorderStyle { set; }

        /// <summary>
        /// Sets the right border line.
        /// </summary>
        ExcelLineStyle RightBorderStyle { set; }
    }

    /// <summary>
    /// The hyperlinks of a sheet.
    /// </summary>
    public interface IHyperLinks
    {
        /// <summary>
        /// Adds a hyperlink on the range's first cell.
        /// </summary>
        /// <param name="range">Cell the link is on.</param>
        /// <returns>The new hyperlink.</returns>
        IHyperLink Add(IRange range);
    }

    /// <summary>
    /// A hyperlink.
    /// </summary>
    public interface IHyperLink
    {
        /// <summary>
        /// The kind of link; a Workbook link points inside the workbook.
        /// </summary>
        ExcelHyperLinkType Type { get; set; }

        /// <summary>
        /// Sets where the link points, such as 'Sheet3'!A1.
        /// </summary>
        string Address { set; }

        /// <summary>
        /// Sets the text the cell shows.
        /// </summary>
        string TextToDisplay { set; }
    }

    /// <summary>
    /// Line styles.
    /// </summary>
    public enum ExcelLineStyle { None, Thin }

    /// <summary>
    /// Edges of a range, and the diagonals of its cells.
    /// </summary>
    public enum ExcelBordersIndex { EdgeTop, EdgeLeft, EdgeBottom, EdgeRight, DiagonalDown, DiagonalUp }

    /// <summary>
    /// Known colours.
    /// </summary>
    public enum ExcelKnownColors { White }

    /// <summary>
    /// Horizontal alignments.
    /// </summary>
    public enum ExcelHAlign { HAlignLeft, HAlignCenter }

    /// <summary>
    /// Vertical alignments.
    /// </summary>
    public enum ExcelVAlign { VAlignCenter }

    /// <summary>
    /// Kinds of conditional format: CellValue compares the value, Blank fires on empty cells.
    /// </summary>
    public enum ExcelCFType { CellValue, Blank }

    /// <summary>
    /// Comparisons of a CellValue rule.
    /// </summary>
    public enum ExcelComparisonOperator { Greater }

    /// <summary>
    /// Fill patterns.
    /// </summary>
    public enum ExcelPattern { LightUpwardDiagonal }

    /// <summary>
    /// Kinds of hyperlink.
    /// </summary>
    public enum ExcelHyperLinkType { Workbook }
}

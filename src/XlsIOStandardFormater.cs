using Syncfusion.XlsIO;

namespace Tellarel.WorkbooksGateway.Gateway.XlsIO
{
    /// <summary>
    /// Contains functions for common repetitive styling tasks.
    /// </summary>
    class XlsIOStandardFormater
    {
        /// <summary>
        /// Default font used when applying standardized font formatting to elements on sheets.
        /// </summary>
        internal static string DEFAULT_FONT_NAME = "Calibri";

        /// <summary>
        /// Default font size used when applying standardized font formatting to elements on sheets.
        /// </summary>
        internal static double DEFAULT_FONT_SIZE = 11F;

        /// <summary>
        /// Sets a border on a conditional format to a given color, with the standardized line style
        /// </summary>
        /// <param name="conditionalFormat">Conditional format to add borders to.</param>
        /// <param name="border">Color of borders.</param>
        internal static void SetConditionalFormatBorders(IConditionalFormat conditionalFormat, System.Drawing.Color border)
        {
            // Each of the four edges gets the same color and a thin line, so the formatted cell is
            // boxed on all sides.
            conditionalFormat.BottomBorderColorRGB = border;
            conditionalFormat.BottomBorderStyle = ExcelLineStyle.Thin;
            conditionalFormat.TopBorderColorRGB = border;
            conditionalFormat.TopBorderStyle = ExcelLineStyle.Thin;
            conditionalFormat.LeftBorderColorRGB = border;
            conditionalFormat.LeftBorderStyle = ExcelLineStyle.Thin;
            conditionalFormat.RightBorderColorRGB = border;
            conditionalFormat.RightBorderStyle = ExcelLineStyle.Thin;
        }

        /// <summary>
        /// Sets the border on the cell to match the formatting of the summary sheet border.
        /// </summary>
        /// <param name="cell">Cell to set borders on.</param>
        /// <param name="border">Borders to apply to.</param>
        internal static void SetStandardBorderForCell(IRange cell, ExcelBordersIndex border)
        {
            // A border is only filled in when the edge has no line yet, so any border already set
            // on the cell is kept rather than overwritten with gray.
            if (((IExtendedFormat)cell.CellStyle).Borders[border].LineStyle == ExcelLineStyle.None)
            {
                ((IExtendedFormat) cell.CellStyle).Borders[border].LineStyle = ExcelLineStyle.Thin;
                ((IExtendedFormat)cell.CellStyle).Borders[border].ColorRGB
                    = System.Drawing.Color.FromArgb(191, 191, 191);
            }
        }

        /// <summary>
        /// All four outer edges are set to one style and color; interior lines and diagonals of a
        /// multi-cell range are not touched.
        /// </summary>
        internal static void SetBordersForCell(IRange cell, System.Drawing.Color color, ExcelLineStyle style)
        {
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeTop].LineStyle = style;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeTop].ColorRGB = color;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeLeft].LineStyle = style;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = color;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeBottom].LineStyle = style;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = color;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeRight].LineStyle = style;
            ((IExtendedFormat) cell.CellStyle).Borders[ExcelBordersIndex.EdgeRight].ColorRGB = color;

        }


    }
}

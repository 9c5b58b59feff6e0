using System.Drawing;
using ClosedXML.Excel;
using Syncfusion.XlsIO;
using Tellarel.WorkbooksGateway.Gateway.XlsIO;
using Xunit;

namespace Gateway.XlsIO.Tests
{
    /// <summary>
    /// Tests of the border helpers, read back from the saved .xlsx.
    /// </summary>
    public class XlsIOStandardFormaterTests
    {
        /// <summary>
        /// An edge with no line gets the thin gray line; an edge with one keeps it.
        /// </summary>
        [Fact]
        public void SetStandardBorderForCellFillsOnlyAnEdgeWithNoLine()
        {
            Workbook workbook = new Workbook();
            IWorksheet sheet = workbook.Worksheets.Create("Sheet1");
            sheet[2, 2].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            sheet[2, 2].Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.Red;

            XlsIOStandardFormater.SetStandardBorderForCell(sheet[2, 2], ExcelBordersIndex.EdgeTop);
            XlsIOStandardFormater.SetStandardBorderForCell(sheet[2, 2], ExcelBordersIndex.EdgeBottom);

            IXLBorder border = XlsIOCheckSummaryGeneratorTests.SaveAndRead(workbook, "Sheet1").Cell("B2").Style.Border;
            Assert.Equal(XLBorderStyleValues.Thin, border.TopBorder);
            Assert.Equal(Color.Red.ToArgb(), border.TopBorderColor.Color.ToArgb());
            Assert.Equal(XLBorderStyleValues.Thin, border.BottomBorder);
            Assert.Equal(Color.FromArgb(191, 191, 191).ToArgb(), border.BottomBorderColor.Color.ToArgb());
        }
    }
}

// Stand-in for Syncfusion's XlsIO: the workbook, its sheets and their hyperlinks, handing the
// work to ClosedXML. Workbook's constructor and SaveAs are the stand-in's own way for the example
// and the tests to make a workbook and save it.
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A workbook held by a ClosedXML workbook.
    /// </summary>
    public sealed class Workbook : IWorkbook
    {
        /// <summary>
        /// The ClosedXML workbook that holds the data.
        /// </summary>
        private readonly XLWorkbook workbook = new XLWorkbook();

        /// <summary>
        /// Makes a workbook holding sheets of the given names, in that order.
        /// </summary>
        /// <param name="sheetNames">Names of the sheets.</param>
        public Workbook(params string[] sheetNames)
        {
            foreach (string name in sheetNames)
            {
                workbook.AddWorksheet(name);
            }
        }

        /// <inheritdoc/>
        public IWorksheets Worksheets => new Sheets(workbook);

        /// <summary>
        /// Saves the workbook as an .xlsx file.
        /// </summary>
        /// <param name="path">Path of the file.</param>
        public void SaveAs(string path)
        {
            workbook.SaveAs(path);
        }
    }

    /// <summary>
    /// The sheets of a ClosedXML workbook.
    /// </summary>
    internal sealed class Sheets : IWorksheets
    {
        /// <summary>
        /// The workbook the sheets belong to.
        /// </summary>
        private readonly XLWorkbook workbook;

        /// <summary>
        /// Wraps the sheets of a workbook.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        internal Sheets(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        /// <inheritdoc/>
        public IWorksheet Create(string name)
        {
            // ClosedXML throws an ArgumentException for a name the workbook already holds.
            return new Sheet(workbook.AddWorksheet(name));
        }
    }

    /// <summary>
    /// A ClosedXML sheet.
    /// </summary>
    internal sealed class Sheet : IWorksheet
    {
        /// <summary>
        /// What makes a cell used: a value, a formula or a style of its own.
        /// </summary>
        private const XLCellsUsedOptions Used = XLCellsUsedOptions.AllContents | XLCellsUsedOptions.NormalFormats;

        /// <summary>
        /// The ClosedXML sheet.
        /// </summary>
        private readonly IXLWorksheet sheet;

        /// <summary>
        /// Wraps a ClosedXML sheet.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        internal Sheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <inheritdoc/>
        public void Move(int index)
        {
            sheet.Position = index + 1;
        }

        /// <inheritdoc/>
        public IRange this[int row, int column] => this[row, column, row, column];

        /// <inheritdoc/>
        public IRange this[int row, int column, int lastRow, int lastColumn]
            => new CellRange(sheet.Range(row, column, lastRow, lastColumn));

        /// <inheritdoc/>
        public IRange this[string a1] => new CellRange(sheet.Range(a1));

        /// <inheritdoc/>
        public IRange[] Rows
        {
            get
            {
                int lastColumn = ColumnCount;
                return Enumerable.Range(1, RowCount).Select(row => this[row, 1, row, lastColumn]).ToArray();
            }
        }

        /// <inheritdoc/>
        public IRange[] Columns
        {
            get
            {
                int lastRow = RowCount;
                return Enumerable.Range(1, ColumnCount).Select(column => this[1, column, lastRow, column]).ToArray();
            }
        }

        /// <inheritdoc/>
        public IHyperLinks HyperLinks => new HyperLinks();

        /// <summary>
        /// Number of the last used row, or 0 on an empty sheet.
        /// </summary>
        private int RowCount => sheet.LastRowUsed(Used)?.RowNumber() ?? 0;

        /// <summary>
        /// Number of the last used column, or 0 on an empty sheet.
        /// </summary>
        private int ColumnCount => sheet.LastColumnUsed(Used)?.ColumnNumber() ?? 0;
    }

    /// <summary>
    /// Adds ClosedXML hyperlinks.
    /// </summary>
    internal sealed class HyperLinks : IHyperLinks
    {
        /// <inheritdoc/>
        public IHyperLink Add(IRange range)
        {
            return new HyperLink(((CellRange)range).Range.FirstCell());
        }
    }

    /// <summary>
    /// A ClosedXML hyperlink on one cell.
    /// </summary>
    internal sealed class HyperLink : IHyperLink
    {
        /// <summary>
        /// The cell the link is on.
        /// </summary>
        private readonly IXLCell cell;

        /// <summary>
        /// The ClosedXML link.
        /// </summary>
        private readonly XLHyperlink link;

        /// <summary>
        /// Adds a link on the cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        internal HyperLink(IXLCell cell)
        {
            this.cell = cell;
            link = cell.CreateHyperlink();
        }

        /// <inheritdoc/>
        public ExcelHyperLinkType Type { get; set; }

        /// <inheritdoc/>
        public string Address
        {
            // Workbook is the only kind of link here, and it points inside the workbook.
            set => link.InternalAddress = value;
        }

        /// <inheritdoc/>
        public string TextToDisplay
        {
            set => cell.Value = value;
        }
    }
}

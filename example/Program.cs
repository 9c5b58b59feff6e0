using System;
using System.Linq;
using Syncfusion.XlsIO;
using Tellarel.WorkbooksGateway.Gateway.XlsIO;

namespace Example
{
    /// <summary>
    /// The library's example: adds the Summary sheet to a workbook and saves it.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Makes a workbook holding the sheets named after the first argument, adds the Summary
        /// sheet, and saves the workbook to the path given first.
        /// </summary>
        /// <param name="args">The path to save to, then the names of the sheets.</param>
        /// <returns>0 when saved; 1 when the workbook refuses the Summary sheet.</returns>
        private static int Main(string[] args)
        {
            Workbook workbook = new Workbook(args.Skip(1).ToArray());
            try
            {
                XlsIOCheckSummaryGenerator.GenerateCheckSummary(workbook);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            workbook.SaveAs(args[0]);
            Console.WriteLine("Saved " + args[0]);
            return 0;
        }
    }
}

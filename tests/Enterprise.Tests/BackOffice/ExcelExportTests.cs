using System;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J104: a grid or report exported to Excel (057 ExcelHelper): the caption above, the column
    // captions, then one row per record; a percent format writes the number followed by " %".
    // The workbook is handed to the user, here saved in the temp folder under the sheet's name.
    public class ExcelExportTests
    {
        [Fact]
        public void ReportExportsCaptionHeadersAndRows()
        {
            var table = new DataTable("Rates");
            table.Columns.Add("Dealer", typeof(string));
            table.Columns.Add("Rate", typeof(decimal));
            table.Rows.Add("North", 12.5m);
            table.Rows.Add("South", 7m);
            var name = "Commissions" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var report = new ExcelHelper.ExcelHelper { ReportName = name + "*", ReportCaption = "Commission rates", Table = table };
            report.ExportColumns.Add(new ExcelHelper.ExportColumn("Dealer", "Dealer"));
            report.ExportColumns.Add(new ExcelHelper.ExportColumn("Rate", "Rate %") { Format = "0.00 %" });

            report.Export();

            var path = Path.Combine(Path.GetTempPath(), name + ".xlsx");
            try
            {
                using (var book = new XLWorkbook(path))
                {
                    var sheet = book.Worksheet(name);
                    Assert.Equal("Commission rates", sheet.Cell(1, 1).GetString());
                    Assert.Equal(new[] { "Dealer", "Rate %" }, new[] { sheet.Cell(3, 1).GetString(), sheet.Cell(3, 2).GetString() });
                    Assert.Equal(new[] { "North", "12.50 %", "South", "7.00 %" },
                        new[] { sheet.Cell(4, 1).GetString(), sheet.Cell(4, 2).GetString(), sheet.Cell(5, 1).GetString(), sheet.Cell(5, 2).GetString() });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A report named after its period ("Sales 01/2026") still exports: the sheet leaves out
        // the characters a sheet name can't hold.
        [Fact]
        public void ReportNamedWithASlashStillExports()
        {
            var table = new DataTable("Sales");
            table.Columns.Add("Dealer", typeof(string));
            table.Rows.Add("North");
            var name = "Sales" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var report = new ExcelHelper.ExcelHelper { ReportName = name + " 01/2026", Table = table };
            report.ExportColumns.Add(new ExcelHelper.ExportColumn("Dealer", "Dealer"));

            report.Export();

            var path = Path.Combine(Path.GetTempPath(), name + " 012026.xlsx");
            try
            {
                using (var book = new XLWorkbook(path))
                {
                    Assert.Equal("North", book.Worksheet(name + " 012026").Cell(2, 1).GetString());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

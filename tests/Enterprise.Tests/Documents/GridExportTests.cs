using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J104: a grid exported to Excel through 101's GridHelper, whose export runs in a sandbox
    // domain. It runs with the tests that don't log on: after logged-on tests in the same process,
    // Mono aborts natively while it creates that domain.
    public class GridExportTests
    {
        // A grid exported with a column put before its own (the store) reads every column of the
        // file as text, the grid's too: a code with leading zeros keeps them.
        [Fact]
        public void GridExportWithAColumnBeforeKeepsItsCodesAsText()
        {
            var table = new DataTable("Codes");
            table.Columns.Add("Code", typeof(string));
            table.Rows.Add("00123");
            var name = "Codes" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var grid = new Infragistics.Win.UltraWinGrid.UltraGrid { DataSource = table })
            using (Start.Screens.While(() => new ValnoLia.Documents.UI.Core.GridHelper(grid).Export(name, new List<string> { "Code" },
                new Dictionary<string, string> { { "Store", "001" } }, null), dialog => true))
            {
            }

            var path = Path.Combine(Path.GetTempPath(), name + ".xlsx");
            try
            {
                using (var book = new XLWorkbook(path))
                {
                    Assert.Equal(new[] { "001", "00123" }, new[] { book.Worksheet(name).Cell(2, 1).GetString(), book.Worksheet(name).Cell(2, 2).GetString() });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

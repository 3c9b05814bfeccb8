/*
 * Result codes for a grid export: either no error, or the reason it could not run, which is a
 * missing grid, a grid without a data source, or a grid with several bands.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;


namespace ValnoLia.Documents.UI.Base.Core
{
    enum ExportErrorCode
    {
        NoError = 0,
        GridIsNull = 1,
        GridHasNoDataSource = 2,
        MultiBandGridsNotSupported = 3
    }    
}

// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library:
// the constants the callers pass.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal }
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlTextParsingType { xlDelimited }
    public enum XlTextQualifier { xlTextQualifierDoubleQuote }
    public enum XlColumnDataType { xlTextFormat }
    public enum XlSearchOrder { xlByRows }
    public enum XlSearchDirection { xlPrevious }
    public enum XlRangeValueDataType { xlRangeValueDefault }
    public enum XlReferenceStyle { xlR1C1 }
    public enum XlPlatform { xlWindows }
    public enum XlCorruptLoad { xlNormalLoad }
    public enum XlHAlign { xlHAlignRight }
}

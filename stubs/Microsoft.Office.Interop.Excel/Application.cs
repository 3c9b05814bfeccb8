// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Application { }
    public interface Application : _Application { }
    public class ApplicationClass : Application { }
    public interface _Workbook { }
    public interface Workbook : _Workbook { }
    public interface _Worksheet { }
    public interface Worksheet : _Worksheet { }
    public interface Range { }
    public interface QueryTable { }
}

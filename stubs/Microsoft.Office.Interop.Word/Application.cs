// Stand-in for the Word interop (Microsoft.Office.Interop.Word), not the original library.
namespace Microsoft.Office.Interop.Word
{
    public interface _Application { }
    public interface Application : _Application { }
    public class ApplicationClass : Application { }
    public interface _Document { }
    public interface Document : _Document { }
    public interface Documents { }
    public interface Range { }
    public enum WdMailMergeDestination { wdSendToNewDocument = 0 }
}

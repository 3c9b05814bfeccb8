// Stand-in for the Office shared library (Microsoft.Office.Core), not the original library.
namespace Microsoft.Office.Core
{
    public interface FileDialog { }
    public enum MsoFileDialogType { msoFileDialogOpen = 1 }
}

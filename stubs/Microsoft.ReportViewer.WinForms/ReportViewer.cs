// Stand-in for the ReportViewer WinForms control (Microsoft.Reporting.WinForms), not the original library.
namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : System.Windows.Forms.UserControl { }
    public class LocalReport { }
    public class ReportDataSource { }
    public class ReportParameter { }
}

/*
 * Declares a hook that takes a report's XML and its name and returns an XmlDocument.
 */
using System.Xml;

namespace ValnoLia.Contract.Extensions.DocumentFramework.Reports
{
    public interface IReportViewerExtension
    {
        XmlDocument UpdateReport(XmlDocument report, string reportName);
    }
}

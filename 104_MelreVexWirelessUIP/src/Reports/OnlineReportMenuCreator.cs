using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business2.Reports;
using MelreVex.Wireless.Client;
using Service.Facade.Interfaces;

namespace MelreVex.Wireless.UIP.Reports {
    /// <summary>
    /// Fills a dynamic menu with the session's online reports (OnlineReportManager's list) when it
    /// opens, and opens a chosen report in an OnlineReportForm.
    /// </summary>
    public class OnlineReportMenuCreator : IMenuCreator {
        /// <summary>
        /// Replaces the popup's items with one button a report (folders are not shown); each
        /// button's Tag is a DinamicWirelessMenuItem whose Tag is the report row, which the main
        /// form's tool click hands to Fire.
        /// </summary>
        public void OnPopupMenu(ToolBase ownerPopupMenuTools) {
            PopupMenuTool popup = ownerPopupMenuTools as PopupMenuTool;
            if (popup == null || popup.ToolbarsManager == null) {
                return;
            }
            popup.Tools.Clear();
            OnlineReportDataset reports = OnlineReportManager.GetReports();
            foreach (OnlineReportDataset.OnlineReportRow row in reports.OnlineReport) {
                if (!row.IsIsFolderNull() && row.IsFolder) {
                    continue;
                }
                string key = popup.Key + row.ReportID.ToString();
                ButtonTool button = new ButtonTool(key);
                button.SharedProps.Caption = row.IsNameNull() ? row.FullName : row.Name;
                button.SharedProps.Tag = new DinamicWirelessMenuItem() { MenuItemID = key, Title = button.SharedProps.Caption, Tag = row };
                if (!popup.ToolbarsManager.Tools.Exists(key)) {
                    popup.ToolbarsManager.Tools.Add(button);
                }
                popup.Tools.AddTool(key);
            }
        }

        /// <summary>
        /// Opens the report of the row in its own window.
        /// </summary>
        public static void Fire(OnlineReportDataset.OnlineReportRow row) {
            if (row == null) {
                return;
            }
            OnlineReportForm form = new OnlineReportForm(row);
            form.Show();
        }

        /// <summary>
        /// Drops the session's report list, so the next user's menu loads it again.
        /// </summary>
        public static void Logoff() {
            OnlineReportManager.Logoff();
        }
    }
}

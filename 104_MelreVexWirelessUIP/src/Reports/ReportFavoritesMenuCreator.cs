using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business2.Reports;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.ReportFavorites;
using Service.Facade.Interfaces.ReportFavorites;

namespace MelreVex.Wireless.UIP.Reports {
    /// <summary>
    /// Fills the favourites menu with the user's saved reports when it opens, and opens a chosen
    /// one in an OnlineReportForm. The list is kept for the session until Logoff.
    /// </summary>
    public class ReportFavoritesMenuCreator : IMenuCreator {
        private static FavoritesDataset _favorites;

        public void OnPopupMenu(ToolBase ownerPopupMenuTools) {
            PopupMenuTool popup = ownerPopupMenuTools as PopupMenuTool;
            if (popup == null || popup.ToolbarsManager == null) {
                return;
            }
            if (_favorites == null) {
                _favorites = OnlineReportManager.GetFavorites();
            }
            popup.Tools.Clear();
            foreach (FavoritesDataset.FavoritesRow row in _favorites.Favorites) {
                string key = popup.Key + row.FavoriteID.ToString();
                ButtonTool button = new ButtonTool(key);
                button.SharedProps.Caption = row.Title;
                // The main form's tool click passes a FavoritesMenuItem Tag to Fire.
                button.SharedProps.Tag = new FavoritesMenuItem() { MenuItemID = key, Title = row.Title, Tag = row };
                if (!popup.ToolbarsManager.Tools.Exists(key)) {
                    popup.ToolbarsManager.Tools.Add(button);
                }
                popup.Tools.AddTool(key);
            }
        }

        /// <summary>
        /// Opens the saved report of the item (its Tag is the favourites row).
        /// </summary>
        public static void Fire(FavoritesMenuItem item) {
            FavoritesDataset.FavoritesRow row = item == null ? null : item.Tag as FavoritesDataset.FavoritesRow;
            if (row == null || row.IsURLNull()) {
                return;
            }
            OnlineReportForm form = new OnlineReportForm(row.URL, row.Title);
            form.Show();
        }

        /// <summary>
        /// Drops the user's favourites, so the next user's menu loads them again.
        /// </summary>
        public static void Logoff() {
            _favorites = null;
        }
    }
}

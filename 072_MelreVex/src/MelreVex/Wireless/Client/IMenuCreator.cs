/*
 * Single callback taking the Infragistics ToolBase that owns a popup menu.
 */
using Infragistics.Win.UltraWinToolbars;

namespace MelreVex.Wireless.Client
{
    public interface IMenuCreator
    {
        void OnPopupMenu(ToolBase ownerPopupMenuTools);
    }
}

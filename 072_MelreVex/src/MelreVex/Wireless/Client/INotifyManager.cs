/*
 * Toggles an icon and sets message text with a ToolTipIcon, caption optional.
 */
using System.Windows.Forms;

namespace MelreVex.Wireless.Client
{
    public interface INotifyManager
    {
        void SetShowIcon(bool show);
        void SetMessageText(string text, ToolTipIcon icon);
        void SetMessageText(string text, string caption, ToolTipIcon icon);
    }
}

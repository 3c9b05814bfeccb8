/*
 * A dialog contract: Show takes a widget and returns the dialog result.
 */
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Controls;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    public interface IWidgetDialog
    {
        DialogResult Show(WidgetBase widget);

    }
}

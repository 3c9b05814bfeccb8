/*
 * Holds the WidgetBase being dragged; it is set once by the constructor.
 */
namespace ValnoLia.Client.Widgets.Core.Controls
{
    public class DragDropInfo
    {
        public WidgetBase Control { get; private set; }

        public DragDropInfo(WidgetBase control)
        {
            Control = control;
        }
    }
}

/*
 * The signature for widget events, which carry a WidgetEventArg holding the affected descriptor.
 */
using Infragistics.Win;

namespace ValnoLia.Client.Widgets.Core
{
    public delegate void WidgetEventHandler(object sender, WidgetEventArg e);
}

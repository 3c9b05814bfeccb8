/*
 * Carries whichever of a descriptor, a widget control or a list item the chosen constructor
 * received, with the others left null. Handlers can set Cancel, and WidgetManager raises its
 * events with only the descriptor filled.
 */
using ValnoLia.Client.Widgets.Core.Controls;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetEventArg
    {
        private WidgetDescriptor widgetDescriptor;
        private WidgetBase widgetControl;
        private WidgetListItem widgetListItem;
        private bool cancel;

        /// <summary>
        /// Leaves all three references null and Cancel false.
        /// </summary>
        public WidgetEventArg() { }

        public WidgetEventArg(WidgetDescriptor wd) { widgetDescriptor = wd; }

        public WidgetEventArg(WidgetBase wc) { widgetControl = wc; }

        public WidgetEventArg(WidgetListItem wi) { widgetListItem = wi; }

        public WidgetDescriptor WidgetDescriptor
        {
            get { return widgetDescriptor; }
            set { widgetDescriptor = value; }
        }

        public WidgetBase WidgetControl
        {
            get { return widgetControl; }
            set { widgetControl = value; }
        }

        public WidgetListItem WidgetListItem
        {
            get { return widgetListItem; }
            set { widgetListItem = value; }
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}

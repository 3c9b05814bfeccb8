/*
 * Detaches all handlers of one event from a Control through reflection: a named static key field
 * on Control selects the entry in the control's non-public Events list.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace ValnoLia.Contract.Extensions.Helpers
{
    public static class EventHelper
    {
        public static void RemoveAll(this Control control, string fieldName)
        {
            // For a name that is not a static non-public field of Control, GetField returns null
            // and GetValue then throws.
            object field = typeof(Control).GetField(fieldName, BindingFlags.Static | BindingFlags.NonPublic).GetValue(control);

            EventHandlerList evenHandler = (EventHandlerList)control.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null);
            evenHandler.RemoveHandler(field, evenHandler[field]);
        }
    }
}

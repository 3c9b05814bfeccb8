/*
 * Resets a control's background to the system Control colour.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MelreVex.Wireless.UIP
{
    public class UserForms
    {
        public static void ApplyDefault(Control control)
        {
            control.BackColor = Color.FromKnownColor(KnownColor.Control);
            
        }
    }
}

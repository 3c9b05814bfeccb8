/*
 * Delegate for handlers told before the selected object changes.
 */
using System.Windows.Forms;

namespace MelreVex.Wireless.Windows.Controls
{
    public delegate void BeforeSelectedObjectChangedEventHandler(object sender, BeforeSelectedObjectChangedEventArgs e);
}

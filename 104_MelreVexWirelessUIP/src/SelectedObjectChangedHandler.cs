/*
 * Declares the handler signature for a changed selected object.
 */
namespace MelreVex.Wireless.UIP
{
    public delegate void SelectedObjectChangedHandler(object sender, SelectedObjectEventArgs e);
}

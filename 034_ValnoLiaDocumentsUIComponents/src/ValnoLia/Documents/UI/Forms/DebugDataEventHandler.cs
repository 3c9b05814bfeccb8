/*
 * Handler signature taking only DebugDataEventArgs, with no sender parameter.
 */
namespace ValnoLia.Documents.UI.Forms
{
    public delegate void DebugDataEventHandler(DebugDataEventArgs e);
}

/*
 * Parameterless callback signature; it passes no detail of what changed.
 */
namespace ValnoLia.Client.PhoneChooser
{
    public delegate void OnDataChanged();
}

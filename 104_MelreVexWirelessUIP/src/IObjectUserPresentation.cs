/*
 * Declares the contract that returns presentation settings for a source object.
 */
using MelreVex.Wireless;
using MelreVex.Wireless.UIP;


namespace MelreVex.Wireless.UIP
{
    public interface IObjectUserPresentation
    {
        ObjectUserPresentationSetting GetSettings(object sourceObject);
    }
}

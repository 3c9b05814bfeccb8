/*
 * Two close calls returning bool; only CloseForm takes a forceClose flag.
 */
namespace MelreVex.Wireless.Client
{
    public interface IWirelessForm
    {
        bool CloseForm(bool forceClose);
        bool TryCloseForm();
    }
}

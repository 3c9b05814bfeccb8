/*
 * Indicator with AddRef and Release calls and an integer Count.
 */
namespace MelreVex.Wireless.Client
{
    public interface ISimpleDataTransferIndicator
    {
        void AddRef();
        void Release();
        int Count { get; }
    }
}

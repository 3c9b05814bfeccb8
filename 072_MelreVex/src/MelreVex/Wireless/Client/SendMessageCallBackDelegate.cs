/*
 * Delegate for a callback that receives the resulting ServiceMessage.
 */
using MelreVex.Wireless.Service;

namespace MelreVex.Wireless.Client
{
    public delegate void SendMessageCallBackDelegate(ServiceMessage resultMessage);
    
}

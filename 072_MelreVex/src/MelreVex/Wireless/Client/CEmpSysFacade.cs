/*
 * Empty class whose only constructor does nothing and keeps no state.
 */
using DaldeNo.Api;

namespace MelreVex.Wireless.Client
{
    public class CEmpSysFacade
    {
        public CEmpSysFacade()
        {
            
        }
    }
}

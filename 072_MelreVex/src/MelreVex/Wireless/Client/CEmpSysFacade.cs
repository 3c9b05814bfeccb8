using MelreVex.Wireless.Service;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade;
using MelreVex.Wireless.Service.Facade.EmployeeSystem.Contract.Server.DesktopIncreaseContext;

namespace MelreVex.Wireless.Client
{
    public class CEmpSysFacade
    {
        public CEmpSysFacade()
        {
            
        }
    }
}

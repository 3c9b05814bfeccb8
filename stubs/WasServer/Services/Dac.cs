// Part of the WAS server stand-in (stubs/WasServer): IDac. Open answers with the [Dac] handler of
// the command's name; an unknown name is refused.
using System;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace WasServer.Services
{
    public class Dac : IDac
    {
        public object Open(string dacName, object param)
        {
            var handler = HandlerTable.Dac(dacName);
            if (handler == null)
                throw new NotSupportedException("No data access command \"" + dacName + "\" on this server.");
            return HandlerTable.Call(handler, param);
        }
    }
}

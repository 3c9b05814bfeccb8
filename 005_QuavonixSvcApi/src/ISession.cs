/*
 * A disposable logon session exposing its id, logon data and per-contract service wrappers.
 */
using System;
using Quavonix.Contract.Logons;

namespace Quavonix.Svc.Api
{
    public interface ISession : IDisposable
    {
        string SessionId { get; }
        Uri LogonUrl { get; }
        LogonResponse LogonResponse { get; }
        IService<T> GetService<T>() where T : class;
    }
}

/*
 * Lets callers run a delegate against a service proxy, with or without a result.
 */
using System;

namespace Quavonix.Svc.Api
{
    public interface IService<out TService>
    {
        void ExecAction(Action<TService> action);
        TResult ExecFunction<TResult>(Func<TService, TResult> action);
    }
}

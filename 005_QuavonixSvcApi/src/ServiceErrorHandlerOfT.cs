/*
 * Generic shortcut that passes typeof(T) to ServiceErrorHandler as the service type.
 */
namespace Quavonix.Svc.Api
{
    public class ServiceErrorHandler<T> : ServiceErrorHandler where T : class
    {
        public ServiceErrorHandler() : base(typeof(T))
        {
        }
    }
}

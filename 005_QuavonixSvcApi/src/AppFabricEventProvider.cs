using System.Diagnostics;

namespace Quavonix.Svc.Api
{
    /// <summary>
    /// Writes the service's request and response events for AppFabric monitoring: each event
    /// carries the operation, what happened and the activity id of the call, through the trace
    /// listeners of the host.
    /// </summary>
    public class AppFabricEventProvider
    {
        public void WriteInformationEvent(string operationName, string eventName)
        {
            Trace.TraceInformation("{0}: {1} {2}", Trace.CorrelationManager.ActivityId, operationName, eventName);
        }
    }
}

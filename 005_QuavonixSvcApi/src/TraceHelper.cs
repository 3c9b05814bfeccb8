/*
 * Builds correlation ids of the form "activityId,messageGuid" for logs and faults. The first part
 * is the thread's trace activity id and the second is a GUID taken from a WCF message.
 * GetCorrelationId reads the current operation's incoming message, while GetClientCorrelationId
 * reads a message passed in.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Quavonix.Svc.Api
{
    public static class TraceHelper
    {
        public static string GetCorrelationId()
        {
            var messageId = Guid.Empty;
            var operationContext = OperationContext.Current;
            // A closed request message is not read, so the message part stays an empty GUID.
            if (operationContext != null && operationContext.RequestContext != null && operationContext.RequestContext.RequestMessage.State != MessageState.Closed)
            {
                if (operationContext.IncomingMessageHeaders.MessageId != null)
                    try
                    {
                        // A MessageId that is not in GUID form yields an empty GUID.
                        operationContext.IncomingMessageHeaders.MessageId.TryGetGuid(out messageId);
                    }
                    catch (Exception)
                    {
                        messageId = Guid.Empty;
                    }
            }

            // An activity id is created on first use, so later calls that share the same trace
            // activity return the same first part.
            if (Trace.CorrelationManager.ActivityId == Guid.Empty) Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            return string.Join(",", Trace.CorrelationManager.ActivityId, messageId);
        }

        public static string GetClientCorrelationId(Message message)
        {
            var relatesTo = Guid.Empty;
            if (message.State != MessageState.Closed)
            {
                try
                {
                    // MessageId is preferred and RelatesTo is the fallback, so a reply correlates
                    // to the request it answers.
                    if (message.Headers.MessageId != null)
                    {
                        message.Headers.MessageId.TryGetGuid(out relatesTo);
                    }
                    else if (message.Headers.RelatesTo != null)
                    {
                        message.Headers.RelatesTo.TryGetGuid(out relatesTo);
                    }
                }
                catch (Exception)
                {
                    relatesTo = Guid.Empty;
                }
            }
            if (Trace.CorrelationManager.ActivityId == Guid.Empty) Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            return string.Join(",", Trace.CorrelationManager.ActivityId, relatesTo);
        }
    }
}

/*
 * A processor that accepts only Exception objects. It first unwraps reflection
 * TargetInvocationException layers, then offers the exception to the custom handlers in order. If
 * none of them returns Full, it queues a thread-pool work item in which each writer registered on
 * the SystemEventHandler singleton receives a dictionary holding the exception. The caller returns
 * before any writing happens.
 */
using System;
using System.Threading;
using System.Collections;

namespace MelreVex.BUGReport.EventHandlers
{
	/// <summary>
	/// Summary description for ExceptionSaver.
	/// </summary>
	public class ExceptionProcessor : IProcessor
	{
        private CustomEventHandlerList _customEventHandlers;
		public ExceptionProcessor()
        {
            _customEventHandlers = new CustomEventHandlerList();
		}
        public CustomEventHandlerList CustomHandlers
        {
            get
            {
                return _customEventHandlers;
            }
        }
        bool IProcessor.CanProcessing(object sourceObject)
        {
            return sourceObject is Exception;
        }
        /// <summary>
        /// For example, a TargetInvocationException wrapping another TargetInvocationException that
        /// wraps an IOException yields the IOException. A TargetInvocationException with no inner
        /// exception is returned as it is.
        /// </summary>
        private static Exception RemoveTargetInvocationException(Exception ex)
        {
            if((ex is System.Reflection.TargetInvocationException) && (ex.InnerException != null))
            {
                return RemoveTargetInvocationException(ex.InnerException);
            }
            return ex;
        }

        bool IProcessor.Processing(object sourceObject)
        {
            if(!((IProcessor)this).CanProcessing(sourceObject))
            {
               return false;
            }
            Exception ex = RemoveTargetInvocationException((Exception)sourceObject);
            if(CustomHandlers.Count > 0)
            {
                foreach(ICustomEventHandler handler in CustomHandlers)
                {
                    // The first handler that returns Full stops the search, and no logging is
                    // queued for that exception.
                    if(handler.Process(ex) == ProcessResult.Full)
                    {
                        return true;
                    }
                }
            }
            
            Hashtable table = new Hashtable();
            // This key matches LogWriterHelper.ExceptionKey, which is the key the writers read.
            table["Exception"] = ex;
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(LogThread), table);
            return true;
        }
        private static void LogThread(object state)
        {
            IDictionary table = state as IDictionary;
            // The writers run one after another on the same pool thread, and their true/false
            // results are ignored.
            foreach(ILogWriter writer in SystemEventHandler.GetInstance().LogWriters)
            {
                writer.Write(table);
            }
        }
	}
}

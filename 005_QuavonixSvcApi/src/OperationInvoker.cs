/*
 * Wraps the dispatcher's own operation invoker so that each server call is logged and every
 * exception passes through a supplied error handler, which returns the exception to throw.
 * Synchronous calls are timed and logged with their elapsed milliseconds only when they succeed.
 * The asynchronous begin and end steps each log before delegating. Input allocation and the
 * IsSynchronous flag come straight from the inner invoker.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using FW.Log;

namespace Quavonix.Svc.Api {
    internal class OperationInvoker : IOperationInvoker
    {
        private readonly IOperationInvoker _innerOperationInvoker;
        private readonly OperationDescription _operationDescription;
        /// <summary>
        /// Receives the service instance's full type name, the contract name, the operation name
        /// and the caught exception, and returns the exception that is thrown in its place.
        /// </summary>
        private readonly Func<string, string, string, Exception, Exception> _errorHandler;
        private readonly ILogger _operationLogger = LogManager.GetLogger();

        public OperationInvoker(OperationDescription operationDescription, 
            IOperationInvoker innerOperationInvoker,
            Func<string, string, string, Exception, Exception> errorHandler )
        {
            _operationDescription = operationDescription;
            _innerOperationInvoker = innerOperationInvoker;
            _errorHandler = errorHandler;
        }

        public object[] AllocateInputs()
        {
            return _innerOperationInvoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            var tracking = TraceHelper.GetCorrelationId();
            // Set in the catch block so the finally block skips the success line; a failed call is
            // reported only through the error handler.
            bool hasError = false;
            var watch = Stopwatch.StartNew();
            try
            {
                return _innerOperationInvoker.Invoke(instance, inputs, out outputs);
            }
            catch (Exception exception)
            {
                hasError = true;
                // Throws whatever the handler returns, so the original exception reaches the
                // dispatcher only if the handler returns it or wraps it.
                throw _errorHandler.Invoke(instance.GetType().FullName, _operationDescription.DeclaringContract.Name, _operationDescription.Name, exception);
            }
            finally
            {
                watch.Stop();
                if (!hasError)
                {
                    // For contract IFoo and operation Bar taking 42 ms, the message reads
                    // "<correlation id>: Invoke on server IFoo.Bar, 42 ms."
                    _operationLogger.Info("{0}: Invoke on server {1}.{2}, {3} ms.", tracking, _operationDescription.DeclaringContract.Name, _operationDescription.Name, watch.ElapsedMilliseconds);
                }
            }
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            try
            {
                var tracking = TraceHelper.GetCorrelationId();
                // The log line is written before delegating, so a begin call that then throws is
                // still logged as begun; no time is measured across the begin and end steps.
                _operationLogger.Info("{0}: BeginInvoke on server {1}.{2}.", tracking, _operationDescription.DeclaringContract.Name, _operationDescription.Name);
                return _innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
            }
            catch (Exception exception)
            {
                throw _errorHandler.Invoke(instance.GetType().FullName, _operationDescription.DeclaringContract.Name, _operationDescription.Name, exception);
            }
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            try
            {
                var tracking = TraceHelper.GetCorrelationId();
                _operationLogger.Info("{0}: EndInvoke on server {1}.{2}.", tracking, _operationDescription.DeclaringContract.Name, _operationDescription.Name);
                return _innerOperationInvoker.InvokeEnd(instance, out outputs, result);
            }
            catch (Exception exception)
            {
                throw _errorHandler.Invoke(instance.GetType().FullName, _operationDescription.DeclaringContract.Name, _operationDescription.Name, exception);
            }
        }

        public bool IsSynchronous
        {
            get { return _innerOperationInvoker.IsSynchronous; }
            
        }
    }
}

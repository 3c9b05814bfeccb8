/*
 * Runs a delegate on a background thread, one operation at a time, using a shared AutoResetEvent
 * as a turnstile. Each operation waits for the event, optionally sends its input to the server,
 * and queues the callback onto the main form's UI thread with the result. It then signals the
 * event for the next waiter. The event must start signaled or be set elsewhere, or the first
 * operation waits forever.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Accounts
{
    public class SyncOperation
    {
        Delegate _callBack;
        string _inputData;
        AutoResetEvent _syncEvent;

        private SyncOperation(AutoResetEvent syncEvent, Delegate callBack, string inputData)
        {
            _syncEvent = syncEvent;
            _callBack = callBack;
            _inputData = inputData;
            // Construction starts the work at once; a background thread does not keep the process
            // alive.
            Thread task = new Thread(DoProcess);
            task.IsBackground = true;
            task.Start();
        }
        private SyncOperation(AutoResetEvent syncEvent, Delegate callBack)
        {
            _syncEvent = syncEvent;
            _callBack = callBack;
            _inputData = null;
            Thread task = new Thread(DoProcess);
            task.IsBackground = true;
            task.Start();
        }

        public Delegate CallBack
        {
            get { return _callBack; }
        }

        public string InputData
        {
            get { return _inputData; }
        }

        private void DoProcess()
        {
            try
            {
                _syncEvent.WaitOne();
                if (this.InputData != null)
                {
                    // The server call runs on this worker thread, so the callback must accept its
                    // single result argument.
                    ApplicationClient.ApplicationMainForm.BeginInvoke(this.CallBack, new object[] { TransportFacade.CallSendToServer(this.InputData, null) });
                }
                else
                {
                    // With no input data, the callback is invoked with no arguments.
                    ApplicationClient.ApplicationMainForm.BeginInvoke(this.CallBack, new object[] {});
                }
                Application.DoEvents();
                return;
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return;
            }
            finally
            {
                // Setting in finally releases the next waiter even after an exception. BeginInvoke
                // only queues the callback, so it may still be pending here.
                _syncEvent.Set();
            }
        }

        public static void DoOperation(AutoResetEvent syncEvent, Delegate callBack)
        {
            new SyncOperation(syncEvent, callBack);
        }
        public static void DoOperation(AutoResetEvent syncEvent, Delegate callBack, string inputData)
        {
            new SyncOperation(syncEvent, callBack, inputData);
        }
    }

}

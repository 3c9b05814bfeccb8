/*
 * Keeps a shared copy of a store's running-line text and refreshes it from a remote service. A
 * background thread started by Start reloads the text, then waits RefreshFrequency milliseconds on
 * a stop event, and repeats until Stop sets that event. Each reload runs only after login is
 * initialized and when a store identity is present. RunningLineTextChanged is raised only when the
 * new text differs from the stored one. The static General instance is the single object, built
 * through the private constructor.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using MelreVex.Wireless.Client;
using WirelessClient;

namespace ValnoLia.Client.Launcher
{
    ///<summary><p>Класс описывает провайдер состояния бегущей строки</p></summary>
    public class RunningLineObserver : IDisposable
    {
        private const string RUNNING_LINE_REFRESH_CONFIG_PARAM = "RUNNING_LINE_REFRESH_TIME";
        /// <summary>
        /// Serves both as the fallback when the config value is missing or unparseable and as the
        /// lower bound applied by the RefreshFrequency setter.
        /// </summary>
        private static int MIN_RUNNING_LINE_REFRESH_FREQUENCY = 10 * 60 * 1000; //10 минут
        private Thread _reloadThread;
        private Int32 _runningLineRefreshFrequency;
        private Control _syncControl;

        /// <summary>
        /// Created signalled, so the first load is not blocked; concurrent ReloadRunningLineString
        /// calls pass it one at a time.
        /// </summary>
        private AutoResetEvent _runningLineLoadEvent;
        /// <summary>
        /// Manual-reset stop signal: set by Stop to end the loop and reset after the join so Start
        /// can run again.
        /// </summary>
        private ManualResetEvent _runningLineStopThread;

        private static RunningLineObserver _general = new RunningLineObserver();

        public event RunningLineTextChangedHandler RunningLineTextChanged;

        private string _runningLineText = string.Empty;

        private RunningLineObserver()
        {
            _initilize();
        }

        private void _initilize()
        {
            try
            {
                // Int32.Parse throws on a missing key (null) or non-numeric text, which selects
                // the fallback; either value goes through the clamping setter.
                RefreshFrequency = Int32.Parse(ConfigurationSettings.AppSettings[RUNNING_LINE_REFRESH_CONFIG_PARAM]);
            }
            catch
            {
                RefreshFrequency = MIN_RUNNING_LINE_REFRESH_FREQUENCY;
            }
            _runningLineLoadEvent = new AutoResetEvent(true);
            _runningLineStopThread = new ManualResetEvent(false);
            _isDisposed = false;
        }

        public Control SyncControl
        {
            get { return _syncControl; }
            set { _syncControl = value; }
        }

        #region Свойства
        public Int32 RefreshFrequency
        {
            get { return _runningLineRefreshFrequency; }
            set
            {
                // Example: a configured 60000 becomes 600000, unless Config.IsBUGEnabled keeps the
                // raw value.
                Int32 frequency = Math.Max(value, MIN_RUNNING_LINE_REFRESH_FREQUENCY);
                if (Config.IsBUGEnabled)
                { frequency = value; };
                _runningLineRefreshFrequency = frequency;
            }
        }

        /// <summary>
        /// Обозреватель бегущей строки для всего клиента
        /// </summary>
        public static RunningLineObserver General
        {
            get { return _general; }
        } 
        #endregion

        #region Перезагрузка строки
        /// <summary>
        /// The first reload runs at once; each later pass follows a wait that returns true only
        /// when the stop event is set, which ends the loop. Exceptions are traced and the loop
        /// continues.
        /// </summary>
        private void ReloadThread()
        {
            do
            {
                try
                {
                    if (Config.IsBUGEnabled)
                    {
                        var syncControl = SyncControl;
                        if (syncControl != null)
                        {
                            // This thread waits until the UI thread has finished the reload or
                            // Stop is signalled. When no sync control is set, this pass skips the reload.
                            IAsyncResult result = syncControl.BeginInvoke(new ThreadStart(ReloadRunningLineString));
                            // EndInvoke is called only when index 0 is returned, meaning the
                            // invoked reload has finished.
                            if (WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, _runningLineStopThread }) == 0)
                            { syncControl.EndInvoke(result); }
                        }                        
                    }
                    else
                    {
                        // Here the reload, and any RunningLineTextChanged handlers it raises, run
                        // on this background thread.
                        ReloadRunningLineString();

                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
            } while (!_runningLineStopThread.WaitOne(RefreshFrequency, true));//WaitOne проверяет событие и ждет его.
        }

        private void ReloadRunningLineString()
        {
            if (ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState
                    == LoginState.Initialized)
            {
                String runningLine;
                // An empty store identity means there is nothing to load, so the current text is
                // kept.
                if (Guid.Empty.Equals(ApplicationClient.GetCurrentStoreIdentity()))
                { return; }
                _runningLineLoadEvent.WaitOne();
                runningLine = RunningLineText;
                try
                {
                    // The auto-reset wait above has already reset the event; this keeps it
                    // non-signalled until the finally block.
                    _runningLineLoadEvent.Reset();
                    runningLine = TransportFacade.GetRunningLineManager().ServiceOperation<string>(
                            o => o.GetRunningLine(ApplicationClient.GetCurrentStoreIdentity()), null);
                    // Example: "A\r\nB\r\n" becomes "A B " after Replace and "A B" after Trim.
                    runningLine = runningLine.Replace("\r\n", " ");
                    runningLine = runningLine.Trim(new char[] { ' ', '\r', '\n' });
                }
                finally
                {
                    // Released in finally so a failed service call does not block later loads.
                    _runningLineLoadEvent.Set();
                }
                SetRunningLineText(runningLine);
            }
        }

        /// <summary>
        /// Clearing the text first makes the event fire even when the server returns the same text;
        /// the load runs on the caller's thread.
        /// </summary>
        public void ForseReload()
        {
            _runningLineText = String.Empty;
            ReloadRunningLineString();
        }

        public String RunningLineText
        { get { return _runningLineText; } }

        /// <summary>
        /// Holds the lock while signalling and joining, so the thread is fully finished before
        /// _reloadThread is cleared.
        /// </summary>
        public void Stop()
        {
            lock (this)
            {
                if (_reloadThread != null)
                {
                    try
                    {
                        _runningLineStopThread.Set();
                        _reloadThread.Join();
                        _reloadThread = null;
                    }
                    finally
                    {
                        _runningLineStopThread.Reset();
                    }
                }
            }
        }

        public void Start()
        {
            if (_reloadThread == null)
            {
                lock (this)
                {
                    _reloadThread = new Thread(new ThreadStart(ReloadThread));
                    // A background thread does not keep the process alive.
                    _reloadThread.IsBackground = true;
                    _reloadThread.Start();
                }
            }
        }

        private void SetRunningLineText(String newRunningLineText)
        {
            // Equal text, compared by value, raises no event.
            if (_runningLineText == newRunningLineText)
            { return; }
            _runningLineText = newRunningLineText;
            OnRunningLineTextChanged();
        }

        private void OnRunningLineTextChanged()
        {
            // Copying the delegate to a local keeps the null check and the call consistent if a
            // handler unsubscribes in between.
            var onChanged = RunningLineTextChanged;
            if (onChanged != null)
            {
                onChanged(this, new RunningLineTextChangedEventArgs(RunningLineText));
            }
        }
        #endregion

        #region IDisposable Members
        private Boolean _isDisposed;
        private Boolean _isDisposing;

        /// <summary>
        /// Explicit implementation, reachable only through IDisposable; the flags make repeated
        /// calls return without stopping again.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!_isDisposed)
            {
                if (!_isDisposing)
                {
                    _isDisposing = true;
                    Stop();
                    _isDisposed = true;
                    _isDisposing = false;
                }
            }
        } 
        #endregion
    }

    #region Доп классы
    ///<summary>
    /// <p> Делегат для объявления обработчика событий изменения бегущей строки</p>
    ///</summary>
    public delegate void RunningLineTextChangedHandler(Object sender, RunningLineTextChangedEventArgs e);

    /// <summary>
    /// Carries the text as it was when the event was raised.
    /// </summary>
    public class RunningLineTextChangedEventArgs : System.EventArgs
    {
        private readonly string _runnningListText;
        public RunningLineTextChangedEventArgs(string runningLineText)
        {
            _runnningListText = runningLineText;
        }

        public string RunningLineText
        {
            get { return _runnningListText; }
        }
    } 
    #endregion
}

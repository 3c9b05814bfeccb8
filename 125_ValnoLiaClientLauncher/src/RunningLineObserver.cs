using System;

namespace ValnoLia.Client.Launcher
{
	/// <summary>
	/// Обработчик события оповещения об изменении бегущей строки
	/// </summary>
	public delegate void RunningLineTextChangedHandler(Object sender, RunningLineTextChangedEventArgs e);

	/// <summary>
	/// Аргументы для события об изменении бегущей строки
	/// </summary>
	public class RunningLineTextChangedEventArgs : EventArgs
	{
        private readonly string _runnningListText;
  
        public RunningLineTextChangedEventArgs(string runningLineText)
        {
            this._runnningListText = runningLineText;
        }

        public string RunningLineText
        {
            get { return _runnningListText; }
        }
	}

	/// <summary>
	/// Основной класс по работе с бегущей строкой
	/// </summary>
	public class RunningLineObserver : IDisposable
	{
        /// <summary>
        /// The interval is in milliseconds: 10 * 60000 = 600000, which is ten minutes.
        /// </summary>
        private static int MIN_RUNNING_LINE_REFRESH_FREQUENCY = 10 * 60000; // минимальная периодичность 10 мин
        private const string RUNNING_LINE_REFRESH_CONFIG_PARAM = "RUNNING_LINE_REFRESH_TIME"; // Название параметра в конфигурационном файле
        
        /// <summary>
        /// Событие изменение текста бегущей строки
        /// </summary>
        public event RunningLineTextChangedHandler RunningLineTextChanged;

        private System.Threading.Thread _reloadThread;
        private int _runningLineRefreshFrequency;
        private System.Threading.AutoResetEvent _runningLineLoadEvent;
        private System.Threading.ManualResetEvent _runningLineStopThread;
        private string _runningLineText = String.Empty;
        /// <summary>
        /// The single shared instance is created when the type is initialised and reads the
        /// configuration at that point.
        /// </summary>
        private static RunningLineObserver _general = new RunningLineObserver();

        private RunningLineObserver() 
        {
            _initilize();
        }

        private void _initilize()
        {
            try
            {
                // The setting is read in milliseconds and goes through the RefreshFrequency
                // setter, so it is clamped like any other value.
                this.RefreshFrequency = int.Parse(System.Configuration.ConfigurationSettings.AppSettings[RUNNING_LINE_REFRESH_CONFIG_PARAM]);
            }
            catch
            {
                // A missing or unparsable setting falls back to the ten-minute minimum.
                this.RefreshFrequency = MIN_RUNNING_LINE_REFRESH_FREQUENCY; // если нет ини файла или параметра, то устанавливаем по умолчанию
            }

            // The event starts signalled so that the first load does not block.
            this._runningLineLoadEvent = new System.Threading.AutoResetEvent(true);
            this._runningLineStopThread = new System.Threading.ManualResetEvent(false);

            _isDisposed = false;
        }

		private System.Windows.Forms.Control _syncControl;
		public System.Windows.Forms.Control SyncControl
		{
			get { return this._syncControl; }
			set { this._syncControl = value; }
		}

        /// <summary>
        /// Устанавливает или возвращает периодичность обновлений
        /// </summary>
        public int RefreshFrequency
        {
            get { return _runningLineRefreshFrequency; }
            set 
            {
                // Values below the minimum are raised to it, so a configured 300000 becomes
                // 600000.
                var newValue = Math.Max(value, MIN_RUNNING_LINE_REFRESH_FREQUENCY);
                if (MelreVex.Wireless.Client.Config.IsBUGEnabled) 
                {
                    newValue = value;
                }
                _runningLineRefreshFrequency = newValue; 
            }
        }

        /// <summary>
        /// Возвращает общий экземпляр от класса RunningLineObserver
        /// </summary>
        public static RunningLineObserver General
        {
            get { return _general; }
        }

        /// <summary>
        /// Метод перезагружает текст бегущей строки через определенные интервалы времени
        /// </summary>
        private void ReloadThread()
        {
            // The first load runs at once. After that the loop waits RefreshFrequency milliseconds
            // and exits only when the stop event is signalled.
            do
            {
                try
                {
                    if (MelreVex.Wireless.Client.Config.IsBUGEnabled)
                    {
                        var ctrl = SyncControl;
                        if (ctrl != null)
                        {
                            // The reload runs on the control's UI thread; this thread waits until it
                            // finishes or Stop is signalled. If no control is set, this cycle is skipped.
                            IAsyncResult result = ctrl.BeginInvoke(new System.Threading.ThreadStart(this.ReloadRunningLineString));
                            if (System.Threading.WaitHandle.WaitAny(new System.Threading.WaitHandle[] { result.AsyncWaitHandle, this._runningLineStopThread }) == 0)
                            {
                                ctrl.EndInvoke(result);
                            }
                        }
                    }
                    else
                    {
                        ReloadRunningLineString();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
            }
            while (!this._runningLineStopThread.WaitOne(this.RefreshFrequency, true));
        }

        private void ReloadRunningLineString()
        {
            // Если не залогинились в Кассе или Выбрали другой магаз или мы на старте, то не обновляем бегущую строку
            if(WirelessClient.ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState != MelreVex.Wireless.Client.LoginState.Loggined)
            {
                return;
            }
            var currentStoreIdentity = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();
            // An empty identity means no store is selected, so no request is made.
            if (Guid.Empty.Equals(currentStoreIdentity))
            {
                return;
            }

            // The AutoResetEvent lets only one load run at a time: the first caller takes the
            // signal and any other caller blocks until the finally block sets it again, even if
            // the request throws.
            _runningLineLoadEvent.WaitOne();
            var runningLineText = RunningLineText;
            try
            {
                _runningLineLoadEvent.Reset();
                runningLineText = MelreVex.Wireless.Client.TransportFacade.GetRunningLineManager().ServiceOperation<String>(
                    new Func<Service.Facade.Interfaces.IRunningLineManager, string>(o => o.GetRunningLine(WirelessClient.ApplicationClient.GetCurrentStoreIdentity())), null);
                // Удаляем лишние пробелы, табуляцию и переходы на новую строку
                runningLineText = runningLineText.Replace("\r\n", " ");
                // For example, "  News\r\nToday\n" becomes "  News Today\n" after Replace and
                // "News Today" after Trim.
                runningLineText = runningLineText.Trim(new[] { ' ', '\r', '\n' });
            }
            finally
            {
                // Setting the event here means a failed request never leaves later reloads
                // blocked.
                _runningLineLoadEvent.Set();
            }
            SetRunningLineText(runningLineText);
        }

        /// <summary>
        /// Не обращая внимания на последнюю дату обновлений принудительно обновляет текст бегущей строки 
        /// </summary>
        public void ForseReload()
        {
            // Clearing the cached text means a successful reload raises the change event even when
            // the server returns the same text. If the user is not logged in or no store is
            // selected, the text stays empty and no event is raised.
            this._runningLineText = String.Empty;
            ReloadRunningLineString();
        }

        /// <summary>
        /// Возвращает текст бегущей строки
        /// </summary>
        public string RunningLineText
        {
            get { return this._runningLineText; }
        }

        /// <summary>
        /// Останавливает '_reloadThread'
        /// </summary>
		public void Stop()
		{
            lock (this) 
            {
                if (this._reloadThread != null)
                {
                    try
                    {
                        // Signalling the stop event makes the pending WaitOne return true, so the
                        // loop ends without waiting out the interval. Join then waits for the
                        // thread to finish.
                        this._runningLineStopThread.Set();
                        this._reloadThread.Join();
                        this._reloadThread = null;
                    }
                    finally
                    {
                        // Resetting the stop event in finally keeps a thread started later from
                        // seeing it still set and exiting after its first load.
                        this._runningLineStopThread.Reset();
                    }
                }
            }
        }

        public void Start()
        {
            if (this._reloadThread == null)
            {
                lock (this)
                {
                    this._reloadThread = new System.Threading.Thread(ReloadThread);
                    // As a background thread it does not keep the process alive after the main
                    // form closes.
                    this._reloadThread.IsBackground = true;
                    this._reloadThread.Start();
                }
            }
        }

        private void SetRunningLineText(String newRunningLineText)
        {
            // Listeners are notified only when the text actually differs, so periodic reloads of
            // the same text stay silent.
            if (_runningLineText == newRunningLineText)
            {
                return;
            }

            _runningLineText = newRunningLineText;
            OnRunningLineTextChanged();
        }

        /// <summary>
        /// Функция вызывает событие о том, что произошло изменение в тексте бегущей строки.
        /// Только в том случае если он действительно изменился
        /// </summary>
        private void OnRunningLineTextChanged()
        {
            if (this.RunningLineTextChanged != null)
            {
                // The event is raised on whichever thread performed the reload.
                this.RunningLineTextChanged(this, new RunningLineTextChangedEventArgs(this.RunningLineText));
            }
        }

        // Признак, определяющий устранен ли ресурс.
        bool _isDisposed;
        // Признак устранения ресурса
        bool _isDisposing;

        #region Члены IDisposable

        void IDisposable.Dispose()
        {
            // Проверяем был ли устранен ресурс, и не устраняется ли в данный момент ресурс.
            if (!_isDisposed && !_isDisposing)
            {
                // This flag makes a nested call to Dispose during Stop return without doing
                // anything.
                _isDisposing = true; 

                Stop();
 
                _isDisposed = true;
                _isDisposing = false;
            }
        }

        #endregion
    }
}

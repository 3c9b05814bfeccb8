/*
 * Manages an ordered queue of remoting channels for one group of services and sends each request
 * through them, moving from channel to channel on failure. ProcessMessage takes a snapshot of the
 * channels still marked available, tries them in queue order and lets the session manager decide
 * on retries; on success it records the queue head as active. A channel whose connection is lost
 * is marked unavailable and a ping timer is started; when the timer fires, every channel is marked
 * available again. The queue, _activeChannel and the timer are guarded by _syncObjAccess, and
 * state and channel changes are announced through events whose handlers are invoked
 * asynchronously.
 */
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.GenuineExceptions;
using Belikov.GenuineChannels.GenuineTcp;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Contract.Security.Messaging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Timers;

namespace MelreVex.Wireless.Security.Client
{
    /// <summary>
    /// Группа каналов
    /// Представляет собой список каналов, обращаясь к которым по очереди производится привязка к необходимому сервису.
    /// Этот класс описывает включает методы для: 
    /// 1) перенаправления осуществляет запроса в сервис (сервис выбирается с учетом возможно измененного текущего канала)
    /// 2) выбора первичного сревера
    /// 3) ротации каналов
    /// </summary>
    public class GroupChannels
    {
        #region Глобальный IP адрес

        private static string _localIP;
        private static readonly object SyncObjLocalIP = new object();
        /// <summary>
        /// Resolved once from DNS for this host's name and then cached. The first listed address is
        /// used, or the text "undefined" if DNS returns none. A DNS failure propagates to the
        /// caller and leaves the cache null, so a later call tries again.
        /// </summary>
        public static string LocalIP
        {
            get
            {
                if (_localIP == null)
                {
                    lock (SyncObjLocalIP)
                    {
                        if (_localIP == null)
                        {
                            IPHostEntry localIPHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                            _localIP = localIPHostEntry.AddressList.Length == 0 ? "undefined" : localIPHostEntry.AddressList[0].ToString();
                        }
                    }
                }

                return _localIP;
            }
        }
        #endregion

        #region Закрытые поля

        private readonly TransportContext _ownerTransportContext;
        /// <summary>
        /// Queue order is the failover order. The head is what ActiveChannel reports, and
        /// SwitchNext moves it to the back.
        /// </summary>
        private readonly Queue<RealChannel> _registeredChannels;
        private readonly RemoteServices _remoteServices;  // ссылка на определение удаленных сервисов
        private readonly bool _remotingLogEnabled;
        private readonly object _syncObjAccess;

        /// <summary>
        /// Last channel announced as active. It is compared with the queue head to tell whether a
        /// rotation or a successful request actually changed channels.
        /// </summary>
        private RealChannel _activeChannel;
        /// <summary>
        /// Cached so that OnConnectionStateChanged fires only on real transitions; it starts as
        /// Disconnected.
        /// </summary>
        private ConnectionStateType _currentConnectionState; //храним текущее состояние подключения
        /// <summary>
        /// Default interval of 300000 ms, which is five minutes. A positive PingServices setting
        /// overrides it.
        /// </summary>
        private readonly int _pingTimeOutMiliseconds = 300000; //5 минут
        private readonly System.Timers.Timer _pingTimer;
        #endregion

        #region Конструктор

        internal GroupChannels(TransportContext transportContext)
        {
            this._currentConnectionState = ConnectionStateType.Disconnected;
            _ownerTransportContext = transportContext;
            _remoteServices = RemoteServices.Create();
            _activeChannel = RealChannel.Null;
            _syncObjAccess = new object();
            _registeredChannels = new Queue<RealChannel>();
            try
            {
                // A missing or non-boolean RemotingLogEnabled setting makes bool.Parse throw; the
                // message is traced and request logging stays off.
                this._remotingLogEnabled = bool.Parse(ConfigurationManager.AppSettings["RemotingLogEnabled"]);
            }
            catch (Exception e)
            {
                TraceMsg("Reading RemotingLogEnabled", e.Message);
            }

            try
            {
                // PingServices is in milliseconds; for example, "60000" gives a one-minute timer.
                // Zero, negative, missing or non-numeric values keep the five-minute default.
                int timeout = int.Parse(ConfigurationManager.AppSettings["PingServices"]);
                if (timeout > 0)
                {
                    _pingTimeOutMiliseconds = timeout;
                }
            }
            catch (Exception e)
            {
                TraceMsg("Reading PingServices", e.Message);
            }

            // The timer is created stopped. SafePingTimer starts it after a lost connection or
            // when no channel could answer.
            _pingTimer = new System.Timers.Timer(_pingTimeOutMiliseconds);
            _pingTimer.Elapsed += pingTimer_Elapsed;
        }

        /// <summary>
        /// Runs on a thread-pool thread after one interval. It makes every channel eligible again
        /// and then stops itself, so it acts as a one-shot reset until SafePingTimer enables it
        /// again.
        /// </summary>
        private void pingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_syncObjAccess)
            {
                TraceMsg("pingTimer_Elapsed", "Reset Services Availability");
                foreach (var ch in _registeredChannels)
                {
                    ch.IsAvailable = true;
                }
                _pingTimer.Stop();
                TraceMsg("pingTimer_Elapsed. Timer.Enabled", _pingTimer.Enabled);
            }
        }

        #endregion

        #region Свойства  - Только для чтения

        internal TransportContext OwnerTransportContext
        {
            get { return _ownerTransportContext; }
        }

        public RemoteServices Services
        {
            get { return _remoteServices; }
        }

        /// <summary>
        /// Reports the queue head, not _activeChannel; the two differ after a rotation until
        /// FixChannel records the head. Returns RealChannel.Null when the queue is empty.
        /// </summary>
        public RealChannel ActiveChannel
        {
            get
            {
                RealChannel result = RealChannel.Null;
                lock (_syncObjAccess)
                {
                    if (_registeredChannels.Count > 0)
                        result = _registeredChannels.Peek();
                }
                return result;
            }
        }

        public int Count
        {
            get
            {
                // Counts all registered channels, including those currently marked unavailable.
                return _registeredChannels.Count;
            }
        }

        /// <summary>
        /// When set, ProcessMessage ends each request it actually attempts with SwitchNext, so
        /// consecutive requests start from different queue heads.
        /// </summary>
        public bool NeedRotate { get; set; }

        /// <summary>
        /// True here; BusinessServiceGroupChannels overrides it to false.
        /// </summary>
        protected virtual bool IsAuthenticationService
        {
            get { return true; }
        }
        #endregion

        #region События
        //событие при изменении состонмия подключения
        public event ConnectionStateChangedEventHandler ConnectionStateChanged;
        public event ActiveChannelChangedEventHandler ActiveChannelChanged;

        #endregion

        #region Открытые методы

        //задать первичный/единственный сервер подуслуг
        public void AddPrimaryChannel(string url)
        {
            // Rebuilds the queue with the new channel at the head and the previous channels behind
            // it in their old order. Any previous channel equal to the new one is skipped, so
            // adding the same URL twice does not duplicate it. Example: queue [B, A] with primary
            // A becomes [A, B]. Listeners get the new channel and a Disconnected state before the
            // old channels are put back.
            lock (_syncObjAccess)
            {
                //создаем первичный канал
                RealChannel newRealChannel = RealChannel.Create(url);
                
                ArrayList allrealChannels = new ArrayList();
                //Остальные сервера переносим в резерв
                while (_registeredChannels.Count > 0)
                    allrealChannels.Add(_registeredChannels.Dequeue());
                
                //Первым в списке серверов ставим первичный
                _registeredChannels.Enqueue(newRealChannel);
                _activeChannel = newRealChannel;
                OnActiveChannelChanged(newRealChannel);
                OnConnectionStateChanged(ConnectionStateType.Disconnected);
                
                //Переносим сервера в резер (если не указан первичный, то по списку переименуем в первичные)
                foreach (RealChannel server in allrealChannels)
                {
                    //если не первичный, то в резерв
                    if (!server.Equals(newRealChannel))
                        _registeredChannels.Enqueue(server);
                }
            }
        }

        public RealChannel[] ToArray()
        {
            lock (_syncObjAccess)
            {
                // The copy is made under the lock so callers can iterate it without holding the
                // lock; its order matches the failover order.
                return (RealChannel[])  new ArrayList(_registeredChannels.ToArray()).ToArray(typeof(RealChannel));
            }
        }

        public void Clear()
        {
            // Resets the queue, the active channel and the cached state without raising any event.
            // Because the cached state is now Disconnected, a later Disconnected notification is
            // suppressed.
            _registeredChannels.Clear();

            _activeChannel = RealChannel.Null;
            _currentConnectionState = ConnectionStateType.Disconnected;

        }


        internal static void UnregisterAllRemotingChannels()
        {
            // Process-wide: removes every channel registered with ChannelServices, including
            // channels this group did not create.
            ArrayList regItems = new ArrayList();
            foreach (IChannel registeredChanel in ChannelServices.RegisteredChannels)
                regItems.Add(registeredChanel);

            foreach (IChannel registeredChanel in regItems)
                ChannelServices.UnregisterChannel(registeredChanel);
        }

        public void AddChannel(RealChannel realChannel)
        {
            lock (_syncObjAccess)
            {
                // Appends to the back of the failover order. Only the first channel added to an
                // empty group becomes _activeChannel, and no events are raised.
                _registeredChannels.Enqueue(realChannel);
                if (_registeredChannels.Count == 1)
                    _activeChannel = realChannel;
            }
        }

        /// <summary>
        /// Ротация каналов!
        /// </summary>
        /// <returns></returns>
        public bool SwitchNext()
        {
            // Moves the head to the back and announces the new head. Success means the new head
            // differs both from the channel just moved and from the last recorded _activeChannel.
            // With a single channel, the head and the moved channel are the same, so the result is
            // false. Example: [A, B, C] with A active becomes [B, C, A]; B differs from A, so the
            // result is true. A false result raises Disconnected.
            bool switchSuccessfull = false;
            if (_registeredChannels.Count > 0)
            {
                lock (_syncObjAccess)
                {
                    // Checked again inside the lock because another thread may change the queue
                    // between the first check and taking the lock.
                    if (_registeredChannels.Count > 0)
                    {
                        RealChannel sRealChannel = _registeredChannels.Dequeue();
                        _registeredChannels.Enqueue(sRealChannel);
                        // ActiveChannel takes _syncObjAccess again, which works because Monitor
                        // locks are reentrant on the same thread.
                        RealChannel actualRealChannel = ActiveChannel;
                        OnActiveChannelChanged(actualRealChannel);
                        if (!actualRealChannel.Equals(RealChannel.Null))
                        {
                            switchSuccessfull = !actualRealChannel.Equals(sRealChannel) && !actualRealChannel.Equals(_activeChannel);
                        }
                    }
                }
            }

            if (!switchSuccessfull)
                OnConnectionStateChanged(ConnectionStateType.Disconnected);

            TraceMsg("Switch channel to", ActiveChannel);
            return switchSuccessfull;
        }

        /// <summary>
        /// Фиксируем канал, так как клиент доволен запросом
        /// </summary>
        private void FixChannel()
        {
            // Called after a request completes. It raises Establish (suppressed if the state is
            // already Establish). If the queue head differs from the recorded _activeChannel, it
            // records the head and announces it.
            RealChannel actualRealChannel = ActiveChannel;
            OnConnectionStateChanged(ConnectionStateType.Establish);
            if (actualRealChannel.Equals(_activeChannel))
                return;
            //дополнительно фиксируем то, что может не сопровождаться сменой канала (т.е. потеря связи уже с замененным (Switch'е каналом)
            lock (_syncObjAccess)
            {
                _activeChannel = actualRealChannel;
            }

            OnActiveChannelChanged(actualRealChannel);
        }

        /// <summary>
        /// Принудительное закрытие всех подключений
        /// </summary>
        internal void CloseAllConnections()
        {
            // For each GenuineTcpChannel in the group, looks up the channel's host among its known
            // hosts and releases all connections of every type. Unknown hosts and other channel
            // types are skipped.
            foreach (RealChannel realChannel in ToArray())
            {
                if (realChannel.RemotingChannel is GenuineTcpChannel)
                {
                    String hostName = realChannel.ToString();
                    String objUri;
                    // ParseUrl returns the host part; the object URI it gives through the out
                    // parameter is not used here.
                    hostName = GenuineUtility.ParseUrl(hostName, out objUri);
                    Belikov.GenuineChannels.TransportContext.HostInformation hostInformation = ((BasicChannelWithSecurity)realChannel.RemotingChannel).ITransportContext.KnownHosts.Get(hostName);
                    if (hostInformation != null)
                        ((BasicChannelWithSecurity)realChannel.RemotingChannel).ITransportContext.ConnectionManager.ReleaseConnections(hostInformation, Belikov.GenuineChannels.Connection.GenuineConnectionType.All, new SendTimeout(new OperationErrorMessage()));
                }
            }
        }

        #endregion

        /// <summary>
        /// По Url-у сервиса и запросу ищем допустимый канал из группы и получаем результат.
        /// Если результат возвращает ошибку, то сбрасываем каналы на первый попавшийся.
        /// </summary>
        /// <returns>
        /// Если результат не возможен, то нельзя посколько  группа пуст, то ошибка будет возвращена не от сервиса, а
        /// Кроме фактически возможных, есть логическая невозможность ( не пустая группа, но ни один из каналов не подходит)
        /// </returns>
        internal IMessage ProcessMessage(String serviceUri, IMessage requestMessage)
        {
            // An empty group is reported by throwing NullReferenceException rather than by
            // returning a message.
            if (_registeredChannels.Count == 0)
            {
                throw new NullReferenceException("Channel group does not have any channel");
            }

            IMessage responseMessage = null;
            // The call context is stamped before the authentication check, so even a refused
            // request carries it.
            SetCallContext(requestMessage);
            // Business groups refuse the request before any network call while the session is not
            // authenticated. The error goes back as a return message, not as a thrown exception.
            if (this is BusinessServiceGroupChannels && !OwnerTransportContext.OwnerSessionManager.IsAuthenticated)
            {
                return new ReturnMessage(new AuthenticationException(), requestMessage as IMethodCallMessage);
            }

            List<RealChannel> availableChannels;
            lock (_syncObjAccess)
            {
                // The snapshot is taken under the lock so the loop can make remote calls without
                // holding it. Channels marked unavailable by earlier failures are skipped until
                // the ping timer resets them. If none are available, the loop body never runs and
                // the else branch below reports ServerIsUnavailableException.
                availableChannels = _registeredChannels.Where(rc => rc.IsAvailable).ToList();
            }
            bool requestDone = false;
            IMethodReturnMessage returnMethodMessage = null;
            foreach (var realChannel in availableChannels)
            {
                // Repeats the same channel only while the session manager answers RetryAgain. A
                // non-method reply or a lost connection moves on to the next channel; success or a
                // server-side error ends the whole search.
                while (true)
                {
                    TraceMsg("using ActiveChannel: ", realChannel);
                    Guid reqGuid = Guid.NewGuid(); //распределяем гу и рассчитываем время реакции
                    // A new GUID for each attempt, stored in the message properties and written to
                    // the request, response and error log entries.
                    requestMessage.Properties["__RequestGuid"] = reqGuid;
                    responseMessage = MakeServerRequest(serviceUri, requestMessage, realChannel, reqGuid);

                    returnMethodMessage = responseMessage as IMethodReturnMessage;
                    // A reply that is not a method return counts as a failed attempt on this
                    // channel.
                    if(returnMethodMessage == null)
                    {
                        break;
                    }

                    if (returnMethodMessage.Exception == null)
                    {
                        requestDone = true;
                        break;
                    }

                    if (_remotingLogEnabled)
                        GetErrorLogger.Error(returnMethodMessage.Exception, string.Format("Error GUID= {0}", reqGuid));

                    // Exceptions whose message contains "feature" or "characteristic" are kept out
                    // of the protocol log file; all others are appended to it.
                    if (!returnMethodMessage.Exception.Message.Contains("feature") && !returnMethodMessage.Exception.Message.Contains("characteristic"))
                        ProtocolLog.Log.WriteException(returnMethodMessage.Exception);

                    // Lost connection: releases the connections of every TCP channel in the group,
                    // takes this channel out of rotation and starts the timer that will restore
                    // it, then tries the next available channel.
                    if (realChannel.IsConnectionLostException(returnMethodMessage.Exception))
                    {
                        TraceMsg("ConnectionLostException", realChannel);
                        CloseAllConnections();
                        realChannel.IsAvailable = false;
                        SafePingTimer(true);

                        break;
                    }
                    // Any other error becomes the result. A timeout is turned into
                    // ServerTimeoutException naming the remote type and method; anything else is
                    // passed through unchanged.
                    Exception exception = RealChannel.IsTimeoutException(returnMethodMessage.Exception) ? new ServerTimeoutException(returnMethodMessage.TypeName, returnMethodMessage.MethodName) : returnMethodMessage.Exception;
                    responseMessage = new ReturnMessage(exception, requestMessage as IMethodCallMessage);

                    ExceptionEventArgs exceptionEventArgs = new ExceptionEventArgs(exception);
                    _ownerTransportContext.OwnerSessionManager.ProcessException(this, exceptionEventArgs);

                    // The same channel is tried again, with a new GUID, for as long as the session
                    // manager keeps answering RetryAgain.
                    if (exceptionEventArgs.Result == ExceptionResult.RetryAgain)
                    {
                        TraceMsg("ExceptionResult.RetryAgain", realChannel);
                        continue;
                    }
                    // Otherwise the server-side error counts as a completed request. Connections
                    // are released and FixChannel still runs, so the state becomes Establish.
                    requestDone = true;
                    CloseAllConnections();
                    break; //Завершаем каналы, так как это ошибка на уровне обработки сервером запроса
                }
                if (requestDone)
                    break;
            }

            if (requestDone)
            {
                FixChannel();//Фиксируем канал, показывая, что данный канал допустим для обработки запроса на сервере
            }
            else
            {
                TraceMsg("All of available channels can not perform this request. Stop change channels and return exception to client", returnMethodMessage);
                Exception ex;
                // Holds the last attempt's reply. If that was a method return, it maps to
                // ServerIsUnavailableException unless it is a timeout. Null means the last attempt
                // gave no method return or no channel was available, and the ping timer is started
                // in that case too.
                if (returnMethodMessage != null)
                {
                    ex = !RealChannel.IsTimeoutException(returnMethodMessage.Exception) ? (Exception)new ServerIsUnavailableException() : new ServerTimeoutException(returnMethodMessage.TypeName, returnMethodMessage.MethodName);
                }
                else
                {
                    ex = new ServerIsUnavailableException();
                    SafePingTimer(true);

                }
                //если с ошибкой какой-то запрос, то менять каналы -> переключемся
                responseMessage = new ReturnMessage(ex, requestMessage as IMethodCallMessage);

                ExceptionEventArgs exceptionEventArgs = new ExceptionEventArgs(ex);
                // The final error is also handed to the session manager, but its Result is not
                // read here.
                _ownerTransportContext.OwnerSessionManager.ProcessException(this, exceptionEventArgs);
            }

            if (this.NeedRotate)
                SwitchNext();

            return responseMessage;
        }

        private void SafePingTimer(bool enabled)
        {
            // Uses the same lock as the elapsed handler, so starting the timer and the handler's
            // reset and stop do not interleave.
            lock (_syncObjAccess)
            {
                _pingTimer.Enabled = enabled;
                TraceMsg("SafePingTimer. Now", _pingTimer.Enabled);
            }
        }

        private IMessage MakeServerRequest(String serviceUri, IMessage requestMessage, RealChannel channel, Guid reqGuid)
        {
            IMessage responseMessage;
            //parse args
            string action = string.Empty;
            string target = string.Empty;
            string args = string.Empty;
            // Extraction used only for logging. If the first argument's text contains "Action>",
            // the text after the first split point, with trailing '<' and '/' trimmed, becomes
            // action; Target is read the same way, and args is cleared. Example:
            // "<Action>Get</Action><Target>X</Target>" gives action "Get" and target "X". If
            // Target is absent, the index throws and the error is traced; action is kept and args
            // still holds the whole text.
            try
            {
                object[] objArgs = (object[])requestMessage.Properties["__Args"];
                if (objArgs != null && objArgs.Length > 0)
                {
                    args = objArgs[0].ToString();
                    if (args.Split(new[] { "Action>" }, StringSplitOptions.None).Length > 1)
                    {
                        action = args.Split(new[] { "Action>" }, StringSplitOptions.None)[1].TrimEnd('<', '/');
                        target = args.Split(new[] { "Target>" }, StringSplitOptions.None)[1].TrimEnd('<', '/');
                        args = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMsg("MakeServerRequest parsing Request __Args", ex.Message);
            }
            // Only with logging enabled is the call timed. The request and response entries share
            // the GUID so they can be paired.
            if (_remotingLogEnabled)
            {
                GetRemotingRequestsLogger.Trace("{7}\r\nRequest GUID= {0}\r\nchannel= {1}:{2}\r\nserviceUri= {3}\r\nrequestMethodName= {4}\r\nfirstArg= {8}\r\naction= {5}\r\ntarget= {6}",  reqGuid, channel.HostName, channel.Port, serviceUri, requestMessage.Properties["__MethodName"].ToString(), action, target, DateTime.Now.ToUniversalTime().ToString("O"), args);
                Stopwatch stopWatch = Stopwatch.StartNew();
                
                responseMessage = RequestQuery.Global.SyncProcessMessage(channel, serviceUri, requestMessage);
               
                stopWatch.Stop();
                GetRemotingResponsesLogger.Trace("{2}\r\nResponce GUID= {0} timeDiff= +{1}ms", reqGuid, stopWatch.ElapsedMilliseconds, DateTime.Now.ToUniversalTime().ToString("O"));
            }
            else
            {
                // The actual send goes synchronously through the RequestQuery singleton on the
                // chosen channel.
                responseMessage = RequestQuery.Global.SyncProcessMessage(channel, serviceUri, requestMessage);
            }
            return responseMessage;
        }

        private void SetCallContext(IMessage requestMessage)
        {
            OnSetCallContext(requestMessage);
        }

        /// <summary>
        /// Base behaviour: each method call carries the local IP as StringContextData under the key
        /// "LocalIP"; other message kinds get nothing. Overrides replace this entirely.
        /// </summary>
        protected virtual void OnSetCallContext(IMessage requestMessage)
        {
            IMethodCallMessage methodRequestMessage = requestMessage as IMethodCallMessage;
            if (methodRequestMessage != null)
            {
                methodRequestMessage.LogicalCallContext.SetData("LocalIP", new StringContextData(LocalIP));//присваеваем информацию => Занести ее в сессиию на сервере(каждый раз)
            }
        }

        public object GetService(Type remoteServiceType)
        {
            // Passes this group to RemoteServices along with the requested type.
            var gs = Services.GetRemoteService(remoteServiceType, this);
            return gs;
        }

        /// <summary>
        /// Raises the event only on an actual change. Handlers run asynchronously, each subscriber
        /// through its own BeginInvoke; an error starting them is just traced.
        /// </summary>
        private void OnConnectionStateChanged(ConnectionStateType connectionState)
        {
            if (connectionState == _currentConnectionState)
                return;
            _currentConnectionState = connectionState;
            ConnectionStateChangedEventArgs connectionStateChangedEventArgs =
            new ConnectionStateChangedEventArgs(_currentConnectionState);

            ConnectionStateChangedEventHandler handle = ConnectionStateChanged;
            if (handle != null)
            {
                try
                {
                    // Each target is started separately because BeginInvoke on a delegate with
                    // more than one target throws.
                    foreach (ConnectionStateChangedEventHandler h in handle.GetInvocationList())
                        h.BeginInvoke(this, connectionStateChangedEventArgs, null, null);
                }
                catch (Exception ex)
                {
                    TraceMsg("OnConnectionStateChanged exception", ex.Message);
                }
            }
        }

        private void OnActiveChannelChanged(RealChannel currentChannel)
        {
            // Raised on every call, even when the channel text is the same as before. Handlers get
            // RealChannel's string form and run asynchronously, like the state event.
            ActiveChannelChangedEventArgs args =
            new ActiveChannelChangedEventArgs(currentChannel.ToString());

            ActiveChannelChangedEventHandler handle = ActiveChannelChanged;
            if (handle != null)
            {
                try
                {
                    foreach (ActiveChannelChangedEventHandler h in handle.GetInvocationList())
                        h.BeginInvoke(this, args, null, null);
                }
                catch (Exception ex)
                {
                    TraceMsg("OnActiveChannelChanged exception", ex.Message);
                }
            }
        }

        private static void TraceMsg(string msg, object info)
        {
            // The timestamp is UTC in a 12-hour format with an AM/PM designator, followed by the
            // managed thread ID.
            Trace.WriteLine(string.Format("{{GroupChannels}} {0} Thread: {1}. {2}: {3}", DateTime.UtcNow.ToString("yyyy/MM/dd hh:mm:ss.fff tt"), Thread.CurrentThread.ManagedThreadId, msg, info));
        }


        /// <summary>
        /// Default loggers for authentication groups. The business subclass supplies its own
        /// request and response loggers through the overrides, but both kinds of group use this
        /// error logger.
        /// </summary>
        private readonly NLog.Logger _errLogger = NLog.LogManager.GetLogger("RemotingErrors");
        private readonly NLog.Logger _reqLogger = NLog.LogManager.GetLogger("AuthRemotingRequests");
        private readonly NLog.Logger _resLogger = NLog.LogManager.GetLogger("AuthRemotingResponses");

        protected virtual NLog.Logger GetErrorLogger
        {
            get { return _errLogger; }
        }

        protected virtual NLog.Logger GetRemotingRequestsLogger
        {
            get { return _reqLogger; }
        }

        protected virtual NLog.Logger GetRemotingResponsesLogger
        {
            get { return _resLogger; }
        }
    }
}

using System;
using System.Net;
using System.Threading;
using MelreVex.Wireless.Client;
using Newtonsoft.Json;

namespace WirelessClient
{
    /// <summary>
    /// Asks the server for the news of the signed-in session (the news page's address and the count
    /// of unread items) and, once started, repeats the question on a timer, raising NewsAvailable
    /// with each answer. Answers arrive on a pool thread.
    /// </summary>
    public class NewsObserver
    {
        private readonly object _sync = new object();
        private Timer _timer;

        /// <summary>
        /// Raised on a pool thread each time the server has answered; handlers marshal UI changes
        /// themselves.
        /// </summary>
        public event EventHandler<News> NewsAvailable;

        /// <summary>
        /// The news of the current session, from the business server's "news" address (the same
        /// server and SessionID query the client's other web settings are read with). When the
        /// server cannot be asked, the failure is logged and an empty News (no address, nothing
        /// unread) is returned.
        /// </summary>
        public static News GetNews()
        {
            try
            {
                var sessionManager = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (var client = new WebClient())
                {
                    var json = client.DownloadString(
                        $"{sessionManager.BusinessServices.ActiveChannel.ToString().TrimEnd('/')}/news" +
                        $"?SessionID={sessionManager.SessionID}");
                    return JsonConvert.DeserializeObject<News>(json) ?? new News();
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return new News();
            }
        }

        /// <summary>
        /// Starts asking at once and then every interval milliseconds (a non-positive interval
        /// asks once). A running observer is restarted with the new interval.
        /// </summary>
        public void StartObserver(int interval)
        {
            lock (_sync)
            {
                _timer?.Dispose();
                _timer = new Timer(OnTimer, null, 0, interval > 0 ? interval : Timeout.Infinite);
            }
        }

        /// <summary>Stops asking; an observer never started is left as it is.</summary>
        public void StopObserver()
        {
            lock (_sync)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void OnTimer(object state)
        {
            var news = GetNews();
            try
            {
                NewsAvailable?.Invoke(this, news);
            }
            catch (Exception ex)
            {
                // A handler failing on the pool thread must not end the process.
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
    }
}

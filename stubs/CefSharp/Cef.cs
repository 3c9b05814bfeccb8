// Stand-in for CefSharp (not the original library): the global engine state, its settings and the
// cookie store. There is no Chromium engine underneath; Initialize and Shutdown only track the state.
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp.WinForms;

namespace CefSharp
{
    public static class Cef
    {
        private static readonly CookieManager GlobalCookieManager = new CookieManager();

        /// <summary>Null until Initialize, true after it, false after Shutdown.</summary>
        public static bool? IsInitialized { get; private set; }

        internal static CefSettings Settings { get; private set; }

        public static void Initialize(CefSettings settings)
        {
            Settings = settings;
            IsInitialized = true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return GlobalCookieManager;
        }
    }

    public static class CefSharpSettings
    {
        public static bool ShutdownOnExit { get; set; } = true;

        public static bool ConcurrentTaskExecution { get; set; }
    }

    public enum LogSeverity
    {
        Warning
    }

    public class Cookie
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public interface ICookieManager
    {
        Task<bool> SetCookieAsync(string url, Cookie cookie);
    }

    /// <summary>Keeps the cookies set for each url; a cookie of the same name replaces the earlier one.</summary>
    internal class CookieManager : ICookieManager
    {
        private readonly Dictionary<string, Dictionary<string, Cookie>> _cookies = new Dictionary<string, Dictionary<string, Cookie>>();

        public Task<bool> SetCookieAsync(string url, Cookie cookie)
        {
            if (string.IsNullOrEmpty(url) || cookie == null || string.IsNullOrEmpty(cookie.Name))
            {
                return Task.FromResult(false);
            }

            lock (_cookies)
            {
                if (!_cookies.TryGetValue(url, out var byName))
                {
                    byName = new Dictionary<string, Cookie>();
                    _cookies[url] = byName;
                }

                byName[cookie.Name] = cookie;
            }

            return Task.FromResult(true);
        }
    }
}

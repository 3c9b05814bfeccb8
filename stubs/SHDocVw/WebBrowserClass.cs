// Stand-in for SHDocVw (not the original library): the browser object. Navigating loads the page
// (about:blank, a file, or http/https with the given post data and headers) on a worker thread,
// parses it into the mshtml stand-in's document model together with its frames, and reports the
// steps back on the thread that asked: before-navigate, progress, error or navigate-complete and
// document-complete, and the back/forward command states. Nothing is drawn and no script runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using mshtml;

[assembly: InternalsVisibleTo("AxSHDocVw")]

namespace SHDocVw
{
    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED,
        READYSTATE_LOADING,
        READYSTATE_COMPLETE
    }

    public enum OLECMDID
    {
        OLECMDID_SAVE
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DONTPROMPTUSER
    }

    public enum RefreshConstants
    {
        REFRESH_NORMAL
    }

    public class WebBrowserClass : IDocumentHost
    {
        internal const int CommandNavigateForward = 1;
        internal const int CommandNavigateBack = 2;
        private const int MaxFrameDepth = 4;

        private readonly List<string> _history = new List<string>();
        private int _historyIndex = -1;
        private int _navigation;

        /// <summary>
        /// The page shown: an mshtml document (HTMLDocument, IHTMLDocument2...), null before the first
        /// load. Dynamic, as callers pass it straight to methods taking IHTMLDocument2.
        /// </summary>
        public dynamic Document => CurrentDocument;

        internal mshtml.Document CurrentDocument { get; private set; }

        internal string LocationURL { get; private set; } = string.Empty;

        internal tagREADYSTATE ReadyState { get; private set; } = tagREADYSTATE.READYSTATE_UNINITIALIZED;

        internal bool Busy { get; private set; }

        /// <summary>Kept as set: every browser object of the stand-in takes the navigations handed to it.</summary>
        internal bool RegisterAsBrowser { get; set; }

        /// <summary>Asked first; true cancels the navigation. Arguments: url, flags, target frame, post data, headers.</summary>
        internal Func<string, object, object, object, object, bool> BeforeNavigate2 { get; set; }

        internal Action<string> NavigateComplete2 { get; set; }

        internal Action<string> DocumentComplete { get; set; }

        internal Action<string, object> NavigateError { get; set; }

        internal Action<int, int> ProgressChange { get; set; }

        internal Action<int, bool> CommandStateChange { get; set; }

        /// <summary>A page asks for a new window; returns the browser to load it in, or null for none.</summary>
        internal Func<object> NewWindow2 { get; set; }

        internal void Navigate(object url, object flags, object targetFrameName, object postData, object headers)
        {
            var address = Convert.ToString(url) ?? string.Empty;
            if (BeforeNavigate2 != null && BeforeNavigate2(address, flags, targetFrameName, postData, headers))
            {
                return;
            }

            Load(address, postData as byte[], headers as string, true);
        }

        internal void Refresh()
        {
            if (!string.IsNullOrEmpty(LocationURL))
            {
                Load(LocationURL, null, null, false);
            }
        }

        internal void GoBack()
        {
            if (_historyIndex > 0)
            {
                _historyIndex--;
                Load(_history[_historyIndex], null, null, false);
            }
        }

        internal void GoForward()
        {
            if (_historyIndex < _history.Count - 1)
            {
                _historyIndex++;
                Load(_history[_historyIndex], null, null, false);
            }
        }

        /// <summary>Drops the load under way; the page shown stays.</summary>
        internal void Stop()
        {
            lock (_history)
            {
                _navigation++;
            }

            if (Busy)
            {
                Busy = false;
                ReadyState = CurrentDocument == null ? tagREADYSTATE.READYSTATE_UNINITIALIZED : tagREADYSTATE.READYSTATE_COMPLETE;
            }
        }

        void IDocumentHost.Navigate(string url, string targetFrameName, byte[] postData)
        {
            var target = targetFrameName ?? string.Empty;
            if (target.Length == 0 || target.Equals("_self", StringComparison.OrdinalIgnoreCase)
                || target.Equals("_top", StringComparison.OrdinalIgnoreCase) || target.Equals("_parent", StringComparison.OrdinalIgnoreCase))
            {
                Navigate(url, null, null, postData, null);
                return;
            }

            var frame = CurrentDocument == null ? null : FindFrame(CurrentDocument, target);
            if (frame != null)
            {
                Task.Run(() => frame.ContentDocument = LoadDocument(url, postData, null, 1));
                return;
            }

            if (NewWindow2?.Invoke() is WebBrowserClass window)
            {
                window.Navigate(url, null, null, postData, null);
            }
        }

        private static FrameElement FindFrame(mshtml.Document document, string name)
        {
            foreach (var frame in document.FrameElements())
            {
                if (frame.GetAttribute("name") == name)
                {
                    return frame;
                }

                var inner = FindFrame(frame.ContentDocument, name);
                if (inner != null)
                {
                    return inner;
                }
            }

            return null;
        }

        private void Load(string url, byte[] postData, string headers, bool addToHistory)
        {
            int navigation;
            lock (_history)
            {
                navigation = ++_navigation;
            }

            var context = SynchronizationContext.Current;
            Busy = true;
            ReadyState = tagREADYSTATE.READYSTATE_LOADING;
            ProgressChange?.Invoke(0, 100);

            Task.Run(() => LoadDocument(url, postData, headers, 0)).ContinueWith(task =>
            {
                // The state changes at once, so a caller polling ReadyState sees the page loaded;
                // the events follow on the thread that navigated.
                Action raise;
                lock (_history)
                {
                    if (navigation != _navigation)
                    {
                        return;
                    }

                    raise = Apply(url, task, addToHistory);
                }

                if (context != null)
                {
                    context.Post(_ => raise(), null);
                }
                else
                {
                    raise();
                }
            });
        }

        /// <summary>Takes the loaded page (or the failure) as the browser's state; returns the raising of its events.</summary>
        private Action Apply(string url, Task<mshtml.Document> task, bool addToHistory)
        {
            if (task.IsFaulted)
            {
                var statusCode = StatusCode(task.Exception?.GetBaseException());
                ReadyState = CurrentDocument == null ? tagREADYSTATE.READYSTATE_UNINITIALIZED : tagREADYSTATE.READYSTATE_COMPLETE;
                Busy = false;
                return () =>
                {
                    ProgressChange?.Invoke(-1, 100);
                    NavigateError?.Invoke(url, statusCode);
                };
            }

            CurrentDocument = task.Result;
            LocationURL = url;
            if (addToHistory)
            {
                if (_historyIndex < _history.Count - 1)
                {
                    _history.RemoveRange(_historyIndex + 1, _history.Count - _historyIndex - 1);
                }

                _history.Add(url);
                _historyIndex = _history.Count - 1;
            }

            var canGoBack = _historyIndex > 0;
            var canGoForward = _historyIndex < _history.Count - 1;
            ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
            Busy = false;
            return () =>
            {
                NavigateComplete2?.Invoke(url);
                ProgressChange?.Invoke(-1, 100);
                DocumentComplete?.Invoke(url);
                CommandStateChange?.Invoke(CommandNavigateBack, canGoBack);
                CommandStateChange?.Invoke(CommandNavigateForward, canGoForward);
            };
        }

        /// <summary>The HTTP status of a refused request; otherwise the error's code.</summary>
        private static object StatusCode(Exception error)
        {
            if (error is WebException webError && webError.Response is HttpWebResponse response)
            {
                return (int)response.StatusCode;
            }

            return error?.HResult ?? 0;
        }

        private mshtml.Document LoadDocument(string url, byte[] postData, string headers, int depth)
        {
            var document = new mshtml.Document(url, this);
            document.Load(Fetch(url, postData, headers));
            if (depth < MaxFrameDepth)
            {
                foreach (var frame in document.FrameElements())
                {
                    var source = frame.GetAttribute("src");
                    if (string.IsNullOrEmpty(source))
                    {
                        continue;
                    }

                    var frameUrl = Uri.TryCreate(url, UriKind.Absolute, out var baseUri) && Uri.TryCreate(baseUri, source, out var resolved) ? resolved.ToString() : source;
                    try
                    {
                        frame.ContentDocument = LoadDocument(frameUrl, null, null, depth + 1);
                    }
                    catch (Exception)
                    {
                        // A frame that cannot be loaded stays blank, as the page around it loads.
                    }
                }
            }

            return document;
        }

        private static string Fetch(string url, byte[] postData, string headers)
        {
            if (string.IsNullOrEmpty(url) || url.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }

            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return File.ReadAllText(url);
            }

            if (uri.IsFile)
            {
                return File.ReadAllText(uri.LocalPath);
            }

            var request = (HttpWebRequest)WebRequest.Create(uri);
            foreach (var line in (headers ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }

                var name = line.Substring(0, colon).Trim();
                var value = line.Substring(colon + 1).Trim();
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    request.ContentType = value;
                }
                else
                {
                    request.Headers[name] = value;
                }
            }

            if (postData != null && postData.Length > 0)
            {
                request.Method = "POST";
                if (string.IsNullOrEmpty(request.ContentType))
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                }

                request.ContentLength = postData.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                }
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            {
                var encoding = Encoding.UTF8;
                if (!string.IsNullOrEmpty(response.CharacterSet))
                {
                    try
                    {
                        encoding = Encoding.GetEncoding(response.CharacterSet);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                using (var reader = new StreamReader(stream, encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}

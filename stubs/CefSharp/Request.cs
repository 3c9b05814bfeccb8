// Stand-in for CefSharp (not the original library): requests, resource handlers and the callbacks
// the handlers answer through.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace CefSharp
{
    public enum CefReturnValue
    {
        Continue,
        ContinueAsync,
        Cancel
    }

    public enum ResourceType
    {
        MainFrame,
        SubFrame,
        Xhr
    }

    public enum KeyType
    {
        RawKeyDown
    }

    [Flags]
    public enum CefEventFlags
    {
    }

    public interface IRequest
    {
        string Url { get; }

        string Method { get; }

        string ReferrerUrl { get; }

        NameValueCollection Headers { get; }

        IPostData PostData { get; }

        ResourceType ResourceType { get; }

        void SetHeaderByName(string name, string value, bool overwrite);
    }

    public interface IPostData
    {
        IList<IPostDataElement> Elements { get; }
    }

    public interface IPostDataElement
    {
        byte[] Bytes { get; }
    }

    /// <summary>A request the browser is about to make: a navigation of the main frame.</summary>
    internal class Request : IRequest
    {
        public Request(string url, ResourceType resourceType)
        {
            Url = url;
            ResourceType = resourceType;
        }

        public string Url { get; }

        public string Method => "GET";

        public string ReferrerUrl => null;

        public NameValueCollection Headers { get; } = new NameValueCollection();

        public IPostData PostData => null;

        public ResourceType ResourceType { get; }

        public void SetHeaderByName(string name, string value, bool overwrite)
        {
            if (overwrite)
            {
                Headers.Set(name, value);
            }
            else if (Headers[name] == null)
            {
                Headers.Add(name, value);
            }
        }
    }

    public interface ICallback : IDisposable
    {
        void Continue();

        void Cancel();
    }

    public interface IRequestCallback
    {
        void Cancel();
    }

    /// <summary>Answer of a resource handler about one request: cancelled or let through.</summary>
    internal class RequestCallback : IRequestCallback
    {
        public bool IsCancelled { get; private set; }

        public void Cancel()
        {
            IsCancelled = true;
        }
    }

    public interface IResourceHandler
    {
    }

    /// <summary>Serves a response from a stream; subclasses fill the response in ProcessRequestAsync.</summary>
    public class ResourceHandler : IResourceHandler
    {
        public ResourceHandler(string mimeType = "text/html")
        {
            MimeType = mimeType;
        }

        public NameValueCollection Headers { get; } = new NameValueCollection();

        public long? ResponseLength { get; set; }

        public string MimeType { get; set; }

        public string Charset { get; set; }

        public int StatusCode { get; set; } = 200;

        public Stream Stream { get; set; }

        public bool AutoDisposeStream { get; set; }

        public virtual CefReturnValue ProcessRequestAsync(IRequest request, ICallback callback)
        {
            callback.Continue();
            return CefReturnValue.Continue;
        }
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }

        public string FullPath { get; set; }

        public bool IsComplete { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback
    {
    }

    public interface IAuthCallback : IDisposable
    {
        void Continue(string username, string password);
    }

    public interface ISelectClientCertificateCallback
    {
        void Select(X509Certificate2 certificate);
    }
}

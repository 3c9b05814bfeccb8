using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ValnoLia.Client.BillPayment.ChromiumWizard.Models;
using CefSharp;

namespace ValnoLia.Client.BillPayment.ChromiumWizard.Handlers
{
    /// <summary>
    /// Replays a CEF request with HttpWebRequest and serves the buffered response with filtered
    /// headers. One instance handles a single request.
    /// </summary>
    public class ProxyResourceHandler : ResourceHandler
    {
        private List<IgnoreHeadersRule> _ignoreHeadersRules;
        private List<ChangeHeaderRule> _changeHeadersRules;
        public ProxyResourceHandler(List<IgnoreHeadersRule> ignoreHeadersRules, List<ChangeHeaderRule> changeHeadersRules) : base(mimeType: "text/html")
        {
            _ignoreHeadersRules = ignoreHeadersRules;
            _changeHeadersRules = changeHeadersRules;
        }

        public override CefReturnValue ProcessRequestAsync(IRequest request, ICallback callback)
        {
            // The work runs on the thread pool. CEF waits until callback.Continue. If anything
            // throws, the error goes to the console and the request is cancelled.
            Task.Run(async () =>
            {
                using (callback)
                {
                    HttpWebResponse webResponse = null;
                    try
                    {
                        var headers = new NameValueCollection(request.Headers);

                        var httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(request.Url);
                        // HttpWebRequest rejects these restricted headers in its Headers
                        // collection, so they are set through their properties.
                        httpWebRequest.UserAgent = headers["User-Agent"];
                        httpWebRequest.Accept = headers["Accept"];
                        httpWebRequest.ContentType = headers["Content-Type"];

                        httpWebRequest.Method = request.Method;
                        httpWebRequest.Referer = request.ReferrerUrl;

                        // Removed before the bulk add below, which would throw on restricted
                        // names.
                        headers.Remove("User-Agent");
                        headers.Remove("Accept");
                        headers.Remove("Content-Type");

                        httpWebRequest.Headers.Add(headers);

                        // Only the first post-data element is forwarded.
                        var data = request.PostData?.Elements.FirstOrDefault();

                        if (data != null)
                        {
                            // ContentLength must be set before the request stream is opened.
                            httpWebRequest.ContentLength = data.Bytes.Length;

                            using (var requestStream = httpWebRequest.GetRequestStream())
                            {
                                await requestStream.WriteAsync(data.Bytes, 0, data.Bytes.Length);
                            }
                        }

                        // GetResponseAsync throws WebException on 4xx and 5xx statuses, so those
                        // responses end in the catch.
                        webResponse = (await httpWebRequest.GetResponseAsync()) as HttpWebResponse;

                        var receiveStream = webResponse.GetResponseStream();

                        // ContentType throws on a missing Content-Type header, so the handler's
                        // default mime type is kept in that case.
                        var contentType = string.IsNullOrEmpty(webResponse.ContentType) ? null : new ContentType(webResponse.ContentType);

                        var mimeType = contentType?.MediaType ?? MimeType;
                        var charSet = contentType?.CharSet;

                        var statusCode = webResponse.StatusCode;
                        var responseHeaders = webResponse.Headers;

                        //We use a MemoryStream so we can seek, length of response header dependent
                        //on various factors include encoding and keep-alive, we don't support this
                        //in process and we should retain a reference to the stream for our lifetime
                        //parse it to read the response if handling a certain mime type.
                        //Many considerations will need to be taking account the dispose the MemoryStream
                        //in case you decided to do something like that.
                        //https://github.com/cefsharp/CefSharp/issues/1447
                        var memoryStream = new MemoryStream();
                        receiveStream.CopyTo(memoryStream);
                        receiveStream.Dispose();

                        //Always dispose IHttpWebResponse
                        webResponse.Dispose();

                        memoryStream.Position = 0;

                        //Reset the Headers Collection as it may have already been used
                        Headers.Clear();
                        Headers.Add(GetFilteredResponseHeaders(responseHeaders));
                        ResponseLength = memoryStream.Length;
                        MimeType = mimeType;
                        // Responses without a charset are served as UTF-8.
                        Charset = charSet ?? "UTF-8";
                        StatusCode = (int)statusCode;
                        Stream = memoryStream;
                        // The handler owns the MemoryStream from here and disposes it.
                        AutoDisposeStream = true;

                        callback.Continue();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        webResponse?.Dispose();
                        callback.Cancel();
                    }
                }
            });

            //Indicate that we're handling the Request Async
            return CefReturnValue.ContinueAsync;
        }

        /// <summary>
        /// Drops any header listed by an ignore rule, case-insensitively. Each remaining value then
        /// passes through every matching change rule in list order.
        /// </summary>
        private NameValueCollection GetFilteredResponseHeaders(NameValueCollection responseHeaders)
        {
            var result = new NameValueCollection();
            foreach (var key in responseHeaders.AllKeys)
            {
                if (_ignoreHeadersRules.Any(ignoreRule => ignoreRule.headers.Any(header => header.Equals(key, StringComparison.OrdinalIgnoreCase))))
                {
                    continue;
                }

                var values = responseHeaders.GetValues(key);
                if (values == null)
                {
                    continue;
                }

                var changeRules = _changeHeadersRules.Where(changeRule => changeRule.header.Equals(key, StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (string curr in values)
                {
                    var filteredValue = curr;

                    if (changeRules.Any())
                    {
                        // Each rule sees the previous rule's output. For example, with rules a→b
                        // then b→c, the value "a" ends as "c".
                        foreach (var changeRule in changeRules)
                        {
                            filteredValue = Regex.Replace(
                                filteredValue,
                                changeRule.fromPattern,
                                changeRule.to,
                                RegexOptions.IgnoreCase
                            );
                        }
                    }
                    result.Add(key, filteredValue);
                }
            }

            return result;
        }
    }
}

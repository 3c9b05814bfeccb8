using System;
using System.IO;
using System.Net;

namespace ValnoLia.Net.FTP
{
    /// <summary>
    /// One FTP login: the server, port and credentials, and the directory the file operations
    /// work in. Every command is a separate request on System.Net.FtpWebRequest.
    /// </summary>
    public class Session
    {
        private NetworkCredential _credentials;
        private FtpDirectory _currentDirectory;

        public Session()
        {
            Port = 21;
        }

        /// <summary>Sent before each command goes to the server.</summary>
        public event FtpCommandEventHandler CommandSent;

        /// <summary>Raised with the server's reply to each command.</summary>
        public event FtpResponseEventHandler ResponseReceived;

        /// <summary>Raised as the bytes of a transfer move.</summary>
        public event FtpFileEventHandler FileTransferProgress;

        /// <summary>Raised when an upload has ended.</summary>
        public event FtpFileEventHandler EndPutFile;

        /// <summary>Raised when a download has ended.</summary>
        public event FtpFileEventHandler EndGetFile;

        /// <summary>The host name or address of the server.</summary>
        public string Server { get; set; }

        public int Port { get; set; }

        /// <summary>Passive mode (the default) lets the transfers pass firewalls.</summary>
        public bool UsePassive { get; set; } = true;

        public bool IsConnected { get; private set; }

        /// <summary>
        /// The directory the operations work in; the login directory after Connect.
        /// </summary>
        public FtpDirectory CurrentDirectory
        {
            get
            {
                if (!IsConnected)
                    throw new FtpException("The FTP session is not connected.");
                return _currentDirectory;
            }
        }

        /// <summary>
        /// Logs in and reads the login directory. A refused login or an unreachable server
        /// throws FtpException and leaves the session closed.
        /// </summary>
        public void Connect(string userName, string password)
        {
            if (string.IsNullOrEmpty(Server))
                throw new FtpException("The FTP server is not set.");

            _credentials = new NetworkCredential(userName, password);
            IsConnected = false;
            FtpWebRequest request = CreateRequest("/", WebRequestMethods.Ftp.PrintWorkingDirectory);
            using (FtpWebResponse response = GetResponse(request))
            {
                IsConnected = true;
                _currentDirectory = new FtpDirectory(this, "/");
            }
        }

        /// <summary>
        /// Ends the session; the next operation needs a new Connect.
        /// </summary>
        public void Close()
        {
            IsConnected = false;
            _currentDirectory = null;
            _credentials = null;
        }

        internal FtpWebRequest CreateRequest(string path, string method)
        {
            UriBuilder uri = new UriBuilder(Uri.UriSchemeFtp, Server, Port);
            uri.Path = path;
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri.Uri);
            request.Method = method;
            request.Credentials = _credentials;
            request.UsePassive = UsePassive;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }

        /// <summary>
        /// Sends the request, raising CommandSent and ResponseReceived. A server refusal comes
        /// back as FtpException.
        /// </summary>
        internal FtpWebResponse GetResponse(FtpWebRequest request)
        {
            OnCommandSent(request.Method + " " + request.RequestUri.AbsolutePath);
            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                OnResponseReceived((int)response.StatusCode, response.StatusDescription);
                return response;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                if (response != null)
                {
                    OnResponseReceived((int)response.StatusCode, response.StatusDescription);
                    throw new FtpException(response.StatusDescription, ex);
                }
                throw new FtpException(ex.Message, ex);
            }
        }

        internal void OnCommandSent(string command)
        {
            FtpCommandEventHandler handler = CommandSent;
            if (handler != null)
                handler(this, new FtpCommandEventArgs(command));
        }

        internal void OnResponseReceived(int code, string response)
        {
            FtpResponseEventHandler handler = ResponseReceived;
            if (handler != null)
                handler(this, new FtpResponseEventArgs(code, response == null ? string.Empty : response.Trim()));
        }

        internal void OnFileTransferProgress(IFtpFileTransferArgs args)
        {
            FtpFileEventHandler handler = FileTransferProgress;
            if (handler != null)
                handler(this, args);
        }

        internal void OnEndPutFile(IFtpFileTransferArgs args)
        {
            FtpFileEventHandler handler = EndPutFile;
            if (handler != null)
                handler(this, args);
        }

        internal void OnEndGetFile(IFtpFileTransferArgs args)
        {
            FtpFileEventHandler handler = EndGetFile;
            if (handler != null)
                handler(this, args);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace ValnoLia.Net.FTP
{
    /// <summary>
    /// A directory on the server of a session, with the file operations done in it.
    /// </summary>
    public class FtpDirectory
    {
        private const int BufferSize = 8192;
        private readonly Session _session;

        internal FtpDirectory(Session session, string path)
        {
            _session = session;
            Path = path;
        }

        /// <summary>The absolute path on the server, always starting with "/".</summary>
        public string Path { get; private set; }

        /// <summary>
        /// Moves to the directory <paramref name="name"/> under <paramref name="parentPath"/>; an
        /// empty parent path takes the name as it is (an absolute name starts at the root, a
        /// relative one under the current directory). The directory must exist.
        /// </summary>
        public void ChangeDirectory(string parentPath, string name)
        {
            string target = Combine(string.IsNullOrEmpty(parentPath) ? Path : Combine(Path, parentPath), name ?? string.Empty);
            if (!target.EndsWith("/"))
                target += "/";

            // Listing the directory checks that it exists and can be read.
            FtpWebRequest request = _session.CreateRequest(target, WebRequestMethods.Ftp.ListDirectory);
            using (_session.GetResponse(request))
            {
            }
            Path = target;
        }

        /// <summary>
        /// The names in this directory.
        /// </summary>
        public IList<IFtpItem> GetItems()
        {
            List<IFtpItem> items = new List<IFtpItem>();
            FtpWebRequest request = _session.CreateRequest(Path, WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse response = _session.GetResponse(request))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                        continue;
                    // Some servers list the names with their path; keep the last part.
                    string name = line.Substring(line.LastIndexOf('/') + 1);
                    items.Add(new FtpItem(name, Combine(Path, name)));
                }
            }
            return items;
        }

        /// <summary>
        /// The item of this directory with the given name (case-sensitive, as the server names
        /// it), or null when there is none.
        /// </summary>
        public IFtpItem FindItem(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            foreach (IFtpItem item in GetItems())
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Deletes the file <paramref name="remoteFileName"/> of this directory.
        /// </summary>
        public void DeleteFile(string remoteFileName)
        {
            FtpWebRequest request = _session.CreateRequest(Combine(Path, remoteFileName), WebRequestMethods.Ftp.DeleteFile);
            using (_session.GetResponse(request))
            {
            }
        }

        /// <summary>
        /// Uploads the stream, from its current position, as <paramref name="remoteFileName"/> in
        /// this directory, raising FileTransferProgress as it goes and EndPutFile when it is done.
        /// </summary>
        public void PutFile(Stream source, string remoteFileName)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            long total = source.CanSeek ? source.Length - source.Position : -1;
            long sent = 0;
            FtpWebRequest request = _session.CreateRequest(Combine(Path, remoteFileName), WebRequestMethods.Ftp.UploadFile);
            _session.OnCommandSent(request.Method + " " + remoteFileName);
            try
            {
                using (Stream target = request.GetRequestStream())
                {
                    byte[] buffer = new byte[BufferSize];
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        target.Write(buffer, 0, read);
                        sent += read;
                        _session.OnFileTransferProgress(new FtpFileTransferArgs(null, remoteFileName, sent, total, null));
                    }
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    _session.OnResponseReceived((int)response.StatusCode, response.StatusDescription);
                }
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                if (response != null)
                    _session.OnResponseReceived((int)response.StatusCode, response.StatusDescription);
                throw new FtpException(response != null ? response.StatusDescription : ex.Message, ex);
            }

            _session.OnEndPutFile(new FtpFileTransferArgs(null, remoteFileName, sent, total, null));
        }

        /// <summary>
        /// Downloads <paramref name="remoteFileName"/> of this directory to
        /// <paramref name="localFileName"/>, overwriting it.
        /// </summary>
        public void GetFile(string localFileName, string remoteFileName)
        {
            long received = 0;
            FtpWebRequest request = _session.CreateRequest(Combine(Path, remoteFileName), WebRequestMethods.Ftp.DownloadFile);
            using (FtpWebResponse response = _session.GetResponse(request))
            using (Stream source = response.GetResponseStream())
            using (FileStream target = new FileStream(localFileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                long total = response.ContentLength;
                byte[] buffer = new byte[BufferSize];
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    target.Write(buffer, 0, read);
                    received += read;
                    _session.OnFileTransferProgress(new FtpFileTransferArgs(localFileName, remoteFileName, received, total, null));
                }
            }
        }

        /// <summary>
        /// Downloads in the background and calls <paramref name="callback"/> (and the session's
        /// EndGetFile) when the file is written. A failed download doesn't call the callback: the
        /// session's EndGetFile gets the error in its arguments.
        /// </summary>
        public void BeginGetFile(string localFileName, string remoteFileName, FtpFileEventHandler callback)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    GetFile(localFileName, remoteFileName);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                long length = error == null ? new FileInfo(localFileName).Length : 0;
                FtpFileTransferArgs args = new FtpFileTransferArgs(localFileName, remoteFileName, length, error == null ? length : -1, error);
                if (error == null && callback != null)
                    callback(_session, args);
                _session.OnEndGetFile(args);
            });
        }

        private static string Combine(string path, string name)
        {
            if (name.StartsWith("/"))
                return name;
            return path.EndsWith("/") ? path + name : path + "/" + name;
        }
    }
}

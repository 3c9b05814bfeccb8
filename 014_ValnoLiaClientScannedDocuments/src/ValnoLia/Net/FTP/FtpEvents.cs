using System;

namespace ValnoLia.Net.FTP
{
    /// <summary>
    /// A file transfer's state: the two file names and how far it got.
    /// </summary>
    public interface IFtpFileTransferArgs
    {
        string LocalFileName { get; }

        string RemoteFileName { get; }

        /// <summary>Bytes moved so far.</summary>
        long TransferredBytes { get; }

        /// <summary>The whole size in bytes, or -1 when it is not known.</summary>
        long TotalBytes { get; }

        /// <summary>The error that ended the transfer, or null when it went through.</summary>
        Exception Error { get; }
    }

    public delegate void FtpFileEventHandler(object sender, IFtpFileTransferArgs args);

    public delegate void FtpCommandEventHandler(object sender, FtpCommandEventArgs args);

    public delegate void FtpResponseEventHandler(object sender, FtpResponseEventArgs args);

    /// <summary>
    /// A command sent to the server.
    /// </summary>
    public class FtpCommandEventArgs : EventArgs
    {
        public FtpCommandEventArgs(string command)
        {
            Command = command;
        }

        public string Command { get; private set; }
    }

    /// <summary>
    /// The server's reply to a command.
    /// </summary>
    public class FtpResponseEventArgs : EventArgs
    {
        public FtpResponseEventArgs(int code, string response)
        {
            Code = code;
            Response = response;
        }

        public int Code { get; private set; }

        public string Response { get; private set; }
    }

    internal sealed class FtpFileTransferArgs : EventArgs, IFtpFileTransferArgs
    {
        internal FtpFileTransferArgs(string localFileName, string remoteFileName, long transferredBytes, long totalBytes, Exception error)
        {
            LocalFileName = localFileName;
            RemoteFileName = remoteFileName;
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
            Error = error;
        }

        public string LocalFileName { get; private set; }

        public string RemoteFileName { get; private set; }

        public long TransferredBytes { get; private set; }

        public long TotalBytes { get; private set; }

        public Exception Error { get; private set; }
    }
}

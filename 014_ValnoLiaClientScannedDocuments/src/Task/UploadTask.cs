namespace ValnoLia.Client.ScannedDocuments.Task
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    using ValnoLia.Net.FTP;
    using MelreVex.Security;
    using ValnoLia.Contract.ScannedDocuments;
    using ValnoLia.Wireless.Contract;

    using MelreVex.Wireless.Client;
    /// <summary>	
    /// Represents an operation, which will be processed in a sequence logic.
    /// </summary>
    internal class UploadTask : ValnoLia.Wireless.Contract.Task
    {
        #region UploadFile
        /// <summary>
        /// Information of a task.
        /// </summary>
        internal class UploadTaskInfo
        {
            private readonly int custID;
            private readonly int usr;
            private readonly int tID;
            private readonly string file;
            private readonly int rf;
            private readonly string nt;

            /// <summary>
            /// Initializes a new instance of UploadTaskInfo class with the specified customerID, userID, titleID, filePath, reference and notes
            /// </summary>
            /// <param name="customerID">Custommer ID.</param>
            /// <param name="userID">User ID.</param>
            /// <param name="titleID">Title ID.</param>
            /// <param name="filePath">File's name.</param>
            /// <param name="reference">Reference of added file.</param>
            /// <param name="note">Notes of added file.</param>
            internal UploadTaskInfo(int customerID, int userID, int titleID, string filePath, int reference, string note)
            {
                this.custID = customerID;
                this.usr = userID;
                this.tID = titleID;
                this.file = filePath;
                this.rf = reference;
                this.nt = note;
            }

            internal int CustomerID
            {
                get
                {
                    return this.custID;
                }
            }

            internal int UserID
            {
                get
                {
                    return this.usr;
                }
            }

            internal int TitleID
            {
                get
                {
                    return this.tID;
                }
            }

            internal string FilePath
            {
                get
                {
                    return this.file;
                }
            }

            internal int Reference
            {
                get
                {
                    return this.rf;
                }
            }

            internal string Notes
            {
                get
                {
                    return this.nt;
                }
            }
        }

        #endregion

        private readonly IConfig cfg;
        private readonly UploadTaskInfo info;
        private readonly Session ftpSession;

        /// <summary>
        /// Initializes a new instance of UploadTask class with the specified taskInfo, config
        /// </summary>
        /// <param name="taskInfo">Task's info.</param>
        /// <param name="config">Configurator.</param>
        internal UploadTask(UploadTaskInfo taskInfo, IConfig config) : base("Upload File to FTP site.")
        {
            this.info = taskInfo;
            this.cfg = config;

            this.ftpSession = new Session {
                Port = int.Parse(this.cfg.GetConfigurationParameter("Customer.FtpPort").ToString())
            };

            // Register for evenets.
            this.ftpSession.CommandSent += this.OnFtpCommand;
            this.ftpSession.ResponseReceived += this.OnFtpResponse;
            this.ftpSession.FileTransferProgress += this.OnFileProgress;
            this.ftpSession.EndPutFile += this.OnEndPutFile;
        }

        /// <summary>
        /// Handles the Command event of an FtpSession.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The command event arguments.</param>
        private void OnFtpCommand(object sender, FtpCommandEventArgs args)
        {
        }

        /// <summary>
        /// Handles the Response event of an FtpSession.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The response event arguments.</param>
        private void OnFtpResponse(object sender, FtpResponseEventArgs args)
        {
        }

        /// <summary>
        /// Handles the FileProgress event of FtpSession.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event args.</param>
        private void OnFileProgress(object sender, IFtpFileTransferArgs args)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Handles the EndPutFile event of Session.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event args.</param>
        private void OnEndPutFile(object sender, IFtpFileTransferArgs args)
        {
            this.ftpSession.Close();

            FileMetaDataSchema dataset = new FileMetaDataSchema();
            
            FileMetaDataSchema.FileMetaDataRow row = dataset.FileMetaData.NewFileMetaDataRow();
            row.ID = -1;
            row.CustomerID = this.info.CustomerID;
            row.File = args.RemoteFileName;
            row.FileExtension = new FileInfo(this.info.FilePath).Extension.TrimStart('.').ToUpper();
            row.DocumentTitleID = this.info.TitleID;
            row.Reference = this.info.Reference;
            row.UserLastID = this.info.UserID;
            row.CreatedTS = DateTime.Today.ToString("MM/dd/yyyy");
            row.Notes = this.info.Notes;

            dataset.FileMetaData.AddFileMetaDataRow(row);

            // Informing a server about uploaded file.
            try
            {
                if (SCDService.Instance != null)
                    SCDService.Instance.ServiceOperation<int>(o => o.ModifyFileData(dataset), null);
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        protected override void OnRunTask(object state)
        {
            bool uploaded = false;
            try
            {
                // Encrypt Inseted file
                using (Stream source = File.Open(this.info.FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Stream ss = DataHelper.Encrypt(source, true, 0);
                    ss.Position = 0;

                    // Set up the FTP Server's properties
                    string serv = this.cfg.GetConfigurationParameter("Customer.FtpServer").ToString();
                    string ipServ = serv.Contains("/")? serv.Substring(0, serv.IndexOf('/')) : serv;
                    this.ftpSession.Server = ipServ;
                    this.ftpSession.Server = ipServ;

                    this.ftpSession.Connect(this.cfg.GetConfigurationParameter("Customer.FtpUserName").ToString(),
                        this.cfg.GetConfigurationParameter("Customer.FtpPassword").ToString());

                    if (this.ftpSession.IsConnected && serv.Contains("/"))
                        this.ftpSession.CurrentDirectory.ChangeDirectory("", serv.Substring(serv.IndexOf('/')));

                    // Send file to CustomerFtpServer
                    FileInfo fileInfo = new FileInfo(this.info.FilePath);
                    this.ftpSession.CurrentDirectory.PutFile(ss, string.Format("{0}__{1}", fileInfo.Name, Guid.NewGuid().ToString()));
                    uploaded = true;
                }
            }
            finally
            {
                if (this.ftpSession.IsConnected)
                    this.ftpSession.Close();
                if (uploaded && this.info.FilePath.Contains("\\ValnoLia\\ScanTemp\\"))
                    File.Delete(this.info.FilePath);
            }
        }

        protected override bool OnVerify()
        {
            // Verify task info
            if (this.info == null)
            {
                this.error = "Task Info doesn't specified.";
                return false;
            }

            // Verify title info
            if (-1 == this.info.TitleID)
            {
                this.error = "Title doesn't specified.";
                return false;
            }

            // Verify file info
            if (string.Empty == this.info.FilePath)
            {
                this.error = "File for uploading doesn't specified.";
                return false;
            }

            if (!File.Exists(this.info.FilePath))
            {
                this.error = "File for uploading doesn't exists.";
                return false;
            }

            // Verify ftp server data
            if (this.cfg.GetConfigurationParameter("Customer.FtpServer") == null || string.Empty == this.cfg.GetConfigurationParameter("Customer.FtpServer").ToString())
            {
                this.error = "FTP server doesn't configurated properly.";
                return false;
            }

            return true;
        }
    }
}

namespace ValnoLia.Client.ScannedDocuments.Task
{
    using System;
    using System.Collections.Generic;

    using ValnoLia.Net.FTP;
    using ValnoLia.Wireless.Contract;

    /// <summary>
    /// Deletes the files of the given rows from the FTP site, then their metadata on the server.
    /// </summary>
    internal sealed class DeleteTask : ValnoLia.Wireless.Contract.Task
    {
        private readonly Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow[] rows;
        private MelreVex.Wireless.Contract.IObserver observer;
        private readonly object st;
        private readonly IConfig cfg;

        private readonly Session ftpSession;

        /// <summary>
        /// Initializes a new instance of the DeleteTask class with the specified rows, observer, state and configurator.
        /// </summary>
        /// <param name="rows">The metadata of the files to delete.</param>
        /// <param name="ob">The observer.</param>
        /// <param name="state">The state.</param>
        /// <param name="config">Configurator.</param>
        internal DeleteTask(Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow[] rows,
            MelreVex.Wireless.Contract.IObserver ob, object state, IConfig config) : base("Delete files hosted on FTP site.")
        {
            this.rows = rows;
            this.observer = ob;

            if (this.observer != null)
                this.observer.CloseEvent += new EventHandler(Observer_CloseEvent);

            this.st = state;
            this.cfg = config;

            this.ftpSession = new Session {
                Port = int.Parse(this.cfg.GetConfigurationParameter("Customer.FtpPort").ToString())
            };
        }

        protected override void OnRunTask(object state)
        {
            try
            {
                // Set up the FTP Server's properties
                string serv = this.cfg.GetConfigurationParameter("Customer.FtpServer").ToString();
                string ipServ = serv.Contains("/") ? serv.Substring(0, serv.IndexOf('/')) : serv;
                this.ftpSession.Server = ipServ;

                this.ftpSession.Connect(this.cfg.GetConfigurationParameter("Customer.FtpUserName").ToString(),
                    this.cfg.GetConfigurationParameter("Customer.FtpPassword").ToString());

                if (this.ftpSession.IsConnected && serv.Contains("/"))
                    this.ftpSession.CurrentDirectory.ChangeDirectory("", serv.Substring(serv.IndexOf('/')));

                // A file already gone from the site is not an error: its metadata is still removed.
                List<int> ids = new List<int>(this.rows.Length);
                foreach (Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow row in this.rows)
                {
                    if (this.ftpSession.CurrentDirectory.FindItem(row.File) != null)
                        this.ftpSession.CurrentDirectory.DeleteFile(row.File);
                    ids.Add(row.ID);
                }
                this.ftpSession.Close();

                // Informing a server about deleted files.
                SCDService.Instance.ServiceOperation(o => o.DeleteFileData(ids.ToArray()));

                if (this.observer != null)
                    this.observer.OnComplete(this.st);
            }
            catch (Exception ex)
            {
                this.error = ex.Message;
                this.ftpSession.Close();

                if (this.observer != null)
                    this.observer.OnError(this.error, new MelreVex.Wireless.WirelessException(ex));
            }
        }

        protected override bool OnVerify()
        {
            if (this.rows == null || this.rows.Length == 0)
            {
                this.error = "Information about deleting files doesn't specified at all.";
                return false;
            }

            // Verify ftp server data
            if (this.cfg.GetConfigurationParameter("Customer.FtpServer") == null ||
                string.Empty == this.cfg.GetConfigurationParameter("Customer.FtpServer").ToString())
            {
                this.error = "FTP server doesn't configurated properly.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the CloseEvent event of IObserver.
        /// </summary>
        private void Observer_CloseEvent(object sender, EventArgs e)
        {
            this.observer.CloseEvent -= new EventHandler(Observer_CloseEvent);
            this.observer = null;
        }
    }
}

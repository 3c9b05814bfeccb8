namespace ValnoLia.Client.ScannedDocuments.Task
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Diagnostics;

    using ValnoLia.Net.FTP;
    using MelreVex.Wireless.Client;
    using MelreVex.Security;
    using ValnoLia.Wireless.Contract;

    /// <summary>	
    /// Represents an operation, which will be processed in a sequence logic.
    /// </summary>
    internal sealed class OpenTask : ValnoLia.Wireless.Contract.Task
    {
        private readonly Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow r;
        private MelreVex.Wireless.Contract.IObserver observer;
        private readonly object st;
        private readonly IConfig cfg;

        private readonly Session ftpSession;

        /// <summary>
        /// Initializes a new instance of the OpenTask class with the specified row, observer, state and configurator.
        /// </summary>
        /// <param name="row">The metadata of the file to open.</param>
        /// <param name="ob">The observer.</param>
        /// <param name="state">The state.</param>
        /// <param name="config">Configurator.</param>
        internal OpenTask(Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow row, 
            MelreVex.Wireless.Contract.IObserver ob, object state, IConfig config) : base("Open file hosted on FTP site.")
        {
            this.r = row;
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
                string ipServ = serv.Contains("/")? serv.Substring(0, serv.IndexOf('/')) : serv;
                this.ftpSession.Server = ipServ;

                this.ftpSession.Connect(this.cfg.GetConfigurationParameter("Customer.FtpUserName").ToString(), 
                    this.cfg.GetConfigurationParameter("Customer.FtpPassword").ToString());

                if (this.ftpSession.IsConnected && serv.Contains("/"))
                    this.ftpSession.CurrentDirectory.ChangeDirectory("", serv.Substring(serv.IndexOf('/')));

                IFtpItem ftpItem = this.ftpSession.CurrentDirectory.FindItem(this.r.File);
                if (ftpItem == null)
                {
                    this.error = string.Format("File {0} doesn't found on FTP site.", this.r.File);
                    this.OnError(new ValnoLia.Wireless.Contract.ErrorEventArgs(this, TaskOperation.Execution, this.error));
                    return;
                }

                int iPos = r.File.IndexOf("__");

                string strFileOriginalName = string.Empty;
                if (-1 == iPos)
                    strFileOriginalName = r.File;
                else
                    strFileOriginalName = r.File.Substring(0, iPos);

                // Keep only the file name part, so the local copy is placed in the temporary folder.
                strFileOriginalName = Path.GetFileName(strFileOriginalName);
                if (string.IsNullOrEmpty(strFileOriginalName))
                {
                    this.error = string.Format("File {0} has no valid name.", this.r.File);
                    this.OnError(new ValnoLia.Wireless.Contract.ErrorEventArgs(this, TaskOperation.Execution, this.error));
                    return;
                }

                string filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\ValnoLia\\FtpTemp\\";

                // Verify this folder is exists, else its creating it.
                if (!Directory.Exists(filePath))
                    Directory.CreateDirectory(filePath);

                // Construct the new file path
                if (!File.Exists(filePath + strFileOriginalName))
                    filePath += strFileOriginalName;
                else
                    filePath = filePath + Directory.GetFiles(filePath, "*.*", SearchOption.TopDirectoryOnly).Length.ToString() + strFileOriginalName;

                this.ftpSession.CurrentDirectory.BeginGetFile(filePath, r.File, new FtpFileEventHandler(OnEndGetFile));
            }
            catch (Exception ex)
            {
                this.error = ex.Message;

                if (this.observer != null)
                    this.observer.OnError(this.error, new MelreVex.Wireless.WirelessException(ex));
            }
        }

        protected override bool OnVerify()
        {
            if (this.r == null)
            {
                this.error = "Information about opening files doesn't specified at all.";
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
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Observer_CloseEvent(object sender, EventArgs e)
        {
            this.observer.CloseEvent -= new EventHandler(Observer_CloseEvent);
            this.observer = null;
        }

        /// <summary>
        /// Handles the completion of the file download.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event args.</param>
        private void OnEndGetFile(object sender, IFtpFileTransferArgs args)
        {
            bool value = false;
            Stream decryp = null;

            try
            {
                using (Stream s1 = File.Open(args.LocalFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    decryp = DataHelper.Decrypt(s1, ref value);
                }

                using (FileStream stream = new FileStream(args.LocalFileName, FileMode.Truncate, FileAccess.Write, FileShare.Write))
                {
                    using (BinaryReader reader = new BinaryReader(decryp))
                    {
                        // Read blob back into byte array.
                        byte[] byteTempArray = reader.ReadBytes((int)reader.BaseStream.Length);
                        stream.Write(byteTempArray, 0, (int)reader.BaseStream.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                this.error = ex.Message;
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, error, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (this.observer != null)
                    this.observer.OnError(this.error, new MelreVex.Wireless.WirelessException(ex));

                return;
            }
            finally
            {
                if (decryp != null)
                    decryp.Close();
            }


            // Operate File
            if (this.OpenFile(args.LocalFileName) && this.observer != null)
                this.observer.OnComplete(this.st);
        }

        /// <summary>
        /// Open File by using default program associated with file extension.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>True if success, else False.</returns>
        private bool OpenFile(string filePath)
        {
            try
            {
                using (Process openJob = new Process {
                    StartInfo = {
                        FileName = filePath,
                        Verb = "open",
                        UseShellExecute = true,
                        WorkingDirectory = new FileInfo(filePath).Directory.FullName
                    }
                })
                {
                    openJob.Start();
                }
            }
            catch (Exception ex)
            {
                this.error = ex.Message;
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, error, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (this.observer != null)
                    this.observer.OnError(this.error, new MelreVex.Wireless.WirelessException(ex));

                return false;
            }

            return true;
        }
    }
}

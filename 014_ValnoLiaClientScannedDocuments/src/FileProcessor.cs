/*
 * Opens WinForms screens for adding customer files and editing their metadata, and handles
 * opening, printing and deleting files after a test FTP connection succeeds. Each of the three FTP
 * methods follows the same steps: check that the server and port settings exist and are not empty,
 * connect with the configured user name and password, and move to the path part of the server
 * setting if there is one. A failure at any of these steps shows an error dialog and returns
 * without doing any work. The session is always closed before any work starts. Open and print
 * queue one task per row on the shared TaskManager instance and then start it, while delete builds
 * a single task for all rows and calls RunTask on it directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ValnoLia.Wireless.Client;
using ValnoLia.Contract.ScannedDocuments;
using ValnoLia.Client.ScannedDocuments.Task;
using ValnoLia.Wireless.Contract;
using ValnoLia.Net.FTP;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;
using WirelessClient;
using TaskManager = ValnoLia.Wireless.Client.TaskManager;


namespace ValnoLia.Client.ScannedDocuments
{
    public sealed class FileProcessor
    {
        /// <summary>
        /// Passes the arguments straight to a new screen; Show is modeless, so this returns at once
        /// and the screen takes over the observer and state.
        /// </summary>
        public void AddCustomerFile(int customerID, IObserver observer,  object state, int[] tranIDs)
        {
            AddFilesScreen addScreen = new AddFilesScreen(customerID, observer, state,tranIDs);
            addScreen.Show();
        }
        /// <summary>
        /// Same pattern as AddCustomerFile: the row, observer and state go to the edit screen, and
        /// the method returns once the form is shown.
        /// </summary>
        public void OpenProfileEditor(FileMetaDataSchema.FileMetaDataRow row,
            IObserver ob, object state)
        {
            EditMetaDataScreen editScreen = new EditMetaDataScreen(row, ob, state);

            editScreen.Show();
        }
        public void OpenCustomerFile(FileMetaDataSchema.FileMetaDataRow[] rows, 
            IObserver ob, object state)
        {
            // The null check must come before the empty-string check below, because that check
            // calls ToString on the same value and would throw on null.
            if (Config.GetConfigurationParameter("Customer.FtpServer") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only an exact empty string is rejected here; a value of spaces passes and fails
            // later at connect time, where the catch blocks handle it.
            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpServer").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Config.GetConfigurationParameter("Customer.FtpPort") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The port is checked the same way as the server, with its own message so the user
            // knows which setting to correct.
            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpPort").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Declared here but assigned only after the connection test succeeds, so no config
            // object is built when the method returns early.
            IConfig config;
            Session session = new Session();
            
            // This parse is outside the try block, so a non-numeric port such as "21a" throws to
            // the caller and does not show a dialog.
            session.Port = int.Parse(Config.GetConfigurationParameter("Customer.FtpPort").ToString());

            string serverAddr = Config.GetConfigurationParameter("Customer.FtpServer").ToString();
            // Everything before the first slash is the host. For "host/scans/in" the session
            // connects to "host", and "/scans/in" (slash included) is used below as the directory.
            // With no slash, the whole value is the host.
            string ftpServer=serverAddr.Contains("/") ? serverAddr.Substring(0,serverAddr.IndexOf('/')) : serverAddr;

            session.Server = ftpServer;
            try
            {
                // The user name and password are not null-checked; a missing one throws a
                // NullReferenceException inside the try, and the general catch reports it.
                session.Connect(Config.GetConfigurationParameter("Customer.FtpUserName").ToString(),
                    Config.GetConfigurationParameter("Customer.FtpPassword").ToString());

                // The directory change runs only when a path was given and the connection is up;
                // an error while changing directory falls into the same catch blocks as a connect
                // failure.
                if (session.IsConnected && serverAddr.Contains("/"))
                {
                    session.CurrentDirectory.ChangeDirectory(
                        string.Empty,
                        serverAddr.Substring(serverAddr.IndexOf('/')));

                    
                }

            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Socket errors, such as a host that cannot be reached or a refused port, get
                // their own message prefix. This catch and the FtpException catch must stay above
                // the general Exception catch, because C# does not allow a specific catch after a
                // broader one.
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp connection error occured: "
                    + ex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
                
            }
            catch (FtpException fex)
            {
                // FTP protocol errors from the session, such as rejected credentials, are reported
                // with the library's message.
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + fex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + e.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after a success and after every return in the catches, so the test session
                // is always closed. The session is not passed to any task.
                session.Close();
            }
            // Reached only when the connection test passed; every task created below shares this
            // one config object.
            config = new WirelessConfig();
             
            
            // One OpenTask per selected row. An empty array queues nothing, but Start is still
            // called. A null array throws here, after the connection test.
            for (int i = 0; i < rows.Length; i++)
            {
                OpenTask ot = new OpenTask(rows[i], ob, state, config);
                TaskManager.Instance.AddTask(ot);
            }

            // Start is called only after all tasks are queued, so the whole selection is in the
            // queue before any task begins.
            TaskManager.Instance.Start();
        }
        /// <summary>
        /// Same validation and connection test as OpenCustomerFile; only the type of queued task
        /// differs.
        /// </summary>
        public void PrintCustomerFile(FileMetaDataSchema.FileMetaDataRow[] rows,
            IObserver ob, object state)
        {
            if (Config.GetConfigurationParameter("Customer.FtpServer") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpServer").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Config.GetConfigurationParameter("Customer.FtpPort") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpPort").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            IConfig config;
            Session session = new Session();

            // As in the open path, a port that cannot be parsed throws before the try block.
            session.Port = int.Parse(Config.GetConfigurationParameter("Customer.FtpPort").ToString());

            string serverAddr = Config.GetConfigurationParameter("Customer.FtpServer").ToString();
            // Splits the host from the optional directory path at the first slash, exactly as in
            // the open path.
            string ftpServer = serverAddr.Contains("/") ? serverAddr.Substring(0, serverAddr.IndexOf('/')) : serverAddr;

            session.Server = ftpServer;
            try
            {
                session.Connect(Config.GetConfigurationParameter("Customer.FtpUserName").ToString(),
                    Config.GetConfigurationParameter("Customer.FtpPassword").ToString());

                if (session.IsConnected && serverAddr.Contains("/"))
                {
                    session.CurrentDirectory.ChangeDirectory(
                        string.Empty,
                        serverAddr.Substring(serverAddr.IndexOf('/')));


                }

            }
            catch (System.Net.Sockets.SocketException ex)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp connection error occured: "
                    + ex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            catch (FtpException fex)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + fex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + e.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closes the test session on every path before any print task is created.
                session.Close();
            }
            config = new WirelessConfig();


            for (int i = 0; i < rows.Length; i++)
            {
                // One PrintTask per row, all sharing the config and the caller's observer and
                // state.
                PrintTask pt = new PrintTask(rows[i], ob, state, config);
                TaskManager.Instance.AddTask(pt);
            }
            // Starts the shared manager once every row is queued.
            TaskManager.Instance.Start();
        }
        /// <summary>
        /// Runs the same validation and connection test, but hands all rows to a single task
        /// instead of queuing one task per row.
        /// </summary>
        public void DeleteCustomerFile(FileMetaDataSchema.FileMetaDataRow[] rows, IObserver ob, object state)
        {
            if (Config.GetConfigurationParameter("Customer.FtpServer") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpServer").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Config.GetConfigurationParameter("Customer.FtpPort") == null)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (string.Empty == Config.GetConfigurationParameter("Customer.FtpPort").ToString())
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ErDepFtpPortSetCorrectlyMessage),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            // No IConfig is declared at this point; the config is created only after the
            // connection test, at the DeleteTask call below.
            Session session = new Session();

            session.Port = int.Parse(Config.GetConfigurationParameter("Customer.FtpPort").ToString());

            string serverAddr = Config.GetConfigurationParameter("Customer.FtpServer").ToString();
            string ftpServer = serverAddr.Contains("/") ? serverAddr.Substring(0, serverAddr.IndexOf('/')) : serverAddr;

            session.Server = ftpServer;
            try
            {
                session.Connect(Config.GetConfigurationParameter("Customer.FtpUserName").ToString(),
                    Config.GetConfigurationParameter("Customer.FtpPassword").ToString());

                if (session.IsConnected && serverAddr.Contains("/"))
                {
                    session.CurrentDirectory.ChangeDirectory(
                        string.Empty,
                        serverAddr.Substring(serverAddr.IndexOf('/')));


                }

            }
            catch (System.Net.Sockets.SocketException ex)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp connection error occured: "
                    + ex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            catch (FtpException fex)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + fex.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, "Ftp Error occured: "
                    + e.Message,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closes the test session before any delete work starts, including when a catch
                // returned early.
                session.Close();
            }
            IConfig config = new WirelessConfig();


            // The whole array goes to one task, so every row in the selection is handled by that
            // one object.
            DeleteTask task = new DeleteTask(rows, ob, state, config);
            // RunTask is called on the calling thread and not through TaskManager, so this method
            // returns only after RunTask returns.
            task.RunTask();

        }

    }
}

/*
 * Opens the CRM main, filter and template wizards and the template editor from the client
 * interface. Each wizard method shows its form on the calling UI thread and pumps messages until
 * the form is visible. It then starts a background thread that passes the form as an IWizard to
 * the matching controller, and keeps pumping messages in 10 ms steps until that thread ends. The
 * filter and template methods read the form's DialogResult only after that, so the result reflects
 * what the controller and pages left in it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Client;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Client.CRM.MainScreen;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.Client.CRM.TemplateWizard;
using ValnoLia.CRM.Contract;
using wscommon;
using ValnoLia.Documents.Client.Common;

namespace ValnoLia.Client.CRM
{
    public class CRMComponent
    {
        
        #region Public methods used by Client.Interface

        /// <summary>
        /// Only the main wizard checks the permission item first. NoAccess and ReadOnly each show a
        /// message and return without opening anything.
        /// </summary>
        public void OpenCRMWizard()
        {
            Accessible accessible = WirelessClient.ApplicationClient.ItemPermission("M0050");
            if (accessible == Accessible.NoAccess)
            {
                MessageBox.Show(Resources.CRMWizardHasNoPermissions, WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (accessible == Accessible.ReadOnly)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.HaveNoPermissionToEdit),
                    WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The form must be shown before the controller thread starts, since WaitForTheWizard
            // blocks until Visible is true.
            CRMScreenWizard main = new CRMScreenWizard();
            main.Show();

            WaitForTheWizard(main);

            try
            {
                // The controller runs on its own thread while this thread keeps processing window
                // messages, so the form stays responsive while the controller waits. As a
                // background thread it does not keep the process alive. Exceptions thrown inside
                // the controller are caught on that thread and never reach the catch below.
                Thread thread = new Thread(new ParameterizedThreadStart(MainWizardThread));
                thread.IsBackground = true;
                thread.Start(main);
                WaitForTheController(thread);
            }
            catch ( Exception e )
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// Thread entry point; obj is the wizard form that was passed to Start.
        /// </summary>
        private void MainWizardThread(object obj)
        {
            try
            {
                MainScreen.Controller controller = new MainScreen.Controller();
                controller.Invoke(obj as IWizard);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        public bool OpenFilterWizard( int filterid )
        {
            FilterScreenWizard wizard = new FilterScreenWizard();
            wizard.ObjectID = filterid;
            wizard.Show();

            WaitForTheWizard(wizard);

            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(FilterWizardThread));
                thread.IsBackground = true;
                thread.Start(wizard);
                WaitForTheController(thread);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return false;
            }
            // True only when the form ended with DialogResult.OK, which WizardPageBase.ClickButton
            // sets for the Finish button; Cancel, Ignore or no result give false.
            return wizard.DialogResult == DialogResult.OK;
        }

        private void FilterWizardThread(object obj)
        {
            try
            {
                FilterScreen.Controller controller = new FilterScreen.Controller();
                controller.Invoke(obj as IWizard);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// Returns null when starting or waiting on the controller throws, or when the wizard did
        /// not end with OK; otherwise the slip is read from the form.
        /// </summary>
        internal TemplateWizard.TemplateWizard.TemplateWizardSlip OpenTemplateWizard()
        {
            TemplateWizard.TemplateWizard wizard = new TemplateWizard.TemplateWizard();
            wizard.Show();

            WaitForTheWizard(wizard);

            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(TemplateWizardThread));
                thread.IsBackground = true;
                thread.Start(wizard);
                WaitForTheController(thread);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return null;
            }
            if (wizard.DialogResult != DialogResult.OK)
                return null;
            return wizard.GetWizardSlip();
        }

        private void TemplateWizardThread(object obj)
        {
            try
            {
                TemplateWizard.Controller controller = new TemplateWizard.Controller();
                controller.Invoke(obj as IWizard);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// Unlike the wizards, the editor is shown without a controller thread or any waiting, and
        /// the open form is handed back to the caller.
        /// </summary>
        internal TemplateEditorFrameForm OpenTemplateEditor( CRMFilters.TemplatesRow template )
        {
            TemplateEditorFrameForm form = new TemplateEditorFrameForm(template);            
            form.Show();
            return form;
        }

        #endregion


        #region Routines to support the synchronization of the wizard thread and the controller thread

        object _syncRootWizardMain = new object();

        object _syncObject = new object();

        /// <summary>
        /// Polls on the UI thread: every 10 ms it processes pending messages so the form can finish
        /// showing, and it leaves once the form is non-null and visible.
        /// </summary>
        private void WaitForTheWizard(Form wizard)
        {
            while (true)
            {
                Thread.Sleep(10);
                Application.DoEvents();

                lock (_syncObject)
                {
                    if (wizard != null && wizard.Visible == true)
                        break;
                }
            }
             
        }

        /// <summary>
        /// Same polling as WaitForTheWizard, but it leaves when the controller thread is no longer
        /// alive; DoEvents lets the wizard form handle input meanwhile.
        /// </summary>
        private void WaitForTheController(Thread thread)
        {
            while (true)
            {
                Thread.Sleep(10);
                Application.DoEvents();

                lock (_syncObject)
                {
                    if (!thread.IsAlive)
                        break;
                }
            }

        }
        
        #endregion

    }
}

/*
 * Process-wide singleton that connects the client to its SessionManager and turns session events
 * into user-facing actions. The static field _global builds the single instance when the class is
 * first used. The private constructor creates the consumer profile and session manager, sets up
 * localization and grid resource strings, reads the ShowException setting and subscribes to the
 * session events. Remote-call errors go to _sessionManager_RemoteCallError. A timeout there raises
 * BeforeRemoteCallTimeoutError, and if no handler cancels, RemoteCallTimeoutError follows; the
 * class itself listens to that event to show the timeout message.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Configuration;

using MelreVex.Wireless.Security.Client;
using MelreVex.Wireless.Client.Forms;
using MelreVex.Wireless.Client.Exceptions;

namespace MelreVex.Wireless.Client
{
    public class WirelessSystemDomain
    {
        public event BeforeTimeoutExceptionHandler BeforeRemoteCallTimeoutError;
        public event TimeoutExceptionHandler RemoteCallTimeoutError;

        const string key_ShowRemoteCallException = "ShowException";
        /// <summary>
        /// It must stay declared above _global: static initializers run in textual order, so the
        /// false written here comes before the constructor that may set it to true.
        /// </summary>
        static bool _IsShowCallException = false;
        public static bool IsShowException
        {
            get { return _IsShowCallException; }
        }
        private WirelessSystemDomain()
        {
            _consumerProfile = new ConsumerProfile();
            // The handler returns null, which tells the runtime that this handler did not resolve
            // the requested assembly.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            _sessionManager = new SessionManager();
            _sessionManager.UserWasDisconnectedFromServer += new EventHandler(_sessionManager_UserWasDisconnectedFromServer);

            _sessionManager.LocalizationHelper.Init(Config.CURRENTLANGUAGE);
            #region Infragistics Resource Customier

            Infragistics.Shared.ResourceCustomizer customizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;

            //To customize the tool tip
            customizer.SetCustomizedString("ColumnChooserButtonToolTip", Properties.Resource.ColumnChooserDialogCaption);

            //To customize the custom dialog caption
            customizer.SetCustomizedString("ColumnChooserDialogCaption", Properties.Resource.ColumnChooserDialogCaption);

            #endregion

            try
            {
                // bool.Parse throws on a missing key (null) or on text other than "true" or
                // "false" in any case; the empty catch then leaves the flag false.
                _IsShowCallException = bool.Parse(ConfigurationManager.AppSettings[key_ShowRemoteCallException]);
            }
            catch
            {
            }
            _sessionManager.RemoteCallError += new MelreVex.Wireless.Security.Client.ExceptionHandler(_sessionManager_RemoteCallError);
            // The class subscribes to its own event, so the default timeout message is just one
            // handler; cancelling the before-event suppresses it.
            this.RemoteCallTimeoutError += new TimeoutExceptionHandler(WirelessSystemDomain_RemoteCallTimeoutError);
        }

        /// <summary>
        /// The instance is created by the static initializer, so any failure in the constructor
        /// surfaces as a type initialization error when the class is first touched.
        /// </summary>
        private static WirelessSystemDomain _global = new WirelessSystemDomain();
        public static WirelessSystemDomain CurrentWirelessDomain
        {
            get { return _global; }
        }


        private SessionManager _sessionManager;
        public SessionManager SessionManager
        {
            get { return _sessionManager; }
        }

        private void _sessionManager_RemoteCallError(object sender, ExceptionEventArgs e)
        {
            // When enabled, the detailed dialog appears for every remote error, on top of the
            // specific message that follows.
            if (IsShowException)
            {
                SystemErrorDialog.ShowException(e.Exception);
            }

            // The type tests are separate ifs rather than else-if, so each one that matches runs
            // its own reaction.
            if (e.Exception is ServerTimeoutException)
            {
                this.OnTimeoutException((ServerTimeoutException)e.Exception);
            }
            if (e.Exception is ServerIsUnavailableException || e.Exception is ServiceUnavailableException)
            {
                MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.SYS_BUSINESSSERVER_NOTAVAILABLE));
            }
            if (e.Exception is SessionUnavailableException)
            {
                // Logging off comes before the message box, so the user sees the session-lost
                // notice after the logoff action has run.
                ActionManager.Instance.FireAction("logoff");
                MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.SESSION_MANAGER_ERROR_SESSIONWASLOST));
            }
        }

        private void OnTimeoutException(MelreVex.Wireless.Client.Exceptions.ServerTimeoutException ste)
        {
            BeforeTimeoutExceptionHandler callHandler = this.BeforeRemoteCallTimeoutError;
            BeforeTimeoutExceptionEventArgs args = new BeforeTimeoutExceptionEventArgs(ste);
            if (callHandler != null)
            {
                // An exception from any before-handler is traced and swallowed, so the timeout
                // flow goes on; handlers later in the invocation list are skipped, but a Cancel
                // already set is kept.
                try
                {
                    callHandler(this, args);
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
            // Cancel is read from the same args object passed to every before-handler, so any one
            // of them can stop the timeout event.
            if (!args.Cancel)
            {
                TimeoutExceptionHandler handler = this.RemoteCallTimeoutError;
                if (handler != null)
                {
                    handler(this, new TimeoutExceptionEventArgs(ste));
                }
            }
        }

        void _sessionManager_UserWasDisconnectedFromServer(object sender, EventArgs e)
        {
            // All forms are closed before logoff fires, and the message box is then owned by the
            // main form.
            FormManagerHelper.CloseForms(true);
            ActionManager.Instance.FireAction("logoff");
            MessageBoxEx.ShowException(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.SESSION_MANAGER_ERROR_SESSIONWASLOST));
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return null;
        }

        private ConsumerProfile _consumerProfile;
        public ConsumerProfile WirelessConsumnerProfile
        {
            get { return _consumerProfile; }
        }

        /// <summary>
        /// Default handler of RemoteCallTimeoutError, attached in the constructor.
        /// </summary>
        void WirelessSystemDomain_RemoteCallTimeoutError(object sender, TimeoutExceptionEventArgs e)
        {
            MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.SYS_REMOTECALL_TIMEOUTEXCEPTION));
        }


    }
}

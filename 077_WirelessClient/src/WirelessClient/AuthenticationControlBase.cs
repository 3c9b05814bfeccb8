using System;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages;

namespace WirelessClient
{
    /// <summary>
    /// One way of signing in (user name and password, swipe card) on the login and lock screens.
    /// The control collects the credentials and builds the matching logon request; the screens
    /// hand that request to the session manager. UserAuthenticationProviderContainer keeps one
    /// control active at a time.
    /// </summary>
    public abstract class AuthenticationControlBase : UserControl
    {
        private bool _isActive;

        /// <summary>
        /// Raised when the control becomes the active sign-in method.
        /// </summary>
        public event EventHandler Activated;

        /// <summary>
        /// Raised whenever the typed or swiped data changes.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Raised when the user ends the input with Enter while the data is valid.
        /// </summary>
        public event EventHandler FireLogon;

        /// <summary>
        /// Whether this is the sign-in method in use. Setting it to true raises Activated.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive == value)
                    return;
                _isActive = value;
                if (_isActive)
                    OnActivated(EventArgs.Empty);
            }
        }

        /// <summary>
        /// True when the control holds enough data to send a logon request.
        /// </summary>
        public abstract bool IsDataValid { get; }

        /// <summary>
        /// Builds the logon request from the data the user entered, with this client's key and
        /// version.
        /// </summary>
        public LogonRequestBase GetLogonRequest()
        {
            // The logon thread asks for the request too, so the controls are read on their own
            // thread.
            if (InvokeRequired)
                return (LogonRequestBase)Invoke(new Func<LogonRequestBase>(GetLogonRequest));

            LogonRequestBase request = CreateLogonRequest(Config.ClientIdentity);
            request.ClientKey = Config.ClientIdentity;
            request.ClientVersion = Config.VersionRelease;
            return request;
        }

        /// <summary>
        /// Tells the user the server refused the credentials and clears what must be entered again.
        /// </summary>
        public void ShowSecurityDataWrong()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowSecurityDataWrong));
                return;
            }
            OnSecurityDataWrong();
        }

        protected abstract LogonRequestBase CreateLogonRequest(string clientIdentity);

        protected abstract void OnSecurityDataWrong();

        protected virtual void OnActivated(EventArgs e)
        {
            if (Activated != null)
                Activated(this, e);
        }

        protected virtual void OnDataChanged(EventArgs e)
        {
            if (DataChanged != null)
                DataChanged(this, e);
        }

        protected virtual void OnFireLogon(EventArgs e)
        {
            if (FireLogon != null)
                FireLogon(this, e);
        }

        /// <summary>
        /// Entering any field of the control makes it the active sign-in method.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            IsActive = true;
        }

        /// <summary>
        /// Handler for the last field: Enter with valid data asks for the logon.
        /// </summary>
        protected void LastField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && IsDataValid)
            {
                e.Handled = true;
                OnFireLogon(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handler for every field's TextChanged.
        /// </summary>
        protected void Field_TextChanged(object sender, EventArgs e)
        {
            OnDataChanged(EventArgs.Empty);
        }
    }
}

using System;
using System.Collections.Generic;

using MelreVex.Wireless.Contract.Security.Messages;

namespace WirelessClient
{
    /// <summary>
    /// Holds the sign-in methods of a login or lock screen (by index in the order added) and keeps
    /// exactly one of them active: activating one deactivates the others. It passes on the active
    /// control's logon request, its data state and its request to log on.
    /// </summary>
    public class UserAuthenticationProviderContainer
    {
        private readonly List<AuthenticationControlBase> _providers = new List<AuthenticationControlBase>();

        /// <summary>
        /// Raised when the active control asks for the logon (Enter after valid data).
        /// </summary>
        public event EventHandler FireLogon;

        /// <summary>
        /// Raised when the active control's data changes or another control becomes active.
        /// </summary>
        public event SecurityDataStateChangedEventHandler SecurityDataStateChanged;

        public void Add(AuthenticationControlBase provider)
        {
            if (provider == null || _providers.Contains(provider))
                return;
            _providers.Add(provider);
            provider.Activated += new EventHandler(Provider_Activated);
            provider.DataChanged += new EventHandler(Provider_DataChanged);
            provider.FireLogon += new EventHandler(Provider_FireLogon);
            // A control that is already active keeps the others inactive.
            if (provider.IsActive)
                Provider_Activated(provider, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches and forgets every control.
        /// </summary>
        public void Clear()
        {
            foreach (AuthenticationControlBase provider in _providers)
            {
                provider.Activated -= new EventHandler(Provider_Activated);
                provider.DataChanged -= new EventHandler(Provider_DataChanged);
                provider.FireLogon -= new EventHandler(Provider_FireLogon);
            }
            _providers.Clear();
        }

        /// <summary>
        /// The active control, or null when none is active.
        /// </summary>
        public AuthenticationControlBase ActiveProvider
        {
            get
            {
                foreach (AuthenticationControlBase provider in _providers)
                {
                    if (provider.IsActive)
                        return provider;
                }
                return null;
            }
        }

        /// <summary>
        /// Makes the control at index (order of Add) the active one.
        /// </summary>
        public void SetActive(int index)
        {
            if (index < 0 || index >= _providers.Count)
                throw new ArgumentOutOfRangeException("index");
            AuthenticationControlBase provider = _providers[index];
            if (provider.IsActive)
                Provider_Activated(provider, EventArgs.Empty);
            else
                provider.IsActive = true;
        }

        /// <summary>
        /// The logon request built from the active control, or null when none is active.
        /// </summary>
        public LogonRequestBase GetActiveLogonRequest()
        {
            AuthenticationControlBase provider = ActiveProvider;
            return (provider == null) ? null : provider.GetLogonRequest();
        }

        /// <summary>
        /// Tells the user, through the active control, that the credentials were refused.
        /// </summary>
        public void ShowSecurityDataWrong()
        {
            AuthenticationControlBase provider = ActiveProvider;
            if (provider != null)
                provider.ShowSecurityDataWrong();
        }

        /// <summary>
        /// Disables every control while a logon runs.
        /// </summary>
        public void LockContainer()
        {
            SetEnabled(false);
        }

        public void UnlockContainer()
        {
            SetEnabled(true);
        }

        private void SetEnabled(bool enabled)
        {
            foreach (AuthenticationControlBase provider in _providers)
            {
                if (provider.InvokeRequired)
                    provider.Invoke(new Action<bool>(value => provider.Enabled = value), enabled);
                else
                    provider.Enabled = enabled;
            }
        }

        private void Provider_Activated(object sender, EventArgs e)
        {
            foreach (AuthenticationControlBase provider in _providers)
            {
                if (provider != sender)
                    provider.IsActive = false;
            }
            OnSecurityDataStateChanged(((AuthenticationControlBase)sender).IsDataValid);
        }

        private void Provider_DataChanged(object sender, EventArgs e)
        {
            AuthenticationControlBase provider = (AuthenticationControlBase)sender;
            if (provider.IsActive)
                OnSecurityDataStateChanged(provider.IsDataValid);
        }

        private void Provider_FireLogon(object sender, EventArgs e)
        {
            if (((AuthenticationControlBase)sender).IsActive && FireLogon != null)
                FireLogon(this, EventArgs.Empty);
        }

        private void OnSecurityDataStateChanged(bool isValid)
        {
            if (SecurityDataStateChanged != null)
                SecurityDataStateChanged(new SecurityDataStateChangedEventArgs(isValid));
        }
    }
}

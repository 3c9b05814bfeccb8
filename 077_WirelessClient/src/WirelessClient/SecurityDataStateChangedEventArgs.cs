using System;

namespace WirelessClient
{
    /// <summary>
    /// Raised by UserAuthenticationProviderContainer when the data of the active authentication
    /// control changes; the sign-in screens enable their Login button from IsValid.
    /// </summary>
    public delegate void SecurityDataStateChangedEventHandler(SecurityDataStateChangedEventArgs e);

    /// <summary>
    /// Tells whether the active authentication control holds enough data for a logon request.
    /// </summary>
    public class SecurityDataStateChangedEventArgs : EventArgs
    {
        private readonly bool _isValid;

        public SecurityDataStateChangedEventArgs(bool isValid)
        {
            _isValid = isValid;
        }

        public bool IsValid
        {
            get { return _isValid; }
        }
    }
}

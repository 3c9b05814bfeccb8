/*
 * Holds the device MEID used by the browser services; it starts as an empty string and the setter
 * stores any value, including null.
 */
using System.Diagnostics;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    [DebuggerDisplay("{SessionId} - {URL}")]
    public class WebBrowserSiteDocument
    {
        #region -   Fields   -

        // Default values
        string _meid = string.Empty;

        #endregion -   Fields   -

        #region -   Properties   -

        public string MEID
        {
            get { return this._meid; }
            set { this._meid = value; }
        }

        #endregion -   Properties   -
    }
}

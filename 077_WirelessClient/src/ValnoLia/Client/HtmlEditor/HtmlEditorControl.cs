using System;
using System.Windows.Forms;

namespace ValnoLia.Client.HtmlEditor
{
    /// <summary>
    /// An editor of an HTML fragment (a product's summary): the fragment is shown in an editable
    /// browser body, and InnerHtml / InnerText read and replace the body's content.
    /// </summary>
    public class HtmlEditorControl : UserControl
    {
        private const string EmptyBody = "<p><br></p>";

        private readonly WebBrowser _browser;
        private string _pendingHtml;
        private bool _documentReady;
        private bool _fixUnknownWirelessBug;

        public HtmlEditorControl()
        {
            _browser = new WebBrowser();
            _browser.Dock = DockStyle.Fill;
            _browser.AllowWebBrowserDrop = false;
            _browser.IsWebBrowserContextMenuEnabled = false;
            _browser.ScriptErrorsSuppressed = true;
            _browser.DocumentCompleted += OnDocumentCompleted;
            Controls.Add(_browser);
            _pendingHtml = EmptyBody;
            _browser.DocumentText = "<html><body contenteditable=\"true\"></body></html>";
        }

        /// <summary>
        /// Whether empty content is kept as the empty paragraph the editor starts with rather
        /// than as an empty string (held as the designer sets it).
        /// </summary>
        public bool FixUnknownWirelessBug
        {
            get { return _fixUnknownWirelessBug; }
            set { _fixUnknownWirelessBug = value; }
        }

        /// <summary>
        /// The HTML of the edited body.
        /// </summary>
        public string InnerHtml
        {
            get
            {
                if (_documentReady && _browser.Document != null && _browser.Document.Body != null)
                    return _browser.Document.Body.InnerHtml ?? string.Empty;
                return _pendingHtml ?? string.Empty;
            }
            set
            {
                _pendingHtml = string.IsNullOrEmpty(value) && _fixUnknownWirelessBug ? EmptyBody : value;
                if (_documentReady && _browser.Document != null && _browser.Document.Body != null)
                    _browser.Document.Body.InnerHtml = _pendingHtml;
            }
        }

        /// <summary>
        /// The plain text of the edited body; setting it replaces the body with that text.
        /// </summary>
        public string InnerText
        {
            get
            {
                if (_documentReady && _browser.Document != null && _browser.Document.Body != null)
                    return _browser.Document.Body.InnerText;
                return null;
            }
            set
            {
                if (value == null)
                    return;
                InnerHtml = System.Net.WebUtility.HtmlEncode(value);
            }
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _documentReady = true;
            if (_browser.Document != null && _browser.Document.Body != null)
                _browser.Document.Body.InnerHtml = _pendingHtml;
        }
    }
}

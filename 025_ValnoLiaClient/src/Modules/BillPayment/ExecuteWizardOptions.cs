using System;
using System.Web;

using MelreVex.Wireless.Client.Common.Forms;

namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// How FrmWizard.ExecuteWizard opens the wizard: hidden off screen or not, pseudo-modal over
    /// its parent or as a modal dialog, at once or later through Show, with or without the
    /// browser's developer tools, and the form that owns it.
    /// </summary>
    public class ExecuteWizardOptions
    {
        public ExecuteWizardOptions(bool isHidden, bool isPseudoModal, bool showImmediately, bool showDevTools, ModalForm parent = null)
        {
            IsHidden = isHidden;
            IsPseudoModal = isPseudoModal;
            ShowImmediately = showImmediately;
            ShowDevTools = showDevTools;
            Parent = parent;
        }

        /// <summary>The wizard is shown off screen, so that its page loads and runs unseen.</summary>
        public bool IsHidden { get; set; }

        /// <summary>The wizard goes through the parent's DoModal instead of ShowDialog.</summary>
        public bool IsPseudoModal { get; set; }

        /// <summary>When false, ExecuteWizard returns the wizard unshown.</summary>
        public bool ShowImmediately { get; set; }

        public bool ShowDevTools { get; set; }

        /// <summary>The owner; ExecuteWizard takes the cash register's form when none is given.</summary>
        public ModalForm Parent { get; set; }

        /// <summary>
        /// Takes the options the url's query names (isHidden, isPseudoModal, showImmediately,
        /// showDevTools, compared without regard to case) with a true or false value; any other
        /// query value leaves the option as it is.
        /// </summary>
        public void InitByUrlQueryOptions(string url)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return;
            }

            System.Collections.Specialized.NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            foreach (string key in query.AllKeys)
            {
                bool value;
                if (key == null || !bool.TryParse(query[key], out value))
                {
                    continue;
                }

                switch (key.ToLowerInvariant())
                {
                    case "ishidden":
                        IsHidden = value;
                        break;
                    case "ispseudomodal":
                        IsPseudoModal = value;
                        break;
                    case "showimmediately":
                        ShowImmediately = value;
                        break;
                    case "showdevtools":
                        ShowDevTools = value;
                        break;
                }
            }
        }
    }
}

#region Using Directives

using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using wireless.contract;

using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI.Base;

using ValnoLia.Client.CRM;
using Infragistics.Win.UltraWinEditors;
#endregion

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// A generic class that represents the state of an Send Campaign Slip.
    /// </summary>
    internal class CampaignSlip
    {
        /// <summary>
        /// Held as object, so any value is accepted here; callers decide what kind of customer type
        /// they store.
        /// </summary>
        private object _customertype;
        private CRMFilters.FiltersRow _filter;
        private CRMFilters.TemplatesRow _template;
        private Image _templatethumbnail;
        private bool _isnotemplates;
        private bool _isnofilters;

        #region Properties

        /// <summary>
        /// Gets or sets the CustomerType to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>The CustomerType object.</value>
        public object CustomerType
        {
            get { return _customertype; }
            set
            {
                _customertype = value;
            }
        }

        /// <summary>
        /// Gets the TemplateId to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>The ID of the template, or null when no template is set.</value>
        public int? TemplateId
        {
            // Derived from Template on every read, so it never disagrees with the current
            // template; setting Template to null makes this null.
            get
            {
                if (Template != null)
                {
                    return Template.ID;
                }
                else
                {
                    return null;
                }
            }

        }

        /// <summary>
        /// Gets the FilterId to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>The ID of the filter, or null when no filter is set.</value>
        public int? FilterId
        {
            // Derived from Filter on every read; a null Filter yields null rather than a stale ID.
            get
            {
                if (Filter != null)
                {
                    return Filter.ID;
                }
                else
                {
                    return null;
                }
            }

        }


        /// <summary>
        /// Gets or sets the IsNoTemplates  to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>A boolean value indicating whether a filter has no templates
        /// associated with it.</value>
        public bool IsNoTemplates
        {
            // Plain flag with no link to Filter or Template; it stays set until ResetErrorState or
            // an explicit assignment clears it.
            get { return _isnotemplates; }
            set { _isnotemplates = value; }
        }


        /// <summary>
        /// Gets or sets the IsNoFilters to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>A boolean value indicating whether a template has no filters
        /// associated with it.</value>
        public bool IsNoFilters
        {
            get { return _isnofilters; }
            set { _isnofilters = value; }
        }


        /// <summary>
        /// Resets the error state variables to indicate that no error state is present.
        /// </summary>
        public void ResetErrorState()
        {
            // Chained assignment clears both flags in one statement; Filter, Template and
            // TemplateThumbnail are left as they are.
            IsNoTemplates =
            IsNoFilters = false;
            // Cleared to an empty string, not null, so readers can test Length or compare with
            // string.Empty without a null check.
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Starts empty so a fresh slip reads the same as one after ResetErrorState.
        /// </summary>
        string _errmessage = string.Empty;

        /// <summary>
        /// Gets or sets the ErrorMessage to be associated with a given CampaignSlip instance.
        /// An error message would come into play when a requested campaign operation cannot be 
        /// carried out due to the presence of an issue(internal error/server error/template no longer
        /// available etc...)
        /// </summary>
        /// <value>The ErrorMessage string.</value>
        public string ErrorMessage
        {
            get { return _errmessage; }
            set { _errmessage = value; }
        }        

        /// <summary>
        /// Gets or sets the Filter to be associated with a given CampaignSlip instance
        /// </summary>
        /// <value>The Filter object which might or might not have any templates associated
        /// with it</value>
        public CRMFilters.FiltersRow Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// Gets or sets the Template to be associated with a given CampaignSlip instance
        /// </summary>
        /// <value>The Template object which might or might not have any filters associated
        /// with it</value>
        public CRMFilters.TemplatesRow Template
        {
            get { return _template; }
            set { _template = value; }
        }

        /// <summary>
        /// Gets or sets the TemplateThumbnail to be associated with a given CampaignSlip instance.
        /// </summary>
        /// <value>The thumbnail to the template associated with the CampaignSlip instance.</value>
        public Image TemplateThumbnail
        {
            // The slip only holds this reference and never disposes the image; whoever assigns it
            // keeps ownership.
            get { return _templatethumbnail; }
            set { _templatethumbnail = value; }
        }

        #endregion
    }
}

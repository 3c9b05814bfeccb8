/*
 * Holds the state of one pass through the sale pages: the pending command, the customer and which
 * page is shown, plus links back to the form and the controller.
 */
using MelreVex.Wireless.Business.Dictionaries;

namespace MelreVex.Wireless.Client.Sales
{
    public class Context
    {
        #region Constructors
        internal Context()
        {
            Reset();
        }
        #endregion

        internal Customer Customer { get; set; }

        internal Commands? NextCommand { get { return _next; } set { _next = value; } }
        Commands? _next;

        internal object Tag {get; set;}

        internal CashRegisterForm Form {get; set;}

        internal bool IsCustomerMandatory {get; set;}

        internal POSPages Page{get;set;}

        internal Controller Controller { get; set; }

        internal POSPages? InitialPage { get; set; }

        /// <summary>
        /// Called by the constructor and when the loop enters a chooser page, so both start from
        /// the same defaults. Form and Controller are kept.
        /// </summary>
        internal void Reset()
        {
            NextCommand = null;
            Customer    = null;
            Tag         = null;
            IsCustomerMandatory = true;
            Page = POSPages.SaleChooserPage;
            InitialPage = null;
        }
    }
}

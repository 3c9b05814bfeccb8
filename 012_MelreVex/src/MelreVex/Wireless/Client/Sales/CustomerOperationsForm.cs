/*
 * Presents a modal-style choice of customer action. Each wired button handler stores its choice in
 * Asked and then closes the form, so the caller reads Asked once the form has closed. Closing the
 * form any other way leaves Asked at its default.
 */
using System;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Form to choose an action on the sale's customer
    /// </summary>
    public partial class CustomerOperationsForm : ValnoLia.Localization.LocalizationFormBase
    {
        #region Enums

        /// <summary>
        /// None is the first member, so it is the default value Asked holds before any button is
        /// clicked.
        /// </summary>
        public enum Result
        {
            None,
            New,
            Existing,
            Remove
        };

        #endregion Enums

        #region Fields

        /// <summary>
        /// Stays Result.None unless a button handler runs before the form closes.
        /// </summary>
        public Result Asked;

        #endregion Fields

        #region Contructors

        public CustomerOperationsForm()
        {
            InitializeComponent();
        }

        #endregion Contructors

        #region EventHandler

        private void buttonExistingCustomer_Click(object sender, EventArgs e)
        {
            Asked = Result.Existing;
            Close();
        }

        private void buttonRemoveCustomer_Click(object sender, EventArgs e)
        {
            Asked = Result.Remove;
            Close();
        }

        private void buttonAddCustomer_Click_1(object sender, EventArgs e)
        {
            Asked = Result.New;
            Close();
        }

        /// <summary>
        /// This handler is the one hooked to buttonAddCustomer's Click in InitializeComponent.
        /// </summary>
        private void buttonAddCustomer_Click(object sender, EventArgs e)
        {
            Asked = Result.New;
            Close();
        }

        #endregion EventHandler
    }
}

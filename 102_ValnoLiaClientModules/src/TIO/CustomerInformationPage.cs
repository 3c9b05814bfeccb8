/*
 * Shows the customer and billing details held in a TIOServiceSchema context, takes the amount to
 * pay, and stops Finish when a fee applies and the amount is too low. The constructor records
 * where each detail box starts inside gbCustomerInform. SetData fills the labels, shows or hides
 * boxes by the service's InfoMask, and then passes those recorded positions to resizeGroupBox.
 * GetData builds the publish request from the entered amount. SetData must run before GetData or
 * the Finish check, because both read _context, which SetData assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using System.Drawing;

namespace ValnoLia.Client.Modules.TIO
{
    internal partial class CustomerInformationPage : WizardPageBase
    {
        #region Private fields
        private TIOServiceSchema _context;
        /// <summary>
        /// Original location of each child of gbCustomerInform, keyed by TabIndex. The designer
        /// gives those children tab indexes 1 to 8. A second child with the same TabIndex would
        /// make Add throw in the constructor.
        /// </summary>
        private Dictionary<int, Point> shot = new Dictionary<int, Point>();
        #endregion Private fields

        #region Constructor
        public CustomerInformationPage()
        {
            InitializeComponent();
            foreach (Control item in gbCustomerInform.Controls)
                {
                    shot.Add(item.TabIndex, item.Location);
                }
            OnBeforeButtonPressed += CustomerInformationPage_OnBeforeButtonPressed;
        }
        #endregion Constructor

        #region Public methods
        public override void SetData(object data)
        {
            try
            {
                // A non-schema argument gives null here. The next line then throws, and the catch
                // below reports it.
                _context = data as TIOServiceSchema;

                // Each character of InfoMask is a '0' or '1' flag for one detail box: 0 customer,
                // 1 bill date, 2 current, 3 past, 4 total, 6 due now, 7 amount to pay. Position 5
                // is never read because fee visibility comes from the fee amount instead. Any
                // other character, or a mask shorter than 8, throws, and the exception is
                // reported below, leaving later fields unset.
                char[] charHideInfo = _context.Services[0].IsInfoMaskNull() ? null : _context.Services[0].InfoMask.ToCharArray();

                labelFirstNameValue.Text = _context.WizardCustomerResponse.FirstName;
                labelLastNameValue.Text = _context.WizardCustomerResponse.LastName;
                textEditorAccountNoValue.Text = _context.WizardCustomerResponse.AccountNumber;
                maskedEditMobilePhoneValue.Text = _context.WizardCustomerResponse.MobilePhoneNumber;

                if (charHideInfo != null) groupBoxCustomer.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[0].ToString()));

                DateTime dt;

                // On a successful parse, for example "11/12/2007", the label shows the long date
                // form. Any text that doesn't parse is shown as it is.
                if (DateTime.TryParse(_context.WizardCustomerResponse.BillDueDate, out dt))
                {
                    labelBillDueValue.Text = dt.ToLongDateString();
                }
                else
                {
                    labelBillDueValue.Text = _context.WizardCustomerResponse.BillDueDate;
                }
                if (charHideInfo != null) gbBillDate.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[1].ToString()));

                // The "c" format uses the current culture's currency, so 50 shows as "$50.00"
                // under en-US.
                labelCurrentAmountDueValue.Text = string.Format("{0:c}", _context.WizardCustomerResponse.CurrentAmountDue);
                if (charHideInfo != null) gbCurAm.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[2].ToString()));

                labelPastAmountDueValue.Text = string.Format("{0:c}", _context.WizardCustomerResponse.PastAmountDue);
                if (charHideInfo != null) gbPastAm.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[3].ToString()));

                labelTotalAmountDueValue.Text = string.Format("{0:c}", _context.WizardCustomerResponse.TotalAmountDue);
                if (charHideInfo != null) gbTotalAm.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[4].ToString()));

                labelTotalFeeAmount.Text = string.Format("{0:c}", _context.WizardCustomerResponse.TransactionFeeAmount);
                // The fee box ignores the mask and shows only for a positive fee.
                gbFeeAm.Visible = _context.WizardCustomerResponse.TransactionFeeAmount > 0;

                lableDueNowAmount.Text = string.Format("{0:c}", _context.WizardCustomerResponse.CustomerPromptAmount);
                if (charHideInfo != null) gbDueNowAmount.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[6].ToString()));

                // A zero or negative prompt amount leaves the editor's current value untouched.
                if (_context.WizardCustomerResponse.CustomerPromptAmount > 0)
                {
                    currencyEditorAmountToPayValue.Value = _context.WizardCustomerResponse.CustomerPromptAmount;
                }
                if (charHideInfo != null) gbAmountPay.Visible = Convert.ToBoolean(Convert.ToInt16(charHideInfo[7].ToString()));
                if (_context.IsSingleWizardService == true)
                {
                    labelPage.Text = "2).";
                }
                // Switching AutoSize off and back on makes each label size itself to its new text
                // before the layout call below.
                labelFirstNameValue.AutoSize = false;
                labelFirstNameValue.AutoSize = true;
                labelLastNameValue.AutoSize = false;
                labelLastNameValue.AutoSize = true;
                labelBillDueValue.AutoSize = false;
                labelBillDueValue.AutoSize = true;


                // This runs after every Visible flag is set, so it sees the final set of shown
                // boxes alongside their constructor-time positions.
                resizeGroupBox(gbCustomerInform, shot);
            
            // With the whole value selected, typing replaces the prefilled amount.
            currencyEditorAmountToPayValue.Focus();
            currencyEditorAmountToPayValue.SelectAll();

                
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the page stays filled only up to
                // the step that failed.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        public override object GetData()
        {
            // Every call replaces any earlier request with a fresh one built from the customer
            // response.
            _context.WizardPublishRequest = _context.MakePublishRequest(_context.WizardCustomerResponse);
            _context.WizardPublishRequest.Amount = currencyEditorAmountToPayValue.Value;
            return _context;
        }
        #endregion Public methods

        #region Private methods
        private void CustomerInformationPage_OnBeforeButtonPressed(WizardButtons button, CancelEventArgs args)
        {
            args.Cancel = false;
            // Buttons other than Finish always pass.
            if (button != WizardButtons.Finish) return;
            // The minimum applies only when there is a fee. With MinTIOPayment 10.00 and a fee of
            // 2.50, an amount of 12.49 is blocked and 12.50 passes.
            if (_context.WizardCustomerResponse.TransactionFeeAmount > 0.0M && decimal.Parse(Convert.ToString(currencyEditorAmountToPayValue.Value)) < _context.WizardCustomerResponse.MinTIOPayment + _context.WizardCustomerResponse.TransactionFeeAmount)
            {
                currencyEditorAmountToPayValue.Focus();
                pictureBoxValidationAmount.Visible = true;
                // The localized text takes the required total in place of the designer's fixed
                // tooltip text.
                string sSensesToFor = string.Format(GetLocalizedString("PleaseEnterAmountToPayWords"), _context.WizardCustomerResponse.MinTIOPayment + _context.WizardCustomerResponse.TransactionFeeAmount);
                UltraToolTipInfo Itemsd = toolTipManager.GetUltraToolTip(pictureBoxValidationAmount);
                Itemsd.ToolTipText = sSensesToFor;
                toolTipManager.SetUltraToolTip(pictureBoxValidationAmount, Itemsd);
                toolTipManager.ShowToolTip(pictureBoxValidationAmount, pictureBoxValidationAmount.PointToScreen(Point.Empty));
                // Lets pending window messages, such as the tooltip's drawing, run before the
                // handler returns.
                Application.DoEvents();
                // Cancelling keeps the wizard on this page.
                args.Cancel = true;
                return;
            }
        }
        #endregion Private methods

        private void currencyEditorAmountToPayValue_ValueChanged(object sender, EventArgs e)
        {
            // Any edit clears the warning icon and tooltip raised by the Finish check.
            pictureBoxValidationAmount.Visible = false;
            toolTipManager.HideToolTip();
        }

        private void currencyEditorAmountToPayValue_ValidationError(object sender, ValidationErrorEventArgs e)
        {
            // The user can leave the editor even when its input fails validation.
            e.RetainFocus = false;
        }
    }
}

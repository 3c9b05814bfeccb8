/*
 * Fills in the breadcrumb strip: the register name, Home, then one or two steps taken from the
 * Context. The command in NextCommand decides the steps first, and the current page decides them
 * when no command matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoLia.Localization;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class WizardProgressControl : LocalizationUserControlBase
    {
        #region Constructors
        public WizardProgressControl()
        {
            InitializeComponent();
        }
        #endregion

        internal void SetupProgressControl(Context context)
        {
            // Calls from other threads are passed to the UI thread through Invoke, and this call
            // then returns.
            if ( InvokeRequired )
            {
                try
                {
                    Action<Context> del = SetupProgressControl ;
                    Invoke(del, context);
                }
                catch (ObjectDisposedException){ } // Callback after non-modal dialog closed
                return;
            }

            // Commands in this table show Sale » their own label. The table below shows Return »
            // its label for SimplyReturn.
            Dictionary<Commands, string> listCommand1 = new Dictionary<Commands, string>();
            listCommand1.Add(Commands.CustomerSale,  GetLocalizedString("CustomerSaleWords"));
            listCommand1.Add(Commands.IssueRefund,   GetLocalizedString("IssueRefundWords"));
            listCommand1.Add(Commands.AcceptPayment, GetLocalizedString("AcceptPaymentWords"));
            listCommand1.Add(Commands.TradeIn,       GetLocalizedString("TradeInWords"));

            Dictionary<Commands, string> listCommand2 = new Dictionary<Commands, string>();
            listCommand2.Add(Commands.SimplyReturn, GetLocalizedString("ReturnWithoutReceiptWords"));


             // Texts are reset to their defaults on every call. Visibility, however, is set only
             // in the branches below.
             labelPOSName.Text  = string.Format(GetLocalizedString("RegisterWords"), Config.CRRN);

            labelFirst.Text  = GetLocalizedString("SaleWord");
            labelSecond.Text = GetLocalizedString("CustomerSaleWords");
            labelHome.Text   = GetLocalizedString("HomeWord");

            string command;
            // For example, NextCommand TradeIn gives Sale » TradeInWords with the arrow and second
            // step visible. With no matching command, OpenPOSPage shows ClosedWord alone.
            if (context.NextCommand.HasValue && listCommand1.TryGetValue(context.NextCommand.Value, out command))
            {
                labelFirst.Text = GetLocalizedString("SaleWord");
                labelFirst.Visible = true;
                labelFirstArrow.Visible = true;

                labelSecond.Text = command;
                labelSecond.Visible = true;
            }
            else if (context.NextCommand.HasValue && listCommand2.TryGetValue(context.NextCommand.Value, out command))
            {
                labelFirst.Text = GetLocalizedString("ReturnWord");
                labelFirst.Visible = true;
                labelFirstArrow.Visible = true;

                labelSecond.Text = command;
                labelSecond.Visible = true;
            }
            else if ( context.Page == POSPages.SaleChooserPage)
            {
                labelFirst.Text = GetLocalizedString("SaleWord");
                labelFirst.Visible = true;
                labelFirstArrow.Visible = false;

                labelSecond.Visible = false;
            }
            else if (context.Page == POSPages.ReturnModePage)
            {
                labelFirst.Text = GetLocalizedString("ReturnWord");
                labelFirst.Visible = true;
                labelFirstArrow.Visible = false;

                labelSecond.Visible = false;
            }
            else if (context.Page == POSPages.OpenPOSPage)
            {
                labelFirst.Text = GetLocalizedString("ClosedWord");
                labelFirst.Visible = true;
                labelFirstArrow.Visible = false;

                labelSecond.Visible = false;
            }
        }

    }
}

/*
 * A user control for a cash register screen that shows sale totals and hosts the total, tax and
 * returns buttons. The constructor hands the designer's labels, tender button and include-tax
 * check editor to a TotalsInfoSlip that other code reaches through Slip. A total click passes
 * register-state, tender and optional cash-limit checks before ButtonTotalClick checks quantities
 * and carriers and raises Click. The cash-limit path is asynchronous and resumes in
 * onResponseTotals. Changes to the total and tax label text are copied into the image buttons, and
 * the tax button's checked look follows the check editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Localization;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class TotalControlButtons : LocalizationUserControlBase, ITotalsInfo
    {
        #region Properties
        /// <summary>
        /// Returns the slip created in the constructor, so it is not null once the control exists.
        /// </summary>
        public TotalsInfoSlip Slip
        {
            get
            {
                return _slip;
            }
        }
        #endregion
        #region Public events
        /// <summary>
        /// This class's own event, which hides the inherited Control.Click; it is raised only from
        /// ButtonTotalClick, with null EventArgs, after every check passes.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler OnStartOver;
        /// <summary>
        /// Raised by buttonReturns_Click with a null sender and null args, so handlers cannot use
        /// either.
        /// </summary>
        public event EventHandler ReturnClick;
        #endregion
        private TotalsInfoSlip _slip;
        /// <summary>
        /// Created on first use in CheckAmountLimitCash and kept, because onResponseTotals needs
        /// the same instance to check the reply.
        /// </summary>
        private WirelessClient.WirelessBaseForm _form;
        
        public TotalControlButtons()
        {
            
            InitializeComponent();
           
            // The slip holds these same control instances, so code that writes slip labels changes
            // what this control shows, and the TextChanged handlers below then update the buttons.
            this._slip = new TotalsInfoSlip();
            this._slip.lb_CostAmount = lb_CostAmount;
            this._slip.lb_AuthorizedAmount = lb_AuthorizedAmount;
            this._slip.pictureBoxAuthorizedAmount = pictureBoxAuthorizedAmount;
            this._slip.lb_DiscontAmount = lb_DiscontAmount;
            this._slip.lb_TaxAmount = lb_TaxAmount;
            this._slip.lb_TotalAmount = lb_TotalAmount;
            this._slip.btnTender = this.btnTender;
            this._slip.includeTax = includeTax;
            this._slip.includeTax.CheckStateChanged += includeTax_CheckStateChanged;

            // The designer leaves buttonTotal hidden; it shares location and size with
            // buttonTotalDisabled and was added to Controls earlier, so it sits above it.
            this.buttonTotal.Visible = true;

            // Double buffering and user painting let OnPaintBackground draw the whole background
            // without flicker.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // If the setting is missing or not a bool, the cast throws and the empty catch leaves
            // the designer images and a visible tax button.
            try
            {
                bool newMode = (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");
                buttonTax.Visible = !newMode;
                // In the old discount mode the tax button is shown and the total button uses the
                // "_OldMode" images from the same resources.
                if (!newMode)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalControlButtons));
                    this.buttonTotal.DownImage = (System.Drawing.Image)(resources.GetObject("buttonTotal.DownImage_OldMode"));
                    this.buttonTotal.HoverImage = (System.Drawing.Image)(resources.GetObject("buttonTotal.HoverImage_OldMode"));
                    this.buttonTotal.NormalImage = (System.Drawing.Image)(resources.GetObject("buttonTotal.NormalImage_OldMode"));
                }
            }
            catch { }
            
        }

        private void btnTender_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless the control is hosted on a CashRegisterForm.
        /// </summary>
        private void buttonTotal_Click( object sender, EventArgs e )
        {
            var crf = FindForm() as CashRegisterForm;
            if (null == crf)
            {
                return;
            }

            // IsProductExchange is saved before IsCashRegisterClosed and written back on both
            // paths, so the flag keeps its value across that call.
            bool isExchange = crf.IsProductExchange;
            if (crf.IsCashRegisterClosed())
            {
                crf.IsProductExchange = isExchange;
                return;
            }

            crf.IsProductExchange = isExchange;

            // With tender disabled, a grid of at most one row is only the empty entry row, so the
            // click is ignored silently; with more rows a message explains that the sale cannot go
            // on.
            if (!this.btnTender.Enabled && crf.dgSaleItems.Rows.Count <= 1)
            {
                // Only empty row.
                return;
            }

            if (!this.btnTender.Enabled)
            {
                System.Windows.Forms.MessageBox.Show(GetLocalizedString("CanNotSellWords"), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption);
                return;
            }

            // When "Sales.CashAmountVariance" is true, the click becomes a server cash-limit
            // check, and ButtonTotalClick runs later from onResponseTotals only if the limit is
            // not exceeded.
            if (!(Config.GetConfigurationParameter("Sales.CashAmountVariance") == null))
                if ((bool)(Config.GetConfigurationParameter("Sales.CashAmountVariance")))
                {
                    CheckAmountLimitCash();
                    return;
                }
            
            ButtonTotalClick(crf);

            
        }

        private void ButtonTotalClick(CashRegisterForm crf)
        {
            
            foreach (UltraGridRow row in crf.dgSaleItems.Rows)
            {
                // A zero quantity blocks the sale on any row but the last, unless the grid has a
                // single row. With 3 rows, zero at index 1 warns but zero at index 2 is allowed;
                // with 1 row, zero there warns.
                if ((int)row.Cells["Quantity"].Value == 0 &&
                    ((crf.dgSaleItems.Rows.Count() == 1) ||
                    (row.Index != (crf.dgSaleItems.Rows.Count() - 1))
                    )
                )
                {
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.ZeroSaleWarning), 
                        ResManager.GetString(ResourceMessage.WarningCaption), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);
                    return;
                }
            } 

            // The carrier warning applies only when the contract-generation service is both
            // installed and activated and the register is in Normal mode. No is the default
            // button, and choosing it cancels.
            bool serviceInstalled = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled( wscommon.ApplicationProtocol.SERVICE_CONTRACTGENERATION );
            bool serviceActivated = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(wscommon.ApplicationProtocol.SERVICE_CONTRACTGENERATION);
            if (serviceInstalled && serviceActivated &&
                (Documents.Sales.CashRegisterModeType.Normal == crf.Mode) &&
                (crf.IsDifferentCarrierExist)
                )
            {
                System.Windows.Forms.DialogResult result =
                    System.Windows.Forms.MessageBox.Show(GetLocalizedString("WarnSeveralCarriers"),
                    ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2);

                if (System.Windows.Forms.DialogResult.No == result)
                {
                    return;
                }
            }

            if (null != Click)
            {
                Click(this, null);
            }
        }

        /// <summary>
        /// Sends the request asynchronously. Any exception while building or sending it is only
        /// logged, and the total click then does nothing more.
        /// </summary>
        private void CheckAmountLimitCash()
        {
            try
            {
                if (_form == null)
                    _form = new WirelessClient.WirelessBaseForm();

                // Asks for the register's closing info for the default store and the register
                // number Config.CRRN.
                wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spCashRegister_GetClosingInfo");
                request.addParameter("StoreID", (Int64)WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
                request.addParameter("Register", Config.CRRN);
                request.addParameter("RETURN_TABLE", "ww_ErrorMessage");

                _form.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onResponseTotals), request.ToString());

            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Runs only when TryResponse accepts the reply. It reads the first row of the first table
        /// from the XML data and treats a null Cash as 0. With a limit of 500, Cash 620 shows the
        /// message and Cash 500 proceeds, because only a strictly greater amount blocks.
        /// </summary>
        public void onResponseTotals(string response)
        {
            if (_form.TryResponse(response))
            {
                var crf = FindForm() as CashRegisterForm;

                wscommon.ResponseMessage message = wscommon.ResponseMessage.RestoreObject(response);

                DataSet ds = new DataSet();
                System.IO.TextReader dsReader = new System.IO.StringReader(message.Data);
                ds.ReadXml(dsReader);

                DataRow r = ds.Tables[0].Rows[0];
                Decimal Cash = Convert.ToDecimal(r["Cash"] is DBNull ? 0 : r["Cash"]);

                if ((Decimal)Config.GetConfigurationParameter("Sales.CashAmountLimit") < Cash)
                    System.Windows.Forms.MessageBox.Show(string.Format(GetLocalizedString("CheckOutOverLimit"),
                                                        (Decimal)Config.GetConfigurationParameter("Sales.CashAmountLimit")), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption);

                else
                    ButtonTotalClick(crf);
            }
        }

        private void buttonReturns_Click( object sender, EventArgs e )
        {
            if(ReturnClick != null)
            {
                ReturnClick(null, null);
            }
        }

        /// <summary>
        /// Paints the full client rectangle with PaintHelper.DrawPOSBottom and trades compositing
        /// quality for speed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = 
                System.Drawing.Drawing2D.CompositingQuality.HighSpeed;

            Rectangle rect = new Rectangle(0, 0, Width, Height);
            PaintHelper.DrawPOSBottom(
                e.Graphics, rect);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The background is drawn to the current Width and Height, so a resize must repaint it
            // all.
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lb_TotalAmount is hidden, so the total reaches the screen only through buttonTotal's
        /// TotalSum.
        /// </summary>
        private void lb_TotalAmount_TextChanged(object sender, EventArgs e)
        {
            buttonTotal.TotalSum = lb_TotalAmount.Text;
            buttonTotal.Invalidate();
        }

        private void lb_TaxAmount_TextChanged(object sender, EventArgs e)
        {
            buttonTax.TaxSum = lb_TaxAmount.Text;
            buttonTax.Invalidate();
        }

        /// <summary>
        /// Needs full access to the permission item. This button can only set include-tax, never
        /// clear it; once tax is included, a further click only shows a message.
        /// </summary>
        private void buttonTax_Click(object sender, EventArgs e)
        {
            if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F006") != wscommon.Accessible.FullAccess)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ModifyDenied),
                    ResManager.DefaultMessageCaption);
                return;
            }

            if (_slip.includeTax.CheckState == CheckState.Checked)
            {
                System.Windows.Forms.MessageBox.Show(GetLocalizedString("IncludeTaxIsAlreadySetWords"), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption);
                return;
            }

            _slip.includeTax.CheckState = CheckState.Checked;
            buttonTax.Checked = (_slip.includeTax.CheckState == CheckState.Checked);
            buttonTax.Invalidate();
        }

        /// <summary>
        /// Keeps the tax button's look in step however the check editor changes, including changes
        /// made through Slip.
        /// </summary>
        private void includeTax_CheckStateChanged(object sender, EventArgs e)
        {
            buttonTax.Checked = (_slip.includeTax.CheckState == CheckState.Checked);
            buttonTax.Invalidate();
        }
    }
}

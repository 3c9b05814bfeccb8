/*
 * Drives the cash register form's lifecycle events. On load it styles the sale items grid and
 * takes one of two paths, chosen by the configured GUI mode. In default mode it starts a page
 * controller and waits for it to initialize. In touch screen mode it checks the user's last
 * time-clock entry and may schedule ClockInOut actions. Closing asks TryCloseForm, and closing
 * finishes document work and resets the pin pad. Each change to the sale items list recomputes
 * totals and button states and resends the product list to the pin pad.
 */
namespace MelreVex.Wireless.Client.Sales
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using ValnoLia.Client.BillPayment;
    using ValnoLia.Client.JalneLor;
    using ValnoLia.Client.Modules;
    using ValnoLia.Client.Opos;
    using ValnoLia.Client.PoleDisplay;
    using ValnoLia.Contract.Coupons;
    using ValnoLia.Documents.UI.Base;
    using ValnoLia.Documents.UI.Coordinator;
    using ValnoLia.Documents.UI.Dictionaries;
    using ValnoLia.Service.Contract;

    using GuiPOSMode = global::MelreVex.Wireless.Client.Sales.GuiPosMode;

    using global::MelreVex.Wireless.Client.Common.Forms;
    using global::MelreVex.Wireless.Documents.Sales;
    using global::MelreVex.Wireless.Business.Sales;
    using global::MelreVex.Wireless.Client.Products;
    using global::MelreVex.Wireless.Business;

    using global::MelreVex.Wireless.Client.Common;

    using global::wireless.exchange;

    using Infragistics.Win.UltraWinGrid;

    using global::MelreVex.Wireless.Service.Facade;
    using global::MelreVex.Wireless.Service.Facade.Interfaces;

    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Runs once the form has closed; the one-second sleep sits between showing the pin pad's
        /// offline form and disconnecting it, and it blocks the UI thread for that time.
        /// </summary>
        private void CashRegisterForm_Closed(object sender, EventArgs e)
        {

            // Note: FinishWork should be called before PP commands since End Of Day can call PP.ClearTextLines() 
            OnDocumentFinishWork();
            
            // Clear PP and show offline form
            PinPadDirector.ClearTextLines();
            PinPadDirector.ShowOfflineForm();

            System.Threading.Thread.Sleep(1000);
            // Restore PP idle state
            PinPadDirector.DisconnectPinPad();

            // UpdatePinPadProdList checks IsClosed, so once this is set, later sale item changes
            // stop sending product lists to the pin pad.
            this.IsClosed = true;
            // Application.Idle is a static event that holds a reference to its handlers, so
            // without this removal Application_Idle would keep firing for the closed form.
            Application.Idle -= this.Application_Idle;
        }

        /// <summary>
        /// Cancels closing when TryCloseForm returns false, so the form stays open; true lets the
        /// close go on and CashRegisterForm_Closed run.
        /// </summary>
        private void CashRegisterForm_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !TryCloseForm();
        }

        /// <summary>
        /// Clears the tender screen reference and its created flag before CloseForm(false), so
        /// closing no longer treats a tender screen as existing.
        /// </summary>
        private void AuthorizationReversalOnCashRegisterClosing()
        {
            this.cashRegisterTender = null;
            this.isTenderScreenCreated = false;
            CloseForm(false);
        }

        private void CashRegisterForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void CashRegisterForm_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Holds the financing manager that is cleared whenever the receipt loses its last sale
        /// item; GetFinancingManager hands it out typed as object.
        /// </summary>
        private FinancingManager FinManager
        {
            get;
            set;
        }

        public object GetFinancingManager()
        {
            return FinManager;
        }

        private void CashRegisterForm_Load(object sender, EventArgs e)
        {
            dgSaleItems.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // BeginInvoke posts both calls to the message queue, so OnDocumentBeginWork and then
            // BeginEditNewLine run in that order after Load returns, not inside it.
            this.BeginInvoke(new ThreadStart(this.OnDocumentBeginWork));
            this.BeginInvoke(new ThreadStart(BeginEditNewLine));
            // Referrals are loaded only while the combo box is still empty, so the reflection call
            // runs at most until it first succeeds.
            if (CustomerPanel.Slip.cbxReferrals.Items.Count == 0)
                LoadRefs();
            // New returns are allowed only when the signatureReturnButton permission resolves to
            // Accessible.Yes.
            miNewReturn.Enabled = WirelessClient.ApplicationClient.ItemPermission(signatureReturnButton) == wscommon.Accessible.Yes;
            FormBase.SetToolbarStyle(this.toolBarManager);

            poleDisplay.ClearTable();

            // The configured GuiPOSMode picks the branch: Default gets the restyled grid and page
            // controller, and any other value takes the touch screen branch below.
            if ((Int32)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == (Int32)GuiPOSMode.Default)
            {
                dgSaleItems.DisplayLayout.Override.HeaderAppearance.BackColor = Color.White;
                dgSaleItems.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.FromArgb(98, 133, 163);
                dgSaleItems.DisplayLayout.Override.HeaderAppearance.FontData.Name = "Arial";
                dgSaleItems.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = 9F;

                dgSaleItems.DisplayLayout.Override.HeaderAppearance.BorderColor = Color.FromArgb(98, 133, 163);
                dgSaleItems.DisplayLayout.Override.SelectedRowAppearance.ForeColor = Color.Black;
                dgSaleItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
                dgSaleItems.DisplayLayout.Appearance.BorderColor = Color.FromArgb(98, 133, 163);
                dgSaleItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
                dgSaleItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
                dgSaleItems.DisplayLayout.Override.HeaderAppearance.BorderColor = Color.FromArgb(98, 133, 163);
                dgSaleItems.DisplayLayout.Override.CellAppearance.FontData.Name = "Arial";
                dgSaleItems.DisplayLayout.Override.CellAppearance.FontData.SizeInPoints = 9.5F;

                dgSaleItems.DisplayLayout.Override.ActiveCellAppearance.ForeColor = Color.Black;

                dgSaleItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Default;
                dgSaleItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
                dgSaleItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
                dgSaleItems.DisplayLayout.Override.CellAppearance.BorderColor = Color.LightGray;
                dgSaleItems.DisplayLayout.Override.RowAppearance.BorderColor = Color.LightGray;

                // The chained assignment gives the grid background, rows, alternate rows and add
                // row the same gray.
                dgSaleItems.DisplayLayout.Appearance.BackColor = dgSaleItems.DisplayLayout.Override.RowAppearance.BackColor = dgSaleItems.DisplayLayout.Override.RowAlternateAppearance.BackColor = dgSaleItems.DisplayLayout.Override.AddRowAppearance.BackColor = Color.FromArgb(228, 228, 228);
                dgSaleItems.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;

                dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].PerformAutoResize();
                dgSaleItems.DisplayLayout.Bands[0].Columns["ExtendedPrice"].PerformAutoResize();
                dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].PerformAutoResize();
                dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].PerformAutoResize();
                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();

                // Load blocks here, sleeping 100 ms and pumping messages on each pass until the
                // controller reports it is initialized, so the form keeps painting; InitialPage is
                // applied only after that.
                _controller = new Controller(this);
                if (_customerPanelN != null)
                    _customerPanelN.Context = _controller.Context;
                while (!_controller.IsInitialized)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                if (_initialPage.HasValue)
                {
                    _controller.Context.InitialPage = _initialPage.Value;
                }
                // Under Mono, Load runs while the form's handle is being made, when InvokeRequired
                // is still false on any thread: the page loop starts once the form is shown, so
                // that its Invoke brings the pages to this thread and their controls are made here.
                Shown += (s, a) => _controller.ProcessPages();
            }
            else //Touch Screen
            {
                // Only users with a positive OldID are checked; the last time-clock entry is
                // fetched for the default store, passing whether the TIMECLOCK_APP service is
                // installed and active.
                if (0 < WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID)
                {
                    EmployeeWorkTime lastEntry =
                        TransportFacade.GetEmployeeManager().ServiceOperation(o =>
                        o.GetLastUserStatus(WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID,
                            WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
                    EmployeeStatus ret = lastEntry.GetEmployeeStatusNext();
                    //if end shift employee
                    if (EmployeeStatus.ClockIn == ret || EmployeeStatus.ClockInOut == ret)
                    {
                        // With forced clock-in on, a last login dated before today fires
                        // ClockInOut, so the user cannot go on into a new day from a stale clock
                        // state.
                        if ((bool)Config.GetConfigurationParameter("Administration.IsForceClockIn"))
                        {
                            //to avoid clock in in the next day without the end of day
                            if (lastEntry.LoginDateTime.ToLocalTime() < DateTime.Today.ToLocalTime())
                            {
                                // The 700 ms WinForms timer defers the action until after Load has
                                // returned; each tick handler stops the timer first so it fires
                                // only once, and an entry marked IsRemove gets ClockInOut fired
                                // twice in a row.
                                var atimer = new System.Windows.Forms.Timer { Interval = 700 };
                                if (lastEntry.IsRemove)
                                {
                                    atimer.Tick += (c, d) =>
                                    {
                                        atimer.Stop();
                                        var appMgt = ActionManager.Instance;
                                        appMgt.FireAction("ClockInOut");
                                        appMgt.FireAction("ClockInOut");
                                    };
                                }
                                else
                                {
                                    atimer.Tick += (c, d) =>
                                    {
                                        atimer.Stop();
                                        ActionManager.Instance.FireAction("ClockInOut");
                                    };
                                }
                                atimer.Start();
                            }
                        }
                    }
                    //end shift
                    else
                    {
                        // In the other status case, only a non-empty entry marked IsRemove, with
                        // forced clock-in on, triggers the double ClockInOut, again after 700 ms.
                        if (!lastEntry.IsEmpty && (bool)Config.GetConfigurationParameter("Administration.IsForceClockIn") && lastEntry.IsRemove)
                        {
                            var atimer = new System.Windows.Forms.Timer { Interval = 700 };
                            atimer.Tick += (c, d) =>
                            {
                                atimer.Stop();
                                var appMgt = ActionManager.Instance;
                                appMgt.FireAction("ClockInOut");
                                appMgt.FireAction("ClockInOut");
                            };
                            atimer.Start();
                        }
                    }
                }
            }
        }

        private void CashRegisterForm_LostFocus(object sender, System.EventArgs e)
        {
        }

        private void CashRegisterForm_VisibleChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Walks the InnerException chain recursively and returns the first
        /// ProductPriceInvalidValueException, counting the given exception itself, or null when the
        /// chain ends. Example: a wrapper whose inner exception has that type returns the inner
        /// one.
        /// </summary>
        private Exception FintProductPriceInvalidValueException(Exception parent)
        {
            if (parent == null)
                return null;
            if (parent is ProductPriceInvalidValueException)
                return parent;
            else
                return FintProductPriceInvalidValueException(parent.InnerException);
        }

        /// <summary>
        /// Loads the referral facade by assembly-qualified name through reflection, calls
        /// GetReferralsForTender and binds the first table of the DataSet by Name and ID with the
        /// first row selected. Any exception, for instance when the type cannot be loaded, is
        /// swallowed, so the form still loads without referrals.
        /// </summary>
        private void LoadRefs()
        {
            try
            {
                Type t = Type.GetType("ValnoLia.Client.Referral.Facade, ValnoLia.Client.Referral");
                object o = Activator.CreateInstance(t);
                CustomerPanel.Slip.cbxReferrals.DataSource = (t.GetMethod("GetReferralsForTender").Invoke(o, null) as DataSet).Tables[0];
                CustomerPanel.Slip.cbxReferrals.DisplayMember = "Name";
                CustomerPanel.Slip.cbxReferrals.ValueMember = "ID";
                CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
                // Referral choice is editable only for a new sale.
                CustomerPanel.Slip.cbxReferrals.Enabled = Mode == CashRegisterModeType.NewSale;
            }
            catch { }
        }

        #region Document Events

        /// <summary>
        /// Enables the ePIN button from the M010A005S001 permission, then raises DocumentBeginWork;
        /// copying the delegate into a local first keeps a handler removed between the check and
        /// the call from causing a null call.
        /// </summary>
        private void OnDocumentBeginWork()
        {
            this.btnEddEPin.Enabled = WirelessClient.ApplicationClient.ItemPermission("M010A005S001") == wscommon.Accessible.Yes;
            EventHandler documentBeginWorkEventAdapter = this.DocumentBeginWork;
            if (documentBeginWorkEventAdapter != null)
                documentBeginWorkEventAdapter(this, new System.EventArgs());
        }

        #endregion

        /// <summary>
        /// Adds a BackgroundControl that fills the form and moves it to z-order index 1, just
        /// behind the control at index 0; it is kept hidden until it is parented and placed, then
        /// shown.
        /// </summary>
        private void PutUserControl()
        {
            _back = new BackgroundControl();

            _back.Dock = DockStyle.Fill;
            _back.Visible = false;
            _back.Name = "panelBlue1";
            _back.Parent = this;
            this.Controls.Add(_back);
            this.Controls.SetChildIndex(_back, 1);

            _back.Visible = true;
        }

        /// <summary>
        /// Runs on every change to the sale items list: it re-evaluates tender and button states,
        /// recomputes totals and resends the pin pad list, and clears the financing manager once
        /// the receipt has no sale items left.
        /// </summary>
        private void _saleItemsDataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.CheckTenderEnabled();
            this.RefreshTotals();

            this.CheckButtonDeleteEnabled();
            this.CheckButtonTaxIncludeEnabled();

            UpdatePinPadProdList();
            if(this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 0)
                FinManager.Clear();
        }

        /// <summary>
        /// Sends the pin pad one description and one line amount for each completed, valid item
        /// that has a product description; an empty ShortDescription falls back to Description.
        /// Example: quantity 3 at unit price 2.50 sends 7.50, alongside the tax and sale totals
        /// from _totals.
        /// </summary>
        private void UpdatePinPadProdList(bool forceUpdate = false)
        {
            if (!this.IsClosed)
            {
                List<string> descriptions = new List<string>();
                List<decimal> amounts = new List<decimal>();
                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    if (item.ProductDescription != null && item.IsCompleted && item.IsValidProperties)
                    {
                        string ShortDescription = item.ProductDescription.ShortDescription;
                        if (string.IsNullOrEmpty(ShortDescription))
                            ShortDescription = (item.Description);

                        descriptions.Add(ShortDescription);
                        amounts.Add(item.UnitPrice * item.Quantity);
                    }
                }

                PinPadDirector.UpdateProdList(descriptions, amounts, this._totals.TaxAmount, this._totals.SaleAmount, forceUpdate);
            }
        }

        /// <summary>
        /// Shows the discount amount of the totals object that raised the event, prefixed with "$
        /// ".
        /// </summary>
        void _totals_TotalsChanged(object sender, System.EventArgs e)
        {
            this._totalInfo.Slip.lb_DiscontAmount.Text = string.Format("$ {0}", ((CashRegisterTotals)sender).DiscontAmount);
        }

        /// <summary>
        /// Unsubscribes itself first so each activation runs this handler only once, then ends grid
        /// editing and disables the customer field.
        /// </summary>
        private void activation_ActivationCompleted(object sender, ActivationCompletedEventArgs e)
        {
            ((IActivation)sender).ActivationCompleted -= activation_ActivationCompleted;

            this.dgSaleItems.PerformAction(UltraGridAction.ExitEditMode);
            this.CustomerPanel.Slip.etb_Customer.Enabled = false;
        }

        /// <summary>
        /// Close raises Closing first, where TryCloseForm can cancel, and CashRegisterForm_Closed
        /// runs only if it does not.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}

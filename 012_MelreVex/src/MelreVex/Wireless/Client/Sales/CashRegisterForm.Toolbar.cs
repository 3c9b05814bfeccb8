/*
 * Builds the cash register's toolbar UI in code: a MainBar toolbar, a Return Center popup, a More
 * Options popup and a PopupGrid context menu. Commands are registered as root tools in
 * toolBarManager.Tools under string keys. The bars and menus then add instances of them by key, so
 * a key must be registered before any AddTool that names it. Whether a tool is created, shown,
 * enabled or given a shortcut depends on IsActivationEnabled, per-item permissions, the SELTAVO
 * and TIO module status, installed external services and the CashRegister.GuiPOSMode setting. The
 * method also places the includeTax control and hides several form buttons. In GuiPOSMode 0 it
 * replaces keyboard shortcuts with a delete button in the sale items grid.
 */
#region Namespace Reference
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Client.Modules.BillPayment;

using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;

#endregion // Namespace Reference
namespace MelreVex.Wireless.Client.Sales
{
	#region class CashRegisterForm
	public partial class CashRegisterForm : MelreVex.Wireless.Client.Common.Forms.ModalForm, MelreVex.Wireless.Documents.Sales.ICashRegister, MelreVex.Wireless.Client.IWirelessForm, ValnoLia.Client.JalneLor.IJalneLor, ICashRegisterFormPager
	{        
        # region private methods

        /// <summary>
        /// Expects toolBarManager to already hold the mi-prefixed tools (miOpenRegister,
        /// miNewReturn, miDropCash and the rest). They are placed on bars and menus by key but are
        /// not created in this method.
        /// </summary>
        private void InitializeToolbar()
        {
            ((
                     toolBarManager.Toolbars.GetItem(0) as UltraToolbar)).Visible = false;

            // Tools on MainBar show image and text. The popup menus below override this with
            // TextOnlyAlways for their own caption.
            UltraToolbar mainBar = toolBarManager.Toolbars.AddToolbar( "MainBar");
            mainBar.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;

            // Registered whatever IsActivationEnabled says, because the block near the end of this
            // method looks up "AddAlreRen" by key when activation is enabled.
            ButtonTool toolAddAlreRen = new ButtonTool("AddAlreRen");            
            toolAddAlreRen.SharedProps.Caption = "AlreRen";
            toolAddAlreRen.SharedProps.ToolTipText = "AlreRen Service";
            toolAddAlreRen.SharedProps.Visible =IsActivationEnabled;


            toolBarManager.Tools.Add(toolAddAlreRen);


            // MainBar and PopupGrid refer to this tool by the key AddSELTAVOActivation. It is a
            // different tool from the AddActivation button created further down.
            ButtonTool toolAddActivation = new ButtonTool("AddSELTAVOActivation");
            toolAddActivation.SharedProps.Caption = "Activation";
            toolAddActivation.SharedProps.ToolTipText = "JalneLor Activation";
            toolAddActivation.InstanceProps.AppearancesSmall.Appearance.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16(
                "pubmob").ToBitmap();
            toolBarManager.Tools.Add(toolAddActivation);
            // Statuses other than Disabled and NotAvailable leave the button enabled with the
            // plain tooltip set above. The Visible written in the NotAvailable case does not last,
            // because the next statement assigns Visible from IsActivationEnabled alone.
            switch(DictionarySource.SELTAVOStatus) {
                case DictionarySource.SELTAVOStatusEnum.Disabled:
                    toolAddActivation.SharedProps.Enabled = false;
                    toolAddActivation.SharedProps.ToolTipText = "SELTAVO Networks integration module is disabled.\n\nPlease contact your administrator or Northwind Systems represetative \nto enable it if you need to use the module.\n\n\n  ";
                    break;
                case DictionarySource.SELTAVOStatusEnum.NotAvailable:
                    // Do not show them at all.
                    toolAddActivation.SharedProps.Visible = false;
                    break;
            }
            toolAddActivation.SharedProps.Visible = IsActivationEnabled;

            
            ButtonTool toolAddSELTAVO = new ButtonTool("AddSELTAVO");
            toolAddSELTAVO.SharedProps.Caption = "Payment";
            toolAddSELTAVO.SharedProps.ToolTipText = "Payment";            
            toolAddSELTAVO.InstanceProps.AppearancesSmall.Appearance.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16(
                "pubmob").ToBitmap();
            toolBarManager.Tools.Add(toolAddSELTAVO);
            // Same status handling as for "AddSELTAVOActivation": Disabled keeps the button shown but
            // greyed out with an explanatory tooltip, and the Visible set in the NotAvailable case
            // is overwritten just below.
            switch(DictionarySource.SELTAVOStatus) {
                case DictionarySource.SELTAVOStatusEnum.Disabled:
                    toolAddSELTAVO.SharedProps.Enabled = false;
                    toolAddSELTAVO.SharedProps.ToolTipText = "SELTAVO Networks integration module is disabled.\n\nPlease contact your administrator or Northwind Systems represetative \nto enable it if you need to use the module.\n\n\n  ";
                    break;
                case DictionarySource.SELTAVOStatusEnum.NotAvailable:
                    // Do not show them at all.
                    toolAddSELTAVO.SharedProps.Visible = false;
                    break;
            }
            toolAddSELTAVO.SharedProps.Visible = IsActivationEnabled;


            // The caption advertises F3, but no shortcut is set here. F3 is only assigned later
            // through the PopupGrid instance, and only if this tool is still visible at that
            // point.
            ButtonTool toolAddActivation2 = new ButtonTool("AddActivation");
            toolAddActivation2.SharedProps.Caption = "Add Activation (F3)";
            toolAddActivation2.SharedProps.ToolTipText = "Add new activation.";

            // Hidden, with no shortcut, in two cases: activation is off, or the user's permission
            // for item M002A001S002F001 is anything other than AllowedAll. The permission is only
            // queried when activation is enabled.
            if (!IsActivationEnabled)
            {
                toolAddActivation2.SharedProps.Visible = false;
                toolAddActivation2.SharedProps.Shortcut = Shortcut.None;
            }
            else if (WirelessClient.ApplicationClient.ItemPermission("M002A001S002F001") != wscommon.Accessible.AllowedAll)
            {
                toolAddActivation2.SharedProps.Visible = false;
                toolAddActivation2.SharedProps.Shortcut = Shortcut.None;
            }

            toolBarManager.Tools.Add(toolAddActivation2);

            ButtonTool toolAddEPin = new ButtonTool("EPins");
            toolAddEPin.SharedProps.Caption = "Add ePin";
            toolAddEPin.SharedProps.ToolTipText = "Add new ePin card.";
            toolAddEPin.SharedProps.Shortcut = Shortcut.CtrlF3;
            toolBarManager.Tools.Add(toolAddEPin);
            // Visible and Enabled follow the Installed flag of the WIRELESSPREPAID row: "Y" shows
            // and enables the tool, and any other value hides and disables it. With no such row
            // the tool keeps its defaults. If several rows match, the last one read wins. The
            // EPins instances on MainBar and PopupGrid are added either way.
            foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow dr in WirelessClient.ApplicationClient.dataset.ww_ExternalServices.Rows)
            {
                if (dr.Code == "WIRELESSPREPAID")
                {
                    toolAddEPin.SharedProps.Visible = dr.Installed == "Y" ? true : false;
                    toolAddEPin.SharedProps.Enabled = dr.Installed == "Y" ? true : false;
                }
            }


            // Keyed IncludeTax2, separate from the includeTax form control set up near the end.
            // Its F6 shortcut survives unless GuiPOSMode 0 clears all shortcuts.
            ButtonTool toolIncludeTax = new ButtonTool("IncludeTax2");
            toolIncludeTax.SharedProps.Caption = "Include Tax";
            toolIncludeTax.SharedProps.Shortcut = Shortcut.F6;
            toolIncludeTax.SharedProps.ToolTipText = "Include tax";
            toolBarManager.Tools.Add(toolIncludeTax);



            // This tool gets F4 later, through the PopupGrid instance's SharedProps.
            ButtonTool toolDeleteSaleItem = new ButtonTool("Delete");
            toolDeleteSaleItem.SharedProps.Caption = "Delete Product";
            toolDeleteSaleItem.SharedProps.ToolTipText = "Delete Product";
            toolBarManager.Tools.Add(toolDeleteSaleItem);



            ButtonTool toolCreditCheckSite = new ButtonTool("CreditCheckSite");
            toolCreditCheckSite.SharedProps.Caption = "Carrier Interface";
            toolCreditCheckSite.SharedProps.ToolTipText = "Open credit check site.";
            toolCreditCheckSite.SharedProps.Shortcut = Shortcut.F2;

            // With activation disabled the F2 shortcut is cleared along with the button. When only
            // the permission is missing the button is hidden and F2 is cleared as well.
            if (!IsActivationEnabled)
            {
                toolCreditCheckSite.SharedProps.Visible = false;
                toolCreditCheckSite.SharedProps.Shortcut = Shortcut.None;
            }
            else if (WirelessClient.ApplicationClient.ItemPermission("M010A002S008") != wscommon.Accessible.AllowedAll)
            {
                toolCreditCheckSite.SharedProps.Visible = false;
                toolCreditCheckSite.SharedProps.Shortcut = Shortcut.None;
            }

            toolBarManager.Tools.Add(toolCreditCheckSite);



            ButtonTool toolShowHideCustomer = new ButtonTool("ShowHideCustomer");
            toolShowHideCustomer.SharedProps.Caption = "Show/Hide Customer";
            toolShowHideCustomer.SharedProps.Shortcut = Shortcut.F7;
            toolShowHideCustomer.SharedProps.ToolTipText = "Show/hide customer panel.";
            toolBarManager.Tools.Add(toolShowHideCustomer);

            ButtonTool toolStartEditGrid = new ButtonTool("StartEditGrid");
            toolStartEditGrid.SharedProps.Caption = "Start Edit Grid";
            toolStartEditGrid.SharedProps.ToolTipText = "Start edit grid.";
            toolBarManager.Tools.Add(toolStartEditGrid);

            ButtonTool toolTender = new ButtonTool("Tender");
            toolTender.SharedProps.Caption = "Tender";
            toolTender.SharedProps.Shortcut = Shortcut.F12;
            toolTender.SharedProps.ToolTipText = "Process tender";
            toolBarManager.Tools.Add(toolTender);

            // TIO is registered whatever IsActivationEnabled says. It is only placed on MainBar
            // and PopupGrid when activation is enabled.
            ButtonTool toolAddTIO = new ButtonTool("AddTIO");
            toolAddTIO.SharedProps.Caption = "TIO";
            toolAddTIO.SharedProps.ToolTipText = "TIO Networks Integration";
            toolAddTIO.InstanceProps.AppearancesSmall.Appearance.Image =
                ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("TIO").ToBitmap();
            // Unlike the SELTAVO buttons, TIO visibility is not overwritten afterwards, so
            // NotAvailable hides it for good. Its tooltip is built from localized strings instead
            // of fixed text.
            switch(DictionarySource.TIOStatus) {
                case DictionarySource.TIOStatusEnum.Disabled:
                    toolAddTIO.SharedProps.Enabled = false;
                    toolAddTIO.SharedProps.ToolTipText = this.GetLocalizedString("TIONetworksIntegrationModuleIsDisabledWords") + "\n\n" + this.GetLocalizedString("PleaseContactYourAdministratorOrValnoLiaRepresetativeWords") + " \n" + this.GetLocalizedString("ToEnableItIfYouNeedToUseTheModuleWords") + " \n\n\n  ";
                    break;
                case DictionarySource.TIOStatusEnum.NotAvailable:
                    // Do not show them at all.
                    toolAddTIO.SharedProps.Visible = false;
                    break;
            }
            toolBarManager.Tools.Add(toolAddTIO);

            // This Visible value is provisional. When activation is enabled, both Enabled and
            // Visible are replaced near the end from the PRECASH installed and activated checks.
            ButtonTool toolAddPreCash = new ButtonTool("AddPreCash");
            toolAddPreCash.SharedProps.Caption = "PreCash";
            toolAddPreCash.SharedProps.ToolTipText = "PreCash Service";
            toolAddPreCash.SharedProps.Visible = IsActivationEnabled;
            toolBarManager.Tools.Add(toolAddPreCash);

            // The key contains a space and must match exactly where MainBar adds it below.
            PopupMenuTool newReturnPopup = new PopupMenuTool("Return Center");
            newReturnPopup.SharedProps.Caption = "Return Center";
            newReturnPopup.SharedProps.ToolTipText = "Return Center";
            newReturnPopup.InstanceProps.AppearancesSmall.Appearance.Image =
               ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("NewReturn").ToBitmap();
            toolBarManager.Tools.Add(newReturnPopup);

            // TradeIn and FRU reuse the NewReturn image. They are reached only through the Return
            // Center and PopupGrid menus when activation is enabled; MainBar gets no direct
            // instance of either.
            ButtonTool tradeInBtn = new ButtonTool("TradeIn");
            tradeInBtn.SharedProps.Caption = "Trade In";
            tradeInBtn.SharedProps.ToolTipText = "Trade In";
            tradeInBtn.InstanceProps.AppearancesSmall.Appearance.Image =
                ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("NewReturn").ToBitmap();
            tradeInBtn.SharedProps.Visible = IsActivationEnabled;
            toolBarManager.Tools.Add(tradeInBtn);

           ButtonTool fruBtn = new ButtonTool("FRU");
            fruBtn.SharedProps.Caption = "FRU";
            fruBtn.SharedProps.ToolTipText = "FRU";
            fruBtn.InstanceProps.AppearancesSmall.Appearance.Image =
                ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("NewReturn").ToBitmap();
            fruBtn.SharedProps.Visible = IsActivationEnabled;
            toolBarManager.Tools.Add(fruBtn);

            // miNewReturn is always in the Return Center menu. Here FRU comes before TradeIn, the
            // reverse of the PopupGrid order.
            newReturnPopup.Tools.AddTool("miNewReturn");
            if (IsActivationEnabled)
            {
                newReturnPopup.Tools.AddTool("FRU");
                newReturnPopup.Tools.AddTool("TradeIn");
            }

            // The More Options popup collects the cash drop, pickup, payment and refund commands
            // behind one text-only entry on MainBar.
            PopupMenuTool toolPopup = new PopupMenuTool("Popup");
            toolPopup.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            toolPopup.SharedProps.Caption = " More Options ";
            toolBarManager.Tools.Add(toolPopup);
            toolPopup.Tools.AddTool("miDropCash");
            toolPopup.Tools.AddTool("miPickupCash");
            toolPopup.Tools.AddTool("miPayment");
            toolPopup.Tools.AddTool("miRefund");
            // With activation enabled, MainBar runs: open and close register, new sale, Return
            // Center, the two SELTAVO tools, CreditCheckSite, AddActivation, More Options, bill
            // payment buttons, EPins, then AlreRen, TIO and PreCash. Without activation, the
            // SELTAVO, credit check, activation, AlreRen, TIO and PreCash instances are never
            // added.
            mainBar.Tools.AddTool("miOpenRegister");
            mainBar.Tools.AddTool("miCloseRegister");
            mainBar.Tools.AddTool("miNewSale");
            mainBar.Tools.AddTool("Return Center");            
            if (IsActivationEnabled)
            {
                mainBar.Tools.AddTool("AddSELTAVOActivation");
                mainBar.Tools.AddTool("AddSELTAVO");
                mainBar.Tools.AddTool("CreditCheckSite");
                mainBar.Tools.AddTool("AddActivation");
            }
            mainBar.Tools.AddTool("Popup");
            // A service gets a button only if it is both installed and active. It also needs
            // either an empty Signature, which skips the permission check, or AllowedAll on that
            // Signature. Its Code serves as the tool key both for registering the button and for
            // placing it on MainBar. Its Caption and icon come straight from the service, with no
            // localization.
            foreach (ServiceProvider billPaymentSrv in FrmWizard.GetBillPaymentServices())
            {
                if (billPaymentSrv.IsInstalled && billPaymentSrv.IsActive)
                {
                    if (billPaymentSrv.Signature.Length == 0 || WirelessClient.ApplicationClient.ItemPermission(billPaymentSrv.Signature) == wscommon.Accessible.AllowedAll)
                    {
                        ButtonTool button = new ButtonTool(billPaymentSrv.Code);
                        button.SharedProps.Caption = billPaymentSrv.Caption;
                        button.InstanceProps.AppearancesSmall.Appearance.Image = billPaymentSrv.icon;
                        toolBarManager.Tools.Add(button);
                        mainBar.Tools.AddTool(billPaymentSrv.Code);
                    }
                }
            }
            mainBar.Tools.AddTool("EPins");
            if (IsActivationEnabled)
            {
                mainBar.Tools.AddTool("AddAlreRen");
                mainBar.Tools.AddTool("AddTIO");
                mainBar.Tools.AddTool("AddPreCash");
            }

            // PopupGrid repeats most commands for right-click use, again gating the
            // activation-related ones on IsActivationEnabled. It is only attached to the form when
            // GuiPOSMode is non-zero.
            PopupMenuTool toolPopupGrid = new PopupMenuTool("PopupGrid");
            toolPopupGrid.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            toolPopupGrid.SharedProps.Caption = " Popup ";
            toolBarManager.Tools.Add(toolPopupGrid);
            toolPopupGrid.Tools.AddTool("miOpenRegister");
            toolPopupGrid.Tools.AddTool("miCloseRegister");
            if (IsActivationEnabled)
            {
                toolPopupGrid.Tools.AddTool("CreditCheckSite");
            }
            toolPopupGrid.Tools.AddTool("miNewSale");            
            if (IsActivationEnabled)
            {
                toolPopupGrid.Tools.AddTool("AddActivation");
            }
            toolPopupGrid.Tools.AddTool("EPins");
            toolPopupGrid.Tools.AddTool("miNewReturn");
            
            if (IsActivationEnabled)
            {
                toolPopupGrid.Tools.AddTool("TradeIn");
                toolPopupGrid.Tools.AddTool("FRU");
                toolPopupGrid.Tools.AddTool("AddAlreRen");
                toolPopupGrid.Tools.AddTool("AddSELTAVOActivation");
                toolPopupGrid.Tools.AddTool("AddSELTAVO");
                toolPopupGrid.Tools.AddTool("AddTIO");
                toolPopupGrid.Tools.AddTool("AddPreCash");
            }

            toolPopupGrid.Tools.AddTool("miDropCash");
            toolPopupGrid.Tools.AddTool("miPickupCash");
            toolPopupGrid.Tools.AddTool("miPayment");
            toolPopupGrid.Tools.AddTool("miRefund");
            toolPopupGrid.Tools.AddTool("Delete");
            toolPopupGrid.Tools.AddTool("ShowHideCustomer");
            toolPopupGrid.Tools.AddTool("IncludeTax2");
            toolPopupGrid.Tools.AddTool("StartEditGrid");
            toolPopupGrid.Tools.AddTool("Tender");

            // Clearing the standard WinForms ContextMenu leaves PopupGrid, when attached below, as
            // the form's only right-click menu.
            ContextMenu = null;

            // Captions go on InstanceProps, so the localized text appears only in this context
            // menu. The MainBar and More Options instances of the same tools keep their shared
            // captions.
            toolPopupGrid.Tools["miOpenRegister"].InstanceProps.Caption = this.GetLocalizedString("OpenRegisterWords");
            toolPopupGrid.Tools["miCloseRegister"].InstanceProps.Caption = this.GetLocalizedString("CloseRegisterWords");
            toolPopupGrid.Tools["miNewSale"].InstanceProps.Caption = this.GetLocalizedString("NewSaleWords");
            // AddActivation is in PopupGrid only when activation is enabled, so this lookup is
            // guarded the same way.
            if (IsActivationEnabled)
            {
                toolPopupGrid.Tools["AddActivation"].InstanceProps.Caption = this.GetLocalizedString("AddActivationWords");
                // The shortcut is set on SharedProps, so it applies to the tool everywhere, not
                // just in the popup. This overrides the F3 cleared earlier only when activation is
                // enabled and the button is visible.
                if (toolAddActivation2.SharedProps.Visible)
                {
                    toolPopupGrid.Tools["AddActivation"].SharedProps.Shortcut = Shortcut.F3;
                }
            }
            toolPopupGrid.Tools["miNewReturn"].InstanceProps.Caption = this.GetLocalizedString("NewReturnWords");
            toolPopupGrid.Tools["miDropCash"].InstanceProps.Caption = this.GetLocalizedString("DropCashWords");
            toolPopupGrid.Tools["miPickupCash"].InstanceProps.Caption = this.GetLocalizedString("PickupCashWords");
            toolPopupGrid.Tools["miPayment"].InstanceProps.Caption = this.GetLocalizedString("PaymentWord");
            toolPopupGrid.Tools["miRefund"].InstanceProps.Caption = this.GetLocalizedString("RefundWord");
            toolPopupGrid.Tools["Delete"].InstanceProps.Caption = this.GetLocalizedString("DeleteWord");
            // F4 goes on SharedProps, so Delete answers to it from every placement, not only from
            // this menu.
            toolPopupGrid.Tools["Delete"].SharedProps.Shortcut = Shortcut.F4;
            
            // The configuration value is unboxed straight to int, so the setting must be stored as
            // an int. Any non-zero value attaches PopupGrid as the context menu. Zero leaves the
            // form without one and takes the grid-button path at the end.
            if ((int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.GuiPOSMode") != 0)
            {
                toolBarManager.SetContextMenuUltra(this, "PopupGrid");
            }
            
            // IsFirstInGroup starts a new group before the tool. With activation, MainBar splits
            // into open/close, new sale/Return Center, the two SELTAVO tools,
            // CreditCheckSite/AddActivation, and More Options onward. Without it, only the new
            // sale and More Options breaks remain, and the guarded keys are not on MainBar at all.
            if (IsActivationEnabled)
            {
                mainBar.Tools["CreditCheckSite"].InstanceProps.IsFirstInGroup = true;
            }
            mainBar.Tools["miNewSale"].InstanceProps.IsFirstInGroup = true;
            if (IsActivationEnabled)
            {
                mainBar.Tools["AddSELTAVOActivation"].InstanceProps.IsFirstInGroup = true;
            }
            mainBar.Tools["Popup"].InstanceProps.IsFirstInGroup = true;

            // includeTax is a form control, not a toolbar tool. It is anchored right inside
            // gbxButtons at 910,7 and sized 150 by 32, and its Click goes to includeTax_Click.
            includeTax.Name = "IncludeTax";
            includeTax.Anchor = AnchorStyles.Right;
            includeTax.Location = new System.Drawing.Point(910, 7);
            includeTax.Name = "btnTender";
            includeTax.Size = new System.Drawing.Size(150, 32);
            includeTax.TabIndex = 3;
            includeTax.Text = this.GetLocalizedString("btnTaxIncluded/");
            includeTax.Click += new System.EventHandler(includeTax_Click);
            gbxButtons.Controls.Add(includeTax);

          
            CheckButtonsEnbled();          
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(toolBarManager);

            if (IsActivationEnabled)
            {
                // AlreRen enablement is copied from btnAlreren after CheckButtonsEnbled has run. Its
                // visibility is then reset from the installed-service check, replacing the earlier
                // IsActivationEnabled value.
                toolBarManager.Tools["AddAlreRen"].SharedProps.Enabled = this.btnAlreren.Enabled;
             
                toolBarManager.Tools["AddAlreRen"].SharedProps.Visible = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("ALREREN") ? true : false;
                // PreCash can end up visible but disabled when it is installed yet not activated.
                // AlreRen visibility likewise comes from installation alone, separately from the
                // Enabled value copied from btnAlreren.
                toolBarManager.Tools["AddPreCash"].SharedProps.Enabled = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("PRECASH");
                toolBarManager.Tools["AddPreCash"].SharedProps.Visible = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("PRECASH");
            }

            // The form's own buttons for these commands are hidden, leaving the toolbar tools as
            // their visible entry points.
            btnAddActivation.Visible = false;
            btnEddEPin.Visible = false;
            btnDeleteSaleItem.Visible = false;
            btnTaxIncluded.Visible = false;
            btnAlreren.Visible = false;

            // In GuiPOSMode 0 every ButtonTool loses its shortcut, including the F3 and F4 set
            // through SharedProps above. PopupMenuTools fail the as-cast and are left unchanged.
            // Deleting a sale item then goes through a cell button in the grid instead.
            if ((int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0)
            {
                foreach (var tool in toolBarManager.Tools)
                {
                    ButtonTool btl = tool as ButtonTool;
                    if (btl != null)
                    {
                        btl.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
                    }
                }
                // The SaleItemImage column in band 0 must exist. Its edit button shows the Delete
                // image only on the active row, so a click applies to that row, and
                // dgSaleItems_ClickCellButtonDel handles it.
                dgSaleItems.DisplayLayout.Bands[0].Columns["SaleItemImage"].Style = ColumnStyle.EditButton;
                dgSaleItems.DisplayLayout.Bands[0].Columns["SaleItemImage"].ButtonDisplayStyle = ButtonDisplayStyle.OnRowActivate;
                dgSaleItems.DisplayLayout.Bands[0].Columns["SaleItemImage"].CellButtonAppearance.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("Delete").ToBitmap();
                dgSaleItems.ClickCellButton += new CellEventHandler(dgSaleItems_ClickCellButtonDel);
            }
        }
        #endregion
	}
	#endregion
}

/*
 * Manages carriers and their markets in the carrier form: it creates and deletes carriers, enables
 * each control from the user's permissions, and keeps the market toolbar's buttons in line with
 * the selected node. When a carrier is selected, its fields and child data are loaded. The markets
 * tree is built in one of two ways: a plain tree under one root, or a master-data flow that
 * fetches regions into the shared _regions field, links markets to region markets by name, and
 * puts the linked markets under region nodes. The CuttedNode field carries a market store from the
 * Cut click to the later Paste click.
 */
#define RELEASE
#define AI_SUPPORT_3
#define ANDROID_SUPPORT_3
#define TEMP_3
#define IPHONE_SUPPORT_3
#define SOLUTION_BELL3
#define SOLUTION_VERIZON3
#define SOLUTION_ROGERS3
#define SOLUTION_BELL3POST
#define SOLUTION_TELUS3
#define SOLUTION_ATT3
#define SOLUTION_CINGULAR3
#define SOLUTION_ALLTEL3
#define SOLUTION_DIGITALPCS3
#define SOLUTION_TIM3
#define SOLUTION_INMARSAT3
#define SOLUTION_VODAFONE3
#define SOLUTION_TELSTRA3
#define SOLUTION_IIDEN3
#define SOLUTION_TMOBILE3
#define SOLUTION_ORANGE3
#define SOLUTION_KYOCERA3
#define SOLUTION_SAMSUNG3
#define SOLUTION_SONYERICSSON3
#define SOLUTION_MOTOROLA3
#define SOLUTION_MITEL3
#define SOLUTION_RIM3
#define UNLOCK_SUPPORT_3
#define REPAIR_3
#define SOLUTION_PANTECH3


using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using MelreVex.Collections;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using WirelessClient;
using WirelessSystemDomain = MelreVex.Wireless.Client.WirelessSystemDomain;
using MelreVex.Wireless.Data;
using wscon = MelreVex.Collections.ObjectBindingList;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client;
using QUAVONIX = MelreVex.Wireless.Business2;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade.Interfaces;
using global::Service.Facade.Interfaces.Business.Entities.MasterData;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;


namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
    /// <summary>
    /// Form manages the all characteristics of selected carrier
    /// </summary>
    public partial class CarriersForm : WirelessBaseForm
    {
        #region New Carrier

        /// <summary>
        ///  Create new Carrier
        /// </summary>
        public void CreateNewCarrier()
        {
            // The carrier is only sent to ServicePlanManager after the dialog returns OK and the
            // name passes ValidateCarrierName; cancelling the dialog leaves nothing created.
            Carrier c = new Carrier();
            CarrierNewItemForm dlg = new CarrierNewItemForm();
            dlg.ultraLabel1.Text = GetLocalizedString("lb_CarrierName");
            dlg.ultraLabel2.Text = GetLocalizedString("lb_RefNumber");
            dlg.Text = GetLocalizedString("frmT_AddNewCarrier");

            // Users outside admin mode never see the reference-number label or edit box.
            if (!this.AdminMode)
            {
                dlg.ultraLabel2.Visible = false;
                dlg.edit2.Visible = false;
            }

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                c.Name = dlg.edit1.Text.Trim();
                c.ReferenceNumber = dlg.edit2.Text.Trim();
                // A new carrier always starts active and with its markets managed by the dealer.
                c.IsActive = true;
                c.MarketManagedByDealer = true;

                // If validation fails, nothing is created and the user is warned with the trimmed
                // name they typed.
                if (ValidateCarrierName(c))
                {
                    ServicePlanManager.Instance.CarrierCreate(c);

                    // The new node goes under the first root node, between BeginUpdate and
                    // EndUpdate so the tree redraws once.
                    CarriersTree.TreeControl.BeginUpdate();

                    UltraTreeNode newNode = CreateCarrierNode(c);
                    CarriersTree.TreeControl.Nodes[0].Nodes.Add(newNode);

                    CarriersTree.TreeControl.EndUpdate();

                    // The new node is selected only after EndUpdate, so the selection is applied
                    // to the finished tree.
                    newNode.Selected = true;
                }
                else
                {
                    ShowWarning(string.Format(GetLocalizedString("warn_CantAddExistCarrier"), c.Name), MessageBoxButtons.OK);
                }
            }

        }
        #endregion



        #region Delete Carrier

        /// <summary>
        /// Delete carrier procedure
        /// </summary>
        public void DeleteCarrier()
        {
            // Nothing happens unless the user confirms with OK; Cancel leaves the carrier
            // untouched.
            if (ShowWarning(GetLocalizedString("warn_Sure2DeleteCarrier"), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // RemoveCarrier takes an array, so the current carrier is wrapped in a one-element
                // array.
                Carrier[] carriers = new Carrier[] { CurrentCarrier };

                if (CanDeleteCerrier(carriers[0]))
                {
                    // delete
                    try
                    {
                        // RemoveCarrier runs before any tree change, so if it throws, the node
                        // stays in the tree and only the warning is shown.
                        ServicePlanManager.Instance.RemoveCarrier(carriers);
                        CarriersTree.TreeControl.BeginUpdate();
                        // This removes the first selected node, which is expected to be the
                        // current carrier's node, and then moves the selection to the first root
                        // node.
                        CarriersTree.TreeControl.SelectedNodes[0].Remove();
                        CarriersTree.TreeControl.Nodes[0].Selected = true;
                        CarriersTree.TreeControl.EndUpdate();
                    }
                    catch (System.Exception)
                    {
                        ShowWarning(string.Format(GetLocalizedString("warnCantDelAssCarrier"), carriers[0].Name), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // A carrier that still has service plan groups is refused before the service
                    // is called.
                    ShowWarning(string.Format(GetLocalizedString("warn_CantDeleteAssCarrier2"), carriers[0].Name), MessageBoxButtons.OK);
                    return;
                }
            }
        }


        /// <summary>
        /// Determines if carrier can be deleted
        /// </summary>
        public bool CanDeleteCerrier(Carrier carrier)
        {
            // A carrier with no group dictionary, or with a dictionary whose Groups is null,
            // counts as having no groups and can be deleted.
            ServicePlanGroupDictionary temp = carrier.ServicePlanGroups;
            if (temp == null)
                return true;

            if (temp.Groups == null)
                return true;

            // Otherwise it can be deleted only when the group count is exactly zero.
            return temp.Groups.Count == 0;
        }
        #endregion



        #region Access rules

        /// <summary>
        /// Determines if signature is fully accessible
        /// </summary>
        private bool Permission(string signature)
        {
            // Only Accessible.Full counts as permitted; any other level returned by ItemPermission
            // gives false.
            return wscommon.Accessible.Full == ApplicationClient.ItemPermission(signature);
        }

        /// <summary>
        /// Sets Control Access Rules
        /// </summary>
        private void SetAccessRules()
        {
            // The carrier toolbar's add and delete buttons each follow their own signature.
            CarriersTree.ButtonDeleteEnable = Permission(Carrier_signature_Delete);
            CarriersTree.ButtonAddNewEnable = Permission(Carrier_signature_Create);
            // The carrier name, reference number and status checkbox all follow the single carrier
            // Modify permission.
            edCarrierName.Enabled = Permission(Carrier_signature_Modify);
            edReferenceNum.Enabled = edCarrierName.Enabled;
            chCarrierStatus.Enabled = edCarrierName.Enabled;

            // The contract terms, contract types and commission types grids check the same three
            // literal signatures for edit, add and delete, so they always share the same access.
            ContractTermsGrid.AllowEdit = Permission("M015A001S004F002");
            ContractTermsGrid.AllowAdd = Permission("M015A001S004F001");
            ContractTermsGrid.ButtonDeleteEnable = Permission("M015A001S004F003");

            ContractTypesGrid.AllowEdit = Permission("M015A001S004F002");
            ContractTypesGrid.AllowAdd = Permission("M015A001S004F001");
            ContractTypesGrid.ButtonDeleteEnable = Permission("M015A001S004F003");

            DealerCodesGrid.AllowEdit = Permission(DealerCode_signature_Modify);
            DealerCodesGrid.AllowAdd = Permission(DealerCode_signature_Create);
            DealerCodesGrid.ButtonDeleteEnable = Permission(DealerCode_signature_Delete);

            MarketsTree.ButtonAddNewEnable = Permission(Market_signature_Create);
            MarketsTree.ButtonModifyEnable = Permission(Market_signature_Modify);
            MarketsTree.ButtonDeleteEnable = Permission(Market_signature_Delete);
            MarketsTree.AllowDragDrop = Permission(Market_signature_MoveStore);

            CommissionTypesGrid.AllowAdd = Permission("M015A001S004F001");
            CommissionTypesGrid.AllowEdit = Permission("M015A001S004F002");
            CommissionTypesGrid.ButtonDeleteEnable = Permission("M015A001S004F003");

            // One data-validation Modify check enables or disables all three group boxes together.
            bool dataValidationPermition = Permission(DataValidation_signature_Modify);
            this.ultraGroupBox1.Enabled = dataValidationPermition;
            this.ultraGroupBox2.Enabled = dataValidationPermition;
            this.ultraGroupBox3.Enabled = dataValidationPermition;

            // Add, edit and delete on the act note rules grid all use the Modify signature, while
            // the tab itself is shown only with the View signature.
            ActNoteRulesGrid.AllowAdd = Permission(ActNotesRule_signature_Modify);
            ActNoteRulesGrid.AllowEdit = Permission(ActNotesRule_signature_Modify);
            ActNoteRulesGrid.ButtonDeleteEnable = Permission(ActNotesRule_signature_Modify);
            this.TabControl.Tabs["ActNoteRules"].Visible = Permission(ActNotesRule_signature_View);
        }
        #endregion



        #region Market Tree control events

        /// <summary>
        /// Checkes flag: Am i should avail delete function
        /// </summary>
        private void MarketsTreeControl_AfterSelect(object sender, SelectEventArgs e)
        {
            // An event that carries no new selection leaves the toolbar as it was.
            if (e.NewSelections.Count == 0)
                return;

            // Only the first new selection decides the state of the buttons.
            UltraTreeNode treeNode = e.NewSelections[0];

            // The node's Tag type picks one of three cases: a store, a market, or anything else,
            // such as a root or region node. A store can only be cut. A market can be changed only
            // when it has no QuavonixId, can be deleted only when it has no child nodes, and is
            // never cut. Any other node disables all four buttons. When the cut node sits under
            // the master-data root, whose text is the carrier name plus " Markets", Paste depends
            // only on the target's root text.
            if ((treeNode.Tag as CarrierMarketStore) != null)
            {
                //store is selected 
                //I can not modify it - set modify button DISABLE
                MarketsTree.topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Enabled = false;

                //I can not delete it - set delete button DISABLE
                this.MarketsTree.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;

                //I can not past to store - botton DISABLE
                this.MarketsTree.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = false;

                //Cut button ..depends on permissions
                this.MarketsTree.topToolBar.Toolbars[0].Tools["Cut"].SharedProps.Enabled = MarketsTree.ButtonCutEnable;



            }
            else
                if ((treeNode.Tag as CarrierMarket) != null)
                {
                    //market is selected

                    //I can modify it only if it is not linked to a master data market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Enabled = MarketsTree.ButtonModifyEnable &&
                        string.IsNullOrEmpty((MarketsTree.TreeControl.SelectedNodes[0].Tag as CarrierMarket).QuavonixId);


                    //I can delete it only if it is empty
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled =
                        MarketsTree.ButtonDeleteEnable && !treeNode.HasNodes;

                    //I can not cut market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Cut"].SharedProps.Enabled = false;

                    //I can past only if 
                    //1.cutted node was not null and 



                    if (CuttedNode != null && CuttedNode.RootNode.Text.Equals(this.GetCurrentCarrier().Name + " Markets"))
                    {
                        //2. selected node was not root market node or store
                        this.MarketsTree.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = !treeNode.RootNode.Text.Equals("Markets");
                    }
                    else
                    {
                        //I can paste only if cutted node was not null
                        this.MarketsTree.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = MarketsTree.ButtonPasteEnable && CuttedNode != null;
                    }

                }
                else
                {
                    //root node selected


                    //I can not modify - market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Enabled = false;

                    //I can not delete - market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;

                    //I can not past - market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = false;

                    //I can not cut - market
                    this.MarketsTree.topToolBar.Toolbars[0].Tools["Cut"].SharedProps.Enabled = false;
                }
        }

        /// <summary>
        /// Button is clicked on the Market tool bar
        /// </summary>
        private void topMarketToolBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            // 1. handle button AddNew_Click
            if (e.Tool.Key == "AddNew")
                this.CreateNewMarket();

            // 2. handle button Delete_Click
            if (e.Tool.Key == "Delete")
                DeleteMarket();

            // 3. handle button Modify_Click
            if (e.Tool.Key == "Modify")
            {
                // The toolbar keys are checked one after another with separate ifs, so each click
                // runs only the branch whose key matches.
                ModifyMarket();
            }

            //4. If Cut button is clicked
            if (e.Tool.Key == "Cut")
            {
                // Cut only remembers the selected node; nothing moves until Paste is clicked.
                CuttedNode = this.MarketsTree.TreeControl.SelectedNodes[0];
            }

            //5. If Past button is clicked
            if (e.Tool.Key == "Paste")
            {
                // Remove detaches the remembered node from its old parent before it is added under
                // the node selected now.
                CuttedNode.Remove();
                this.MarketsTree.TreeControl.SelectedNodes[0].Nodes.Add(CuttedNode);
                //raise on add new node event to refresh dealer codes for market
                this.MarketsTree.CallOnNodeAdd(CuttedNode);
                // CallOnNodeAdd runs before the reference is cleared, so the move is reported for
                // the node that was just pasted.
                CuttedNode = null;

                // Paste is disabled again at once, because there is no longer a cut node to paste.
                this.MarketsTree.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = false;
            }


        }


        #endregion



        #region Carriers tree control and tool bar events


        /// <summary>
        /// Button is clicked on the Tool bar
        /// </summary>
        private void topCarrierToolBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            //1. handle CreateNewNarrier button
            if (e.Tool.Key == "AddNew")
                this.CreateNewCarrier();

            // 2. handle button Remove
            if (e.Tool.Key == "Delete")
                DeleteCarrier();

        }

        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
        }

        /// <summary>
        /// Apply saves and confirms but keeps the form open; nothing is saved if IsFormValid
        /// returns false.
        /// </summary>
        private void btApply_Click(object sender, EventArgs e)
        {
            if (IsFormValid())
            {
                Save();
                ShowWarning(GetLocalizedString("warn_CarrierSaved"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// OK does the same checks as Apply and also closes the form after a successful save.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                // OKInProcess stays true for the whole validate, save and close sequence, and the
                // finally block clears it even if Save throws.
                OKInProcess = true;

                if (IsFormValid())
                {
                    Save();
                    ShowWarning(GetLocalizedString("warn_CarrierSaved"), MessageBoxButtons.OK);
                    Close();
                }
            }
            finally
            {
                OKInProcess = false;
            }
        }


        /// <summary>
        /// Carrier node after selection
        /// </summary>
        private void CarriersTree_AfterSelect(object sender, SelectEventArgs e)
        {

            // _regions is cleared on every selection, so master-data regions fetched for an
            // earlier carrier are never reused for this one.
            Carrier carrier = GetCurrentCarrier();
            _regions = null;
            // When no carrier is resolved, the tabs and header panel are hidden and Delete is
            // disabled before returning.
            if (carrier == null)
            {
                this.TabControl.Visible = false;
                this.CarrierHeadPanel.Visible = false;
                this.CarriersTree.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;

                return;
            }
            else
            {
                // Delete follows the permission flag only when a carrier is actually selected.
                this.CarriersTree.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = this.CarriersTree.ButtonDeleteEnable;
            }


            this.TabControl.Visible = true;
            this.CarrierHeadPanel.Visible = true;

            // UpdateCarriersEditsInProcess is raised only around the name and reference-number
            // writes; the status checkbox is set after the flag is cleared.
            UpdateCarriersEditsInProcess = true;
            this.edCarrierName.Text = carrier.Name;
            this.edReferenceNum.Text = carrier.ReferenceNumber;
            UpdateCarriersEditsInProcess = false;

            this.chCarrierStatus.Checked = carrier.IsActive;

            // The carrier's child data is loaded, then initialised, then its account data is
            // reloaded, in that order.
            LoadChilds(carrier.Identity);
            InitChilds();
            reloadAccountData(carrier);
        }

        private void GetDataIfMarketNotManagedByDealer()
        {
            // The master-data markets list is requested with the session's OLR identity, the
            // current store identity and Config.CRRN, and the result replaces _regions.
            string olrIdentity = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
            _regions = _svcClient.ServiceOperation(service => service.MasterDataServiceGetMarketsList(olrIdentity, ApplicationClient.GetCurrentStoreIdentity(), Config.CRRN));
        }

        private void AddMDMTreeIfPossible(IEnumerable<CarrierMarket> carrierMarkets)
        {
            // Regions that share no market with the carrier come back as null from
            // CreateFormattedRegion and are skipped.
            List<CarrierRegionItem> regionItens = new List<CarrierRegionItem>();
            foreach (var regionItem in _regions)
            {
                CarrierRegionItem newRegion = CreateFormattedRegion(regionItem, carrierMarkets);
                if (newRegion != null)
                {
                    regionItens.Add(newRegion);
                }
            }

            // The extra root is added only when at least one region matched, so no empty
            // master-data root appears.
            if (regionItens.Any())
            {
                UltraTreeNode root = this.MarketsTree.TreeControl.Nodes.Add();
                // The root text is the carrier name plus " Markets"; the market toolbar compares a
                // cut node's root against this exact text.
                root.Text = this.GetCurrentCarrier().Name + " Markets";
                foreach (CarrierRegionItem regionItem in regionItens)
                {
                    // A region that fails to build is reported in a message box and the loop goes
                    // on with the next region.
                    try
                    {
                        root.Nodes.Add(CreateRegionNode(regionItem));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
            }
        }

        /// <summary>
        /// This changes the region passed in: matched region markets are removed from its
        /// RegionMarkets, and only the matched carrier markets go into the new item. For example,
        /// carrier markets with QuavonixIds A and B against region markets A and C give the markets
        /// list [A], and RegionMarkets is left as [C].
        /// </summary>
        private CarrierRegionItem CreateFormattedRegion(RegionItemDto regionItem, IEnumerable<CarrierMarket> carrierMarkets)
        {
            // This inner join on QuavonixId = MarketId keeps only the carrier markets linked to this
            // region. Carrier markets with no match in the region are dropped.
            var openMarkets = carrierMarkets.Join(
                regionItem.RegionMarkets,
                market => market.QuavonixId,
                mdmMarket => mdmMarket.MarketId,
                (market, mdmMarket) => market).ToList();

            //Removing the region markets that are linked to carrier markets
            foreach (CarrierMarket matchedMarket in openMarkets)
            {
                regionItem.RegionMarkets.Remove(
                    regionItem.RegionMarkets.FirstOrDefault(market => market.MarketId.Equals(matchedMarket.QuavonixId)));
            }

            // The region name is passed both as the first argument and as the third argument of
            // the new item.
            if (openMarkets.Any())
            {
                return new CarrierRegionItem(
                    regionItem.RegionName,
                    regionItem.CarrierIdentifier,
                    regionItem.RegionName,
                    regionItem.IsDefault,
                    openMarkets.ToList());
            }
            // A null result means the region shares no market with the carrier.
            return null;
        }

        /// <summary>
        /// Each market gets a node with its store tree, but the node is added only if it ends up
        /// with at least one child. The root itself is always added, even when it is empty.
        /// </summary>
        private void StandartLoadMarketTreeFlow(List<CarrierMarket> markets, UltraTreeNode rootNode)
        {
            try
            {
                foreach (var market in markets)
                {
                    UltraTreeNode marketNode = CreateMarketNode(market);
                    LoadMarketStoreTree(marketNode, market);
                    if (marketNode.Nodes.Count > 0)
                    {
                        rootNode.Nodes.Add(marketNode);
                    }
                }
                this.MarketsTree.TreeControl.Nodes.Add(rootNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Regions are fetched first and name-matched markets are linked next, so markets linked in
        /// this pass already have a QuavonixId and are left out of the plain list built below.
        /// </summary>
        private void MdmLoadMarketTreeFlow(List<CarrierMarket> markets, UltraTreeNode rootNode)
        {
            GetDataIfMarketNotManagedByDealer();

            // If the service returns no regions, no names are linked and no master-data tree is
            // added, so only the plain tree is built.
            if (_regions != null)
            {
                UpdateQuavonixIdForMarketsWithCommonNames(markets.Where(market => String.IsNullOrEmpty(market.QuavonixId)));
            }

            // Plain market nodes are collected first so the root is added only when it has at
            // least one market with children.
            List<UltraTreeNode> marketNodes = new List<UltraTreeNode>();
            try
            {
                foreach (var market in markets)
                {
                    // Markets with a QuavonixId are left out here, because they belong to the
                    // master-data tree added below.
                    if (string.IsNullOrEmpty(market.QuavonixId))
                    {
                        UltraTreeNode marketNode = CreateMarketNode(market);
                        LoadMarketStoreTree(marketNode, market);
                        if (marketNode.Nodes.Count > 0)
                        {
                            marketNodes.Add(marketNode);
                        }

                    }
                }
                if (marketNodes.Count > 0)
                {
                    rootNode.Nodes.AddRange(marketNodes.ToArray());
                    this.MarketsTree.TreeControl.Nodes.Add(rootNode);
                }
                
                // Only markets that have a QuavonixId after linking are passed on, and they are
                // grouped under region nodes.
                if (_regions != null)
                {
                    AddMDMTreeIfPossible(markets.Where(market => !string.IsNullOrEmpty(market.QuavonixId)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This uses _regions without a null check; its caller calls it only after confirming
        /// _regions is set.
        /// </summary>
        private void UpdateQuavonixIdForMarketsWithCommonNames(IEnumerable<CarrierMarket> markets)
        {
            foreach (var regionItem in _regions)
            {
                // Each pass of the join re-runs the deferred Where filter passed in. A market that
                // gets a QuavonixId in one region no longer has an empty QuavonixId, so a later region with
                // the same market name cannot re-link it. The first region that matches wins.
                var nesessaryCarrierMarkets = markets.Join(
                    regionItem.RegionMarkets,
                    market => market.Name,
                    regionMarket => regionMarket.MarketName,
                    (market, regionMarket) => new { market, regionMarket }).ToList();

                foreach (var marketMatchPair in nesessaryCarrierMarkets)
                {
                    // Names are matched by exact, case-sensitive string equality. For example, a
                    // market "North" with no QuavonixId and a region market "North" with MarketId "M7"
                    // gets QuavonixId "M7". Every call below saves that link, and the market then
                    // appears under the region instead of the plain root.
                    marketMatchPair.market.QuavonixId = marketMatchPair.regionMarket.MarketId;
                }
                // A null reference number is saved as an empty string, while the market's name is
                // passed unchanged.
                nesessaryCarrierMarkets.ForEach(item =>
                    ServicePlanManager.Instance.CarrierMarketModify(item.market, item.market.Name, item.market.ReferenceNumber ?? string.Empty));
            }
        }

        #endregion


        /// <summary>
        /// The region node's Tag holds the CarrierRegionItem, so the market toolbar handler puts it
        /// in its all-disabled case.
        /// </summary>
        private UltraTreeNode CreateRegionNode(CarrierRegionItem region)
        {
            // The key is "R" plus the region name, so a region named West gets the key RWest.
            UltraTreeNode regionNode = new UltraTreeNode("R" + region.RegionName, region.RegionName);
            regionNode.Tag = region;
            var regionOldNode = regionNode;
            regionOldNode.LeftImages.Add(this.imageList1.Images[2]);
            foreach (var market in region.Markets)
            {
                regionOldNode.Nodes.Add(CreateMdmMarketNode(market));
            }
            return regionOldNode;
        }

        private UltraTreeNode CreateMdmMarketNode(CarrierMarket market)
        {
            // The key is "MDM" plus the market name, which keeps it apart from the key of a plain
            // market node built elsewhere.
            UltraTreeNode marketNode = new UltraTreeNode("MDM" + market.Name, market.Name);
            marketNode.Tag = market;
            var marketOldNode = marketNode;
            // The market's stores are loaded under the node before its image is added, so a region
            // shows each linked market with its stores.
            LoadMarketStoreTree(marketOldNode, market);
            marketOldNode.LeftImages.Add(this.imageList1.Images[1]);
            return marketOldNode;
        }

        /// <summary>
        /// Find UltraCombobox value.
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetCBIndexByValue(UltraComboEditor cb, int value)
        {
            // This does a linear scan that casts each item's DataValue to int, so an item holding
            // a value of another type throws InvalidCastException.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if ((int)cb.Items[i].DataValue == value)
                    return i;
            }
            // When no item holds the value, -1 is returned.
            return -1;
        }
    }
}

/*
 * Shows the product lines of a purchase-order family document (ordering, billing, receiving,
 * store-transfer receiving) in an UltraGrid, with a child band of serial numbers when receiving.
 * OnSetupGrid must run first: it shapes columns by document type, creates the lookup component and
 * binds DocumentStatusID and AllowAddItem to the document. Text typed in Lookup reaches
 * OnAfterCellUpdate, which starts a lookup; the OnProductSelected callback fills the row and, for
 * serial products on receiving, opens the serial scanner, whose events add serials and linked SIM
 * lines. The proceedCount counter makes IsAllowedProceed false while the grid writes cells itself,
 * and two flags mute the cell-update handlers during file import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.FormattedLinkLabel;

using ValnoLia.Client.Branding;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.ProductCatalogService.Contract;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.UI.Components.Document.Control.Grid.Forms;

using MelreVex.Wireless.Client;
using System.Linq;
using ProductInventoryType = ValnoLia.Documents.UI.Dictionaries.DictionarySource.ProductInventoryType;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
	/// <summary>
	/// This class implementss detail grid for documents.
	/// </summary>
    public class POGrid : DocumentDetailsGridBase
	{
        /// <summary>
        /// Created in OnSetupGrid, so it is null until setup has run. Its OnProductSelected and
        /// OnCloseProductManager events feed back into this grid, and its IsStartImport flag is
        /// raised by InvAdjLookupProductList so that ImportRow skips moving focus while a file
        /// import runs.
        /// </summary>
        private ProductLookupComponent lookupComponent;
        /// <summary>
        /// Key of the child band that holds SerialProduct rows. It is used to format that band on
        /// receiving documents and to search child rows in the four-argument GetRowForCellValue.
        /// </summary>
        private const string SerialBandKey = "SerialList";
        /// <summary>
        /// Value-list keys are registered on the layout in the constructor and attached to columns
        /// in OnSetupGrid. The two sides must use the same key, or SetColumnValueList finds no
        /// list.
        /// </summary>
        private const string SerialStatusValueListKey = "SerialStatusCodeList";
        private const string ProductStatusValueListKey = "ProductStatusCodeList";
        /// <summary>
        /// Lets OnEnter run its first-cell activation once per focus visit. OnLeave clears it, so
        /// the next time the grid gets focus the Lookup cell is activated again.
        /// </summary>
        private bool onceEntered = false;
        /// <summary>
        /// Set to the template add-row's Lookup cell after a standard product has been counted by
        /// scanning on receiving. OnKeyDown takes that as a signal to commit the row and return to
        /// the template row, then clears it.
        /// </summary>
        private UltraGridCell lookupCell;
        /// <summary>
        /// Filled from the StoreTransfer.POReceiveNotInParent setting in OnSetupGrid. A setting
        /// text that matches none of the three cases leaves it at its default enum value.
        /// OnBeforeCellUpdate and LookupComponent_OnProductSelected read it to decide whether
        /// quantities beyond the parent order are blocked, warned about or accepted.
        /// </summary>
        private DiscrepancyProductOptions DiscrProductOptions;

        /// <summary>
        /// Raised only for the length of InvAdjLookupProductList, so that the many cell writes made
        /// by a bulk import do not run the quantity checks, lookups and scanner calls in the
        /// overridden update handlers. Its try/finally puts both flags back to false.
        /// </summary>
        bool onBeforeCellUpdate_Disabled = false;
        bool onAfterCellUpdate_Disabled = false;

        #region Product Inventory Type icons
        /// <summary>
        /// Draw filter hooked to the grid in the constructor. After each row selector has drawn, it
        /// paints a 16-pixel icon chosen by the row's SystemCategory cell for top-band rows, and an
        /// arrow for the active row in any band.
        /// </summary>
        internal class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
        {
            /// <summary>
            /// Category-to-image table. It is built once per filter instance, so images are loaded
            /// once rather than on every paint.
            /// </summary>
            private Dictionary<DictionarySource.SystemCategory, Image> imagesHash = new Dictionary<DictionarySource.SystemCategory, Image>();

            /// <summary>
            /// Initializes a new instance of the <see cref="ProductInventoryTypeIconDrawFilter"/> class.
            /// </summary>
            public ProductInventoryTypeIconDrawFilter()
            {
                // Every category listed here gets an image, and several share the "Empty" icon,
                // which keeps the selector blank. A category value missing from the table makes
                // the dictionary lookup in GetImageForRow throw; that method catches the error and
                // returns null, so the row simply draws without an icon.
                this.imagesHash.Add(DictionarySource.SystemCategory.Unknown , ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.Others, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.MoneyTransfer, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.CellPhone, ImageHelper.GetImage16("CellPhone").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.BillPayment, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.FinanceOutsideProvider, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.EPINS, ImageHelper.GetImage16("EPins").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.GeneralReceipt, ImageHelper.GetImage16("StandardProduct").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.Simcard, ImageHelper.GetImage16("SIM").ToBitmap());
                this.imagesHash.Add(DictionarySource.SystemCategory.PrintersAndDevices, ImageHelper.GetImage16("StandardProduct").ToBitmap());
            }

            /// <summary>
            /// Gets image object for the specified Row Object.
            /// </summary>
            /// <param name="Row"></param>
            /// <returns></returns>
            private Image GetImageForRow(UltraGridRow Row)
            {
                // A null row, a null SystemCategory cell, a cell value that is not a boxed int, or
                // an unknown category all come back as null. DrawElement then skips the icon.
                // Example: a cell holding the Simcard value returns the "SIM" image.
                if (Row == null) return null;
                try
                {
                    if (Row.Cells["SystemCategory"].Value == null) return null;
                    int ID = (int)Row.Cells["SystemCategory"].Value;
                    return imagesHash[(DictionarySource.SystemCategory)ID];    
                }
                catch
                {
                    return null;
                }
            }

            #region IUIElementDrawFilter implementation
            /// <summary>
            /// Only row selector elements are filtered, and only after their normal drawing. The
            /// icon and arrow are therefore painted over the default selector, and other elements
            /// draw untouched.
            /// </summary>
            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is RowSelectorUIElement) return DrawPhase.AfterDrawElementInSequence;
                return DrawPhase.None;
            }

            /// <summary>
            /// Returns true for every row selector it handles and false for any other element. The
            /// icon goes only on band-0 rows, because serial child rows carry no SystemCategory.
            /// </summary>
            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawPhase == DrawPhase.AfterDrawElementInSequence && drawParams.Element is RowSelectorUIElement)
                {
                    UltraGridRow Row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));

                    if (Row == null) return true; // do not perform drawing

                    if (Row.Band.Index == 0)
                    {
                        // Drawing images    
                        Image Icon = GetImageForRow(Row);
                        if (Icon != null)
                        {
                            drawParams.DrawImage(Icon, drawParams.Element.Rect, false, null);
                        }
                    }

                    // The active row gets a right-pointing arrow. On product rows it is drawn 6
                    // pixels right of the selector's left edge, using the selector's width and
                    // height. On serial rows it is drawn in a copy of the selector rectangle grown
                    // by 10 pixels on each side.
                    if (Row.IsActiveRow)
                    {
                        // draw blue arrow
                        if (Row.Band.Index == 0)
                        {
                            drawParams.Element.Rect.Inflate(new Size(10, 10));
                            Rectangle drawRect = new Rectangle(drawParams.Element.Rect.X + 6, drawParams.Element.Rect.Y,
                                                               drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(ScrollButton.Right, drawRect, UIElementButtonState.Enabled);
                        }
                        else
                        {
                            Rectangle drawRect = drawParams.Element.Rect;
                            drawRect.Inflate(new Size(10, 10));
                            drawParams.DrawArrowIndicator(ScrollButton.Right, drawRect, UIElementButtonState.Enabled);
                        }

                        return true; // do not perform drawing
                    }
           
                    return true; // do not perform drawing
                }

                return false;
            }
            #endregion
        }
        #endregion

        #region Contructor
		/// <summary>
        /// Initializes a new instance of the <see cref="POGrid"/> class.
		/// </summary>
        public POGrid()
		{
			// The constructor sets fixed layout, the icon draw filter, the two value lists and the
			// Return key mapping. Per-document setup waits for OnSetupGrid, because no document is
			// known yet. Any error goes to WorkspaceCore.HandleException instead of failing the
			// control's creation.
			try
			{
                this.DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;
                this.DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;
                // Starts single-band and auto-fitted. OnSetupGrid later switches receiving
                // documents to multi-band without auto-fit, and OnShownGrid turns auto-fit back on
                // for them once the grid is shown.
                this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

				this.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
				this.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
				this.DisplayLayout.TabNavigation = TabNavigation.NextCell;
				this.TabStop = true;
				this.DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor = this.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = FormBase.GridRowBackColor;
                // The selector column carries both the category icon and the active-row arrow
                // painted by ProductInventoryTypeIconDrawFilter.
                this.DisplayLayout.Bands[0].Override.RowSelectorWidth = 41;
                this.DrawFilter = new ProductInventoryTypeIconDrawFilter();

                // Display text for the serial rows' OperationType column. Several status codes
                // share one label (two show "Received" and two show "Deleted"), so the grid shows
                // these codes as the same state while the underlying values stay distinct.
                ValueList lstSerialCodeList = this.DisplayLayout.ValueLists.Add(POGrid.SerialStatusValueListKey);
                
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Receiving, "Receiving");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Received, "Received");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.POSold, "Received");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Deleted, "Deleted");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Draft, "Draft");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Voided, "Voided");
                lstSerialCodeList.ValueListItems.Add((int)SerialStatus.Delete, "Deleted");

                // Status choices for the ItemStatusID column of product rows. A stored value
                // outside these two entries has no text in this list.
                ValueList lstCodeList = this.DisplayLayout.ValueLists.Add(POGrid.ProductStatusValueListKey);
                lstCodeList.ValueListItems.Add(2, "Open");
                lstCodeList.ValueListItems.Add(4, "Closed");

                // Return leaves edit mode in every grid state, so pressing Enter commits the cell
                // value first. OnKeyDown then decides where the focus goes next.
                GridKeyActionMapping keyMapping = new GridKeyActionMapping(Keys.Return, UltraGridAction.ExitEditMode, UltraGridState.None, UltraGridState.None, SpecialKeys.None, SpecialKeys.None);
                this.KeyActionMappings.Add(keyMapping);
			}
			catch (Exception e) { WorkspaceCore.HandleException(e);}
		}
        #endregion

        #region POrder/Receiving
        /// <summary>
        /// True only for purchase-order receiving documents. Many branches below, such as the
        /// serial band, the scanner and the quantity limits, apply to this document type alone.
        /// </summary>
        private bool IsPOReceiving
        {
            get
            {
                return this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving;
            }
        }

        /// <summary>
        /// Decides whether each scan of an existing product adds to that row's quantity rather than
        /// filling the active row. It currently equals IsPOReceiving.
        /// </summary>
        private bool ScanEveryProduct
        {
            get
            {
                return IsPOReceiving;
            }
        }

        #endregion

        #region DocumentStatusID Property
        /// <summary>
        /// Bound to Document.DocumentStatusID in OnSetupGrid, so it runs when the binding first
        /// pushes the value and on every later change. Assigning the same value does nothing.
        /// </summary>
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get
            {
                return base.DocumentStatusID;
            }
            set
            {
                if (base.DocumentStatusID != value)
                {
                    base.DocumentStatusID = value;
                    if (value == (int)WirelessDocumentStatus.Closed)
                    {
                        // Closing a document discards a selected blank entry row (ProductID 0 or
                        // less) and leaves edit mode, so no half-typed row remains in a closed
                        // grid.
                        if (this.Selected.Rows.Count > 0 && (int)this.Selected.Rows[0].Cells["ProductID"].Value <= 0)
                        {
                            this.Selected.Rows[0].Delete(false);
                        }
                        this.PerformAction(UltraGridAction.ExitEditMode);
                        this.PerformAction(UltraGridAction.DeactivateCell);
                    }

                    // The cell styles follow the status. Lookup keeps its edit button unless the
                    // document is closed. ItemStatusID is a dropdown except when closed or on
                    // receiving. Quantity has a button (used to open the scanner) only on
                    // receiving that is not closed. UpdateDetailsFlags then reapplies the per-row
                    // styles.
                    this.GetColumnByKey("Lookup").Style = value != (int)WirelessDocumentStatus.Closed ? ColumnStyle.EditButton : ColumnStyle.Edit;

                    this.GetColumnByKey("ItemStatusID").Style = (value != (int)WirelessDocumentStatus.Closed && this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderReceiving) ?
                        ColumnStyle.DropDownList : ColumnStyle.Edit;

                    this.GetColumnByKey("Quantity").Style = (value != (int)WirelessDocumentStatus.Closed && this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving) ?
                        ColumnStyle.EditButton : ColumnStyle.Edit;

                    UpdateDetailsFlags();
                }
            }
        }
        #endregion

        #region AllowAddItem Property
        /// <summary>
        /// Bound to the document's IsAllowAddItem in OnSetupGrid, and re-run with its own value by
        /// MakeGridEditable. The setter turns AllowAddNew off only for non-express receiving
        /// documents that are approved, closed, read-only, or whose
        /// StoreTransfer.POReceiveNotInParent setting is "Disallow". Otherwise the result is
        /// whatever base.AllowAddItem set. Errors are swallowed, and the BeginUpdate/EndUpdate pair
        /// holds the repaint until the end.
        /// </summary>
        [Browsable(false)]
        public override bool AllowAddItem
        {
            get
            {
                return base.AllowAddItem;
            }
            set
            {
                this.BeginUpdate();
                try
                {
					base.AllowAddItem = value;
                    if (Document.DocumentStatusID == (int)DocumentStatus.Approved 
                        || Document.DocumentStatusID == (int)DocumentStatus.Closed
						|| this.ReadOnly
                        || WorkspaceCore.GetConfigurationParameter("StoreTransfer.POReceiveNotInParent").ToString() == "Disallow")
                    {
                        if (Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving && !(Document as PurchaseOrderReceiving).IsExpressReceiving)
                        {
                            this.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                        }
                    }
                }
                catch { }
                finally
                {
                    this.EndUpdate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Counts product rows without the trailing blank entry row. Example: 5 rows where the last
        /// has ProductID -1 or null gives 4; 5 rows that all hold products give 5; no rows gives 0.
        /// </summary>
        public override int Count
        {
            get
            {
                if (this.Rows.Count < 1)
                    return 0;
                else if (this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value == null || (int)this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value <= 0)
                    return this.Rows.Count - 1;
                else
                    return this.Rows.Count;
            }
        }

        /// <summary>
        /// Typed view of the base document. It is null when the base document is not a
        /// CommodityWirelessDocument, and most members below dereference it without checking.
        /// </summary>
        public CommodityWirelessDocument Document
        {
            get { return base.Document as CommodityWirelessDocument; }
        }


        /// <summary>
        /// Assigning AllowAddItem to itself re-runs its setter, so the receiving add-new rules are
        /// applied again before the base changes editability.
        /// </summary>
        protected override void MakeGridEditable(bool IsEditable)
        {
            AllowAddItem = AllowAddItem;
            base.MakeGridEditable(IsEditable);
        }


        #region OnSetupGrid
        public override void OnSetupGrid()
        {
            // Column order, captions, visibility, tab order and value lists all depend on the
            // document's type and status, so Document must already be set when this runs. Every
            // error is passed to WorkspaceCore.HandleException, which can leave setup half done.
            this.Update();
            try
            {
                // Translates the StoreTransfer.POReceiveNotInParent text into DiscrProductOptions.
                // Only the three exact strings are recognised.
                switch (WorkspaceCore.GetConfigurationParameter("StoreTransfer.POReceiveNotInParent").ToString())
                {
                    case "Disallow":
                        DiscrProductOptions = DiscrepancyProductOptions.Disallow;
                        break;
                    case "Warn and allow":
                        DiscrProductOptions = DiscrepancyProductOptions.AllowAndWarning;
                        break;
                    case "Allow":
                        DiscrProductOptions = DiscrepancyProductOptions.Allow;
                        break;
                }

                // The lookup component needs the document type to choose its lookup mode. Its two
                // events are the way product-manager results return into this grid.
                this.lookupComponent = new ProductLookupComponent(this.Form as FormBase, this.Document.DocumentTypeID);
                this.lookupComponent.OnProductSelected += new ProductLookupComponent.ProductSelected(this.LookupComponent_OnProductSelected);
                this.lookupComponent.OnCloseProductManager += new System.EventHandler(this.LookupComponent_OnCloseProductManager);

                this.SetColumnVisible("ID", false);
                this.SetColumnVisible("ProductID", false);
                this.SetColumnVisible("LastVersionID", false);
                // Only one description column stays visible, chosen by the
                // Documents.FullDescription setting. BuildRowByProduct still fills both, so
                // switching the setting needs no change to the data.
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                    SetColumnVisible("ShortDescription", false);
                else
                    SetColumnVisible("FullDescription", false); 
                this.SetColumnVisible("IsAllowEditCost", false);
                this.SetColumnVisible("IsAllowEditQuantity", false);
                this.SetColumnVisible("IsAllowDelete", false);
                this.SetColumnVisible("InventoryType", false);
                this.SetColumnVisible("IsEOL", false);
                this.SetColumnVisible("SystemCategory", false);
                this.SetColumnVisible("RetailPrice", false);
                this.SetColumnVisible("MinPrice", false);
                this.SetColumnVisible("ParentItemID", false);
                // New and on-hold documents hide the status column, since ItemStatusID is not yet
                // meaningful for them.
                if (this.Document.IsNew || this.Document.DocumentStatusID == (int)DocumentStatus.OnHold)
                    this.SetColumnVisible("ItemStatusID", false); 
                this.FormatColumn("Lookup", "Lookup", true, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 0, 70);
                this.FormatColumn("UPC", "UPC", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 1, 100);
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                    FormatColumn("FullDescription", "Description", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 2, 165, true);
                else
                    FormatColumn("ShortDescription", "Description", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 2, 165, true);
                this.FormatColumn("Quantity", "Quantity", true, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 3, 70);
                this.FormatColumn("Cost", "Unit Cost", true, DetailsGridBase.ColumnFormat.Decimal, Infragistics.Win.HAlign.Default, 4, 70);
                this.FormatColumn("ExtendedCost", "Extended Cost", false, DetailsGridBase.ColumnFormat.Decimal, Infragistics.Win.HAlign.Default, 5, 90);
                this.FormatColumn("BackQuantity", "Child Qty", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 6, 75);
                this.FormatColumn("ParentQuantity", "Parent Qty", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 7, 75);
                this.FormatColumn("ReceivedQuantity", "Received Qty", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 8, 75);
                SetColumnVisible("ReceivedQuantity", false);
                this.FormatColumn("ParentDocNumber", "Parent Doc #", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 9, 75);
                this.FormatColumn("ItemStatusID", "Status", true, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 10, 75);
                this.FormatColumn("IsAllowEditCost", "IsAllowEditCost", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 12, 75);
                this.FormatColumn("IsAllowEditQuantity", "IsAllowEditQuantity", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 13, 75);
                this.FormatColumn("IsAllowDelete", "IsAllowDelete", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Right, 13, 75);
                // Tab moves Lookup to Quantity, then to Cost when the user has the cost
                // permission, then to ItemStatusID for saved documents.
                // SetUntabbedColumnsToNotTabStop removes every other column from the tab cycle.
                // OnKeyDown relies on Cost (or Quantity without the permission) being the last
                // stop.
                this.SetColumnTabOrder("Lookup", 0);
                this.SetColumnTabOrder("Quantity", 1);
                bool costAccessible = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Enable;
                if (costAccessible)
                {
                	this.SetColumnTabOrder("Cost", 2);
                	if (!Document.IsNew)
                		this.SetColumnTabOrder("ItemStatusID", 3);
                }
                else
                {
                	if (!Document.IsNew)
                		this.SetColumnTabOrder("ItemStatusID", 2);
                }
                this.SetUntabbedColumnsToNotTabStop();

                // Keeps new grid rows' Lookup text and cell flags in step when details are added
                // to the collection directly, for example by ImportRow or the scanner handler.
                this.Document.Details.ListChanged += new ListChangedEventHandler(Details_ListChanged);
                this.Document.Details.RaiseListChangedEvents = true;
                // On receiving, the status list is used for display as well as editing (Both).
                // Elsewhere it applies only while editing (EditOnly).
                this.SetColumnValueList("ItemStatusID", POGrid.ProductStatusValueListKey, this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving ? ValueListType.Both : ValueListType.EditOnly);
                this.GetColumnByKey("ItemStatusID").ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;
                this.UpdateDetailsFlags();

                if (this.Document == null)
                    throw new DocumentsUIException("There is no valid document passed to GoodsGrid class");

                bool ApproveAllowed = WorkspaceCore.GetConfigurationParameterBool("Documents.POApproving");

                // Captions and visibility of the quantity columns differ by document type, and
                // Documents.POApproving switches the receiving and ordering captions between
                // approval and order wording. On receiving, BackQuantity's visibility is set
                // twice, and the later call, which depends only on OnHold status, is the one that
                // holds.
                switch ((DocumentTypes)this.Document.DocumentTypeID)
                {
                    case DocumentTypes.PurchaseOrderOrdering:
                        this.SetColumnCaption("BackQuantity", ApproveAllowed ? "Appr. Qty" : "Recv. Qty");
                        SetColumnVisible("BackQuantity", !(Document.IsNew || Document.DocumentStatusID == (int)DocumentStatus.OnHold));
                        SetColumnVisible("ParentQuantity", false);
                        SetColumnVisible("ParentDocNumber", false);
                        break;
                    case DocumentTypes.PurchaseOrderInventoryBilling:
                        this.SetColumnCaption("BackQuantity", "Received Qty");
                        this.SetColumnCaption("ParentQuantity", "Order Qty");
                        this.SetColumnCaption("ParentDocNumber", "PO #");
                        SetColumnVisible("BackQuantity", false);
                        SetColumnVisible("ReceivedQuantity", !Document.IsNew && Document.DocumentStatusID != (int)DocumentStatus.OnHold);
                        break;
                    case DocumentTypes.PurchaseOrderReceiving:
                        this.SetColumnCaption("BackQuantity", "Bill Qty");
                        SetColumnVisible("BackQuantity", !(Document.IsNew || Document.DocumentStatusID == (int)DocumentStatus.OnHold));
                        this.SetColumnCaption("ParentQuantity", ApproveAllowed ? "Approved Qty" : "Order Qty");
                        SetColumnButton("Quantity", true); SetColumnAlign("Quantity", HAlign.Left);
                        SetColumnVisible("BackQuantity", Document.DocumentStatusID != (int)DocumentStatus.OnHold);
                        SetColumnVisible("ReceivedQuantity", Document.DocumentStatusID != (int)DocumentStatus.OnHold);
                        this.SetColumnCaption("ParentDocNumber", ApproveAllowed ? "Approval #" : "PO #");
                        break;
                    case DocumentTypes.StoreTransferInvReceiving:
                        this.SetColumnVisible("BackQuantity", false);
                        this.SetColumnCaption("ParentQuantity", "Recieved Qty");
                        this.SetColumnVisible("ItemStatusID", false);
                        this.SetColumnCaption("ParentDocNumber", "Receiving #");
                        break;
                }

                // These bindings push the document's status and add-item flag into the overridden
                // setters above, now and on every change, with the value written back on property
                // change.
                this.DataBindings.Add("DocumentStatusID", this.Document, "DocumentStatusID", true, DataSourceUpdateMode.OnPropertyChanged);
                this.DataBindings.Add("AllowAddItem", this.Document, "IsAllowAddItem", true, DataSourceUpdateMode.OnPropertyChanged);

                // Receiving shows the serial child band with its status, serial and cost columns.
                // Internal columns (delete flag, link, extra serials, ID, system cost) are hidden.
                // OperationType is shown through the serial status value list.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving)
                {
                    this.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                    this.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                    this.DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
                    this.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
                    UltraGridBand SerialBand = this.DisplayLayout.Bands[SerialBandKey];
                    this.FormatColumn(SerialBand, "OperationType", "Status", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 1, 100);
                    this.FormatColumn(SerialBand, "Serial1", "Serial", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 2, 200);
                    this.FormatColumn(SerialBand, "Serial2", "Serial 2", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 3, 100);
                    this.FormatColumn(SerialBand, "Serial3", "Serial 3", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 4, 100);
                    this.FormatColumn(SerialBand, "Serial4", "Serial 4", false, DetailsGridBase.ColumnFormat.General, Infragistics.Win.HAlign.Left, 5, 100);
                    this.FormatColumn(SerialBand, "SystemCost", "System Cost", false, DetailsGridBase.ColumnFormat.Decimal, Infragistics.Win.HAlign.Right, 6, 100);
                    SetupDefaultSubBandAppearance(SerialBand);
					SetColumnVisible(GetColumnByKey("IsDeleteSerial",SerialBand), false);
					SetColumnVisible(GetColumnByKey("LinkSerial",SerialBand), false);
					SetColumnVisible(GetColumnByKey("Serial2",SerialBand), false);
					SetColumnVisible(GetColumnByKey("Serial3",SerialBand), false);
					SetColumnVisible(GetColumnByKey("Serial4",SerialBand), false);
                    SetColumnVisible(GetColumnByKey("ID",SerialBand), false);
                    SetColumnVisible(GetColumnByKey("SystemCost",SerialBand), false);

                    this.GetColumnByKey("OperationType", SerialBand).MaxWidth = 120;
                    this.SetColumnValueList(this.GetColumnByKey("OperationType", SerialBand), POGrid.SerialStatusValueListKey, ValueListType.Both);
                }
				else if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderOrdering)
                {
                    this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                }

                // Cost and extended cost are visible only when the user has the cost permission,
                // regardless of document type.
                this.SetColumnVisible("Cost", costAccessible);
                this.SetColumnVisible("ExtendedCost", costAccessible);

                // Each cell change is written to the data source at once, so Details values and
                // the handlers reading them stay current.
                this.UpdateMode = UpdateMode.OnCellChange;

				// Records each row's loaded Quantity. ReceiveAll and IsReceiveAllEnabled read
				// these originals to work out how much of the order is still open.
				if (this.DisplayLayout.Bands[0].Columns.Exists("Quantity"))
				{
					foreach (UltraGridRow Row in this.Rows)
					{
						this.StoreOriginalValue(Row.Cells["Quantity"]);
					}
				}

            }
            catch (System.Exception ex) { WorkspaceCore.HandleException(ex); }
        }
        #endregion
                
        /// <summary>
        /// Restores auto-fit for receiving, which OnSetupGrid turned off. Then it adds and
        /// activates a new blank row so the user can start typing a product, except on
        /// store-transfer receiving, where no rows may be added.
        /// </summary>
        public override void OnShownGrid()
        {
            if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID)
            {
                this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }

            if (this.DisplayLayout != null)
                if (this.DisplayLayout.Bands[0] != null)
                    if ((int)DocumentTypes.StoreTransferInvReceiving != this.Document.DocumentTypeID)
                    {
                        UltraGridRow Row = this.DisplayLayout.Bands[0].AddNew();
                        this.ActiveRow = Row;
                    }
        }

        /// <summary>
        /// A row may be deleted only while the document is Draft, Preview or OnHold, and never on
        /// store-transfer receiving. A product row also needs a positive ProductID, and its
        /// IsAllowDelete value decides, where null, DBNull or empty text counts as allowed. A
        /// serial row uses IsDeleteSerial the same way. Example: a Draft row with ProductID 12 and
        /// IsAllowDelete "False" returns false. If any check throws, the error is logged and shown,
        /// and the method returns true.
        /// </summary>
        public override bool CanBeDeleted(UltraGridRow Row)
        {
            try
            {
                if (Row == null)
                    return false;

                if (this.Document.DocumentStatusID == (int)WirelessDocumentStatus.Draft ||
                    this.Document.DocumentStatusID == (int)WirelessDocumentStatus.Preview ||
                    this.Document.DocumentStatusID == (int)WirelessDocumentStatus.OnHold)
                {
                    if ((int)DocumentTypes.StoreTransferInvReceiving == this.Document.DocumentTypeID)
                        return false;
                    if (Row.Band.Index == 0)
                    {
                        if (Row.Cells["ProductID"].Value == null)
                            return false;
                        if (typeof(int) == Row.Cells["ProductID"].Value.GetType())
                            if (0 >= int.Parse(Row.Cells["ProductID"].Value.ToString())) return false;
                        if (Row.Cells["IsAllowDelete"].Value == null || System.DBNull.Value == Row.Cells["IsAllowDelete"].Value) return true;
                        if (string.Empty == Row.Cells["IsAllowDelete"].Value.ToString()) return true;
                        return bool.Parse(Row.Cells["IsAllowDelete"].Value.ToString());
                    }

                    if (Row.Band.Index == 1)
                    {
                        if (Row.Cells["IsDeleteSerial"].Value == null || System.DBNull.Value == Row.Cells["IsDeleteSerial"].Value) return true;
                        if (string.Empty == Row.Cells["IsDeleteSerial"].Value.ToString()) return true;
                        return bool.Parse(Row.Cells["IsDeleteSerial"].Value.ToString());
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteToDebugLog(ex.Message);
                WorkspaceCore.HandleException(ex); 
                return true;
            }
        }


        #region DeleteRow
        /// <summary>
        /// A product row linked to another line (such as a phone and its SIM) is deleted together
        /// with its partner after one confirmation form, and a linked serial is removed with its
        /// partner serial in the same way. Unlinked rows get a plain yes/no question. Delete errors
        /// are reported rather than thrown.
        /// </summary>
        public override void DeleteRow(UltraGridRow Row)
        {
            switch (Row.Band.Index)
            {
                case 0:
                    UltraGridRow LinkedRow = this.GetLinkedProductRow(Row);
                    if (LinkedRow != null)
                    {
                        DeletionConfirmationForm DeleteForm = new DeletionConfirmationForm(Row, LinkedRow);
                        if (DeleteForm.ShowDialog(this) == DialogResult.Yes)
                        {
                            try { Row.Delete(false); LinkedRow.Delete(false); }
                            catch (Exception e) { WorkspaceCore.HandleException(e); }
                        }
                        break;
                    }
                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.wmsg_DeleteRow), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        break;
                    try { Row.Delete(false); }
                    catch (Exception e) { WorkspaceCore.HandleException(e); }
                    break;
                case 1:
                    UltraGridRow LinkedSerialRow = this.GetLinkedSerialRow(Row);

                    if (LinkedSerialRow != null)
                    {
                        DeletionConfirmationForm DeleteForm = 
                            new DeletionConfirmationForm(Row.ParentRow, LinkedSerialRow.ParentRow, Row, LinkedSerialRow);
                        if (DeleteForm.ShowDialog(this) == DialogResult.Yes)
                        {
                            try { Row.Delete(false); LinkedSerialRow.Delete(false); }
                            catch (Exception e) { WorkspaceCore.HandleException(e); }
                        }
                        break;
                    }
                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.wmsg_DeleteRow), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        break;
                    try { Row.Delete(false); }
                    catch (Exception e) { WorkspaceCore.HandleException(e); }
                    break;
            }
        }
        #endregion

        #region Updaters
        /// <summary>
        /// First drops every row with no product (ProductID null, 0 or -1). The index is stepped
        /// back after each delete so the row that moves into its place is checked too.
        /// </summary>
        public override void UpdateGridData()
        {
            try
            {
                for (int i = 0; i < this.Rows.Count; i++)
                {
                    object prID = this.Rows[i].Cells["ProductID"].Value;
                    if (prID == null || 0 == (int)prID || -1 == (int)prID)
                    {
                        this.Rows[i].Delete(false);
                        i--;
                    }
                }

				// A Lookup cell still in edit, or a receiving Quantity cell on a serial product,
				// only leaves edit mode and returns before base.UpdateData and CommitRow. Leaving
				// edit mode lets their own update handlers run the lookup or the scanner instead.
				// The finally block still refreshes the row flags on that early return.
				if (this.ActiveCell != null)
                {
					switch (this.ActiveCell.Column.Key)
					{
						case "Lookup":
							this.PerformAction(UltraGridAction.ExitEditMode);
							return;
						case "Quantity":
							if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving)
							{
								if (ProductInventoryType.SerialProduct != this.GetRowInventoryType(this.ActiveCell.Row))
									break;

								this.PerformAction(UltraGridAction.ExitEditMode);
								return;							
							}
							this.PerformAction(UltraGridAction.ExitEditMode);
							break;
						case "Cost":
							break;
					}
                }
            }
            finally
            {
                UpdateDetailsFlags();                
            }
            base.UpdateData();
            this.PerformAction(UltraGridAction.CommitRow);
        }
        #endregion

        #region Update Details Flags
        /// <summary>
        /// Refreshes Lookup text, editability and link display for every row. BeginGridUpdate
        /// raises proceedCount, so the cell writes made here do not start lookups or scanners in
        /// OnAfterCellUpdate. BeginUpdate holds the repaint until the end.
        /// </summary>
        protected void UpdateDetailsFlags()
        {
            BeginGridUpdate();
            this.BeginUpdate();
            try
            {
                foreach (UltraGridRow Row in this.Rows)
                {
                    UpdateLookupColumn(Row);
                    UpdateRowFlags(Row);
                    UpdateLink(Row);
                }
            }
            catch (Exception e) { WorkspaceCore.HandleException(e); }
            finally
            {
                this.EndUpdate();
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Works out per-row editability from the row's own flags, the item status, the document
        /// status and the document type. Example: a Draft ordering row with status Open,
        /// IsAllowDelete null and ProductID 0 gets an editable Lookup with a button. Once ProductID
        /// becomes 15, the Lookup is locked and its button removed. A status that is neither Open
        /// nor Completed locks everything and paints the row light yellow.
        /// </summary>
        protected void UpdateRowFlags(UltraGridRow Row)
        {
            bool IsAllowEditCost = Row.Cells["IsAllowEditCost"].Value == null ? false : bool.Parse(Row.Cells["IsAllowEditCost"].Value.ToString());
            bool IsAllowEditQuantity = Row.Cells["IsAllowEditQuantity"].Value == null ? false : bool.Parse(Row.Cells["IsAllowEditQuantity"].Value.ToString());
           
            // A closed item keeps its product data but allows no cost or quantity editing,
            // whatever the row flags say.
            if ((int)Row.Cells["ItemStatusID"].Value == (int)ClosingStatus.Closed)
            {
                IsAllowEditCost = IsAllowEditQuantity = false;
            }

            bool IsAllowDelete = (Row.Cells["IsAllowDelete"].Value == null || bool.Parse(Row.Cells["IsAllowDelete"].Value.ToString()));

            bool IsAllowQuantityBtn = true;
            bool IsAllowCostBtn = IsAllowDelete;
            bool IsAllowEditProduct = ((int)Row.Cells["ItemStatusID"].Value == (int)ClosingStatus.Open || (int)Row.Cells["ItemStatusID"].Value == (int)ClosingStatus.Comleted);
            bool IsEditState = Document.DocumentStatusID == (int)DocumentStatus.OnHold || Document.DocumentStatusID == (int)DocumentStatus.Preview || Document.DocumentStatusID == (int)DocumentStatus.Draft;
            bool IsAllowLinkOpen = IsAllowDelete;
            bool IsAllowEditStatus = true;
            // Outside Draft, Preview and OnHold, and for items not Open or Completed, every
            // editing right and button is switched off. Delete and status rights are not changed
            // here.
            if (!IsEditState)
            {
                IsAllowEditCost = IsAllowEditQuantity = IsAllowEditCost = IsAllowQuantityBtn = IsAllowCostBtn = IsAllowLinkOpen = false;
            }

            if (!IsAllowEditProduct)
            {
                IsAllowEditCost = IsAllowEditQuantity = IsAllowEditCost = IsAllowQuantityBtn = IsAllowCostBtn = IsAllowLinkOpen = false;
            }
            // The Lookup cell stays open only on a row without a product yet. The button on Lookup
            // (held in IsAllowCostBtn) follows the same rule.
            if (IsAllowLinkOpen)
            {
                IsAllowLinkOpen = (Row.Cells["ProductID"].Value == null || (int)Row.Cells["ProductID"].Value <= 0);
            }
            if (IsAllowCostBtn)
                IsAllowCostBtn = IsAllowLinkOpen;

            // Ordering allows status edits only while the order's EStatus is -1. Receiving gives
            // Quantity its scanner button only for serial products and never allows status edits.
            // Store-transfer receiving locks cost and quantity.
            switch ((DocumentTypes)this.Document.DocumentTypeID)
            {
                case DocumentTypes.PurchaseOrderOrdering:
                    IsAllowEditStatus = ((Document as PurchaseOrderOrdering).EStatus == -1);
                    IsAllowQuantityBtn = false;
                    break;
                case DocumentTypes.PurchaseOrderInventoryBilling:
                    IsAllowQuantityBtn = false;
                    break;
                case DocumentTypes.PurchaseOrderReceiving:
                    if (IsAllowQuantityBtn)
                        IsAllowQuantityBtn = GetRowInventoryType(Row) == ProductInventoryType.SerialProduct;
                    IsAllowEditStatus = false;
                    break;
                case DocumentTypes.StoreTransferInvReceiving:
                    IsAllowEditCost = false;
                    IsAllowEditQuantity = false;
                    IsAllowDelete = false;
                    IsAllowQuantityBtn = false;
                    break;
            }

            SetCellEditable(Row.Cells["Cost"], IsAllowEditCost);
            SetCellEditable(Row.Cells["Quantity"], IsAllowEditQuantity);
            SetCellEditable(Row.Cells["Lookup"], IsAllowLinkOpen);
            SetCellEditButton(Row.Cells["Quantity"], IsAllowQuantityBtn);
            SetCellEditButton(Row.Cells["Lookup"], IsAllowCostBtn);
            SetCellEditable(Row.Cells["ItemStatusID"], IsAllowEditStatus);
            Row.Appearance.BackColor = IsAllowEditProduct ? Color.Empty : Color.LightYellow;
        }
		
        /// <summary>
        /// The row is found by the detail's ID among top-band rows. A missing row is passed on as
        /// null.
        /// </summary>
        protected void UpdateDetailFlags(CommodityWirelessDetail Detail)
        {
            UltraGridRow Row = this.GetRowForCellValue("ID", Detail.ID);
            this.UpdateRowFlags(Row);
        }

        /// <summary>
        /// Shows the product code in Lookup for rows that already hold a product. A null ProductID
        /// makes the parse throw, and that error goes to WorkspaceCore.HandleException. The counter
        /// stops the write from starting a lookup.
        /// </summary>
        protected void UpdateLookupColumn(UltraGridRow Row)
        {
            if (Row == null)
                return;
            this.BeginGridUpdate();
            try
            {
                int ProductID = int.Parse(Row.Cells["ProductID"].Value.ToString());
                if (ProductID > 0)
                    Row.Cells["Lookup"].Value = ProductID.ToString();
            }
            catch (System.Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
            finally
            {
                this.EndGridUpdate();
            }
        }

        protected void UpdateLookupColumn(CommodityWirelessDetail Detail)
        {
            UltraGridRow Row = this.GetRowForCellValue("ID", Detail.ID);
            this.UpdateLookupColumn(Row);
        }

        /// <summary>
        /// A detail carrying a LinkRecord is shown linked with its partner row through
        /// MakeRowsLinked. Rows with an empty ID, or whose partner row is not found, are left as
        /// they are.
        /// </summary>
        protected void UpdateLink(UltraGridRow Row)
        {
            Guid ID = (Guid)Row.Cells["ID"].Value;
            if (ID.Equals(Guid.Empty)) return;

            if (!this.Document.Details[ID].LinkRecord.Equals(Guid.Empty))
            {
                UltraGridRow LinkRow = GetRowForCellValue("ID", this.Document.Details[ID].LinkRecord);
                if(LinkRow!=null)
                MakeRowsLinked(Row, LinkRow);
            }
        }

        /// <summary>
        /// Update Quantity Color depends on Productive Type
        /// </summary>
        /// <param name="Row"></param>
        protected void UpdateQuantityFlags(UltraGridRow Row)
        {
            try
            {
                // On receiving, a serial product's Quantity turns royal blue while it differs from
                // the number of serial child rows. Example: Quantity 5 with 3 scanned serials is
                // blue, and Quantity 3 with 3 serials goes back to the default colour.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving && (ProductInventoryType)Row.Cells["InventoryType"].Value == ProductInventoryType.SerialProduct)
                {
                    if ((int)Row.Cells["Quantity"].Value != Row.ChildBands[0].Rows.Count)
                        Row.Cells["Quantity"].Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
                    else
                        Row.Cells["Quantity"].Appearance.ForeColor = System.Drawing.Color.Empty;
                }
            }
            catch (System.Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }
        #endregion

        #region Adding Linked products
        /// <summary>
        /// Links the two rows through the base helper, passing whichever description column is
        /// currently shown.
        /// </summary>
        protected void MakeRowsLinked(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            string descriptionColumn = WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription")
            ? "FullDescription" : "ShortDescription";

            this.MakeRowsLinkedCore(ProductRow, SIMRow, descriptionColumn);
        }
        #endregion

        #region Adding linked details

        /// <summary>
        /// The detail-level counterpart finds both grid rows by ID before linking them.
        /// </summary>
        protected void MakeDetailsLinked(CommodityWirelessDetail Product, CommodityWirelessDetail SIM)
        {
            UltraGridRow ProductRow = GetRowForCellValue("ID", Product.ID);
            UltraGridRow SIMRow = GetRowForCellValue("ID", SIM.ID);
            MakeRowsLinked(ProductRow, SIMRow);
        }

        #endregion
        #region Update Rows

        /// <summary>
        /// Copies a catalog product into the row's cells. The counter is raised, so these writes do
        /// not start a second lookup or the scanner. Product.Code must parse as an integer. Any
        /// exception is swallowed, which can leave the row partly filled. The whitelist check is
        /// then run for the product and document.
        /// </summary>
        protected void BuildRowByProduct(UltraGridRow Row, ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            BeginGridUpdate();
            try
            {
                Row.Cells["Lookup"].Value = Product.Code.ToString();
                Row.Cells["LastVersionID"].Value = Product.VersionID;
                Row.Cells["ProductID"].Value = int.Parse(Product.Code);
                Row.Cells["UPC"].Value = Product.UPC;
                Row.Cells["FullDescription"].Value = Product.FullName;
                Row.Cells["ShortDescription"].Value = Product.ShortName;
                Row.Cells["Quantity"].Value = Quantity;
                Row.Cells["Cost"].Value = Product.Cost;
                Row.Cells["MinPrice"].Value = Product.MinPrice;
                Row.Cells["RetailPrice"].Value = Product.Price;
                Row.Cells["SystemCategory"].Value = Product.SystemCategoryID;
                Row.Cells["InventoryType"].Value = Product.InventoryTypeID;
                Row.Cells["IsEOL"].Value = Product.IsEOL;
                Row.Selected = true;
                ProductLookUpManager.CheckProductInWhiteList(Product.SystemCategoryID, Product.UPC, Product.Code, this.Document);
            }
            catch { }
            finally
            {
                this.EndGridUpdate();
            }
        }


        /// <summary>
        /// Fills the bound detail object rather than grid cells, so the grid sees the change
        /// through data binding.
        /// </summary>
        protected void BuildDetailByProduct(CommodityWirelessDetail Detail, ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            BeginGridUpdate();
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = int.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.FullDescription = Product.FullName;
                Detail.ShortDescription = Product.ShortName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.RetailPrice = Product.Price;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
                Detail.IsEOL = Product.IsEOL;
            }
            catch { }
            finally
            {
                EndGridUpdate();
            }
        }
        /// <summary>
        /// Same as the overload above, except that a linked line (a SIM added with a handset) takes
        /// LinkedReceivingCost instead of the normal cost.
        /// </summary>
        protected void BuildDetailByProduct(CommodityWirelessDetail Detail, ProductCatalogResponse.ProductRow Product, int Quantity, bool IsLinked)
        {
            BeginGridUpdate();
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = int.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.FullDescription = Product.FullName;
                Detail.ShortDescription = Product.ShortName;
                Detail.Quantity = Quantity;
                Detail.Cost = IsLinked ? Product.LinkedReceivingCost : Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.RetailPrice = Product.Price;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
                Detail.IsEOL = Product.IsEOL;
            }
            catch { }
            finally
            {
                EndGridUpdate();
            }
        }
        /// <summary>
        /// Sets the quantity on the detail, then recolours its row. The counter keeps
        /// OnAfterCellUpdate from opening the scanner again. Callers use this to bring a serial
        /// product's quantity back to its serial count.
        /// </summary>
        protected void SetProductQuantity(CommodityWirelessDetail Detail, int Quantity)
        {
            BeginGridUpdate();
            Detail.Quantity = Quantity;
            this.UpdateQuantityFlags(GetRowForCellValue("ID", Detail.ID));
            EndGridUpdate();
        }

        protected void SetProductQuantity(UltraGridRow Row, int Quantity)
        {
            BeginGridUpdate();
            Row.Cells["Quantity"].Value = Quantity;
            this.UpdateQuantityFlags(Row);
            EndGridUpdate();
        }

        /// <summary>
        /// The cast throws if the InventoryType cell is null or not an int. Callers wrap it or
        /// expect only filled rows.
        /// </summary>
        protected ProductInventoryType GetRowInventoryType(UltraGridRow Row)
        {
            return (ProductInventoryType)(Row.Cells["InventoryType"].Value);
        }

        /// <summary>
        /// Returns the grid row of the line linked to this one, whichever side holds the link, or
        /// null when there is none.
        /// </summary>
        protected UltraGridRow GetLinkedProductRow(UltraGridRow Row)
        {
            Guid DetailID = (Guid)(Row.Cells["ID"].Value);
            CommodityWirelessDetail Detail = this.Document.Details[DetailID];

            CommodityWirelessDetail LinkedDetail = GetLinkedProductDetail(Detail);
            return LinkedDetail == null ? null : this.GetRowForCellValue("ID", LinkedDetail.ID);
        }

        /// <summary>
        /// Checks the detail's own LinkRecord first. Failing that, it scans every detail for one
        /// whose LinkRecord points back at this ID, so both directions of a link are found. Any
        /// exception, such as a missing ID, returns null.
        /// </summary>
        protected CommodityWirelessDetail GetLinkedProductDetail(CommodityWirelessDetail Detail)
        {
            Guid ID = Detail.ID;
            CommodityWirelessDetail LinkedDetail;

            try
            {
                LinkedDetail = this.Document.Details[ID];

                if (!LinkedDetail.LinkRecord.Equals(Guid.Empty))
                    return this.Document.Details[LinkedDetail.LinkRecord];

                foreach (CommodityWirelessDetail Dtl in this.Document.Details)
                {
                    Guid LinkID = Dtl.LinkRecord;
                    if (LinkID.Equals(ID))
                        return this.Document.Details[Dtl.ID];
                }
            }
            catch { return null; }

            return null;
        }

        /// <summary>
        /// Focuses the grid and restarts edit mode, so the active cell gets a live editor again
        /// after dialogs or programmatic changes.
        /// </summary>
        protected void ReactivateLostCell()
        {
            this.Focus();
            this.PerformAction(UltraGridAction.ExitEditMode);
            this.PerformAction(UltraGridAction.EnterEditMode);
        }
        #endregion

        #region Serial Scanner

        /// <summary>
        /// A serial that holds LinkSerial is followed forward: the parent detail's LinkRecord gives
        /// the partner product row, and its serial band is searched for that ID. Otherwise the
        /// partner product's serials are searched for one whose LinkSerial points back at this
        /// serial. The result is null if neither path finds a row.
        /// </summary>
        protected UltraGridRow GetLinkedSerialRow(UltraGridRow Row)
        {
            Guid ID = (Guid)(Row.Cells["ID"].Value);
            Guid LinkID = (Guid)(Row.Cells["LinkSerial"].Value);
            Guid ParentID = (Guid)(Row.ParentRow.Cells["ID"].Value);

            if (!LinkID.Equals(Guid.Empty))
            {
                CommodityWirelessDetail ParentRow = this.Document.Details[ParentID];

                UltraGridRow LinkParentRow = GetRowForCellValue("ID", ParentRow.LinkRecord);
                return LinkParentRow == null ? null : GetRowForCellValue("ID", LinkID, LinkParentRow, POGrid.SerialBandKey);
            }
            else
            {
                UltraGridRow LinkedProductRow = GetLinkedProductRow(Row.ParentRow);

                if (LinkedProductRow != null)
                {
                    Guid LinkedParentID = (Guid)(LinkedProductRow.Cells["ID"].Value);

                    foreach (SerialProduct SP in this.Document.Details[LinkedParentID].SerialList)
                    {
                        if (SP.LinkSerial.Equals(ID))
                        {
                            return GetRowForCellValue("ID", SP.ID, LinkedProductRow, POGrid.SerialBandKey);
                        }
                    }   
                }
            }

            return null;
        }

        /// <summary>
        /// Invoke Scanner
        /// </summary>
        /// <param name="ProductRow"></param>
        protected void InvokeSerialScanner(UltraGridRow ProductRow)
        {
            try
            {
                // Opens the serial scanner for a receiving row and subscribes to its result and
                // cancel events. Rows without a product (ProductID 0 or -1) are skipped. The store
                // code is ReceiverCode when positive, otherwise the receiver store's ID.
                CommodityWirelessDocument CmdWirelessDoc  = this.Document;
                LocationItem Store = DictionarySource.LookupDictionaryObject("Stores", CmdWirelessDoc.ReceiverID, true) as LocationItem;
                CommodityWirelessDetail Detail = CmdWirelessDoc.Details[(Guid)ProductRow.Cells["ID"].Value];

                if (Detail.ProductID == 0 || Detail.ProductID == -1) return;

                int Quantity = (int)(ProductRow.Cells["Quantity"].Value);
                int ProductID = (int)(ProductRow.Cells["ProductID"].Value);
                int StoreCode = this.Document.ReceiverCode > 0 ? this.Document.ReceiverCode : Store.ID;
                string ProductDesc = ProductRow.Cells["ShortDescription"].Value.ToString();

                // For a positive quantity the scanner is asked for the gap between the entered
                // quantity and the serials already held. Example: Quantity 5 with 2 serials asks
                // for 3, and Quantity 1 with 3 serials asks for 2 because of Math.Abs. A zero or
                // negative quantity is passed as it is.
                if (Quantity > 0)
                {
                    Quantity = Math.Abs(Quantity - Detail.SerialList.Count);
                }

                SerialInventoryScanner.SerialScanner Scanner = new SerialInventoryScanner.SerialScanner();
                Scanner.OpenScanner(Detail, Quantity,  ProductID, ProductDesc, StoreCode, this.Form as FormBase);
                Scanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(this.Scanner_OnGetSerialNumbersEvent);
                Scanner.OnCancelEvent += new OnCancelDelegate(this.Scanner_OnCancelEvent);
            }
            catch (System.Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }
        #endregion

        #region Receive All/IsReceiveAllEnabled
        /// <summary>
        /// Reached only for Receiving Documents
        /// </summary>
        public void ReceiveAll()
        {
            // For every row, proposes the quantity still open on the parent order and applies it
            // when it is non-zero. The document's bulk-load bracket and the grid's BeginUpdate
            // batch the changes. Exceptions are swallowed, and the finally block always closes
            // both brackets.
            if (this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderReceiving)
                return;
            try
            {
                this.BeginUpdate();
                this.Document.BeginBulkLoad();
                foreach (UltraGridRow Row in this.Rows)
                {
                    int CurrentQty = System.Convert.ToInt32(Row.Cells["Quantity"].Value);
                    int OldQty = System.Convert.ToInt32(this.GetOriginalValue(Row.Cells["Quantity"]));
                    // Open quantity = |ParentQuantity - ReceivedQuantity + original Quantity|. A
                    // larger current entry is kept, and a row with nothing received yet takes the
                    // full ParentQuantity. Example: parent 10, received 4, original 2 gives 8; a
                    // current 9 stays 9.
                    int NewQty = Math.Abs((int)Row.Cells["ParentQuantity"].Value - (int)Row.Cells["ReceivedQuantity"].Value + OldQty);

                    if (CurrentQty > NewQty)
                        NewQty = CurrentQty;
                    else if ((int)Row.Cells["ReceivedQuantity"].Value == 0)
                        NewQty = (int)Row.Cells["ParentQuantity"].Value;

                    if (NewQty != 0)
                        this.SetProductQuantity(Row, NewQty);
                }
            }
            catch { }
            finally
            {
                this.Document.EndBulkLoad();
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Checks wheather  IsReceiveAllEnabled or not
        /// </summary>
        public bool IsReceiveAllEnabled
        {
            // Uses the same calculation as ReceiveAll. It is true as soon as one row that has a
            // non-empty ParentItemID would change, so the command is offered only when it would do
            // something.
            get
            {
                if (this.Rows != null)
                {
                    foreach (UltraGridRow Row in this.Rows)
                    {
                        int CurrentQty = System.Convert.ToInt32(Row.Cells["Quantity"].Value);
                        int OldQty = System.Convert.ToInt32(this.GetOriginalValue(Row.Cells["Quantity"]));
                        int NewQty = Math.Abs((int)Row.Cells["ParentQuantity"].Value - (int)Row.Cells["ReceivedQuantity"].Value + OldQty);
                        if (CurrentQty > NewQty)
                            NewQty = CurrentQty;
                        else if ((int)Row.Cells["ReceivedQuantity"].Value == 0)
                            NewQty = (int)Row.Cells["ParentQuantity"].Value;
                        if ((CurrentQty != NewQty) && Row.Cells["ParentItemID"].Value != null && Guid.Empty != (Guid)Row.Cells["ParentItemID"].Value)
                            return true;
                    }
                    return false;
                }
                return false;
            }
        }
        #endregion
        #region Overriding events

        protected override void OnBeforeCellUpdate(Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // Skipped entirely, including base handling, while a file import runs.
            if (onBeforeCellUpdate_Disabled)
                return;

            // Checks a new Quantity on non-express receiving against what the parent order still
            // allows: MaxQty = ParentQuantity - ReceivedQuantity.
            if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving &&
                e.Cell.Column.Key.Equals("Quantity") && !((Document as PurchaseOrderReceiving).IsExpressReceiving))
            {
                UltraGridRow Row = e.Cell.Row;
                ReceivingDetail Detail = Row.ListObject as ReceivingDetail;
                int MaxQty = (int)Row.Cells["ParentQuantity"].Value - (int)Row.Cells["ReceivedQuantity"].Value ;
                switch (this.DiscrProductOptions)
                {
                    case DiscrepancyProductOptions.Disallow:
                        // Disallow blocks a larger entry with a message. The edit is cancelled and
                        // the detail's quantity is set directly: to MaxQty for standard and e-pin
                        // products, to the scanned serial count for the others. Example: parent
                        // 10, received 6, entry 5 is cancelled and the quantity becomes 4.
                        if ((int)e.NewValue > MaxQty)
                        {

                            MessageBox.Show(this
                                    , string.Format(ResManager.GetString(ResourceMessage.wmsg_AddsDiscrepancyItemsToProductOrderNotAllowed), MaxQty.ToString())
                                    , WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (Detail.InventoryType == (int)ProductInventoryType.StandardProduct || Detail.InventoryType == (int)ProductInventoryType.EPin)
                            {
                                e.Cancel = true;
                                this.Document.Details[(Guid)Row.Cells["ID"].Value].Quantity = MaxQty;
                            }
                            else
                            {
                                e.Cancel = true;
                                this.Document.Details[(Guid)Row.Cells["ID"].Value].Quantity = Detail.SerialList.Count;
                            }
                            break;
                        }
                        break;
                    case DiscrepancyProductOptions.AllowAndWarning:
                        // Warn-and-allow lets the user accept the larger quantity with OK or drop
                        // it with Cancel. With Allow nothing is checked.
                        if ((int)e.NewValue > MaxQty)
                        {
                            e.Cancel = MessageBox.Show(this
                                    , ResManager.GetString(ResourceMessage.wmsg_AddsDiscrepancyItemsToProductOrder)
                                    , WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OKCancel,MessageBoxIcon.Information)
                                ==
                                DialogResult.Cancel;
                        }
                        break;
                    default:
                        break;
                }
            }

            base.OnBeforeCellUpdate(e);
        }

        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            // Skipped during import. Otherwise the base runs first. Only product rows are handled,
            // and not disabled cells, which SetCellEditable marks read-only.
            if (onAfterCellUpdate_Disabled)
                return;

            base.OnAfterCellUpdate(e);
            if (e.Cell.Row.Band.Index > 0)
                return;

            if (Activation.Disabled == e.Cell.Activation)
                return;

            CommodityWirelessDocument Doc = this.Document;
            try
            {
                // Typed Lookup text starts the lookup that suits the document: a vendor catalog
                // for electronic vendors on ordering, the plain product lookup for other ordering,
                // and the receiving lookup elsewhere. Results arrive in
                // LookupComponent_OnProductSelected. Clearing the text deletes the row.
                // IsAllowedProceed keeps the grid's own Lookup writes from starting a new lookup.
                if (e.Cell.Column.Key.CompareTo("Lookup") == 0 && IsAllowedProceed)
                {
                    string Value = e.Cell.Value.ToString().Trim();
                    if (Value.Length > 0)
                    {
                        if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderOrdering)
                        {
                            if (DictionarySource.LookupVendorObject(Doc.SenderCode, false).IsElectronic)
                                this.lookupComponent.VendorProductCatalogLookup(Value, Doc.SenderID);
                            else
                                this.lookupComponent.LookupProduct(Value, Doc.SenderID);
                        }
                        else
                            this.lookupComponent.LookupReceivingProduct(Value, Doc.SenderID, Doc.ReceiverID);
                    }
                    else if (Value.Length == 0)
                    {
                        try
                        {
                            e.Cell.Row.Cells["ProductName"].Value = string.Empty;
                            e.Cell.Row.Cells["Cost"].Value = 0;
                            e.Cell.Row.Cells["ExtendedCost"].Value = 0;
                            e.Cell.Row.Cells["Quantity"].Value = 0;
                            e.Cell.Row.Delete(false);
                        }
                        catch { }
                    }
                }

                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 || e.Cell.Column.Key.CompareTo("Cost") == 0)
                {
                    try
                    {
                        // A negative cost is reset to 0, and the quantity colour is refreshed
                        // after each quantity or cost change.
                        if ((decimal)(e.Cell.Row.Cells["Cost"].Value) < decimal.Zero)
                            e.Cell.Row.Cells["Cost"].Value = 0;

                        this.UpdateQuantityFlags(e.Cell.Row);
                    }
                    catch { }
                }

                if (e.Cell.Column.Key.Equals("Cost"))
                {
                    // A unit cost above the Administration.WarnReceivingUnitCost value is refused
                    // with a warning, and the cell goes back to its original value.
                    int unitCost = (int)Config.GetConfigurationParameter("Administration.WarnReceivingUnitCost");

                    decimal checkingResult;
                    if (decimal.TryParse(e.Cell.Row.Cells["Cost"].Value.ToString(), out checkingResult) && checkingResult > unitCost)
                    {
                        MessageBox.Show(string.Format("The dollar value you entered for Unit Cost exceeds the Maximum amount ({0:C}) permitted. Please confirm Unit Cost and try again.", unitCost), "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cell.Row.Cells["Cost"].Value = e.Cell.Row.Cells["Cost"].OriginalValue;
                    }
                }

                // On receiving, the new quantity becomes the stored original. For serial products
                // a value below the serials already scanned is refused and reset to that count,
                // while any other value opens the scanner for the gap. Example: with 4 serials,
                // entering 3 resets to 4, and entering 6 asks the scanner for 2.
                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 && Doc.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving && IsAllowedProceed)
                {
                    try
                    {
                        StoreOriginalValue(e.Cell);

                        if (this.GetRowInventoryType(e.Cell.Row) != ProductInventoryType.SerialProduct)
                            return;

                        int NewValue = (int)(e.Cell.Value);
                        Guid DetailID = (Guid)e.Cell.Row.Cells["ID"].Value;
                        ReceivingDetail Detail = Doc.Details[DetailID] as ReceivingDetail;
                        if (NewValue < Detail.SerialList.Count)
                        {
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.wmsg_NewSerialQtyLessThanCurrent), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.SetProductQuantity(Detail, Detail.SerialList.Count);
                            return;
                        }

                        this.InvokeSerialScanner(e.Cell.Row);
                    }
                    catch (System.Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }
				
				// A status change immediately re-evaluates that row's editing rights and colour.
				if (e.Cell.Column.Key.CompareTo("ItemStatusID") == 0 && IsAllowedProceed)
                {
                    UpdateRowFlags(e.Cell.Row);
                }
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        protected override void OnClickCellButton(CellEventArgs e)
        {
            // The Lookup button opens a product chooser filtered by the cell text: the vendor
            // catalog for electronic vendors on ordering, the product manager otherwise. The pick
            // comes back through the lookup component's events.
            if (this.ReadOnly) return;

            switch (e.Cell.Column.Key)
            {
                case "Lookup":
                    string Filter = string.Empty;
                    if (e.Cell.Text != null)
                        Filter = e.Cell.Text.ToString();
                    CommodityWirelessDocument Doc = this.Document;
                    if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderOrdering)
                    {
                        if (DictionarySource.LookupVendorObject(Doc.SenderID, true).IsElectronic)
                            this.lookupComponent.ShowVendorProductCatalog(Filter, Doc.SenderID);
                        else
                            this.lookupComponent.ShowProductManager(Filter, Doc.SenderID, -1);
                    }
                    else
                        this.lookupComponent.ShowProductManager(Filter, Doc.SenderID, -1);
                    break;
                case "Quantity":
                    // A Quantity button click on a value that did not change would raise no update
                    // event, so OnAfterCellUpdate is called by hand; that opens the scanner on
                    // receiving.
                    object oldValue = this.ActiveCell.Value;
                    this.PerformAction(UltraGridAction.SelectCurrentCell);
                    if (oldValue.Equals(this.ActiveCell.Row.Cells["Quantity"].Value))
                        this.OnAfterCellUpdate(new CellEventArgs(this.ActiveCell.Row.Cells["Quantity"]));
                    break;

            }
            base.OnClickCellButton(e);
        }

        /// <summary>
        /// Bad input is dropped quietly: no error event, the old value comes back, and the cell
        /// leaves edit mode.
        /// </summary>
        protected override void OnCellDataError(CellDataErrorEventArgs e)
        {
            base.OnCellDataError(e);
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }

        protected override void OnAfterCellActivate()
        {
            try
            {
                // Whenever a product-row cell is activated, a trailing row with ProductID -1 is
                // removed. Rows with a null ProductID throw in the parse, which is caught, and
                // they stay.
                if (this.Rows.Count == 0) return;
                if (this.ActiveCell == null || this.ActiveCell.Row.Band.Index > 0) return;
                if (int.Parse(this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value.ToString()) == -1)
                    this.Rows[this.Rows.Count - 1].Delete(false);
            }
            catch { }
            finally
            {
                base.OnAfterCellActivate();
            }
        }

        protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
        {
            try
            {
                // Blocks moving to other cells of a product row whose Lookup text parses to 0.
                // Empty Lookup text makes the parse throw, which is caught, so activation goes
                // ahead.
                if (e.Cell.Row.Band.Index > 0) return;
                if (e.Cell.Column.Key.CompareTo("Lookup") != 0 && e.Cell.Row.Cells["Lookup"].Value != null && int.Parse(e.Cell.Row.Cells["Lookup"].Value.ToString()) == 0)
                    e.Cancel = true;
            }
            catch { }
            finally
            {
                base.OnBeforeCellActivate(e);
            }
        }

        /// <summary>
        /// New product rows start with empty Lookup, zero Quantity and the Unknown category. The
        /// counter stops these writes from starting a lookup. Serial rows get no defaults.
        /// </summary>
        protected override void OnInitializeTemplateAddRow(InitializeTemplateAddRowEventArgs e)
        {
            if (e.TemplateAddRow.Band.Index > 0) 
                return;
            try
            {
                BeginGridUpdate();
                e.TemplateAddRow.Cells["Lookup"].Value = string.Empty;
                e.TemplateAddRow.Cells["Quantity"].Value = 0;
                e.TemplateAddRow.Cells["SystemCategory"].Value = DictionarySource.SystemCategory.Unknown;
            }
            catch { }
            finally
            {
                EndGridUpdate();
                base.OnInitializeTemplateAddRow(e);
            }
        }

        protected override void OnAfterRowsDeleted()
        {
            // After rows are deleted on receiving, each serial product's quantity is set back to
            // its serial count, since deleting serial rows changes that count. Other document
            // types only run the base.
            if (this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderReceiving)
            {
                base.OnAfterRowsDeleted();
                return;
            }
            try
            {
                foreach (CommodityWirelessDetail CommodWirDetail in this.Document.Details)
                {
                    if (CommodWirDetail.InventoryType == (int)ProductInventoryType.SerialProduct && CommodWirDetail.Quantity != CommodWirDetail.SerialList.Count)
                        this.SetProductQuantity(CommodWirDetail, CommodWirDetail.SerialList.Count);
                }

                base.OnAfterRowsDeleted();
            }
            catch (System.Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// A row committed without a product (null, 0 or -1) is removed at once.
        /// </summary>
        protected override void OnAfterRowUpdate(RowEventArgs e)
        {
            try
            {
                base.OnAfterRowUpdate(e);
                object Value = e.Row.Cells["ProductID"].Value;
                if (Value == null || 0 == (int)Value || (int)Value == -1)
                {
                    e.Row.Delete(false);
                }
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Commits a value picked from a dropdown (such as ItemStatusID) right away, so the update
        /// handlers and row flags react without leaving the cell.
        /// </summary>
        protected override void OnAfterCellListCloseUp(CellEventArgs e)
        {
            UpdateData();

            base.OnAfterCellListCloseUp(e);
        }
        #endregion

        /// <summary>
        /// Returns a catalog service client from the current session manager.
        /// </summary>
        private static DaldeNo.Api.WirelessSvcClient<ProductCatalogService.Contract.IProductCatalogService> GetCatalogService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ProductCatalogService.Contract.IProductCatalogService>();
        }

        /// <summary>
        /// Sends the raw import file to the catalog service with fixed request values (serial
        /// search off, reconciliation type 0). Products and their linked-product pairs come back in
        /// one response.
        /// </summary>
        public ProductCatalogResponse ProductInvAdjLookUpBySerialList(byte[] fileArray, string fileName, int locationId, int docType)
        {
            ProductCatalogService.Contract.InvAdjCountLookUpRequest Request = new ProductCatalogService.Contract.InvAdjCountLookUpRequest();
            Request.VendorReferenceCode = "-1";
            Request.StoreID = locationId;
            Request.DocumentTypeID = docType;
            Request.InventoryReconciliationTypeId = 0;
            Request.IsSerialSearch = 0;
            return GetCatalogService().
                ServiceOperation<ProductCatalogResponse>
                (o => o.InvAdjSerialListLookUp(Request, fileArray, fileName),
                null);
        }

        /// <summary>
        /// Cache for GetProductByIDandSerial. It is built on first use from whichever response is
        /// passed then, and ignores later responses until it is reset to null.
        /// InvAdjLookupProductList resets it before and after each import.
        /// </summary>
        Dictionary<string, ProductCatalogResponse.ProductRow> _getProductByIDandSerial_cached = null;
        /// <summary>
        /// Nesting depth of BeginGridUpdate/EndGridUpdate. IsAllowedProceed is true only at zero.
        /// </summary>
        int proceedCount = 0;
        private ProductCatalogResponse.ProductRow GetProductByIDandSerial(ProductCatalogResponse Response, string ProductID, string Serial)
        {
            // Rows with a serial are keyed "Code_Serial", and rows without one are keyed by code
            // alone. Example: code "120" with serial "A7" is "120_A7". A later row with the same
            // key replaces the earlier one.
            if (_getProductByIDandSerial_cached == null)
            {
                _getProductByIDandSerial_cached = new Dictionary<string, ProductCatalogResponse.ProductRow>();
                foreach (ProductCatalogResponse.ProductRow Prd in Response.Product.Rows)
                    if (!Prd.IsSerialNull())
                        _getProductByIDandSerial_cached[Prd.Code + "_" + Prd.Serial] = Prd;
                    else
                        _getProductByIDandSerial_cached[Prd.Code] = Prd;
            }

            string Key = ProductID + "_" + Serial;

            if (_getProductByIDandSerial_cached.ContainsKey(Key))
                return _getProductByIDandSerial_cached[Key];

            return null;
        }

        /// <summary>
        /// Linear scan returning the first product row whose code matches, or null.
        /// </summary>
        private ProductCatalogResponse.ProductRow GetProductByID(ProductCatalogResponse Response, string ProductID)
        {
            foreach (ProductCatalogResponse.ProductRow Prd in Response.Product.Rows)
            {
                if (Prd.Code.Equals(ProductID))
                {
                    return Prd;
                }
            }
            return null;
        }

        private DialogResult ShowWarning(string messageText, MessageBoxButtons buttons)
        {
            return MessageBox.Show(messageText, ResManager.GetString(ResourceMessage.wmsg_Warning), buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the index of the first detail with this product ID, or -1. Text that does not
        /// parse gives 0, which then matches a detail with ProductID 0.
        /// </summary>
        private int GetProductIndex(string ProductId)
        {
            int PrdID;

            int.TryParse(ProductId, out PrdID);

            for (int i = 0; i < this.Document.Details.Count; i++)
            {
                if (this.Document.Details[i].ProductID == PrdID)
                {
                    return i;
                }
            }

            return -1;
        }

		/// <summary>
		/// Editable cells get an indian-red border and AllowEdit. Others are disabled, which
		/// OnAfterCellUpdate also uses to skip them. Errors are ignored.
		/// </summary>
		public static void SetCellEditable(UltraGridCell Cell, bool IsEditable)
		{
			if (Cell == null) return;
			try
			{
				Cell.Appearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
				Cell.Activation = IsEditable ? Activation.AllowEdit : Activation.Disabled;
			}
			catch { }
		}

		/// <summary>
		/// The edit-button style is per cell, while the button display style is set on the whole
		/// column.
		/// </summary>
		public static void SetCellEditButton(UltraGridCell Cell, bool HasButton)
		{
			if (Cell == null) return;
			Cell.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Edit;
			Cell.Column.ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;
		}
      
        /// <summary>
        /// Import variant of row filling. It writes product cells but not Quantity, which ImportRow
        /// sets afterwards through SetProductQuantity. It does not raise the counter, because the
        /// update handlers are already switched off during import.
        /// </summary>
        protected void BuildRowByProduct(UltraGridRow Row, ProductCatalogResponse.ProductRow Product,CommodityWirelessDetail detailProduct, int Quantity)
        {
            try
            {
                Row.Cells["Lookup"].Value = Product.Code.ToString();
                Row.Cells["LastVersionID"].Value = Product.VersionID;
                Row.Cells["ProductID"].Value = int.Parse(Product.Code);
                Row.Cells["UPC"].Value = Product.UPC;
                Row.Cells["ShortDescription"].Value = Product.ShortName;
                Row.Cells["FullDescription"].Value = Product.FullName;
                Row.Cells["Cost"].Value = Product.Cost;
                Row.Cells["MinPrice"].Value = Product.MinPrice;
                Row.Cells["SystemCategory"].Value = Product.SystemCategoryID;
                Row.Cells["InventoryType"].Value = Product.InventoryTypeID;
                Row.Selected = true;
                ProductLookUpManager.CheckProductInWhiteList(Product.SystemCategoryID, Product.UPC, Product.Code, this.Document);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills an inventory-adjustment detail from a catalog product, including its quantity.
        /// Exceptions are swallowed.
        /// </summary>
        protected void BuildDetailByProduct(InvAdjustmentDetail Detail, ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = int.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.ShortDescription = Product.ShortName;
                Detail.FullDescription = Product.FullName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Return the Row that has passed cellvalue for the passed cell name
        /// </summary>
        /// <param name="CellName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public UltraGridRow GetRowForCellValue(string CellName, object Value)
        {
            // Searches top-band rows only, comparing text forms. A null Value, or a null cell
            // value in a row reached before the match, throws and returns null.
            try
            {
                foreach (UltraGridRow row in this.Rows)
                {
                    if (row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                        return row;
                }
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// Walks the serial children of ParentRow from the first sibling onward. A null ParentRow,
        /// or a parent with no children in that band, ends in the catch and returns null.
        /// </summary>
        public UltraGridRow GetRowForCellValue(string CellName, object Value, UltraGridRow ParentRow, string BandKey)
        {
            try
            {
                UltraGridRow ChildRow = ParentRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First, this.DisplayLayout.Bands[BandKey]);
                if (ChildRow.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                    return ChildRow;
                while (ChildRow != null)
                {
                    if (ChildRow.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                        return ChildRow; 
                    ChildRow = ChildRow.GetSibling(SiblingRow.Next, false);
                }
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// True when any detail whose LastVersionID equals the given version already holds the
        /// serial as Serial1. ImportRow uses it to refuse duplicates.
        /// </summary>
        private bool InOrder(string serial, int product)
        {
            foreach (CommodityWirelessDetail detail in this.Document.Details)
            {
                if (product == detail.LastVersionID)
                    foreach (SerialProduct sp in detail.SerialList)
                        if (serial == sp.Serial1)
                            return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the cell the selected and active one, together with its row.
        /// </summary>
        private void ActivateCell(UltraGridCell cell)
        {
            if (cell == null)
                return;

            cell.Row.Selected = true;
            cell.Row.Activated = true;
            this.ActiveRow = cell.Row;
            this.ActiveCell = cell;
            cell.Selected = true;
            cell.Activated = true;
        }
        /// <summary>
        /// Adds one catalog result during file import. E-pin products are refused with a message.
        /// An existing row with the same code is reused; otherwise a blank active row is filled, or
        /// a new row is added when the active row already holds a product.
        /// </summary>
        private void ImportRow(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            try
            {

                if (Product.InventoryTypeID == (int)ProductInventoryType.EPin)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.wmsg_TypeNotAllowed));
                    return;
                }

                if (Product.SystemCategoryID == (int)DictionarySource.SystemCategory.EPINS)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.wmsg_SerialProductToBeEnteredManually));
                    return;
                }

                UltraGridRow ExistingRow = this.GetRowForCellValue("Lookup", Product.Code);
                if (ExistingRow != null)
                    this.ActiveRow = ExistingRow;
                else if (this.ActiveRow == null || Convert.ToInt32(this.ActiveRow.Cells["ProductID"].Value) > 0)
                    this.ActiveRow = this.DisplayLayout.Bands[0].AddNew();

                UltraGridRow Row = this.ActiveRow;
                int Qty = 0;
                Guid ID = (Guid)Row.Cells["ID"].Value;
                CommodityWirelessDetail Detail = this.Document.Details[ID];
                BuildRowByProduct(Row, Product, Detail, Qty);
                UpdateRowFlags(Row);

                // Serial products outside ordering add one serial to the detail, after the InOrder
                // check. Example: a serial already in the document shows a message and removes the
                // row if it was just created. The quantity ends up equal to the serial count.
                if (!String.IsNullOrEmpty((Product.Serial).Trim()) && this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderOrdering)
                {
                    if (this.InOrder((Product.Serial).Trim(), Product.VersionID))
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.wmsg_SerialNumberInOrder), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (Row != null && ExistingRow == null)
                            Row.Delete(false);
                        return;
                    }

                    SerialProduct SP = Detail.SerialList.AddNew();
                    Detail.Quantity++;

                    SP.Serial1 = Product.Serial;
                    SP.SystemCost = Product.Cost;

                    bool IsAdded = false;
                    SetProductQuantity(Detail, Detail.SerialList.Count);

                    // A paired SIM gets its own receiving line inserted right after the product,
                    // with LinkedReceivingCost as cost, and the two lines and their serials are
                    // linked. When the product itself is in the SIM category, the link direction
                    // is reversed so the other line holds the link. IsAdded then triggers the
                    // partner's quantity sync.
                    if (LinkedSIM != null)
                    {
                        int DetailIndex = this.Document.Details.IndexOf(Detail);
                        ReceivingDetail NewDtl = ReceivingDetail.NewReceivingDetail();
                        this.Document.Details.Insert(++DetailIndex, NewDtl);
                        BuildDetailByProduct(NewDtl, LinkedSIM, 0);
                        NewDtl.Quantity = this.Document.Details.Count;
                        NewDtl.Cost = LinkedSIM.LinkedReceivingCost;
                        Detail.LinkRecord = NewDtl.ID;

                        this.MakeDetailsLinked(Detail, NewDtl);
                        this.UpdateDetailFlags(NewDtl);
                        this.UpdateLookupColumn(NewDtl);
                        UltraGridRow ParUltraGrRow = this.GetRowForCellValue("ID", Detail.ID);
                        this.GetRowForCellValue("ID", SP.ID, ParUltraGrRow, POGrid.SerialBandKey);

                        if (!Detail.LinkRecord.Equals(Guid.Empty))
                        {
                            Guid LinkID = Detail.LinkRecord;
                            SerialProduct LSP = this.Document.Details[LinkID].SerialList.AddNew();
                            LSP.Serial1 = LinkedSIM.Serial;
                            LSP.SystemCost = LinkedSIM.Cost;

                            SP.LinkSerial = LSP.ID;

                            UltraGridRow LinkParUltraGrRow = this.GetRowForCellValue("ID", Detail.LinkRecord);
                            this.GetRowForCellValue("ID", LSP.ID, LinkParUltraGrRow, POGrid.SerialBandKey);

                            this.UpdateDetailFlags(NewDtl);
                            this.UpdateLookupColumn(NewDtl);
                            IsAdded = true;
                            if (Detail.SystemCategory == (int)DictionarySource.SystemCategory.Simcard)
                            {
                                NewDtl.LinkRecord = Detail.ID;
                                Detail.LinkRecord = Guid.Empty;
                                LSP.LinkSerial = SP.ID;
                                SP.LinkSerial = Guid.Empty;
                            }
                        }
                    }

                    if (IsAdded)
                    {
                        this.GetRowForCellValue("ID", Detail.ID);
                        CommodityWirelessDetail DetailSIM = this.GetLinkedProductDetail(Detail);
                        SetProductQuantity(DetailSIM, DetailSIM.SerialList.Count);
                    }
                }
                else
                {
                    // Non-serial products add the file's quantity to the row's current one.
                    // Example: 4 in the row plus 6 in the file gives 10. Outside an import, focus
                    // moves to Quantity for editing and the method returns early.
                    string currQty = (Row.Cells["Quantity"].Value ?? "0").ToString();
                    SetProductQuantity(Detail, int.Parse(currQty) + Product.Quantity);
                    if (!this.lookupComponent.IsStartImport)
                    {
                        UltraGridRow QtyRow = this.GetRowForCellValue("ID", Detail.ID);
                        if (QtyRow != null)
                        {
                            this.ReactivateLostCell();
                            this.ActivateCell(QtyRow.Cells["Quantity"]);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        return;
                    }
                }

                // Commits the row, adds a fresh blank row when the active row holds a Lookup
                // value, and puts the cursor back into Lookup for the next entry.
                this.PerformAction(UltraGridAction.CommitRow);
                if (this.ActiveRow.Cells["Lookup"].Value != null)
                {
                    this.ActiveRow = this.DisplayLayout.Bands[0].AddNew();
                    this.PerformAction(UltraGridAction.CommitRow);
                }

                if (this.ActiveRow != null)
                {
                    this.ActiveRow.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Looks for products for the row according to productCode in the serialArray
        /// </summary>
        /// <param name="fileArray"></param>
        /// <param name="fileName"></param>
        /// <param name="locationId"></param>
        /// <param name="docType"></param>
        /// <param name="ReconciliationTypeId">0 - MatchingCriteriaSerialId, 1-MatchingCriteriaUPCId, 2-MatchingCriteriaSKUId</param>
        /// <param name="serialLookup">Lookup by serial or UPC</param>
        /// <param name="progressBarForm"></param>
        public void InvAdjLookupProductList(byte[] fileArray, string fileName, int locationId, int docType, int ReconciliationTypeId, int serialLookup, Form progressBarForm)
        {

            // DoEvents keeps the progress form repainting, since the import runs on the UI thread.
            progressBarForm.Text = string.Format("Loading data ...");
            progressBarForm.Update();
            Application.DoEvents();
            // The service call happens before the try, so a failure here leaves the handler flags
            // and IsStartImport untouched and propagates to ImportPOData.
            ProductCatalogResponse Response = ProductInvAdjLookUpBySerialList(fileArray, fileName, locationId, docType);
            _getProductByIDandSerial_cached = null; // reset
            try
            {
                this.onBeforeCellUpdate_Disabled = true;
                this.onAfterCellUpdate_Disabled = true;

                // Codes of products that appear as the second half of a linked pair. Outside
                // ordering these rows are skipped, because they come in with their main product as
                // LinkedSIM.
                List<string> lst = new List<string>(); // All serial products for a document to import 
                foreach (ProductCatalogResponse.LinkedProductRow dbrow in Response.Tables["LinkedProduct"].Rows)
                    if (!Convert.IsDBNull(dbrow["SecondSerialProductCode"]))
                        lst.Add(dbrow["SecondSerialProductCode"].ToString());
                this.lookupComponent.IsStartImport = true;

                for (int i = 0; i < Response.Tables["Product"].Rows.Count; i++)
                {
                    // The progress text refreshes on every tenth row. Example: rows 0, 10, 20 show
                    // "Load 1", "Load 11", "Load 21".
                    if ((i % 10) == 0)
                    {
                        progressBarForm.Text = string.Format("Load {0} item from {1} ...", i + 1, Response.Tables["Product"].Rows.Count);
                        progressBarForm.Update();
                        Application.DoEvents();
                    }

                    ProductCatalogService.Contract.ProductCatalogResponse.ProductRow Product = (ProductCatalogResponse.ProductRow)Response.Tables["Product"].Rows[i];
                    string productCode = Product.Code;
                    if (docType != (int)DocumentTypes.PurchaseOrderOrdering && lst.Contains(productCode))
                        continue;

                    // Rows without a serial are reported and skipped, so this import adds only
                    // serialised lines.
                    if (Product.IsSerialNull())
                    {
                        MessageBox.Show("Products are not standard: " + productCode.ToString(), BrandingManager.BrandModel.ApplicationName + " Message");
                        continue;
                    }
                    string serial = Product.Serial;
                    bool valueEOL = Product.IsEOL;
                    ProductCatalogResponse.LinkedProductRow dtLinked = null;

                    if (Product != null)
                    {
                        ProductCatalogResponse.ProductRow LinkedSIM = null;
                        // Takes the first unused pair whose first product matches and whose second
                        // serial is present, and stamps that serial onto the SIM product row. The
                        // pair is removed after import, so the next row with the same code picks
                        // up the next pair.
                        foreach (ProductCatalogResponse.LinkedProductRow dbrow in Response.Tables["LinkedProduct"].Rows)
                        {

                            // find the connected SIM (productID, serial) and remove it from the linked products 
                            if (dbrow.FirstSerialProductCode.Equals(productCode) && (!dbrow.SecondSerialNumber.Equals(DBNull.Value)) && (!dbrow.SecondSerialNumber.Equals(string.Empty)))
                            {
                                LinkedSIM = GetProductByID(Response, dbrow.SecondSerialProductCode);
                                if (LinkedSIM != null)
                                {
                                    LinkedSIM.Serial = dbrow.SecondSerialNumber;
                                    dtLinked = dbrow;
                                    break;
                                }
                            }
                        }
                        // End-of-life products on ordering and receiving need a Yes before they
                        // are imported.
                        if ((docType == (int)DocumentTypes.PurchaseOrderOrdering || docType == (int)DocumentTypes.PurchaseOrderReceiving) && valueEOL)
                        {
                            DialogResult dlgResult = MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.wmsg_ProductCombinationToBeIgnored), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (DialogResult.No == dlgResult) continue;
                        }
                        this.ImportRow(Product, LinkedSIM);
                        if (dtLinked != null) Response.Tables["LinkedProduct"].Rows.Remove(dtLinked);
                    }
                }
            }
            finally
            {
                // Lets normal cell handling and lookup focus behaviour resume even if an import
                // row failed.
                this.lookupComponent.IsStartImport = false;
                this.onBeforeCellUpdate_Disabled = false;
                this.onAfterCellUpdate_Disabled = false;
            }
            _getProductByIDandSerial_cached = null;
        }

        /// <summary>
        /// Imports from Path.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="progressBarForm"></param>
        public void ImportPOData(string filePath, Form progressBarForm)
        {
            // Reads the whole file and hands it to the lookup import for the current store.
            // Repainting is held while rows are added. Any error is shown in a message box instead
            // of being thrown.
            try
            {
                CommodityWirelessDocument cmdWirelessDoc = this.Document;
                int ParameterID = 0; // 0 MatchingCriteriaSerialId

                int SerialLookup = 0;
                byte[] fileData = File.ReadAllBytes(filePath);
                string fileName = Path.GetFileName(filePath);
                this.BeginUpdate();
                try
                {
                    this.InvAdjLookupProductList(fileData, fileName, WirelessClient.ApplicationClient.GetCurrentStoreIdentity(), cmdWirelessDoc.DocumentTypeID, ParameterID, SerialLookup, progressBarForm);
                }
                finally
                {
                    this.EndUpdate();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BrandingManager.BrandModel.ApplicationName + " Message");
                return;
            }
        }

        /// <summary>
        /// To activate first cell
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            try
            {
                // Runs once per focus visit, and only when there is a visible first row.
                if (onceEntered)
                    return;

                UltraGridRow row0 = this.Rows.GetRowAtVisibleIndex(0);
                if (row0 == null)
                    return;

                onceEntered = true;

                // In editable statuses, focus lands in the first row's Lookup editor, or the
                // current cell's editor is restarted.
                if (this.Document.DocumentStatusID == (int)WirelessDocumentStatus.Draft ||
                    this.Document.DocumentStatusID == (int)WirelessDocumentStatus.Preview 
                    || this.Document.DocumentStatusID == (int)WirelessDocumentStatus.OnHold)
                {
                    if (this.ActiveCell == null)
                    {
                        row0.Activate();
                        this.ActiveCell = row0.Cells["Lookup"];
                    }
                    else
                    {
                        this.PerformAction(UltraGridAction.ExitEditMode);
                    }
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch { }
            finally
            {
                base.OnEnter(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // Leaving the grid removes a trailing -1 row and re-arms the first-entry activation.
            this.OnAfterCellActivate();
            onceEntered = false;
            base.OnLeave(e);
        }

        /// <summary>
        /// Shortcut control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Tab and Return on the last tab stop (Cost with cost permission, otherwise
                // Quantity) either move focus out of the grid for a blank row, or commit the row
                // and go back into a Lookup editor. On other cells, Tab is simulated. A pending
                // lookupCell after a by-unit scan sends focus to the template row's Lookup, and an
                // empty Lookup draws the cursor back into itself. Errors fall back to the base
                // handler with the original key.
                case Keys.Tab:
                case Keys.Return:
                    try
                    {
                        if (this.ActiveCell != null)
                        {
							bool costAccessible = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Enable;
							
							if (this.ActiveCell.Column.Key.Equals(costAccessible ? "Cost" : "Quantity"))
                            {
                                if (this.ActiveRow.Cells["ProductID"].Value == null ||
                                    (int)this.ActiveRow.Cells["ProductID"].Value <= 0)
                                {
                                    Form.SelectNextControl(this, true, true, true, true);
                                }
                                else
                                {
                                    this.PerformAction(UltraGridAction.CommitRow);
                                    if (this.Selected.Rows[0].Band.Index == 0)
                                    {
                                        this.ActiveCell = this.Selected.Rows[0].Cells["Lookup"];
                                    }
                                    else
                                    {
                                        int rowID = this.Selected.Rows[0].ParentRow.Index;
                                        this.ActiveCell = this.Rows[rowID + 1].Cells["Lookup"];

                                    }
                                    this.PerformAction(UltraGridAction.PrevRow);
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                            else
                            {
                                KeyEventArgs newEvent = new KeyEventArgs(Keys.Tab);
                                base.OnKeyDown(newEvent);
                                if (lookupCell != null)
                                {
                                    lookupCell = null;
                                    this.PerformAction(UltraGridAction.CommitRow);
                                    if (this.Rows.TemplateAddRow != null)
                                    {
                                        this.ActiveCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                                    }
                                    this.PerformAction(UltraGridAction.PrevRow);
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                }
                                else if (this.ActiveRow.Cells["Lookup"].Value != null &&
                                       string.Empty == this.ActiveRow.Cells["Lookup"].Value.ToString())
                                {
                                    this.ActiveCell = this.ActiveRow.Cells["Lookup"];
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                        }
                    }
                    catch
                    {
                        base.OnKeyDown(e);
                    }
                    break;
                // Delete removes the first selected row through CanBeDeleted and DeleteRow. The
                // key is consumed even when deletion is refused. Only with no selection does the
                // grid's own handling run.
                case Keys.Delete:
                    if (this.Selected.Rows.Count > 0)
                    {
                        UltraGridRow row = this.Selected.Rows[0];
                        if (CanBeDeleted(row))
                        {
                            DeleteRow(row);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        base.OnKeyDown(e);
                        break;
                    }

                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        #region Handling Product Manager Close
        /// <summary>
        /// A cancelled product manager (its SelectedItem is null, read by reflection from a type
        /// resolved by name) or any close of the vendor catalog form clears the Lookup and reopens
        /// it for typing. If the type name does not resolve, only the vendor catalog case applies.
        /// </summary>
        private void LookupComponent_OnCloseProductManager(object sender, System.EventArgs e)
        {
            System.Type oType = System.Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary");
            if (sender.GetType() == oType)
            {
                PropertyInfo productProperty = oType.GetProperty("SelectedItem");
                // If user cancelled Product Manager
                if (productProperty.GetValue(sender, null) == null)
                {
                    UltraGridRow LookupRow = this.ActiveRow;
                    LookupRow.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    LookupRow.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            if (sender is VendorProductCatalogForm)
            {
                UltraGridRow LookupRow = this.ActiveRow;
                LookupRow.Cells["Lookup"].Value = string.Empty;
                this.PerformAction(UltraGridAction.ExitEditMode);
                LookupRow.Cells["Lookup"].Activate();
                this.PerformAction(UltraGridAction.EnterEditMode);

            }
        }
        #endregion

        /// <summary>
        /// Like GetRowForCellValue, but it skips matching rows whose quantity has reached the
        /// parent quantity, unless the parent quantity is 0. Example: Quantity 3 of 5 is returned,
        /// while 5 of 5 moves on to the next match.
        /// </summary>
        public UltraGridRow GetRowForCellValueValid(string CellName, object Value)
        {
            try
            {
                foreach (UltraGridRow row in this.Rows)
                {
                    if (row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                    {
                        if ((int)row.Cells["Quantity"].Value < (int)row.Cells["ParentQuantity"].Value
                            || (int)row.Cells["ParentQuantity"].Value == 0)
                            return row;
                    }
                }
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// Owner window for the message boxes shown during lookup and import. It is set from
        /// outside.
        /// </summary>
        public Form ProgressBarForm { get; set; }

        #region LookupComponent_OnProductSelected
        private void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            try
            {
                // E-pins and the excluded categories are refused, and the Lookup is cleared for a
                // new entry.
                if (Product.InventoryTypeID == (int)ProductInventoryType.EPin
                    || Product.SystemCategoryID == (int)DictionarySource.SystemCategory.EPINS
                    || Product.SystemCategoryID == (int)DictionarySource.SystemCategory.FinanceOutsideProvider
                    || Product.SystemCategoryID == (int)DictionarySource.SystemCategory.Others
                    || Product.SystemCategoryID == (int)DictionarySource.SystemCategory.MoneyTransfer)
                {
                    Application.DoEvents();
                    MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.wmsg_TypeNotAllowed)
                        , WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UltraGridRow LookupRow = this.ActiveRow;
                    LookupRow.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    LookupRow.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }


                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderOrdering ||
                    this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving)
                {
                    // End-of-life products on ordering and receiving need a Yes, with No as the
                    // default button; No clears the Lookup.
                    if (Product.IsEOL == true)
                    {
                        Application.DoEvents();
                        DialogResult dlgResult = MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.wmsg_ProductCombinationToBeIgnored)
                            , WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question
                            , MessageBoxDefaultButton.Button2);
                        if (DialogResult.No == dlgResult)
                        {
                            UltraGridRow LookupRow = this.ActiveRow;
                            LookupRow.Cells["Lookup"].Value = string.Empty;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            LookupRow.Cells["Lookup"].Activate();
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            return;
                        }
                    }


                }

                // On receiving, a scan goes to an existing row of the same product that is still
                // below its parent quantity; otherwise the active row is filled.
                UltraGridRow ExRow = this.IsPOReceiving ? GetRowForCellValueValid("ProductID", Product.Code) : this.GetRowForCellValue("ProductID", Product.Code);
                UltraGridRow Row = (ExRow == null || !ScanEveryProduct) ? this.ActiveRow : ExRow;

                bool AreSame = (ExRow == Row);
                bool ByUnits = (Product.InventoryTypeID == (int)ProductInventoryType.StandardProduct);
                int Qty = 0;

                if (this.IsPOReceiving)
                {
                    Qty = AreSame ? Convert.ToInt32(ExRow.Cells["Quantity"].Value) : 0;
                }

                // Scanning a standard product again on receiving leaves the row as it is and only
                // counts up. Example: the first scan of code 77 builds the row and sets quantity
                // 1. The second finds that row and sets 2 without rebuilding.
                if (!AreSame || !ByUnits || !ScanEveryProduct)
                {
                    BuildRowByProduct(Row, Product, Qty);
                }

                // Under warn-and-allow, non-express receiving asks for confirmation of each added
                // product, and Cancel deletes the active row.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving
                    && DiscrProductOptions == DiscrepancyProductOptions.AllowAndWarning
                    && !((this.Document as PurchaseOrderReceiving).IsExpressReceiving))
                {
                    if (MessageBox.Show(ProgressBarForm
                        , ResManager.GetString(ResourceMessage.wmsg_AddsDiscrepancyItemsToProductOrder)
                        , WorkspaceCore.MessageBoxCaption
                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        this.ActiveRow.Delete(false);
                        return;
                    }
                }

                Guid ID = (Guid)Row.Cells["ID"].Value;
                CommodityWirelessDetail Detail = this.Document.Details[ID];

                // Counted products commit and return to Lookup, setting lookupCell so the next Tab
                // or Return goes to the template row. Other products get their flags refreshed and
                // focus on Quantity.
                if (ByUnits && ScanEveryProduct)
                {
                    SetProductQuantity(Detail, Detail.Quantity + 1);

                    this.PerformAction(UltraGridAction.CommitRow);
                    if (this.ActiveRow != null)
                    {
                        this.ActiveRow.Cells["Lookup"].Activate();
                        this.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    lookupCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                }
                else
                {
                    UpdateRowFlags(Row);
                    this.ActiveCell = this.ActiveRow.Cells["Quantity"];
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }

                // On receiving, a serial product opens the scanner straight away for its remaining
                // quantity.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving)
                {
                    if (this.GetRowInventoryType(Row) == ProductInventoryType.SerialProduct)
                        InvokeSerialScanner(Row);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion

        #region Details_ListChanged
        /// <summary>
        /// On each ItemAdded, the grid row at the same index gets its Lookup text and flags. This
        /// assumes the grid rows and Details share the same order. Errors are swallowed, and change
        /// notifications are switched back on afterwards.
        /// </summary>
        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                CommodityWirelessDocument Doc = this.Document;
                CommodityWirelessDetails Details = Doc.Details;
                CommodityWirelessDetail Detail = Doc.Details[e.NewIndex];
                UltraGridRow Row = this.Rows[e.NewIndex];

                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    UpdateLookupColumn(Row);
                    this.UpdateRowFlags(Row);
                }

            }
            catch {}
            finally
            {
                this.Document.Details.RaiseListChangedEvents = true;
            }
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// Turns scanner rows into serials on the detail. An empty result just brings the quantity
        /// back to the serial count. Columns are matched by name: Serial fills Serial1, and Serial2
        /// to Serial4 fill their own fields.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            try
            {
                ReceivingDetail Dtl = Detail as ReceivingDetail;
                if (v_DataTable.Rows.Count == 0)
                {
                    this.SetProductQuantity(Dtl, Dtl.SerialList.Count);
                    return;
                }

                bool Serial1Added = false;
                ProductCatalogResponse.ProductRow SimProductRow = null;

                for (int i = 0; i < v_DataTable.Rows.Count; i++)
                {
                    DataRow Row = v_DataTable.Rows[i];
                    SerialProduct SDtl = Dtl.SerialList.AddNew();

                    foreach (DataColumn Column in v_DataTable.Columns)
                    {
                        if (Column.ColumnName.CompareTo("Serial") == 0)
                        {
                            Serial1Added = true;
                            SDtl.Serial1 = Row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial2") == 0)
                        {
                            SDtl.Serial2 = Row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial3") == 0)
                        {
                            SDtl.Serial3 = Row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial4") == 0)
                        {
                            SDtl.Serial4 = Row[Column.ColumnName].ToString();
                        }

                        // A SIM value on a line with no link makes a SIM receiving line, inserted
                        // after the product and costed at LinkedReceivingCost. The SIM product is
                        // looked up only for the first scanner row and reused after that. Every
                        // SIM value then becomes a serial on the linked line, linked to the
                        // product serial.
                        if (Column.ColumnName.CompareTo("SIM") == 0)
                        {
                            Guid LinkID = Dtl.LinkRecord;
                            if (LinkID.CompareTo(Guid.Empty) == 0 && Row[Column.ColumnName].ToString().Length > 0)
                            {
                                if (i == 0)
                                    SimProductRow = this.lookupComponent.LookupProductLinkSynchronous(Dtl.ProductID.ToString(), this.Document.SenderID);

                                if (SimProductRow == null)
                                    continue;

                                int index = this.Document.Details.IndexOf(Dtl);
                                CommodityWirelessDetail dtd = ReceivingDetail.NewReceivingDetail();

                                this.Document.Details.Insert(++index, dtd);
                                BuildDetailByProduct(dtd, SimProductRow, 0, true);

                                Dtl.LinkRecord = dtd.ID;
                                MakeDetailsLinked(Dtl, dtd);
                                UpdateDetailFlags(dtd);
                                UpdateLookupColumn(dtd);
                            }

                            UltraGridRow ParUltraGrRow = this.GetRowForCellValue("ID", Dtl.ID);
                            UltraGridRow ChildUltraGrRow = this.GetRowForCellValue("ID", SDtl.ID, ParUltraGrRow, POGrid.SerialBandKey);

                            CommodityWirelessDocument cmdWirelessDoc = Dtl.WirelessDocument as PurchaseOrderReceiving;

                            Guid LinkID2 = Dtl.LinkRecord;
                            if (LinkID2.CompareTo(Guid.Empty) != 0 && Row[Column.ColumnName].ToString().Length > 0)
                            {
                                Guid LinkDtlID = Dtl.LinkRecord;
                                SerialProduct LSerialDtl = cmdWirelessDoc.Details[LinkDtlID].SerialList.AddNew();

                                LSerialDtl.Serial1 = Row[Column.ColumnName].ToString();
                                SDtl.LinkSerial = LSerialDtl.ID;


                                UltraGridRow LinkParUltraGrRow =
                                    this.GetRowForCellValue("ID", ((Detail as ReceivingDetail).LinkRecord));

                                this.GetRowForCellValue("ID", LSerialDtl.ID, LinkParUltraGrRow, POGrid.SerialBandKey);
                            }
                        }
                    }
                }

                // Hides the serial band's Serial1 column when the scanner returned no Serial
                // column. The setting applies to the whole band.
                this.GetRowForCellValue("ID", Dtl.ID).ChildBands[SerialBandKey].Band.Columns["Serial1"].Hidden = !Serial1Added;
                GetRowForCellValue("ID", Dtl.ID);
                CommodityWirelessDetail LinkedDtl = GetLinkedProductDetail(Dtl);

                // Sets the product's quantity, and its linked line's, to their serial counts, then
                // moves the cursor to Cost.
                if (LinkedDtl != null)
                    SetProductQuantity(LinkedDtl, LinkedDtl.SerialList.Count);

                SetProductQuantity(Dtl, Dtl.SerialList.Count);
                this.ActiveCell = this.GetRowForCellValue("ID", Dtl.ID).Cells["Cost"];
                ReactivateLostCell();
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// A cancelled scan brings both the line and its linked line back to their serial counts
        /// and returns the cursor to Quantity.
        /// </summary>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            try
            {
                CommodityWirelessDetail Dtl = Detail as CommodityWirelessDetail;
                SetProductQuantity(Dtl, Dtl.SerialList.Count);
                CommodityWirelessDetail LinkedDetail = GetLinkedProductDetail(Dtl);
                if (LinkedDetail != null)
                    SetProductQuantity(LinkedDetail, LinkedDetail.SerialList.Count);

                this.ActiveCell = this.GetRowForCellValue("ID", Dtl.ID).Cells["Quantity"];
                ReactivateLostCell();
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion

        #region Update Coutrol
        /// <summary>
        /// True only when no BeginGridUpdate is open. Example: two nested BeginGridUpdate calls
        /// give 2, and the handlers resume after both matching EndGridUpdate calls bring it back to
        /// 0.
        /// </summary>
        protected bool IsAllowedProceed
        {
            get
            {
                return (this.proceedCount == 0);
            }
        }

        /// <summary>
        /// Calls must be paired with EndGridUpdate, usually in a finally block, or IsAllowedProceed
        /// stays false and the lookups and scanner stop starting.
        /// </summary>
        protected void BeginGridUpdate()
        {
            this.proceedCount += 1;
        }

        protected void EndGridUpdate()
        {
            this.proceedCount -= 1;
        }
        #endregion
	}
}

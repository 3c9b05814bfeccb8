/*
 * Configures a two-band editable grid for returned activations. The parent band shows one row per
 * activation with its plan and cancellation fields, and the child band, keyed by
 * ActivationAttributesBandKey, shows phone details as a one-column card beneath it. OnSetupGrid
 * formats the columns, builds the cancellation-reason value list from the dictionary, writes the
 * first reason ID into every Activations row of the document, binds the list to the reason column
 * and expands every row. The list must be filled before its first item is read, and any reason
 * already on the document rows is replaced during setup.
 */
using System.Windows.Forms;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.Client.Common;
using MelreVex.Wireless.Business;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    /// <summary>
    /// Grid that lists activation-related info for customer returns at 'Activation Attributes' screen.
    /// </summary>
    internal class CustomerReturnActivationAttributesScreenGrid : DetailsGridBase
    {
        /// <summary>
        /// Lookup list of reason cancellation codes.
        /// </summary>
        private const string ReasonCancellationCodesList = "ReasonCancellationCodes";

        /// <summary>
        /// Key of card grid band.
        /// </summary>
        private const string ActivationAttributesBandKey = "Activations_ActivationAttributes";

        /// <summary>
        /// Customer return activation attributes screen document.
        /// </summary>
        protected CustomerReturnActivationAttributesScreenDocumentSchema Document { get { return base.Document as CustomerReturnActivationAttributesScreenDocumentSchema; } }

        /// <summary>
        /// Ctor.
        /// </summary>
        public CustomerReturnActivationAttributesScreenGrid()
        { }

        /// <summary>
        /// Implements IGridSetupFormatting.SetupGrid()
        /// </summary>
        public override void OnSetupGrid()
        {
            // Turned off so the cancel date, reason and note columns, the ones formatted with true
            // below, can take input.
            ReadOnly = false;

            //  Grid settings
            DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
            DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            // Headers stay pinned at the top while the expanded card rows scroll beneath them.
            DisplayLayout.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
            
            //  Do not allow to delete rows
            DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

            //  Hide hidden column
            SetColumnVisible("ItemID", false);

            //  Make band columns
            FormatColumn("CarrierName", "Carrier", false, ColumnFormat.GeneralString, HAlign.Center, 0, 75);
            FormatColumn("PlanName", "Name (Fee)", false, ColumnFormat.GeneralString, HAlign.Center, 1, 100);
            FormatColumn("Type", "Type", false, ColumnFormat.GeneralString, HAlign.Center, 2, 75);
            FormatColumn("Term", "Term", false, ColumnFormat.GeneralString, HAlign.Center, 3, 100);
            FormatColumn("CancelDate", "Cancel Date", true, ColumnFormat.ShortDate, HAlign.Right, 4, 100);
            // Date style gives the cancel date a date editor whose dropdown button shows only on
            // mouse hover.
            GetColumnByKey("CancelDate").Style = ColumnStyle.Date;
            GetColumnByKey("CancelDate").ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            FormatColumn("ReasonCancellationCode", "Reason", true, ColumnFormat.GeneralString, HAlign.Left, 5, 125);
            // The dropdown button appears on hover, and its items come from the value list bound
            // near the end of this method.
            GetColumnByKey("ReasonCancellationCode").ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            FormatColumn("Reason", "Note", true, ColumnFormat.GeneralString, HAlign.Left, 6, 125);

            //  Hide old grid columns
            SetColumnVisible("ESN", false);
            // These phone fields are shown in the child card band instead, so the parent rows hide
            // them.
            SetColumnVisible("SIM", false);
            SetColumnVisible("CellPhoneNumber", false);
            SetColumnVisible("PhoneModel", false);
            
            //  Hide hidden column
            SetColumnVisible(GetColumnByKey("ItemID", ActivationAttributesBandKey), false);

            //  Make 4-column CARD
            FormatColumn(ActivationAttributesBandKey, "PhoneModel", "Phone Model", false, ColumnFormat.GeneralString, HAlign.Left, 0, 300);
            // Positions 0 to 3 set the order of the card fields, with PhoneModel first.
            FormatColumn(ActivationAttributesBandKey, "ESN", "Phone Serial #", false, ColumnFormat.GeneralString, HAlign.Left, 1, 300);
            FormatColumn(ActivationAttributesBandKey, "SIM", "SIM", false, ColumnFormat.GeneralString, HAlign.Left, 2, 300);
            FormatColumn(ActivationAttributesBandKey, "CellPhoneNumber", "Phone Number", false, ColumnFormat.GeneralString, HAlign.Left, 3, 300);

            //  Widen that damn first column
            GetColumnByKey("PhoneModel", ActivationAttributesBandKey).RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(400, 0);

            //  Card settings
            UltraGridBand band = DisplayLayout.Bands[ActivationAttributesBandKey];
            // With card view, at most one card column, no scrollbars and no caption, each
            // activation's phone details form a single block under its parent row.
            band.CardView = true;
            band.CardSettings.Width = 350;
            band.CardSettings.CardScrollbars = CardScrollbars.None;
            band.CardSettings.MaxCardAreaCols = 1;
            band.CardSettings.ShowCaption = false;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;
            band.Override.BorderStyleCardArea = UIElementBorderStyle.Dotted;
            band.Override.BorderStyleRow = UIElementBorderStyle.None;

            //  Reasons cancellation codes
            var valueList = DisplayLayout.ValueLists.Add(ReasonCancellationCodesList);
            
            // Each dictionary entry becomes a list item that stores the ID and shows the name. For
            // example, an entry with ID 3 and name "Lost" displays "Lost" but stores 3.
            foreach (DictionaryItem item in DictionarySource.GetDictionary(ReasonCancellationCodesList))
                valueList.ValueListItems.Add(item.ID, item.Name);
            
            //  Set initial value of reason cancelation code
            int firstReasonCancelationCodeID = (int)valueList.ValueListItems[0].DataValue;
            // Every activation starts with the first listed reason ID, replacing any earlier
            // value. Item 0 is read above, so the dictionary needs at least one entry.
            foreach (CustomerReturnActivationAttributesScreenDocumentSchema.ActivationsRow activation in this.Document.Activations.Rows)
                activation.ReasonCancellationCode = firstReasonCancelationCodeID;

            // Binds the reason column to the list so cells display names while the row keeps the
            // integer ID.
            SetColumnValueList("ReasonCancellationCode", ReasonCancellationCodesList, ValueListType.Context);

            // Expand all rows.
            foreach (UltraGridRow row in this.Rows)
            {
                // Expanding each parent row shows its card band without the user opening it.
                row.Expanded = true;
            }
        }
    }
}

/*
 * Provides the filter panel for return document types and turns its editor values into a
 * DocumentFilter for the document finder. On load it may drop one document type, empties the
 * amount editors, selects the first type and calls Rebind. Rebind also runs whenever the type
 * selection changes. Rebind rebinds the lookup combos for the selected type and switches a group
 * of types between two layouts. GetFilter reads the same visibility flags and type checks, so the
 * layout Rebind chose decides which fields reach the filter. The keys list is shared: Rebind
 * refills it and GetProcessButtons hands it out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Business.Dictionaries;
namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    [ToolboxBitmap(typeof (Panel))]
    public partial class RVFilterControl : FilterControlBase
    {
        /// <summary>
        /// Tool keys offered to the finder; Rebind clears and refills this list, so it holds "Void"
        /// only while a credit, exchange, payment or repair type is selected.
        /// </summary>
        List<string> keys = new List<string>();
        /// <summary>
        /// Column names returned by GetColumnsToHide; the constructor adds "EStatus" unless
        /// DesignMode is true.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        public RVFilterControl()
        {
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }

            this.hiddenColumns.Add("EStatus");
        }

        //Binding all comboeditors to the data sources and dictionaries
        private void Rebind()
        {
            // Unboxes the selected value, so a document type must already be selected; a null
            // Value throws here.
            int docType = (int) comboEditorDocTypes.Value;

            this.BindComboEditor(this.comboEditorStatus, "DocumentStatuses", true, docType);
            this.BindComboEditor(this.comboEditorSenders, "Stores", true, docType);
            this.BindComboEditor(this.comboEditorReceiver, "Vendors", true, docType);
            this.BindComboEditor(this.comboEditorCreatedBy, "SysUsers", true, docType);
            keys.Clear();

            DocumentTypes res = (DocumentTypes) comboEditorDocTypes.Value;

            // For these four types the keyword and status fields are hidden, and "Void" becomes
            // available. GetFilter checks the same visibility, so hidden fields add nothing to the
            // filter.
            if (res == DocumentTypes.ReturnCredit || res == DocumentTypes.ReturnExchange || res == DocumentTypes.ReturnPayment || res == DocumentTypes.ReturnRepairment)
            {
                this.labelKeyword.Visible = this.textEditorKeyword.Visible = this.ultraLabel1.Visible = this.comboEditorStatus.Visible = false;
                this.labelCreatedBy.Text = "Created By";
                keys.Add("Void");
            }
            else
            {
                this.labelKeyword.Visible = this.textEditorKeyword.Visible = this.ultraLabel1.Visible = this.comboEditorStatus.Visible = true;
                this.labelCreatedBy.Text = "Confirmed";
            }
        }

        //Setting the binding, localization and default values when form is loaded
        private void RVFilterControl_Load(object sender, EventArgs e)
        {
            this.FilterControlBase_Load(sender, e);
            if (DesignMode)
            {
                return;
            }
            // Index 1 is the "Return Approval" entry in the order the items were added. This must
            // run only once per load, because each call removes whatever item is then second.
            if (!(WorkspaceCore.GetConfigurationParameterBool("Documents.RTVApproving")))
            {
                comboEditorDocTypes.Items.RemoveAt(1);
            }

            // Starts both amount bounds empty instead of at a numeric value.
            this.currencyEditorAmount.ValueObject = null;
            this.currencyEditorAmountTo.ValueObject = null;

            // Selects a type before Rebind and the label lookups, because both cast
            // comboEditorDocTypes.Value.
            comboEditorDocTypes.SelectedIndex = 0;
            Rebind();
            // The sender and receiver captions are set only here, not in Rebind, so they reflect
            // the type selected at load.
            this.labelSender.Text = this.GetSenderName();
            this.labelReceiver.Text = this.GetReceiverName();
        }

        private void comboEditorDocTypes_SelectionChanged(object sender, EventArgs e)
        {
            Rebind();
        }

        //Constructing document filter
        public override DocumentFilter GetFilter()
        {
            DocumentFilter df = new DocumentFilter();
            // GetFilter requires a selected document type; SelectedItem is dereferenced directly.
            df.AppendDoumentType((int)comboEditorDocTypes.SelectedItem.DataValue);

            df.DateFrom = MakeDateTimeValue(this.dateTimeEditorFrom, false);
            df.DateTo = MakeDateTimeValue(this.dateTimeEditorTo, true);

            df.Number = MakeTextValue(this.textEditorDocNum);

            int res = (int)comboEditorDocTypes.SelectedItem.DataValue;

            // For these four types the Senders combo supplies ReceiverID and the Receiver combo
            // supplies SenderID, the reverse of the other types.
            if (res == (int)DocumentTypes.ReturnCredit || res == (int)DocumentTypes.ReturnExchange || res == (int)DocumentTypes.ReturnPayment || res == (int)DocumentTypes.ReturnRepairment)
            {
                df.ReceiverID = MakeComboValue(comboEditorSenders);
                df.SenderID = MakeComboValue(comboEditorReceiver);
            }
            else
            {
                df.SenderID = MakeComboValue(comboEditorSenders);
                df.ReceiverID = MakeComboValue(comboEditorReceiver);
            }

            df.CreatedBy = MakeComboValue(comboEditorCreatedBy);

            // Index 0 is never sent as a status, and a hidden status combo is ignored even if it
            // still holds a selection.
            if (comboEditorStatus.SelectedIndex > 0 && comboEditorStatus.Visible)
            {
                df.AppendDocumentStatus(this.MakeComboValue(this.comboEditorStatus));
            }
            df.TotalAmountFrom = MakeCurrencyValue(this.currencyEditorAmount);
            df.TotalAmountTo = MakeCurrencyValue(this.currencyEditorAmountTo);
            if (this.textEditorKeyword.Visible)
            df.Keyword = MakeTextValue(this.textEditorKeyword);

            // The same four types attach the type signature to the receiver side; every other type
            // attaches it to the sender side.
            if (res == (int)DocumentTypes.ReturnCredit || res == (int)DocumentTypes.ReturnExchange || res == (int)DocumentTypes.ReturnPayment || res == (int)DocumentTypes.ReturnRepairment)
            df.SignatureForReceiver = Document.DocumentFactory.Signature((int)comboEditorDocTypes.SelectedItem.DataValue);
            else
                df.SignatureForSender = Document.DocumentFactory.Signature((int)comboEditorDocTypes.SelectedItem.DataValue);

            // The logged-in user must resolve to a SYS_usersItem, because the lookup result is
            // used without a null check; the filter carries its LastVersionID.
            SYS_usersItem user = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
            df.UserID = user.LastVersionID;

            return df;
        }

        //filter control clear
        public override void Clear()
        {
            // Resets the type to the first remaining entry, then empties every field editor.
            this.comboEditorDocTypes.SelectedIndex = 0;
            this.ClearControlFilter(this.dateTimeEditorFrom);
            this.ClearControlFilter(this.dateTimeEditorTo);
            this.ClearControlFilter(this.textEditorDocNum);
            this.ClearControlFilter(this.comboEditorSenders);
            this.ClearControlFilter(this.comboEditorReceiver);
            this.ClearControlFilter(this.comboEditorCreatedBy);
            this.ClearControlFilter(this.comboEditorStatus);
            this.ClearControlFilter(this.currencyEditorAmount);
            this.ClearControlFilter(this.currencyEditorAmountTo);
            this.ClearControlFilter(this.textEditorKeyword);
        }

        //returns sender's name
        public override string  GetSenderName()
        {
            // Looks up the "SenderName" attribute for the selected type and falls back to the
            // localized "StoreWord".
            return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID((int)comboEditorDocTypes.Value, "SenderName", GetLocalizedString("StoreWord")) ;
        }
        //returns receiver's name
        public override string  GetReceiverName()
        {
            return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID((int)comboEditorDocTypes.Value, "ReceiverName", GetLocalizedString("VendorWord"));
        }
        //returns processing in documents finder buttons
        public override List<string> GetProcessButtons()
        {
                       // Returns the live list that Rebind mutates, not a copy.
                       return this.keys;
        }

        //returns whether the tool with the given key is enabled for the row
        public override bool IsToolEnable(string Key, Infragistics.Win.UltraWinGrid.UltraGridRow Row)
        {
            // A tool is enabled only when a row is given and the key is "Void".
            if (Row == null)
            {
                return false;
            }
            switch (Key)
            {
                case "Void":
                    return true;

                default:
                    return false;
            }
        }

        //toolbutton click event
        public override void OnToolClick(string Key, UltraGridRow Row)
        {
            if (Row == null)
            {
                return;
            }
            // The DocHeaderId cell must hold a Guid, or the unboxing cast throws.
            Guid id = (Guid) Row.Cells["DocHeaderId"].Value;
        }

        //returns the list of columns which are not showed needed to hide 
        public override List<string> GetColumnsToHide()
        {
            return this.hiddenColumns;
        }
    }
}

/*
 * A search-filter panel for invoicing documents that turns its editors into a
 * SelectDocuments.DocumentFilter and drives row tools in a results grid. Load picks the first
 * document type and then rebinds the status and store lists for it, and every later type change
 * rebinds them again. The chosen customer is kept in _customerId, which the customer editor's
 * buttons, Clear and CustomerId write and GetFilter reads as the receiver. IsToolEnable and
 * OnToolClick both read cells of the grid row they are given.
 */
#pragma warning disable
namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using Processes = ValnoLia.Documents.Processes;
    using SelectDocuments = ValnoLia.Documents.Contract.SelectDocuments;
    using Invoicing = ValnoLia.Documents.UI.Components.Document.Invoicing;
    using WirelessClient = global::WirelessClient;
    using Document = ValnoLia.Documents.UI.Components.Document;
    using PO = ValnoLia.Documents.UI.Components.Document.PO;
    using Forms = ValnoLia.Documents.UI.Components.Document.PO.Forms;

    using ValnoLia.Documents.Processes;

    using MelreVex.Wireless.Client;
    using Infragistics.Win.UltraWinGrid;
    using wscommon;

    [ToolboxBitmap(typeof(Panel))]

    public partial class InvoicingFilterControl : FilterControlBase
    {

        /// <summary>
        /// Returned as the same instance by every GetProcessButtons call; nothing in this class
        /// adds to it.
        /// </summary>
        List<string> keys = new List<string>();
        /// <summary>
        /// Reused by GetColumnsToHide, which empties it before filling it, so repeated calls don't
        /// pile up duplicate names.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// -1 stands for no customer chosen; it is sent as the filter's ReceiverID exactly as
        /// stored.
        /// </summary>
        int _customerId = -1;

        public InvoicingFilterControl()
        {
            InitializeComponent();

            if (this.DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Reloads the status and store lists for the current document type. Unboxing
        /// comboEditorDocTypes.Value to int needs a selected item, which is why Load sets
        /// SelectedIndex before its call.
        /// </summary>
        void Rebind()
        {
            BindComboEditor(this.comboEditorStatus, "DocumentStatuses", true, (int)comboEditorDocTypes.Value);
            BindComboEditor(this.comboEditorSenders, "Stores", true, (int)comboEditorDocTypes.Value);
        }

        /// <summary>
        /// Setting this changes only the id used by GetFilter; teCustomer's text is not updated to
        /// match.
        /// </summary>
        internal int CustomerId
        {
            get
            {
                return _customerId;
            }

            set
            {
                _customerId = value;
            }
        }

        /// <summary>
        /// Runs the base load first, then sets the defaults. Selecting index 0 must happen before
        /// Rebind because Rebind reads the selected type.
        /// </summary>
        void POFilterControl_Load(object sender, System.EventArgs e)
        {
            FilterControlBase_Load(sender, e);

            if (this.DesignMode)
            {
                return;
            }

            // Null values leave both amount bounds unset rather than holding a number.
            this.currencyEditorAmount.ValueObject = null;
            this.currencyEditorAmountTo.ValueObject = null;
            this.comboEditorDocTypes.SelectedIndex = 0;
            this.Rebind();
        }

        void comboEditorDocTypes_SelectionChanged(object sender, EventArgs e)
        {
            this.Rebind();
        }

        /// <summary>
        /// Builds the filter from every editor on each call. Lower date bounds pass false and upper
        /// bounds pass true to MakeDateTimeValue, so each pair is treated as a from/to range.
        /// </summary>
        public override SelectDocuments.DocumentFilter GetFilter()
        {
            SelectDocuments.DocumentFilter filter = new SelectDocuments.DocumentFilter();

            // Throws if no document type is selected, since SelectedItem would be null.
            filter.AppendDoumentType((int)this.comboEditorDocTypes.SelectedItem.DataValue);
            filter.DateFrom = this.MakeDateTimeValue(this.dateTimeEditorFrom, false);
            filter.DateTo = this.MakeDateTimeValue(this.dateTimeEditorTo, true);
            filter.DueDateFrom = this.MakeDateTimeValue(this.dateTimeEditorDueDateFrom, false);
            filter.DueDateTo = this.MakeDateTimeValue(this.dateTimeEditorDueDateTo, true);
            filter.Number = this.MakeTextValue(this.textEditorDocNum);
            filter.SenderID = this.MakeComboValue(this.comboEditorSenders);
            filter.ReceiverID = _customerId;

            // Only an index above 0 adds a status: both the first list entry (0) and no selection
            // (-1) leave the status out of the filter.
            if (0 < this.comboEditorStatus.SelectedIndex)
            {
                filter.AppendDocumentStatus(this.MakeComboValue(this.comboEditorStatus));
            }

            filter.TotalAmountFrom = this.MakeCurrencyValue(this.currencyEditorAmount);
            filter.TotalAmountTo = this.MakeCurrencyValue(this.currencyEditorAmountTo);
            filter.Keyword = this.MakeTextValue(this.textEditorKeyword);

            return filter;
        }

        /// <summary>
        /// Resets every editor to its empty state. The customer text and id are cleared together so
        /// the display and the next GetFilter agree.
        /// </summary>
        public override void Clear()
        {
            this.comboEditorDocTypes.SelectedIndex = 0;

            this.ClearControlFilter(this.dateTimeEditorFrom);
            this.ClearControlFilter(this.dateTimeEditorTo);
            this.ClearControlFilter(this.textEditorDocNum);
            this.ClearControlFilter(this.comboEditorSenders);
            this.ClearControlFilter(this.comboEditorStatus);
            this.ClearControlFilter(this.currencyEditorAmount);
            this.ClearControlFilter(this.currencyEditorAmountTo);
            this.ClearControlFilter(this.textEditorKeyword);
            this.ClearControlFilter(dateTimeEditorDueDateFrom);
            this.ClearControlFilter(dateTimeEditorDueDateTo);
            this.teCustomer.Text = string.Empty;
            _customerId = -1 ;
        }


        public override List<string> GetProcessButtons()
        {
            return this.keys;
        }

        /// <summary>
        /// A null row disables every tool. Otherwise the row's DocumentTypeId decides:
        /// PrintBarcodes only for PO rows, Export only for SO rows, and any other key is disabled.
        /// </summary>
        public override bool IsToolEnable(string Key, UltraGridRow Row)
        {

            if (null == Row)
            {
                return false;
            }

            DocumentTypes docType = (ValnoLia.Documents.Processes.DocumentTypes)(int)Row.Cells["DocumentTypeId"].Value;

            switch (Key)
            {
                case "PrintBarcodes":
                    {
                        if (docType == ValnoLia.Documents.Processes.DocumentTypes.PO)
                        {

                            return true;
                        }
                    }
                    break;
                case "Export":
                    {
                        if (docType == ValnoLia.Documents.Processes.DocumentTypes.SO)
                        {

                            return true;
                        }
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Only PrintBarcodes acts here; other keys return without effect. The row's DocHeaderId is
        /// read before the key is checked.
        /// </summary>
        public override void OnToolClick(string Key, UltraGridRow Row)
        {
            if (null == Row)
            {
                return;
            }

            Guid poID = (Guid)Row.Cells["DocHeaderId"].Value;

            switch (Key)
            {
                case "PrintBarcodes":
                    {
                        // NotAccessible shows the no-view message and ViewOnly the no-insert
                        // message; each breaks out before the print form opens, so only fuller
                        // access reaches it.
                        Accessible acc = WirelessClient.ApplicationClient.ItemPermission("M011A017S001F008");
                        if (Accessible.NotAccessible == acc)
                        {

                            System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NoViewPermissions),
                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            break;
                        }

                        if (Accessible.ViewOnly == acc)
                        {
                            System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NoInsertPermissions),
                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            break;
                        }

                        ValnoLia.Documents.UI.Components.Document.PO.Forms.PrintBarcodesComponent.ShowPrintBarcodesForm(poID);
                    }
                    break;
            }
        }

        /// <summary>
        /// Always yields the shared list holding just "EStatus".
        /// </summary>
        public override List<string> GetColumnsToHide()
        {
            hiddenColumns.Clear();
            hiddenColumns.Add("EStatus");


            return hiddenColumns;
        }

        /// <summary>
        /// Column heading for the sender side, taken from the "StoreWord" resource.
        /// </summary>
        public override string GetSenderName()
        {
            return base.GetLocalizedString("StoreWord");
        }

        /// <summary>
        /// Column heading for the receiver side, taken from the "CustomerWord" resource.
        /// </summary>
        public override string GetReceiverName()
        {
            return base.GetLocalizedString("CustomerWord");
        }

        /// <summary>
        /// Handles the two buttons on the read-only customer editor, so a customer can only be set
        /// or removed through them.
        /// </summary>
        private void teCustomer_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch(e.Button.Key)
            {
                case "Select":
                    {
                        Invoicing.InvoicingCustomerChooser custChooser = new Invoicing.InvoicingCustomerChooser();
                        custChooser.MdiParent = null;
                        // Cancelling the dialog leaves the previous customer id and text
                        // untouched.
                        if (DialogResult.OK == custChooser.ShowDialog())
                        {
                            _customerId = custChooser.SelectedCustomer.CustomerID;
                            // AccountType is upper-cased, so "p" and "P" both show "FirstName,
                            // LastName" (for example "A" and "B" give "A, B"); any other type
                            // shows CompanyName.
                            if (custChooser.SelectedCustomer.AccountType.ToUpper() == "P")
                                this.teCustomer.Text = String.Format("{0}, {1}",
                                    custChooser.SelectedCustomer.FirstName,
                                    custChooser.SelectedCustomer.LastName);
                            else
                                this.teCustomer.Text = custChooser.SelectedCustomer.CompanyName;
                            
                        }
                        // Disposed whether or not the user confirmed, since the dialog was shown
                        // modally.
                        custChooser.Dispose();
                    }
                    break;
                // Restores the no-customer state, matching what Clear does for this editor.
                case "Clear":
                    {
                        _customerId = -1;
                        this.teCustomer.Text = string.Empty;
                    }
                    break;
            }                                           
        }

   }
}
#pragma warning restore

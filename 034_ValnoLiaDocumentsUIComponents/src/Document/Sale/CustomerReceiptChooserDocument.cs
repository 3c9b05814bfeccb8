/*
 * Holds the state behind the receipt chooser: one filter row, one interface row whose OKEnabled
 * tracks the product selection, and the invoice and product tables. The constructor seeds the
 * filter defaults, adds both rows, and wires two handlers. Filter_ColumnChanged normalizes edited
 * filter values in place. Products_ProductsRowChanged recomputes OKEnabled from the rows whose
 * Selected is true. DoSearch raises AskSearch so a subscriber can run the query, and loaded
 * invoices come back through ReceiveInvoices. GetFilter and okRow both depend on the first row of
 * each table, which the constructor adds.
 */
using System;
using System.Data;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.Contract.Sale;
using System.ComponentModel;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public class CustomerReceiptChooserDocument : CustomerReceiptChooserSchema
    {
        private CustomerReceiptChooserSchema.sl_SaleReceiptItemsDataTable taxes = new ValnoLia.Documents.Contract.Sale.CustomerReceiptChooserSchema.sl_SaleReceiptItemsDataTable();
        private CustomerReceiptChooserSchema.ProductsDataTable selectedProducts =
            new ValnoLia.Documents.Contract.Sale.CustomerReceiptChooserSchema.ProductsDataTable();
        private ValnoLia.Documents.Contract.Sale.CustomerReceiptChooserSchema.InvoicesRow selectedInvoice;

        CustomerReceiptChooserSchema.InterfaceRow okRow;

        public CustomerReceiptChooserDocument()
        {
            // Local mode makes the filter dates keep local-time semantics when the data set is
            // serialized.
            this.Filter.Columns["DateFrom"].DateTimeMode = System.Data.DataSetDateTime.Local;
            this.Filter.Columns["DateTo"].DateTimeMode = System.Data.DataSetDateTime.Local;
            this.Filter.ColumnChanged += new DataColumnChangeEventHandler(this.Filter_ColumnChanged);

            // Обработка фильтра по-умолчанию
            CustomerReceiptChooserSchema.FilterRow fRow = this.Filter.NewFilterRow();
            // The default window runs from one month ago to today, and the handler extends DateTo
            // to the end of the day.
            fRow.DateFrom = DateTime.Today.AddMonths(-1);
            fRow.DateTo = DateTime.Today;
            fRow.Customer = 0;
            fRow.Store = WorkspaceCore.GetCurrentLoginedStoreID();
            // The configuration flag decides whether returns may come from receipts of other
            // stores.
            fRow.IsReturnFromAllStores = WorkspaceCore.GetConfigurationParameterBool("Sales.AllowOtherShopReturn");

            fRow.CurrentLocationID = WorkspaceCore.GetCurrentLoginedStoreID();

            this.Filter.AddFilterRow(fRow);

            // Обработка интерфейса по-умолчанию
            CustomerReceiptChooserSchema.InterfaceRow iRow = this.Interface.NewInterfaceRow();
            iRow.OKEnabled = false;
            this.Interface.AddInterfaceRow(iRow);

            this.Products.ProductsRowChanged += new CustomerReceiptChooserSchema.ProductsRowChangeEventHandler(
                this.Products_ProductsRowChanged);

            // Определяем для перечисления его инициализированную строку
            this.okRow = this.Interface.Rows[0] as CustomerReceiptChooserSchema.InterfaceRow;
        }

		private bool createBundledReturn = false;
		public bool CreateBundledReturn
		{
			get
			{
				return createBundledReturn;
			}
			set
			{
				createBundledReturn = value;
			}
		}

        [Bindable(true), NotifyParentProperty(true)]
        public CustomerReceiptChooserSchema.InvoicesRow SelectedInvoice
        {
            get
            {
                return this.selectedInvoice;
            }
            set
            {
                this.selectedInvoice = value;
            }
        }
        [Bindable(true), NotifyParentProperty(true)]
        public CustomerReceiptChooserSchema.ProductsRow[] SelectedProducts
        {
            get
            {
                // Selection is matched against the text 'true' of the Selected column, and an
                // empty array is returned when nothing is selected.
                return this.Products.Select("[Selected]='true'") as CustomerReceiptChooserSchema.ProductsRow[];
            }
        }
        public CustomerReceiptChooserSchema.sl_SaleReceiptItemsRow[] Taxes
        {
            get
            {
                return this.sl_SaleReceiptItems.Select() as CustomerReceiptChooserSchema.sl_SaleReceiptItemsRow[];
            }
        }
        /// <summary>
        /// This works only after the constructor has added the single filter row.
        /// </summary>
        public CustomerReceiptChooserSchema.FilterRow GetFilter()
        {
            return this.Filter.Rows[0] as CustomerReceiptChooserSchema.FilterRow;
        }

        public event EventHandler AskSearch;

        public void DoSearch()
        {
            // Without a subscriber no search runs and nothing is loaded.
            if (this.AskSearch != null)
                this.AskSearch(this, new EventArgs());
        }
        public void ReceiveInvoices(DataTable Invoices)
        {
            foreach (DataRow item in Invoices.Rows)
            {
                CustomerReceiptChooserSchema.InvoicesRow Invoicesrow = this.Invoices.NewInvoicesRow();
                // Copying ItemArray requires the incoming table's column order to match the
                // Invoices schema.
                Invoicesrow.ItemArray = item.ItemArray;
                // ToLocalTime treats an Unspecified-kind value as UTC, so every CreatedTS is
                // shifted into local time.
                DateTime Tmp = Invoicesrow.CreatedTS.ToLocalTime();
                Invoicesrow.CreatedTS = Tmp;

                this.Invoices.Rows.Add(Invoicesrow);
            }
        }
        private void Products_ProductsRowChanged(object sender, CustomerReceiptChooserSchema.ProductsRowChangeEvent e)
        {
            if (this.okRow != null)
                this.okRow.OKEnabled = this.SelectedProducts.Length > 0;

            // Accepting changes keeps the OKEnabled update from remaining a pending modification
            // of the interface row.
            this.Interface.AcceptChanges();
        }

        bool blockHandling = false;
        private const string SaleReturnSignature = "M010A002S001F005"; 

        private void Filter_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The handler writes back into the same row, which raises ColumnChanged again, and
            // this flag stops that recursion.
            if (this.blockHandling) return;
            try
            {
                this.blockHandling = true;

                CustomerReceiptChooserSchema.FilterRow curFilter = e.Row as CustomerReceiptChooserSchema.FilterRow;

                switch (e.Column.ColumnName)
                {
                    case "DateFrom":
                        if (curFilter.IsDateFromNull()) break;

                        // Time of day is dropped, so day D at 14:30 becomes D 00:00.
                        curFilter.DateFrom = new DateTime(curFilter.DateFrom.Year, curFilter.DateFrom.Month, curFilter.DateFrom.Day);
                        break;
                    case "DateTo":
                        if (curFilter.IsDateToNull()) break;

                        // These three steps turn day D at 14:30 into D 23:59:59, which includes
                        // the whole last day.
                        curFilter.DateTo = new DateTime(curFilter.DateTo.Year, curFilter.DateTo.Month, curFilter.DateTo.Day);
                        curFilter.DateTo = curFilter.DateTo.AddDays(1);
                        curFilter.DateTo = curFilter.DateTo.AddSeconds(-1);
                        break;
                    case "ReceiptNum":
                        // An empty receipt number is stored as null so it does not act as a filter
                        // value.
                        if (curFilter.ReceiptNum.Equals(string.Empty))
                            curFilter.ReceiptNum = null;
                        break;

                    case "Store":
                        // Store 0 expands to every store allowed for the return signature, and any
                        // other value gives a single entry, so store 7 becomes "7,". Both forms
                        // end with a comma.
                        if (curFilter.Store == 0)
                            curFilter.Stores = DictionarySource.GetAllowedStores(SaleReturnSignature) + ",";
                        else
                            curFilter.Stores = string.Format("{0},", curFilter.Store.ToString());
                        break;
                }
            }
            finally
            {
                this.blockHandling = false;
            }
        }
    }
}

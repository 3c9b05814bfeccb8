using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Price check screen (SalesProcessComponent.ShowPriceCheck): the cashier types a UPC or a
    /// description, the product search (ProductManager, called with InvokeParent "PriceCheck" so
    /// that it offers its select button) picks the product, and the screen shows its description,
    /// prices, tax and the quantity on hand in the store the search ran for.
    /// </summary>
    public class PriceCheck : WirelessBaseForm
    {
        private const string PRODUCT_SEARCH_PAGE = "MelreVex.Manage.Product.ProductManager";
        private const string PRODUCT_SEARCH_ASSEMBLY = "ClientLibrary";

        private TextBox txtLookUp;
        private Button btnCheck;
        private Button btnClose;
        private Label lblUPCValue;
        private Label lblDescriptionValue;
        private Label lblRetailPriceValue;
        private Label lblMinSalePriceValue;
        private Label lblTaxValue;
        private Label lblQuantityValue;

        public PriceCheck()
        {
            InitializeComponent();
        }

        public PriceCheck(ApplicationClient applicationClient) : base(applicationClient)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            Label lblLookUp = new Label();
            lblLookUp.Text = "UPC / Description:";
            lblLookUp.Location = new Point(12, 15);
            lblLookUp.Size = new Size(110, 20);

            this.txtLookUp = new TextBox();
            this.txtLookUp.Location = new Point(125, 12);
            this.txtLookUp.Size = new Size(220, 20);
            this.txtLookUp.TabIndex = 0;

            this.btnCheck = new Button();
            this.btnCheck.Text = "Check";
            this.btnCheck.Location = new Point(355, 10);
            this.btnCheck.Size = new Size(75, 24);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);

            this.Controls.Add(lblLookUp);
            this.Controls.Add(this.txtLookUp);
            this.Controls.Add(this.btnCheck);

            this.lblUPCValue = AddField("UPC:", 50);
            this.lblDescriptionValue = AddField("Description:", 75);
            this.lblRetailPriceValue = AddField("Retail Price:", 100);
            this.lblMinSalePriceValue = AddField("Min. Sale Price:", 125);
            this.lblTaxValue = AddField("Tax:", 150);
            this.lblQuantityValue = AddField("Quantity on Hand:", 175);

            this.btnClose = new Button();
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(355, 210);
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);

            this.AcceptButton = this.btnCheck;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(444, 246);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriceCheck";
            this.Text = "Price Check";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label AddField(string caption, int top)
        {
            Label lblCaption = new Label();
            lblCaption.Text = caption;
            lblCaption.Location = new Point(12, top);
            lblCaption.Size = new Size(110, 20);

            Label lblValue = new Label();
            lblValue.Location = new Point(125, top);
            lblValue.Size = new Size(305, 20);

            this.Controls.Add(lblCaption);
            this.Controls.Add(lblValue);
            return lblValue;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            Ps_ProductsItem product = FindProduct(txtLookUp.Text.Trim());
            ShowProduct(product);
            txtLookUp.SelectAll();
            txtLookUp.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the product search seeded with the text (an empty text opens it unfiltered);
        /// null when the cashier closes it without selecting a product.
        /// </summary>
        private Ps_ProductsItem FindProduct(string lookUp)
        {
            ISearchPage searcher = TaskManager.Instance.CallSearchTask(PRODUCT_SEARCH_PAGE, PRODUCT_SEARCH_ASSEMBLY,
                new object[] { ApplicationClient.Instance });
            searcher.Initialize(null);

            if (lookUp.Length > 0)
            {
                Hashtable filters = new Hashtable();
                filters["LookUp"] = lookUp;
                filters["InvokeParent"] = "PriceCheck";
                searcher.SetFilters(filters);
            }

            Form searchForm = (Form)searcher;
            try
            {
                if (searchForm.ShowDialog(this) != DialogResult.OK)
                    return null;
                return searcher.SelectedItem as Ps_ProductsItem;
            }
            finally
            {
                searchForm.Dispose();
            }
        }

        private void ShowProduct(Ps_ProductsItem product)
        {
            if (product == null)
            {
                lblUPCValue.Text = string.Empty;
                lblDescriptionValue.Text = string.Empty;
                lblRetailPriceValue.Text = string.Empty;
                lblMinSalePriceValue.Text = string.Empty;
                lblTaxValue.Text = string.Empty;
                lblQuantityValue.Text = string.Empty;
                return;
            }

            lblUPCValue.Text = product.UPC;
            lblDescriptionValue.Text = product.ShortDescription;
            lblRetailPriceValue.Text = product.RetailSalePrice.ToString("C", CultureInfo.CurrentCulture);
            lblMinSalePriceValue.Text = product.MinSalePrice.ToString("C", CultureInfo.CurrentCulture);
            lblTaxValue.Text = product.IsTaxable
                ? product.TaxShortName
                : "Not taxable";
            lblQuantityValue.Text = product.Quantity.ToString(CultureInfo.CurrentCulture);
        }
    }
}

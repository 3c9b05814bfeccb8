namespace MelreVex.Manage.PurchaseOrders
{
	/// <summary>
	/// Holds label data and option types only. The class has no behaviour of its own.
	/// </summary>
	public class PrintPOBarcodes
	{
        /// <summary>
        /// Barcode printer may has different print capability in terms of bar code
        /// ( UPC with check digit, EAN13, UPC with 2 req character, 
        /// Coupon UPC (5-digit extension with Header), Multiple UPC  (10-digit extension, 00 Header,  
        /// address, EAN code, etc. Slip struct contains all the necessary information about 
        /// the barcode to be printed.
        /// </summary>
		public struct Slip
		{
            /// <summary>
            /// One product's label data. Every field is set from the matching argument.
            /// </summary>
            public Slip(int ProductID, string UPC, string ShortDescription, decimal SalePrice, int Quantity)
            {
                this.UPC = UPC;
                this.ProductID = ProductID;
                this.ShortDescription = ShortDescription;
                this.SalePrice = SalePrice;
                this.Quantity = Quantity;
            }

			public int ProductID; 
			public string UPC; 
			public string ShortDescription; 
			public decimal SalePrice;
			public int Quantity; 
		}

        /// <summary>
        /// Label sheet layouts selectable by name. No layout dimensions are defined here.
        /// </summary>
        public enum Format { Avery5160, Avery5167};

        public enum WhatPrint { ProductID, UPC };

        public PrintPOBarcodes()
        {
        }
	}
}

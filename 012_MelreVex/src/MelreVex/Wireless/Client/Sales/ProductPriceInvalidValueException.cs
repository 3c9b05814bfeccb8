using System;

namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// A sale line's price (after its discount) would fall below the product's minimum price.
	/// </summary>
	public class ProductPriceInvalidValueException : System.ApplicationException
	{
		public ProductPriceInvalidValueException( string productName, decimal minPrice )
			: base( string.Format( "The price of [{0}] cannot be less than its minimum price {1:C}.", productName, minPrice ) )
		{
			ProductName = productName;
			MinPrice = minPrice;
		}

		public string ProductName { get; private set; }

		public decimal MinPrice { get; private set; }
	}
}

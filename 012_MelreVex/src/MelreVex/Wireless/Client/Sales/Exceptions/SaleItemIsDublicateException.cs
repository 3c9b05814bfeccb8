/*
 * Exception for a sale item that is already in the cash register; the item constructor builds the
 * message itself and adds the serial number only for serialized inventory.
 */
using System;
using MelreVex.Wireless.Business.Sales;

namespace MelreVex.Wireless.Client.Sales.Exceptions
{
	public class SaleItemIsDublicateException : System.ApplicationException
	{
		public SaleItemIsDublicateException( string message ) : base( message )
		{ 
		}

		public SaleItemIsDublicateException( SaleItem item ) 
			: this( string.Format( "Product [{0}]" + (item.ProductDescription != null && item.ProductDescription.InventoryType == Business.Dictionaries.InventoryType.Serialized ? " with serial number [{1}]" : string.Empty) + " already exists in Cash Register",
			item.Description, item.Serial ) )
		{ 
		}
	}
}

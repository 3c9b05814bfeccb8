using System;
using System.Collections;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// What the server's product lookup searcher (the DAC "CashRegister.ProductLookUpSearcher")
	/// answers for a lookup text: the products found (ProductDescription items) and how many were found
	/// by product ID, by UPC and by serial.
	/// </summary>
	[Serializable]
	public class CashRegisterProductLookUp
	{
		private ArrayList _products = new ArrayList();
		private LookUpResultCounters _resultCounters = new LookUpResultCounters();

		public CashRegisterProductLookUp()
		{
		}

		/// <summary>The products found, as ProductDescription items.</summary>
		public ArrayList Products
		{
			get { return _products; }
			set { _products = value ?? new ArrayList(); }
		}

		/// <summary>How the lookup text matched the products found.</summary>
		public LookUpResultCounters ResultCounters
		{
			get { return _resultCounters; }
			set { _resultCounters = value ?? new LookUpResultCounters(); }
		}

		/// <summary>
		/// The number of products a lookup text matched by product ID, by UPC and by serial; one
		/// text may match in several ways at once.
		/// </summary>
		[Serializable]
		public class LookUpResultCounters
		{
			private int _foudByProductID;
			private int _foundByUPC;
			private int _foundBySerial;

			public int FoudByProductID
			{
				get { return _foudByProductID; }
				set { _foudByProductID = value; }
			}

			public int FoundByUPC
			{
				get { return _foundByUPC; }
				set { _foundByUPC = value; }
			}

			public int FoundBySerial
			{
				get { return _foundBySerial; }
				set { _foundBySerial = value; }
			}
		}
	}
}

using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The products a stock order search found, one row per product and ordering location, with the count of all matches in ProductResultCount.
	/// </summary>
	[Serializable]
	public class ProductResultSchema : DataSet
	{
		private ProductResultDataTable _productResult;
		private ProductResultCountDataTable _productResultCount;

		public ProductResultSchema()
		{
			DataSetName = "ProductResultSchema";
			_productResult = new ProductResultDataTable();
			Tables.Add(_productResult);
			_productResultCount = new ProductResultCountDataTable();
			Tables.Add(_productResultCount);
		}

		protected ProductResultSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productResult = Typed(new ProductResultDataTable());
			_productResultCount = Typed(new ProductResultCountDataTable());
		}

		private T Typed<T>(T typed) where T : DataTable
		{
			DataTable table = Tables[typed.TableName];
			T existing = table as T;
			if (existing != null)
				return existing;
			if (table != null)
			{
				typed.Merge(table, false, MissingSchemaAction.Ignore);
				Tables.Remove(table);
			}
			Tables.Add(typed);
			return typed;
		}

		public ProductResultDataTable ProductResult
		{
			get { return _productResult; }
		}

		public ProductResultCountDataTable ProductResultCount
		{
			get { return _productResultCount; }
		}

		[Serializable]
		public class ProductResultDataTable : DataTable
		{
			public ProductResultDataTable()
			{
				TableName = "ProductResult";
				Columns.Add("ProductID", typeof(int));
				Columns.Add("Description", typeof(string));
				Columns.Add("SuggQty", typeof(int));
				Columns.Add("OrderQty", typeof(int));
				Columns.Add("Cost", typeof(decimal));
				Columns.Add("ExtendedCost", typeof(decimal));
				Columns.Add("RequestType", typeof(int));
				Columns.Add("SupplierId", typeof(int));
				Columns.Add("SupplierName", typeof(string));
				Columns.Add("OrderForId", typeof(int));
				Columns.Add("OrderForName", typeof(string));
				Columns.Add("DealerCode", typeof(string));
				Columns.Add("Sugg_DateOrder", typeof(string));
				Columns.Add("UPC", typeof(string));
				Columns.Add("VendorSKU", typeof(string));
				Columns.Add("OnHand", typeof(int));
				Columns.Add("OnOrder", typeof(int));
				Columns.Add("InTransit", typeof(int));
				Columns.Add("ReorderPoint", typeof(int));
				Columns.Add("RestockLevel", typeof(int));
				Columns.Add("MinQty", typeof(int));
				Columns.Add("QtyDrafts", typeof(int));
				Columns.Add("SalesTrendAverage", typeof(decimal));
				Columns.Add("SupplierType", typeof(int));
				Columns.Add("SalesTrend", typeof(decimal));
				Columns.Add("CategoryCode", typeof(int));
				Columns.Add("InventoryType", typeof(int));
				Columns.Add("SystemCategory", typeof(int));
				Columns.Add("WHStock", typeof(string));
				Columns.Add("Requested", typeof(string));
				Columns.Add("TotalRequested", typeof(string));
				Columns.Add("NESStore", typeof(string));
				Columns.Add("NESAllStore", typeof(string));
				Columns.Add("QuantityLast7d", typeof(int));
				Columns.Add("QuantityLast14d", typeof(int));
			}

			protected ProductResultDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductResultRow NewProductResultRow()
			{
				return (ProductResultRow)NewRow();
			}

			public void AddProductResultRow(ProductResultRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductResultDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductResultRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductResultRow(builder);
			}
		}

		/// <summary>One product line of the suggested order grid.</summary>
		public class ProductResultRow : DataRow
		{
			internal ProductResultRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductID
			{
				get { return (int)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public string Description
			{
				get { return (string)this["Description"]; }
				set { this["Description"] = value; }
			}

			public int SuggQty
			{
				get { return (int)this["SuggQty"]; }
				set { this["SuggQty"] = value; }
			}

			public int OrderQty
			{
				get { return (int)this["OrderQty"]; }
				set { this["OrderQty"] = value; }
			}

			public decimal Cost
			{
				get { return (decimal)this["Cost"]; }
				set { this["Cost"] = value; }
			}

			public decimal ExtendedCost
			{
				get { return (decimal)this["ExtendedCost"]; }
				set { this["ExtendedCost"] = value; }
			}

			public int RequestType
			{
				get { return (int)this["RequestType"]; }
				set { this["RequestType"] = value; }
			}

			public int SupplierId
			{
				get { return (int)this["SupplierId"]; }
				set { this["SupplierId"] = value; }
			}

			public string SupplierName
			{
				get { return (string)this["SupplierName"]; }
				set { this["SupplierName"] = value; }
			}

			public int OrderForId
			{
				get { return (int)this["OrderForId"]; }
				set { this["OrderForId"] = value; }
			}

			public string OrderForName
			{
				get { return (string)this["OrderForName"]; }
				set { this["OrderForName"] = value; }
			}

			public string DealerCode
			{
				get { return (string)this["DealerCode"]; }
				set { this["DealerCode"] = value; }
			}

			public string Sugg_DateOrder
			{
				get { return (string)this["Sugg_DateOrder"]; }
				set { this["Sugg_DateOrder"] = value; }
			}

			public bool IsSugg_DateOrderNull()
			{
				return IsNull("Sugg_DateOrder");
			}

			public void SetSugg_DateOrderNull()
			{
				this["Sugg_DateOrder"] = DBNull.Value;
			}

			public string UPC
			{
				get { return (string)this["UPC"]; }
				set { this["UPC"] = value; }
			}

			public string VendorSKU
			{
				get { return (string)this["VendorSKU"]; }
				set { this["VendorSKU"] = value; }
			}

			public int OnHand
			{
				get { return (int)this["OnHand"]; }
				set { this["OnHand"] = value; }
			}

			public int OnOrder
			{
				get { return (int)this["OnOrder"]; }
				set { this["OnOrder"] = value; }
			}

			public int InTransit
			{
				get { return (int)this["InTransit"]; }
				set { this["InTransit"] = value; }
			}

			public int ReorderPoint
			{
				get { return (int)this["ReorderPoint"]; }
				set { this["ReorderPoint"] = value; }
			}

			public int RestockLevel
			{
				get { return (int)this["RestockLevel"]; }
				set { this["RestockLevel"] = value; }
			}

			public int MinQty
			{
				get { return (int)this["MinQty"]; }
				set { this["MinQty"] = value; }
			}

			public int QtyDrafts
			{
				get { return (int)this["QtyDrafts"]; }
				set { this["QtyDrafts"] = value; }
			}

			public decimal SalesTrendAverage
			{
				get { return (decimal)this["SalesTrendAverage"]; }
				set { this["SalesTrendAverage"] = value; }
			}

			public int SupplierType
			{
				get { return (int)this["SupplierType"]; }
				set { this["SupplierType"] = value; }
			}

			public decimal SalesTrend
			{
				get { return (decimal)this["SalesTrend"]; }
				set { this["SalesTrend"] = value; }
			}

			public int CategoryCode
			{
				get { return (int)this["CategoryCode"]; }
				set { this["CategoryCode"] = value; }
			}

			public int InventoryType
			{
				get { return (int)this["InventoryType"]; }
				set { this["InventoryType"] = value; }
			}

			public int SystemCategory
			{
				get { return (int)this["SystemCategory"]; }
				set { this["SystemCategory"] = value; }
			}

			public string WHStock
			{
				get { return (string)this["WHStock"]; }
				set { this["WHStock"] = value; }
			}

			public bool IsWHStockNull()
			{
				return IsNull("WHStock");
			}

			public void SetWHStockNull()
			{
				this["WHStock"] = DBNull.Value;
			}

			public string Requested
			{
				get { return (string)this["Requested"]; }
				set { this["Requested"] = value; }
			}

			public bool IsRequestedNull()
			{
				return IsNull("Requested");
			}

			public void SetRequestedNull()
			{
				this["Requested"] = DBNull.Value;
			}

			public string TotalRequested
			{
				get { return (string)this["TotalRequested"]; }
				set { this["TotalRequested"] = value; }
			}

			public bool IsTotalRequestedNull()
			{
				return IsNull("TotalRequested");
			}

			public void SetTotalRequestedNull()
			{
				this["TotalRequested"] = DBNull.Value;
			}

			public string NESStore
			{
				get { return (string)this["NESStore"]; }
				set { this["NESStore"] = value; }
			}

			public bool IsNESStoreNull()
			{
				return IsNull("NESStore");
			}

			public void SetNESStoreNull()
			{
				this["NESStore"] = DBNull.Value;
			}

			public string NESAllStore
			{
				get { return (string)this["NESAllStore"]; }
				set { this["NESAllStore"] = value; }
			}

			public bool IsNESAllStoreNull()
			{
				return IsNull("NESAllStore");
			}

			public void SetNESAllStoreNull()
			{
				this["NESAllStore"] = DBNull.Value;
			}

			public int QuantityLast7d
			{
				get { return (int)this["QuantityLast7d"]; }
				set { this["QuantityLast7d"] = value; }
			}

			public int QuantityLast14d
			{
				get { return (int)this["QuantityLast14d"]; }
				set { this["QuantityLast14d"] = value; }
			}
		}

		[Serializable]
		public class ProductResultCountDataTable : DataTable
		{
			public ProductResultCountDataTable()
			{
				TableName = "ProductResultCount";
				Columns.Add("ProductCount", typeof(int));
			}

			protected ProductResultCountDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductResultCountRow NewProductResultCountRow()
			{
				return (ProductResultCountRow)NewRow();
			}

			public void AddProductResultCountRow(ProductResultCountRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductResultCountDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductResultCountRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductResultCountRow(builder);
			}
		}

		/// <summary>The number of products matching the filter, before the result is cut to its maximum.</summary>
		public class ProductResultCountRow : DataRow
		{
			internal ProductResultCountRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductCount
			{
				get { return (int)this["ProductCount"]; }
				set { this["ProductCount"] = value; }
			}
		}
	}
}

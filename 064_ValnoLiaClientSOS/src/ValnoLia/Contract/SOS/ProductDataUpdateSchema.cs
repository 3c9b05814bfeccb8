using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The supplier changes of products at ordering locations.
	/// </summary>
	[Serializable]
	public class ProductDataUpdateSchema : DataSet
	{
		private ProductDataUpdateDataTable _productDataUpdate;

		public ProductDataUpdateSchema()
		{
			DataSetName = "ProductDataUpdateSchema";
			_productDataUpdate = new ProductDataUpdateDataTable();
			Tables.Add(_productDataUpdate);
		}

		protected ProductDataUpdateSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productDataUpdate = Typed(new ProductDataUpdateDataTable());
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

		public ProductDataUpdateDataTable ProductDataUpdate
		{
			get { return _productDataUpdate; }
		}

		[Serializable]
		public class ProductDataUpdateDataTable : DataTable
		{
			public ProductDataUpdateDataTable()
			{
				TableName = "ProductDataUpdate";
				Columns.Add("ProductID", typeof(int));
				Columns.Add("OrderForId", typeof(int));
				Columns.Add("SupplierType", typeof(int));
				Columns.Add("SupplierId", typeof(int));
			}

			protected ProductDataUpdateDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductDataUpdateRow NewProductDataUpdateRow()
			{
				return (ProductDataUpdateRow)NewRow();
			}

			public void AddProductDataUpdateRow(ProductDataUpdateRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductDataUpdateDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductDataUpdateRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductDataUpdateRow(builder);
			}
		}

		/// <summary>One product's supplier change; the location is in OrderForId.</summary>
		public class ProductDataUpdateRow : DataRow
		{
			internal ProductDataUpdateRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductID
			{
				get { return (int)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public int OrderForId
			{
				get { return (int)this["OrderForId"]; }
				set { this["OrderForId"] = value; }
			}

			public int SupplierType
			{
				get { return (int)this["SupplierType"]; }
				set { this["SupplierType"] = value; }
			}

			public int SupplierId
			{
				get { return (int)this["SupplierId"]; }
				set { this["SupplierId"] = value; }
			}
		}
	}
}

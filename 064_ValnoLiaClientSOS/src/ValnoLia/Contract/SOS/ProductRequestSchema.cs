using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The product lines of a stock order request, posted or saved as draft in one call.
	/// </summary>
	[Serializable]
	public class ProductRequestSchema : DataSet
	{
		private ProductRequestDataTable _productRequest;

		public ProductRequestSchema()
		{
			DataSetName = "ProductRequestSchema";
			_productRequest = new ProductRequestDataTable();
			Tables.Add(_productRequest);
		}

		protected ProductRequestSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productRequest = Typed(new ProductRequestDataTable());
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

		public ProductRequestDataTable ProductRequest
		{
			get { return _productRequest; }
		}

		[Serializable]
		public class ProductRequestDataTable : DataTable
		{
			public ProductRequestDataTable()
			{
				TableName = "ProductRequest";
				Columns.Add("DocType", typeof(int));
				Columns.Add("DocDate", typeof(string));
				Columns.Add("LocationId", typeof(int));
				Columns.Add("SenderId", typeof(int));
				Columns.Add("UserID", typeof(int));
				Columns.Add("ProductId", typeof(int));
				Columns.Add("Quantity", typeof(int));
				Columns.Add("Cost", typeof(decimal));
			}

			protected ProductRequestDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductRequestRow NewProductRequestRow()
			{
				return (ProductRequestRow)NewRow();
			}

			public void AddProductRequestRow(ProductRequestRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductRequestDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductRequestRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductRequestRow(builder);
			}
		}

		/// <summary>One requested product line.</summary>
		public class ProductRequestRow : DataRow
		{
			internal ProductRequestRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int DocType
			{
				get { return (int)this["DocType"]; }
				set { this["DocType"] = value; }
			}

			public string DocDate
			{
				get { return (string)this["DocDate"]; }
				set { this["DocDate"] = value; }
			}

			public int LocationId
			{
				get { return (int)this["LocationId"]; }
				set { this["LocationId"] = value; }
			}

			public int SenderId
			{
				get { return (int)this["SenderId"]; }
				set { this["SenderId"] = value; }
			}

			public int UserID
			{
				get { return (int)this["UserID"]; }
				set { this["UserID"] = value; }
			}

			public int ProductId
			{
				get { return (int)this["ProductId"]; }
				set { this["ProductId"] = value; }
			}

			public int Quantity
			{
				get { return (int)this["Quantity"]; }
				set { this["Quantity"] = value; }
			}

			public decimal Cost
			{
				get { return (decimal)this["Cost"]; }
				set { this["Cost"] = value; }
			}
		}
	}
}

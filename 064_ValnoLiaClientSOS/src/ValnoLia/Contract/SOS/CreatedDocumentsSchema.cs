using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The documents a posted or saved stock order request created.
	/// </summary>
	[Serializable]
	public class CreatedDocumentsSchema : DataSet
	{
		private CreatedDocumentsDataTable _createdDocuments;

		public CreatedDocumentsSchema()
		{
			DataSetName = "CreatedDocumentsSchema";
			_createdDocuments = new CreatedDocumentsDataTable();
			Tables.Add(_createdDocuments);
		}

		protected CreatedDocumentsSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_createdDocuments = Typed(new CreatedDocumentsDataTable());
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

		public CreatedDocumentsDataTable CreatedDocuments
		{
			get { return _createdDocuments; }
		}

		[Serializable]
		public class CreatedDocumentsDataTable : DataTable
		{
			public CreatedDocumentsDataTable()
			{
				TableName = "CreatedDocuments";
				Columns.Add("DocId", typeof(Guid));
				Columns.Add("DocType", typeof(int));
				Columns.Add("DocNumber", typeof(string));
			}

			protected CreatedDocumentsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public CreatedDocumentsRow NewCreatedDocumentsRow()
			{
				return (CreatedDocumentsRow)NewRow();
			}

			public void AddCreatedDocumentsRow(CreatedDocumentsRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new CreatedDocumentsDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(CreatedDocumentsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CreatedDocumentsRow(builder);
			}
		}

		/// <summary>One created document: type 0 is a purchase order, any other a transfer.</summary>
		public class CreatedDocumentsRow : DataRow
		{
			internal CreatedDocumentsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid DocId
			{
				get { return (Guid)this["DocId"]; }
				set { this["DocId"] = value; }
			}

			public int DocType
			{
				get { return (int)this["DocType"]; }
				set { this["DocType"] = value; }
			}

			public string DocNumber
			{
				get { return (string)this["DocNumber"]; }
				set { this["DocNumber"] = value; }
			}
		}
	}
}

using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Documents.Contract.SelectDocuments
{
    public partial class LinkedDocumentsSchema
    {
        private ChildDocumentsDataTable tableChildDocuments;

        /// <summary>
        /// The documents made from the linked document (a purchase order's bills, for one): one row
        /// per child document, keyed by its header id. Other columns the service returns are added
        /// by the merge.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ChildDocumentsDataTable ChildDocuments
        {
            get { return this.tableChildDocuments; }
        }

        [Serializable]
        public partial class ChildDocumentsDataTable : TypedTableBase<ChildDocumentsRow>
        {
            private DataColumn columnDocHeaderId;

            public ChildDocumentsDataTable()
            {
                this.TableName = "ChildDocuments";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ChildDocumentsDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected ChildDocumentsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DocHeaderIdColumn
            {
                get { return this.columnDocHeaderId; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ChildDocumentsRow this[int index]
            {
                get { return (ChildDocumentsRow)this.Rows[index]; }
            }

            public override DataTable Clone()
            {
                ChildDocumentsDataTable cln = (ChildDocumentsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ChildDocumentsDataTable();
            }

            internal void InitVars()
            {
                this.columnDocHeaderId = base.Columns["DocHeaderId"];
            }

            private void InitClass()
            {
                this.columnDocHeaderId = new DataColumn("DocHeaderId", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnDocHeaderId);
            }

            public ChildDocumentsRow NewChildDocumentsRow()
            {
                return (ChildDocumentsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ChildDocumentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ChildDocumentsRow);
            }
        }

        public partial class ChildDocumentsRow : DataRow
        {
            private ChildDocumentsDataTable tableChildDocuments;

            internal ChildDocumentsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableChildDocuments = (ChildDocumentsDataTable)this.Table;
            }

            public Guid DocHeaderId
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableChildDocuments.DocHeaderIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocHeaderId' in table 'ChildDocuments' is DBNull.", e);
                    }
                }
                set { this[this.tableChildDocuments.DocHeaderIdColumn] = value; }
            }
        }
    }
}

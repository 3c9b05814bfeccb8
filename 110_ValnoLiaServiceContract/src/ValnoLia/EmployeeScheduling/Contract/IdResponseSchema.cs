using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// One event id: the id the service gives an inserted event, or the id of the event to delete.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class IdResponseSchema : DataSet
    {
        private IdResponseDataTable tableIdResponse;

        public IdResponseSchema()
        {
            this.DataSetName = "IdResponseSchema";
            this.tableIdResponse = new IdResponseDataTable();
            base.Tables.Add(this.tableIdResponse);
        }

        protected IdResponseSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableIdResponse = base.Tables["IdResponse"] as IdResponseDataTable;
        }

        public IdResponseDataTable IdResponse
        {
            get { return this.tableIdResponse; }
        }

        /// <summary>The IdResponse table.</summary>
        [Serializable]
        public partial class IdResponseDataTable : TypedTableBase<IdResponseRow>
        {
            public IdResponseDataTable()
            {
                this.TableName = "IdResponse";
                this.Columns.Add(new DataColumn("Id", typeof(int)));
            }

            protected IdResponseDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public IdResponseRow this[int index]
            {
                get { return (IdResponseRow)this.Rows[index]; }
            }

            public void AddIdResponseRow(IdResponseRow row)
            {
                this.Rows.Add(row);
            }

            public IdResponseRow AddIdResponseRow(int Id)
            {
                IdResponseRow row = this.NewIdResponseRow();
                row.ItemArray = new object[] { Id };
                this.Rows.Add(row);
                return row;
            }

            public IdResponseRow NewIdResponseRow()
            {
                return (IdResponseRow)this.NewRow();
            }

            public void RemoveIdResponseRow(IdResponseRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new IdResponseDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(IdResponseRow);
            }
        }

        /// <summary>One row of the IdResponse table.</summary>
        public partial class IdResponseRow : DataRow
        {
            internal IdResponseRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'IdResponse' is DBNull.", null);
                    return (int)value;
                }
                set { this["Id"] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull("Id");
            }

            public void SetIdNull()
            {
                this["Id"] = DBNull.Value;
            }
        }
    }
}

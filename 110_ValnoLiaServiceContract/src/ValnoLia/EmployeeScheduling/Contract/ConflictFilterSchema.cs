using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Filter of a GetConflicts request: the event id (-1 for all) and the date range.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ConflictFilterSchema : DataSet
    {
        private ConflictFilterDataTable tableConflictFilter;

        public ConflictFilterSchema()
        {
            this.DataSetName = "ConflictFilterSchema";
            this.tableConflictFilter = new ConflictFilterDataTable();
            base.Tables.Add(this.tableConflictFilter);
        }

        protected ConflictFilterSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableConflictFilter = base.Tables["ConflictFilter"] as ConflictFilterDataTable;
        }

        public ConflictFilterDataTable ConflictFilter
        {
            get { return this.tableConflictFilter; }
        }

        /// <summary>The ConflictFilter table.</summary>
        [Serializable]
        public partial class ConflictFilterDataTable : TypedTableBase<ConflictFilterRow>
        {
            public ConflictFilterDataTable()
            {
                this.TableName = "ConflictFilter";
                this.Columns.Add(new DataColumn("Id", typeof(int)));
                this.Columns.Add(new DataColumn("StartDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
            }

            protected ConflictFilterDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public DataColumn StartDateColumn
            {
                get { return this.Columns["StartDate"]; }
            }

            public DataColumn EndDateColumn
            {
                get { return this.Columns["EndDate"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConflictFilterRow this[int index]
            {
                get { return (ConflictFilterRow)this.Rows[index]; }
            }

            public void AddConflictFilterRow(ConflictFilterRow row)
            {
                this.Rows.Add(row);
            }

            public ConflictFilterRow AddConflictFilterRow(int Id, DateTime StartDate, DateTime EndDate)
            {
                ConflictFilterRow row = this.NewConflictFilterRow();
                row.ItemArray = new object[] { Id, StartDate, EndDate };
                this.Rows.Add(row);
                return row;
            }

            public ConflictFilterRow NewConflictFilterRow()
            {
                return (ConflictFilterRow)this.NewRow();
            }

            public void RemoveConflictFilterRow(ConflictFilterRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ConflictFilterDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConflictFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConflictFilterRow);
            }
        }

        /// <summary>One row of the ConflictFilter table.</summary>
        public partial class ConflictFilterRow : DataRow
        {
            internal ConflictFilterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'ConflictFilter' is DBNull.", null);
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

            public DateTime StartDate
            {
                get
                {
                    object value = this["StartDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StartDate' in table 'ConflictFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["StartDate"] = value; }
            }

            public bool IsStartDateNull()
            {
                return this.IsNull("StartDate");
            }

            public void SetStartDateNull()
            {
                this["StartDate"] = DBNull.Value;
            }

            public DateTime EndDate
            {
                get
                {
                    object value = this["EndDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EndDate' in table 'ConflictFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["EndDate"] = value; }
            }

            public bool IsEndDateNull()
            {
                return this.IsNull("EndDate");
            }

            public void SetEndDateNull()
            {
                this["EndDate"] = DBNull.Value;
            }
        }
    }
}

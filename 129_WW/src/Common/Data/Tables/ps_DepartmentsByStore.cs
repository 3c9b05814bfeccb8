using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_DepartmentsByStore" table.</summary>
        public partial class ps_DepartmentsByStoreDataTable : TypedTableBase<ps_DepartmentsByStoreRow>
        {
            private DataColumn columnID;
            private DataColumn columnDepartmentName;
            private DataColumn columnIsGlobal;
            private DataColumn columnDepartmentFullName;

            public ps_DepartmentsByStoreDataTable()
            {
                TableName = "ps_DepartmentsByStore";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn DepartmentNameColumn
            {
                get { return columnDepartmentName; }
            }

            public DataColumn IsGlobalColumn
            {
                get { return columnIsGlobal; }
            }

            public DataColumn DepartmentFullNameColumn
            {
                get { return columnDepartmentFullName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_DepartmentsByStoreRow this[int index]
            {
                get { return (ps_DepartmentsByStoreRow)Rows[index]; }
            }

            public ps_DepartmentsByStoreRow Newps_DepartmentsByStoreRow()
            {
                return (ps_DepartmentsByStoreRow)NewRow();
            }

            public void Addps_DepartmentsByStoreRow(ps_DepartmentsByStoreRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_DepartmentsByStoreDataTable clone = (ps_DepartmentsByStoreDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_DepartmentsByStoreDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnDepartmentName = Columns["DepartmentName"];
                columnIsGlobal = Columns["IsGlobal"];
                columnDepartmentFullName = Columns["DepartmentFullName"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnDepartmentName = new DataColumn("DepartmentName", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentName);
                columnIsGlobal = new DataColumn("IsGlobal", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsGlobal);
                columnDepartmentFullName = new DataColumn("DepartmentFullName", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentFullName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_DepartmentsByStoreRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_DepartmentsByStoreRow);
            }
        }

        /// <summary>A row of the "ps_DepartmentsByStore" table.</summary>
        public partial class ps_DepartmentsByStoreRow : DataRow
        {
            private readonly ps_DepartmentsByStoreDataTable tableps_DepartmentsByStore;

            internal ps_DepartmentsByStoreRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_DepartmentsByStore = (ps_DepartmentsByStoreDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableps_DepartmentsByStore.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ps_DepartmentsByStore' is DBNull.", e);
                    }
                }
                set { this[tableps_DepartmentsByStore.IDColumn] = value; }
            }

            public string DepartmentName
            {
                get
                {
                    try
                    {
                        return (string)this[tableps_DepartmentsByStore.DepartmentNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentName' in table 'ps_DepartmentsByStore' is DBNull.", e);
                    }
                }
                set { this[tableps_DepartmentsByStore.DepartmentNameColumn] = value; }
            }

            public bool IsGlobal
            {
                get
                {
                    try
                    {
                        return (bool)this[tableps_DepartmentsByStore.IsGlobalColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsGlobal' in table 'ps_DepartmentsByStore' is DBNull.", e);
                    }
                }
                set { this[tableps_DepartmentsByStore.IsGlobalColumn] = value; }
            }

            public string DepartmentFullName
            {
                get
                {
                    try
                    {
                        return (string)this[tableps_DepartmentsByStore.DepartmentFullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentFullName' in table 'ps_DepartmentsByStore' is DBNull.", e);
                    }
                }
                set { this[tableps_DepartmentsByStore.DepartmentFullNameColumn] = value; }
            }
        }
    }
}

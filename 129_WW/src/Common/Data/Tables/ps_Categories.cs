using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_Categories" table.</summary>
        public partial class ps_CategoriesDataTable : TypedTableBase<ps_CategoriesRow>
        {
            private DataColumn columnID;
            private DataColumn columnCategoryName;
            private DataColumn columnDepartmentCode;

            public ps_CategoriesDataTable()
            {
                TableName = "ps_Categories";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn CategoryNameColumn
            {
                get { return columnCategoryName; }
            }

            public DataColumn DepartmentCodeColumn
            {
                get { return columnDepartmentCode; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_CategoriesRow this[int index]
            {
                get { return (ps_CategoriesRow)Rows[index]; }
            }

            public ps_CategoriesRow Newps_CategoriesRow()
            {
                return (ps_CategoriesRow)NewRow();
            }

            public void Addps_CategoriesRow(ps_CategoriesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_CategoriesDataTable clone = (ps_CategoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_CategoriesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnCategoryName = Columns["CategoryName"];
                columnDepartmentCode = Columns["DepartmentCode"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnCategoryName = new DataColumn("CategoryName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryName);
                columnDepartmentCode = new DataColumn("DepartmentCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnDepartmentCode);
                Columns.Add("CategoryFullName", typeof(string));
                Columns.Add("ReferenceNum", typeof(string));
                Columns.Add("Active", typeof(string));
                Columns.Add("ImageUrl", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_CategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_CategoriesRow);
            }
        }

        /// <summary>A row of the "ps_Categories" table.</summary>
        public partial class ps_CategoriesRow : DataRow
        {
            private readonly ps_CategoriesDataTable tableps_Categories;

            internal ps_CategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_Categories = (ps_CategoriesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableps_Categories.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ps_Categories' is DBNull.", e);
                    }
                }
                set { this[tableps_Categories.IDColumn] = value; }
            }

            public string CategoryName
            {
                get
                {
                    try
                    {
                        return (string)this[tableps_Categories.CategoryNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryName' in table 'ps_Categories' is DBNull.", e);
                    }
                }
                set { this[tableps_Categories.CategoryNameColumn] = value; }
            }

            public int DepartmentCode
            {
                get
                {
                    try
                    {
                        return (int)this[tableps_Categories.DepartmentCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentCode' in table 'ps_Categories' is DBNull.", e);
                    }
                }
                set { this[tableps_Categories.DepartmentCodeColumn] = value; }
            }
        }
    }
}

using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "stores" table.</summary>
        public partial class storesDataTable : TypedTableBase<storesRow>
        {
            private DataColumn columnID;
            private DataColumn columnNick;
            private DataColumn columnAddressStreetOne;
            private DataColumn columnAddressStreetTwo;
            private DataColumn columnAddressCity;
            private DataColumn columnAddressState;
            private DataColumn columnAddressZip;
            private DataColumn columnPrimaryPhone;
            private DataColumn columnFax;
            private DataColumn columnEmail;
            private DataColumn columnactive;

            public storesDataTable()
            {
                TableName = "stores";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NickColumn
            {
                get { return columnNick; }
            }

            public DataColumn AddressStreetOneColumn
            {
                get { return columnAddressStreetOne; }
            }

            public DataColumn AddressStreetTwoColumn
            {
                get { return columnAddressStreetTwo; }
            }

            public DataColumn AddressCityColumn
            {
                get { return columnAddressCity; }
            }

            public DataColumn AddressStateColumn
            {
                get { return columnAddressState; }
            }

            public DataColumn AddressZipColumn
            {
                get { return columnAddressZip; }
            }

            public DataColumn PrimaryPhoneColumn
            {
                get { return columnPrimaryPhone; }
            }

            public DataColumn FaxColumn
            {
                get { return columnFax; }
            }

            public DataColumn EmailColumn
            {
                get { return columnEmail; }
            }

            public DataColumn activeColumn
            {
                get { return columnactive; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public storesRow this[int index]
            {
                get { return (storesRow)Rows[index]; }
            }

            public storesRow NewstoresRow()
            {
                return (storesRow)NewRow();
            }

            public void AddstoresRow(storesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                storesDataTable clone = (storesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new storesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnNick = Columns["Nick"];
                columnAddressStreetOne = Columns["AddressStreetOne"];
                columnAddressStreetTwo = Columns["AddressStreetTwo"];
                columnAddressCity = Columns["AddressCity"];
                columnAddressState = Columns["AddressState"];
                columnAddressZip = Columns["AddressZip"];
                columnPrimaryPhone = Columns["PrimaryPhone"];
                columnFax = Columns["Fax"];
                columnEmail = Columns["Email"];
                columnactive = Columns["active"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                // The report screens find a store by its ID (stores.Rows.Find).
                PrimaryKey = new[] { columnID };
                columnNick = new DataColumn("Nick", typeof(string), null, MappingType.Element);
                Columns.Add(columnNick);
                columnAddressStreetOne = new DataColumn("AddressStreetOne", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetOne);
                columnAddressStreetTwo = new DataColumn("AddressStreetTwo", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetTwo);
                columnAddressCity = new DataColumn("AddressCity", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressCity);
                columnAddressState = new DataColumn("AddressState", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressState);
                columnAddressZip = new DataColumn("AddressZip", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressZip);
                columnPrimaryPhone = new DataColumn("PrimaryPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrimaryPhone);
                columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                Columns.Add(columnFax);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
                columnactive = new DataColumn("active", typeof(string), null, MappingType.Element);
                Columns.Add(columnactive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new storesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(storesRow);
            }
        }

        /// <summary>A row of the "stores" table.</summary>
        public partial class storesRow : DataRow
        {
            private readonly storesDataTable tablestores;

            internal storesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablestores = (storesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablestores.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.IDColumn] = value; }
            }

            public string Nick
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.NickColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Nick' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.NickColumn] = value; }
            }

            public string AddressStreetOne
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.AddressStreetOneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetOne' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.AddressStreetOneColumn] = value; }
            }

            public string AddressStreetTwo
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.AddressStreetTwoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetTwo' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.AddressStreetTwoColumn] = value; }
            }

            public string AddressCity
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.AddressCityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressCity' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.AddressCityColumn] = value; }
            }

            public string AddressState
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.AddressStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressState' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.AddressStateColumn] = value; }
            }

            public string AddressZip
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.AddressZipColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressZip' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.AddressZipColumn] = value; }
            }

            public string PrimaryPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.PrimaryPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrimaryPhone' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.PrimaryPhoneColumn] = value; }
            }

            public string Fax
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.FaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Fax' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.FaxColumn] = value; }
            }

            public string Email
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.EmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Email' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.EmailColumn] = value; }
            }

            public string active
            {
                get
                {
                    try
                    {
                        return (string)this[tablestores.activeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'active' in table 'stores' is DBNull.", e);
                    }
                }
                set { this[tablestores.activeColumn] = value; }
            }

            public bool IsNickNull()
            {
                return IsNull(tablestores.NickColumn);
            }

            public bool IsAddressStreetOneNull()
            {
                return IsNull(tablestores.AddressStreetOneColumn);
            }

            public bool IsAddressStreetTwoNull()
            {
                return IsNull(tablestores.AddressStreetTwoColumn);
            }

            public bool IsAddressCityNull()
            {
                return IsNull(tablestores.AddressCityColumn);
            }

            public bool IsAddressStateNull()
            {
                return IsNull(tablestores.AddressStateColumn);
            }

            public bool IsAddressZipNull()
            {
                return IsNull(tablestores.AddressZipColumn);
            }

            public bool IsPrimaryPhoneNull()
            {
                return IsNull(tablestores.PrimaryPhoneColumn);
            }

            public bool IsFaxNull()
            {
                return IsNull(tablestores.FaxColumn);
            }

            public bool IsEmailNull()
            {
                return IsNull(tablestores.EmailColumn);
            }
        }
    }
}

/*
 * A typed table and row pair for a two-column table ("Id" as int, "carriername" as string), nested
 * in the dataset class. The table's constructor builds its columns in InitClass and keeps the
 * DataColumn objects in fields. Each row caches its owning table and reads and writes cells
 * through those column fields. Clone and CreateInstance make DataTable copying produce this typed
 * class, and InitVars rebinds the fields by name afterwards.
 */
using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "carrier" table.</summary>
        public partial class carrierDataTable : TypedTableBase<carrierRow>
        {
            private DataColumn columnId;
            private DataColumn columncarriername;

            public carrierDataTable()
            {
                TableName = "carrier";
                // Column setup runs between BeginInit and EndInit so the columns are added while
                // the table is in its initialization state.
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IdColumn
            {
                get { return columnId; }
            }

            public DataColumn carriernameColumn
            {
                get { return columncarriername; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public carrierRow this[int index]
            {
                get { return (carrierRow)Rows[index]; }
            }

            public carrierRow NewcarrierRow()
            {
                return (carrierRow)NewRow();
            }

            public void AddcarrierRow(carrierRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                // InitVars repoints the column fields at the clone's own Columns collection, so
                // the clone's IdColumn and carriernameColumn do not refer to this table's columns.
                carrierDataTable clone = (carrierDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new carrierDataTable();
            }

            internal void InitVars()
            {
                // Lookup is by column name, and the string indexer gives null for a name that is
                // not present.
                columnId = Columns["Id"];
                columncarriername = Columns["carriername"];
            }

            private void InitClass()
            {
                columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnId);
                columncarriername = new DataColumn("carriername", typeof(string), null, MappingType.Element);
                Columns.Add(columncarriername);
            }

            /// <summary>
            /// DataTable creates rows through this method, so every row in the table is a
            /// carrierRow and the casts in NewcarrierRow and the indexer hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new carrierRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(carrierRow);
            }
        }

        /// <summary>A row of the "carrier" table.</summary>
        public partial class carrierRow : DataRow
        {
            private readonly carrierDataTable tablecarrier;

            internal carrierRow(DataRowBuilder builder)
                : base(builder)
            {
                // The builder has already attached the row to its table, so Table is the
                // carrierDataTable that created it.
                tablecarrier = (carrierDataTable)Table;
            }

            public int Id
            {
                get
                {
                    // A DBNull cell fails the unboxing cast, and the resulting
                    // InvalidCastException is rethrown as StrongTypingException, so callers should
                    // check IsIdNull first.
                    try
                    {
                        return (int)this[tablecarrier.IdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'carrier' is DBNull.", e);
                    }
                }
                set { this[tablecarrier.IdColumn] = value; }
            }

            public string carriername
            {
                get
                {
                    // A DBNull cell fails the cast to string in the same way and is reported as
                    // StrongTypingException.
                    try
                    {
                        return (string)this[tablecarrier.carriernameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'carriername' in table 'carrier' is DBNull.", e);
                    }
                }
                set { this[tablecarrier.carriernameColumn] = value; }
            }

            public bool IsIdNull()
            {
                return IsNull(tablecarrier.IdColumn);
            }

            public void SetIdNull()
            {
                // After Convert.DBNull is stored, IsIdNull returns true and the Id getter throws
                // until a value is set again.
                this[tablecarrier.IdColumn] = Convert.DBNull;
            }
        }
    }
}

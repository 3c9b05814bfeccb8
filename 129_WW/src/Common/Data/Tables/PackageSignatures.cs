using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "PackageSignatures" table.</summary>
        public partial class PackageSignaturesDataTable : TypedTableBase<PackageSignaturesRow>
        {
            private DataColumn columnSignature;

            public PackageSignaturesDataTable()
            {
                TableName = "PackageSignatures";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn SignatureColumn
            {
                get { return columnSignature; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PackageSignaturesRow this[int index]
            {
                get { return (PackageSignaturesRow)Rows[index]; }
            }

            public PackageSignaturesRow NewPackageSignaturesRow()
            {
                return (PackageSignaturesRow)NewRow();
            }

            public void AddPackageSignaturesRow(PackageSignaturesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PackageSignaturesDataTable clone = (PackageSignaturesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PackageSignaturesDataTable();
            }

            internal void InitVars()
            {
                columnSignature = Columns["Signature"];
            }

            private void InitClass()
            {
                columnSignature = new DataColumn("Signature", typeof(string), null, MappingType.Element);
                Columns.Add(columnSignature);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PackageSignaturesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PackageSignaturesRow);
            }
        }

        /// <summary>A row of the "PackageSignatures" table.</summary>
        public partial class PackageSignaturesRow : DataRow
        {
            private readonly PackageSignaturesDataTable tablePackageSignatures;

            internal PackageSignaturesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePackageSignatures = (PackageSignaturesDataTable)Table;
            }

            public string Signature
            {
                get
                {
                    try
                    {
                        return (string)this[tablePackageSignatures.SignatureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Signature' in table 'PackageSignatures' is DBNull.", e);
                    }
                }
                set { this[tablePackageSignatures.SignatureColumn] = value; }
            }

            public bool IsSignatureNull()
            {
                return IsNull(tablePackageSignatures.SignatureColumn);
            }
        }
    }
}

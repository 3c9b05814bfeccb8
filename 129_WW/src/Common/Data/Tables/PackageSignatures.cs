using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "PackageSignatures" table.</summary>
        [Serializable]
        public partial class PackageSignaturesDataTable : TypedTableBase<PackageSignaturesRow>
        {

            public PackageSignaturesDataTable()
            {
                TableName = "PackageSignatures";
                BeginInit();
                InitClass();
                EndInit();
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
            }

            private void InitClass()
            {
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
        }
    }
}

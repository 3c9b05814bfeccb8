using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ReceiptCoupons" table.</summary>
        public partial class ReceiptCouponsDataTable : TypedTableBase<ReceiptCouponsRow>
        {
            private DataColumn columnCouponName;
            private DataColumn columnCouponDescription;
            private DataColumn columnSKU;
            private DataColumn columnEffectiveDateFrom;
            private DataColumn columnEffectiveDateTo;

            public ReceiptCouponsDataTable()
            {
                TableName = "ReceiptCoupons";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CouponNameColumn
            {
                get { return columnCouponName; }
            }

            public DataColumn CouponDescriptionColumn
            {
                get { return columnCouponDescription; }
            }

            public DataColumn SKUColumn
            {
                get { return columnSKU; }
            }

            public DataColumn EffectiveDateFromColumn
            {
                get { return columnEffectiveDateFrom; }
            }

            public DataColumn EffectiveDateToColumn
            {
                get { return columnEffectiveDateTo; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ReceiptCouponsRow this[int index]
            {
                get { return (ReceiptCouponsRow)Rows[index]; }
            }

            public ReceiptCouponsRow NewReceiptCouponsRow()
            {
                return (ReceiptCouponsRow)NewRow();
            }

            public void AddReceiptCouponsRow(ReceiptCouponsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReceiptCouponsDataTable clone = (ReceiptCouponsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ReceiptCouponsDataTable();
            }

            internal void InitVars()
            {
                columnCouponName = Columns["CouponName"];
                columnCouponDescription = Columns["CouponDescription"];
                columnSKU = Columns["SKU"];
                columnEffectiveDateFrom = Columns["EffectiveDateFrom"];
                columnEffectiveDateTo = Columns["EffectiveDateTo"];
            }

            private void InitClass()
            {
                columnCouponName = new DataColumn("CouponName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouponName);
                columnCouponDescription = new DataColumn("CouponDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouponDescription);
                columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnSKU);
                columnEffectiveDateFrom = new DataColumn("EffectiveDateFrom", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnEffectiveDateFrom);
                columnEffectiveDateTo = new DataColumn("EffectiveDateTo", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnEffectiveDateTo);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReceiptCouponsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReceiptCouponsRow);
            }
        }

        /// <summary>A row of the "ReceiptCoupons" table.</summary>
        public partial class ReceiptCouponsRow : DataRow
        {
            private readonly ReceiptCouponsDataTable tableReceiptCoupons;

            internal ReceiptCouponsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableReceiptCoupons = (ReceiptCouponsDataTable)Table;
            }

            public string CouponName
            {
                get
                {
                    try
                    {
                        return (string)this[tableReceiptCoupons.CouponNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CouponName' in table 'ReceiptCoupons' is DBNull.", e);
                    }
                }
                set { this[tableReceiptCoupons.CouponNameColumn] = value; }
            }

            public string CouponDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tableReceiptCoupons.CouponDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CouponDescription' in table 'ReceiptCoupons' is DBNull.", e);
                    }
                }
                set { this[tableReceiptCoupons.CouponDescriptionColumn] = value; }
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[tableReceiptCoupons.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'ReceiptCoupons' is DBNull.", e);
                    }
                }
                set { this[tableReceiptCoupons.SKUColumn] = value; }
            }

            public global::System.DateTime EffectiveDateFrom
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tableReceiptCoupons.EffectiveDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateFrom' in table 'ReceiptCoupons' is DBNull.", e);
                    }
                }
                set { this[tableReceiptCoupons.EffectiveDateFromColumn] = value; }
            }

            public global::System.DateTime EffectiveDateTo
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tableReceiptCoupons.EffectiveDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateTo' in table 'ReceiptCoupons' is DBNull.", e);
                    }
                }
                set { this[tableReceiptCoupons.EffectiveDateToColumn] = value; }
            }

            public bool IsCouponNameNull()
            {
                return IsNull(tableReceiptCoupons.CouponNameColumn);
            }

            public bool IsCouponDescriptionNull()
            {
                return IsNull(tableReceiptCoupons.CouponDescriptionColumn);
            }

            public bool IsSKUNull()
            {
                return IsNull(tableReceiptCoupons.SKUColumn);
            }

            public bool IsEffectiveDateFromNull()
            {
                return IsNull(tableReceiptCoupons.EffectiveDateFromColumn);
            }

            public bool IsEffectiveDateToNull()
            {
                return IsNull(tableReceiptCoupons.EffectiveDateToColumn);
            }
        }
    }
}

/*
 * Wraps one DataRow describing a financing program and exposes its columns as read-only typed
 * properties, all read through GetValue. IsSuggestedItemProgram is the only property not backed by
 * the row. It is a plain settable flag that the constructor starts at false. The row is kept by
 * reference and read on every property access, so later changes to the row show through.
 */
using System;
using System.Data;

namespace MelreVex.Wireless.Client.Sales
{
    public class FinancingProgram
    {
        DataRow _dr;

        bool _isSuggestedItemProgram;
        public bool IsSuggestedItemProgram
        {
            get
            {
                return _isSuggestedItemProgram;
            }
            set
            {
                _isSuggestedItemProgram = value;
            }
        }

        /// <summary>
        /// Internal, so instances can only be created inside this assembly.
        /// </summary>
        internal FinancingProgram(DataRow dr)
        {
            _dr = dr;

            _isSuggestedItemProgram = false;
        }

        /// <summary>
        /// A DBNull value becomes defVal when one is given, otherwise default(T): false, 0 or null.
        /// Any other value is cast directly, which for value types is an unboxing, so the column's
        /// runtime type must match T exactly. An int column read as bool, for example, throws
        /// InvalidCastException.
        /// </summary>
        private T GetValue<T>(object obj, object defVal = null)
        {
            if (!Convert.IsDBNull(obj))
                return (T)obj;
            else if (defVal != null)
                return (T)defVal;
            else
                return default(T);
        }

        public bool IsActive
        {
            get { return GetValue<bool>(_dr["IsActive"]); }
        }

        public int ProgramID
        {
            get { return GetValue<int>(_dr["ProgramID"]); }
        }

        public string QUAVONIXId
        {
            get { return GetValue<string>(_dr["quavonixID"]); }
        }

        public string ProgramName
        {
            get
            {
                return GetValue<string>(_dr["ProgramName"]);
            }
        }

        public int LocationID
        {
            get
            {
                return GetValue<int>(_dr["LocationID"]);
            }
        }

        public int FinancingCriteriaID
        {
            get { return GetValue<int>(_dr["FinancingCriteriaID"]); }
        }

        public int FinancingInitialInstallment
        {
            get { return GetValue<int>(_dr["FinancingInitialInstallment"]); }
        }

        public string FinancingSuggestedProduct
        {
            get { return GetValue<string>(_dr["FinancingSuggestedProduct"]); }
        }

        /// <summary>
        /// Read as int through GetValue&lt;int&gt; and then widened to decimal, so the column must
        /// hold an int, for example 50 comes back as 50m.
        /// </summary>
        public decimal FinancingInitialInstallmentValue
        {
            get { return GetValue<int>(_dr["FinancingInitialInstallmentValue"]); }
        }

        public int FinancingCalculatedInstallment
        {
            get { return GetValue<int>(_dr["FinancingCalculatedInstallment"]); }
        }

        public string ParameterName
        {
            get { return GetValue<string>(_dr["ParameterName"]); }
        }

        public string ParameterValue
        {
            get { return GetValue<string>(_dr["ParameterValue"]); }
        }

        public bool CalculateAsProfit
        {
            get { return GetValue<bool>(_dr["CalculateAsProfit"]); }
        }

        public string TaxCollector
        {
            get { return GetValue<string>(_dr["TaxCollector"]); }
        }

        public int CustomPaymentType
        {
            get { return GetValue<int>(_dr["CustomPaymentType"]); }
        }

        public string ServiceProduct
        {
            get { return GetValue<string>(_dr["ServiceProduct"]); }
        }

        public int Carrier
        {
            get { return GetValue<int>(_dr["Carrier"]); }
        }

        public bool DoNotUpdateDeviceDescr
        {
            get { return GetValue<bool>(_dr["DoNotUpdateDeviceDescr"]); }
        }

        public string FinancingPOSUnitPrice
        {
            get { return GetValue<string>(_dr["FinancingPOSUnitPrice"]); }
        }

        public string FinancingReceiptDesclaminer_CaptionText
        {
            get { return GetValue<string>(_dr["FinancingReceiptDesclaminer_CaptionText"]); }
        }

        public string FinancingReceiptDesclaminer_WhereUsing
        {
            get { return GetValue<string>(_dr["FinancingReceiptDesclaminer_WhereUsing"]); }
        }

        /// <summary>
        /// Backed by the "IsCompensated" column, not a column named after the property.
        /// </summary>
        public bool IsCarrierCompensated
        {
            get { return GetValue<bool>(_dr["IsCompensated"]); }
        }
    }
}

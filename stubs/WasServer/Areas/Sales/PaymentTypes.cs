// Part of the WAS server stand-in (stubs/WasServer): the payment types the register's tender
// offers. DAC DynamicPaymentTypes.GetPaymentTypes (the store's id): the rows of
// sl_PaymentTypes (Database/20_sales.sql), each its tender panel's id for a payment and for a refund.
using System.Data;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class PaymentTypes
    {
        [Dac("DynamicPaymentTypes.GetPaymentTypes")]
        public static object GetPaymentTypes(object store)
        {
            return Database.Fill("SELECT PaymentMedia1, PaymentTypeID_Payment, PaymentTypeID_Refund, Signature_Payment, Signature_Refund, IsActive, IsShowInPaymentInfo, IsUniquePayment " +
                                 "FROM sl_PaymentTypes ORDER BY SortOrder", CommandType.Text);
        }
    }
}

namespace ValnoLia.Modules.Contract.JalneLor
{
    public partial class JalneLorServiceSchema
    {
        /// <summary>
        /// A customer inquiry for the given number, read as an account number when
        /// <paramref name="isAccountNumber"/> is set and as a mobile phone number otherwise.
        /// </summary>
        public static JalneLorServiceSchema CreateCustomerInquiryRequest(string number, bool isAccountNumber, int storeId, string terminalId, int receiptId)
        {
            JalneLorServiceSchema request = new JalneLorServiceSchema();
            request.CustomerInquiryRequest.AddCustomerInquiryRequestRow(number, isAccountNumber, storeId, terminalId, receiptId);
            return request;
        }

        /// <summary>A request for the status of the terminals of the given store.</summary>
        public static JalneLorServiceSchema CreateServiceStatusRequest(int storeId)
        {
            JalneLorServiceSchema request = new JalneLorServiceSchema();
            request.ServiceStatusRequest.AddServiceStatusRequestRow(storeId);
            return request;
        }
    }
}

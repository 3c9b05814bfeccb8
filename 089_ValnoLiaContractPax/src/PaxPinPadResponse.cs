/*
 * Holds one pin pad response as a set of public settable properties with no logic, so nothing here
 * parses, checks or converts its values.
 */
namespace ValnoLia.Contract.Pax
{
    public class PaxPinPadResponse
    {
        public bool Captured { get; set; } 
        public int RespTypeCode { get; set; } 
        public string ResultCode { get; set; } 
        public string ResultTxt { get; set; } 
        public string EDCType { get; set; } 
        public string PaymentType { get; set; }
        public string OrigPaymentType { get; set; }
        public string HostTraceNum { get; set; }
        public string BatchNum { get; set; }
        public string AuthCode { get; set; }
        public string HostCode { get; set; }
        public string HostResponse { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Stored as text, so the amount is never parsed or range-checked here.
        /// </summary>
        public string ApprovedAmount { get; set; }
        public string CardType { get; set; }
        public string RefNum { get; set; }
        public string ECRRefNum { get; set; }
        public string Timestamp { get; set; }
        public string ExtData { get; set; }
        /// <summary>
        /// Points to another response of the same type, so responses can be chained; it is null
        /// until set.
        /// </summary>
        public PaxPinPadResponse OriginResponse { get; set; }
    }
}

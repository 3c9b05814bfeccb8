/*
 * Plain holder for certificate details such as issuer, subject, validity dates and thumbprint,
 * starting as empty strings, DateTime.MinValue and -1.
 */
using System;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class WSCertificate
    {
        public string FriendlyName = "";
        public bool HasPrivateKey = false;
        public string Issuer = "";
        public DateTime NotAfter = DateTime.MinValue;
        public DateTime NotBefore = DateTime.MinValue;
        public string SerialNumber = "";
        public string Subject = "";
        public string Thumbprint = "";
        public int VariableID = -1;
    }
}

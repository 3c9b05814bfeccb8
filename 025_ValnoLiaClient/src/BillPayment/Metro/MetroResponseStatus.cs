/*
 * Outcome codes for a Metro response, numbered from 1 so that 0 names no member.
 */
using ValnoLia.Client.Modules.BillPayment;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.BillPayment.Metro
{
    public enum MetroResponseStatus
    {
        Success = 1,
        AuthorizationError=2,
        CertificateError=3,
        Error=4
    }
}

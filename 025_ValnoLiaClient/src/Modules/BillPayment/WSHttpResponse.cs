/*
 * Carries an HTTP response's content or, with IsError set, an error message and code.
 */
namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class WSHttpResponse
    {
        public string ErrorMessage;
        public string Content;
        public bool IsError = false;
        public string ErrorCode = "";
    }
}

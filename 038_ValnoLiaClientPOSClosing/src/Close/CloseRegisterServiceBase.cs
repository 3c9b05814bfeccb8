/*
 * Gives close-register services typed access to their owning screen and to that screen's document.
 */
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing.Close
{
    class CloseRegisterServiceBase : ServiceBase
    {
        public CloseRegisterScreen Screen
        {
            // Returns null when the owner is not a CloseRegisterScreen, and Document then throws.
            get { return OwnerControl as CloseRegisterScreen; }
        }

        public CloseRegisterDocument Document
        {
            get { return Screen.Document; }
        }
    }
}

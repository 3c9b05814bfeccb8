/*
 * Gives edit-register services typed access to their owning EditRegisterScreen and its document.
 * Screen is null when the owner is not an EditRegisterScreen, and Document then throws.
 */
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing.Close
{
    class EditRegisterServiceBase : ServiceBase
    {
        public EditRegisterScreen Screen
        {
            get
            {
                return OwnerControl as EditRegisterScreen;
            }
        }
        public EditRegisterDocument Document { get { return Screen.Document; } }
    }
}

using wscommon;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor
    {
        /// <summary>
        /// The user's permission for the given signature in the current store (no message shown).
        /// </summary>
        private Accessible CheckAccess(string signature)
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature);
        }
    }
}

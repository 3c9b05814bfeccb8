/*
 * Internal callback signature that receives one message string and returns nothing.
 */
namespace ValnoLia.Client.PhoneChooser
{
    internal delegate void onResponseFunctionPointer(string message);
}

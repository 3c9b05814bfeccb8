/*
 * Callback signature whose only argument is an ItemDetailForLeftPanel, passed as sender.
 */
namespace ValnoLia.Client.PhoneChooser
{
    public delegate void OnDeleteItem(ItemDetailForLeftPanel sender);
}

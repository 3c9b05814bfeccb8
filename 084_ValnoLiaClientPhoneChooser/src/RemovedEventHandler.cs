/*
 * Callback signature that takes only an integer ID and returns nothing.
 */
namespace ValnoLia.Client.PhoneChooser {
    public delegate void RemovedEventHandler(int ID);
}

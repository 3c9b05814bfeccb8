namespace QUAVIRA.OPOS
{
    /// <summary>
    /// A cash drawer: Open takes the device, CheckHealth tells whether it answers, OpenDrawer
    /// pops the drawer and Close releases the device.
    /// </summary>
    public interface ICashDrawer
    {
        void Open();
        void Close();
        bool CheckHealth();
        void OpenDrawer();
    }
}

// Stand-in for the APG USB cash drawer driver (APGCashDrawer), not the original library:
// a drawer that opens when told to and is closed again by the user or a test.
namespace APGCashDrawer
{
    /// <summary>
    /// One APG USB cash drawer. DrawerStatus is 0 when the drawer is shut, 1 when it is open;
    /// OpenDrawer opens it and returns the new status. The terminal has one drawer: every driver
    /// object reaches the same one.
    /// </summary>
    public class USBQFDNETSUSN
    {
        private static bool _open;

        public int DrawerStatus()
        {
            return _open ? 1 : 0;
        }

        public int OpenDrawer()
        {
            _open = true;
            return DrawerStatus();
        }

        /// <summary>
        /// The cashier pushes the drawer shut (called by a test or the user's side of the program).
        /// </summary>
        public void CloseDrawer()
        {
            _open = false;
        }
    }
}

using System.Windows.Forms;

namespace MelreVex.Manage.Product
{
    /// <summary>
    /// The wait state a product search puts on the application. EndSearch runs on the main
    /// form's thread (it is invoked there) when the search has finished, successfully or not.
    /// </summary>
    internal static class FormLocker
    {
        /// <summary>
        /// Ends the search's wait state: the application's forms drop the wait cursor.
        /// </summary>
        public static void EndSearch()
        {
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}

/*
 * Saves the current document through Manager.SaveList and puts the returned document on the
 * screen. It then runs the SetupSource service to rebind the screen. The default cursor is
 * restored on every path, and every exception is rethrown after it is reported.
 */
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using Exception = System.Exception;
using BaseWirelessException = MelreVex.Wireless.WirelessException;

namespace ValnoLia.Client.PlanOptionCodes
{
    class SaveService : PlanOptionServiceBase
    {
        public override void Invoke()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Screen.SetDocument(Manager.SaveList(Document));
                Services["SetupSource"].Invoke();
                Cursor.Current = Cursors.Default;
            }
            catch (BaseWirelessException we)
            {
                Cursor.Current = Cursors.Default;
                // Wireless errors are shown to the user with their own message; any other
                // exception goes to WorkspaceCore.HandleException.
                MessageBox.Show(Screen, we.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (ex is BaseWirelessException || ex.GetType().IsSubclassOf(typeof(BaseWirelessException)))
                {
                    throw;
                }
                WorkspaceCore.HandleException(ex);
                throw;
            }
        }
    }
}

// Needs DictionarySource and WorkCenterDictionary (099, pending) and ActionManager (072, pending): rename it
// to Workspace.cs when those compile. The full-diagnostics checker finds no error in it.
using MelreVex.Wireless.Client;

using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// The documents workspace as the work-center screens see it: the work centers loaded for the
    /// current session, and the client's actions that their toolbar buttons launch.
    /// </summary>
    public static class Workspace
    {
        /// <summary>
        /// The work centers with their process groups, processes and document types, as loaded into
        /// the dictionaries for the current session.
        /// </summary>
        public static WorkCenterDictionary WorkCenters
        {
            get { return DictionarySource.WorkCenters; }
        }

        /// <summary>
        /// Launches the client action registered under the given ID, as the main menu does. An ID
        /// that names no registered action does nothing.
        /// </summary>
        public static void FireWirelessAction(string actionID)
        {
            ActionManager.Instance.FireAction(actionID);
        }
    }
}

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

        /// <summary>
        /// A session begins (the Coordinator calls it by name at logon and on a change of store):
        /// its dictionaries are loaded anew when first read.
        /// </summary>
        public static void OnLogon(int userID)
        {
            DictionarySource.ThisDictionarySource = null;
        }

        /// <summary>The session ends: the dictionaries loaded for it are dropped.</summary>
        public static void OnLogoff()
        {
            DictionarySource.ThisDictionarySource = null;
        }
    }
}

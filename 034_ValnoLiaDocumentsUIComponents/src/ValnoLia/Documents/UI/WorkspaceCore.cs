using System;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// Shared state and services of the documents workspace (skeleton; members are filled next).
    /// </summary>
    public static class WorkspaceCore
    {
        public static string MessageBoxCaption
        {
            get { throw new NotImplementedException(); }
        }

        public static Form MdiParent
        {
            get { throw new NotImplementedException(); }
        }

        public static Form MainForm
        {
            get { throw new NotImplementedException(); }
        }

        public static bool IsThisCorporateOffice
        {
            get { throw new NotImplementedException(); }
        }

        public static void HandleException(Exception ex)
        {
            throw new NotImplementedException();
        }

        public static object GetConfigurationParameter(string parameterName)
        {
            throw new NotImplementedException();
        }

        public static bool GetConfigurationParameterBool(string parameterName)
        {
            throw new NotImplementedException();
        }

        public static int GetCurrentLoginedStoreID()
        {
            throw new NotImplementedException();
        }

        public static int GetCurrentLoginedUserID()
        {
            throw new NotImplementedException();
        }
    }
}

// Part of WorkspaceCore that needs MelreVex.Wireless.Client.Config.GetConfigurationParameter(string)
// (branch own-config, Config.Environment.cs): rename it to WorkspaceCore.Configuration.cs when that compiles.
// The full-diagnostics checker finds no other error in it.
using System;

using MelreVex.Wireless.Client;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// The members of WorkspaceCore that read the client's configuration (Config).
    /// </summary>
    public static partial class WorkspaceCore
    {
        /// <summary>
        /// The value of a configuration parameter ("Group.Name", e.g. "Sales.TaxOption") for the
        /// current store, terminal and user, as the client's configuration holds it.
        /// </summary>
        public static object GetConfigurationParameter(string parameterName)
        {
            return Config.GetConfigurationParameter(parameterName);
        }

        /// <summary>
        /// A configuration parameter read as a flag. A missing value is false; text values must
        /// be "True" or "False".
        /// </summary>
        public static bool GetConfigurationParameterBool(string parameterName)
        {
            return Convert.ToBoolean(GetConfigurationParameter(parameterName));
        }
    }
}

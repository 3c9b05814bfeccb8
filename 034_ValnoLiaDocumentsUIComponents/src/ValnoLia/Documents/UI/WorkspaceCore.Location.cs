// Part of WorkspaceCore that needs DictionarySource (099, pending), MelreVex.Wireless.Business.LocationItem
// and LocationClassType (missing) and WorkspaceCore.Client.cs: rename it to WorkspaceCore.Location.cs when
// those compile. The full-diagnostics checker finds no other error in it.
using MelreVex.Wireless.Business;

using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// The members of WorkspaceCore that read the signed-in store from the "Locations" dictionary.
    /// </summary>
    public static partial class WorkspaceCore
    {
        /// <summary>
        /// True when the store the user is signed in to is classed as a corporate office. An
        /// unknown location is no office.
        /// </summary>
        public static bool IsThisCorporateOffice
        {
            get
            {
                LocationItem location = DictionarySource.LookupDictionaryObject("Locations", GetCurrentLoginedStoreID(), false) as LocationItem;
                return location != null
                    && (location.LocationClassID & LocationClassType.CorporateOffice) == LocationClassType.CorporateOffice;
            }
        }
    }
}

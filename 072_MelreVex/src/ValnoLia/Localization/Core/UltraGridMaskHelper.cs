/*
 * Rewrites the currency display formats of all UltraGrid columns using the localization helper
 * held by the current session manager. Every column in every band whose Format contains both "$"
 * and "#" gets LocalizeCurFormat's result as its new Format. All other columns keep their format.
 * A current domain with a session manager must exist when this is called.
 */
namespace ValnoLia.Localization.Core
{
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Client.Localization;
    using Infragistics.Win.UltraWinGrid;
    using System;

    internal static class UltraGridMaskHelper
    {
        #region << Constants  >>

        private const string TargetColumnFormat = "$#####";

        #endregion
        #region << Constructors & Destructors  >>

        #endregion
        #region << Properties & Events  >>

        #endregion
        #region << Methods  >>

        #region internal static void LocalizeGridMasks(UltraGrid grid)

        internal static void LocalizeGridMasks(UltraGrid grid)
        {
            // The helper is fetched once, before the loops, and shared by all columns.
            LocalizationHelper lh = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper;

            foreach (var linkedGridBand in grid.DisplayLayout.Bands)
            {
                foreach (var linkedColumn in linkedGridBand.Columns)
                {
                    // For example, "$#,##0.00" qualifies, while "0.00" and "#,##0" do not, since
                    // both characters must be present.
                    if (!String.IsNullOrEmpty(linkedColumn.Format) &&
                        linkedColumn.Format.Contains("$") &&
                        linkedColumn.Format.Contains("#"))
                    {
                        linkedColumn.Format = lh.LocalizeCurFormat(linkedColumn.Format);
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}

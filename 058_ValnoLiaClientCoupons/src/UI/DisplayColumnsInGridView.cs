using System;

namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    /// Called when having a GridView inside control, will return the visible columns name of the grid.
    /// </summary>
    /// <param name="index">The Column Index Changed</param>
    /// <param name="visible">The Column Visibility Changed</param>
    public delegate void ColumnVisibleChangedDelegate(int index, bool visible);
}

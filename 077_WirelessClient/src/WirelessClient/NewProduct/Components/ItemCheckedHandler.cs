using System;

namespace WirelessClient.NewProduct.Components
{
    /// <summary>
    /// Handles the check or uncheck of an item in a feature selector.
    /// </summary>
    public delegate void ItemCheckedHandler(object sender, EventArgs e);
}

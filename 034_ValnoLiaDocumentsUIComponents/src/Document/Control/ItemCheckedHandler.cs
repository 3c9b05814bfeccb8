/*
 * Event handler signature with a sender and plain EventArgs, returning nothing.
 */
namespace ValnoLia.Documents.UI.Components.Document.Control
{
    using System;

    public delegate void ItemCheckedHandler(object sender, EventArgs e);
}

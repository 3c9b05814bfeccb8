/*
 * Bindable list of undefined products for one WirelessDocument, marked as a child. Each
 * InvUndefinedProduct reads its Document property by reflection to find the document it marks
 * dirty.
 */
using System;
using System.ComponentModel;
using ValnoLia.Document.Base;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    public class InvUndefinedProducts : BusinessListBase<InvUndefinedProducts, InvUndefinedProduct>
    {
        private WirelessDocument _document;

        private InvUndefinedProducts()
        {
            // Leaves the document unset, so items in a list built this way resolve no document.
            _document = null;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
            MarkAsChild();
        }

        public InvUndefinedProducts(WirelessDocument doc)
        {
            // The document is fixed here, since Document has no setter.
            _document = doc;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
            MarkAsChild();
        }

        [Browsable(false)]
        public WirelessDocument Document
        {
            get
            {
                return _document;
            }
        }
    }
}

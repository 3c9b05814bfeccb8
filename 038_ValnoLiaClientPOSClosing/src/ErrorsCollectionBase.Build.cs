using System;
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing
{
    partial class ErrorsCollectionBase
    {
        /// <summary>
        /// Fills the list with the errors found on the host; the constructor calls it. A collection
        /// must override it, or constructing the collection throws.
        /// </summary>
        public virtual void BuildCollection(Control host)
        {
            throw new NotImplementedException();
        }
    }
}

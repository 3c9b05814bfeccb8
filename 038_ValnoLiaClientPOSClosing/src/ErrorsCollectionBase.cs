/*
 * Bindable list of validation errors for a host control, filled by BuildCollection at
 * construction. The protected AddError overloads add either a plain error or a table error that
 * points at a grid row object and a cell key.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ValnoLia.Client.POSClosing
{
    partial class ErrorsCollectionBase : BindingList<ErrorInfo>
    {
        public ErrorsCollectionBase(Control host)
        {
            if (host == null)
                throw new ArgumentNullException("Proper host must be provided!");

            BuildCollection(host);
        }

        /// <summary>
        /// True as soon as one error has been added; an empty list means the host has no errors.
        /// </summary>
        public bool HasErrors()
        {
            return Count > 0;
        }

        
        protected void AddError(Control control, string msg)
        {
            Add(new ErrorInfo(control, msg));
        }

        protected void AddError(Control control, string msg, object listobject, string key)
        {
            TableErrorInfo ei = new TableErrorInfo();
            ei.Control = control;
            ei.Msg = msg;
            ei.ListObject = listobject;
            ei.CellIndex = key;

            Add(ei);
        }

        public void ShowAndHighlightErrors(Control parent)
        {
        }
    }
}

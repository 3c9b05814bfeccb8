/*
 * Finds the HTML element the user is working on in a DHTML editing control by reading the DOM
 * selection of the wrapped editor. The editor reference is set at construction and a null one is
 * rejected.
 */
using System;

using mshtml;
using AxDHTMLEDLib;

using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor
{
	internal partial class DHTMLHelper
	{
        private readonly AxDHTMLEdit _editor;

        /// <summary>
        /// Evaluate selected contol
        /// </summary>
        /// <returns>If success HTML element, otherwise <c>null</c></returns>
        public IHTMLElement GetSelectedObject()
        {
            // If no selection, then get the container that has keyboard focus
            try
            {
                // The selection type is matched case-insensitively; any type other than none, text
                // or control gives null.
                switch (_editor.DOM.selection.type.ToLower())
                {
                    case "none":
                    case "text":
                        IHTMLTxtRange range = _editor.DOM.selection.createRange() as IHTMLTxtRange;
                        // Collapsing to the start makes the parent the element that holds the
                        // caret or the first point of the selection.
                        range.collapse(true);
                        return range.parentElement();

                    case "control":
                        return (_editor.DOM.selection.createRange() as IHTMLControlRange).commonParentElement();

                    default:
                        return null;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure here, such as a COM error or a failed cast, is reported and turned
                // into a null result rather than thrown.
                WorkspaceCore.HandleException(ex);
                return null;
            }
        }

        public DHTMLHelper(AxDHTMLEdit editor)
		{
            if (editor == null)
            {
                throw new ArgumentNullException("editor reference must be valid non-null reference.");
            }

			_editor = editor;
		}
	}
}

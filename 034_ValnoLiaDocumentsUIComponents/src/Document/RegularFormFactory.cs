/*
 * Creates document objects from a Type and shows each in a WirelessDocumentSimpleForm, as a
 * modeless window, a modal dialog or a semi-modal dialog over a ModalForm parent.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document
{
	public class RegularFormFactory
	{
        public static Object CreateDocument(Type DocumentType)
        {
            // Builds the object from the type's full name through its parameterless constructor.
            // Assembly.CreateInstance returns null if the name isn't found.
            return DocumentType.Assembly.CreateInstance(DocumentType.FullName);
        }

		public static void ShowForm(Type DocumentType, out Object Document)
		{
			Document = DocumentType.Assembly.CreateInstance(DocumentType.FullName);
			WirelessDocumentSimpleForm wdForm = new WirelessDocumentSimpleForm(Document);
			// Modeless: the form is not disposed here and stays open after the call returns.
			wdForm.Show();
		}

		public static DialogResult ShowDialog(Type DocumentType, out Object Document, Form ParentForm)
		{
			Document = DocumentType.Assembly.CreateInstance(DocumentType.FullName);

            Form wdForm = new WirelessDocumentSimpleForm(Document);
            wdForm.MdiParent = null;
			DialogResult result = wdForm.ShowDialog(ParentForm);
			// A form shown with ShowDialog is only hidden on close, so it is disposed here after
			// its result is read.
			wdForm.Dispose();
			return result;
		}
        public static DialogResult ShowSemiModalDialog(Type DocumentType, out Object Document, Form ParentForm)
        {
            Document = CreateDocument(DocumentType);

            var form = new WirelessDocumentSimpleForm(Document) { MdiParent = null };

            // If ParentForm is not a ModalForm, the as cast passes null.
            return form.DoSemiModal(ParentForm as MelreVex.Wireless.Client.Common.Forms.ModalForm);
        }

        // Caso o document seja criado antes de abrir o form
        public static DialogResult ShowSemiModalDialog(ref Object Document, Form ParentForm)
        {
            var form = new WirelessDocumentSimpleForm(Document);
            form.MdiParent = null;

            // Se a janela do Parent for fechada, a janela quem é mostra também é fechada 
            FormClosingEventHandler closeHandler = (s, e) => form.Close();
            // The handler holds a reference to the child form, so it is removed once DoSemiModal
            // returns.
            ParentForm.FormClosing += closeHandler;
            // Mostra todas as janelas mode modal
            var result = form.DoSemiModal(ParentForm as MelreVex.Wireless.Client.Common.Forms.ModalForm);
            
            // Remove o close event
            ParentForm.FormClosing -= closeHandler;
            return result;
        }

        /// <summary>
        /// Same as the typed ShowDialog, but it shows a document the caller already created.
        /// </summary>
        public static DialogResult ShowDialog(ref Object Document, Form ParentForm)
        {
            Form wdForm = new WirelessDocumentSimpleForm(Document);
            wdForm.MdiParent = null;
            DialogResult result = wdForm.ShowDialog(ParentForm);
            wdForm.Dispose();
            return result;
        }
    }
}

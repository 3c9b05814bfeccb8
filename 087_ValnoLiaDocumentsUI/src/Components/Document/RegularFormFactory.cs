using System;
using System.Collections.Generic;
using Docs = ValnoLia.Documents;

using System.Windows.Forms;
using MelreVex.Wireless.Client.Common.Forms;
using ValnoLia.Documents.UI.Components.Document;
using DocInterface = ValnoLia.Document.Base ;
using BaseDoc = ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document
{
	/// <summary>
	/// Represents a factory for regular forms when the CardForm is not used.
	/// </summary>
	public class RegularFormFactory
	{
		/// <summary>
		/// Registry shared by every form this factory opens, mapping a document type to its viewer
		/// type. Filled only through AddViewer and copied into each new form's container before the
		/// document is set.
		/// </summary>
		private static Dictionary<Type, Type> _allowedTypes =
			new Dictionary<Type, Type>();

		/// <summary>
		/// Creates the document class instance in the "raw" form without
		/// showing any form.
		/// </summary>
		/// <param name="DocumentType">Specifies the document type.</param>
		/// <returns>Created document instance.</returns>
		public static Object CreateDocument(Type DocumentType)
		{
			// Builds the instance by full name through the type's own assembly, so the type needs
			// a public parameterless constructor.
			return DocumentType.Assembly.CreateInstance(DocumentType.FullName);
		}

		/// <summary>
		/// Shows a common document form (generic form).
		/// </summary>
		/// <param name="DocumentType">Specifies the document type.</param>
		/// <param name="Document">Returns created document.</param>
		public static void ShowForm(
			Type DocumentType,
			out Object Document)
		{

			Document = DocumentType.Assembly.CreateInstance(DocumentType.FullName);

	
			DocumentSimpleForm theForm = new DocumentSimpleForm();

			// Viewers must be registered on the container before SetDocument, because loading the
			// document is what picks the viewer for its type.
			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}

			theForm.SetDocument(Document);

			theForm.Show();
		}

		/// <summary>
		/// Shows a common document form (generic form).
		/// </summary>
		/// <param name="Document">Specifies created document.</param>
		public static void ShowForm(ref Object Document)
		{
			DocumentSimpleForm theForm = new DocumentSimpleForm();

			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}

			theForm.SetDocument(Document);

			theForm.Show();
		}

		/// <summary>
		/// Shows the document form as dialog form. 
		/// </summary>
		/// <param name="DocumentType">Specifies the document type.</param>
		/// <param name="Document">Returns created document.</param>
		/// <param name="ParentForm">The parental form.</param>
		/// <returns>Returns <see cref="DialogResult"/> of ShowDialog.</returns>
		public static DialogResult ShowDialog(
			Type DocumentType,
			out Object Document,
			Form ParentForm)
		{
			Document = DocumentType.Assembly.CreateInstance(DocumentType.FullName);

			DocumentSimpleForm theForm = new DocumentSimpleForm();


			// A form with an MDI parent cannot be shown modally, so the parent link is cleared
			// before ShowDialog.
			theForm.MdiParent = null;

			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}
			
			theForm.SetDocument(Document);

			using (theForm)
			{
				return theForm.ShowDialog(ParentForm);
			}
		}

		/// <summary>
		/// Shows the document form as dialog form. 
		/// </summary>
		/// <param name="DocumentType">Specifies the document type.</param>
		/// <param name="Document">Returns created document.</param>
		/// <param name="ParentForm">The parental form.</param>
		/// <returns>Returns <see cref="DialogResult"/> of ShowDialog.</returns>
		public static DialogResult ShowSemiModalDialog(
			Type DocumentType,
			out Object Document,
			Form ParentForm)
		{
			Document = CreateDocument(DocumentType);

			DocumentSimpleForm theForm = new DocumentSimpleForm();


			theForm.MdiParent = null;

			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}

			theForm.SetDocument(Document);

			// Semi-modal display is used only when a non-modal parent exists. A modal parent or a
			// null parent falls back to a true modal dialog.
			if (ParentForm != null && !ParentForm.Modal)
			{
				// The "as" cast gives null when the parent is not a ModalForm, and that null is
				// passed on to DoSemiModal unchanged.
				return theForm.DoSemiModal(ParentForm as ModalForm);
			}

			// This call takes no owner, unlike ShowDialog(ParentForm) in the plain dialog
			// overloads.
			using (theForm)
			{
				return theForm.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the document form as dialog form. 
		/// </summary>
		/// <param name="Document">Specifies created document.</param>
		/// <param name="ParentForm">The parental form.</param>
		/// <returns>Returns <see cref="DialogResult"/> of ShowDialog.</returns>
		public static DialogResult ShowSemiModalDialog(
			ref Object Document,
			Form ParentForm)
		{
			DocumentSimpleForm theForm = new DocumentSimpleForm();


			theForm.MdiParent = null;

			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}

			theForm.SetDocument(Document);

			if (ParentForm != null && !ParentForm.Modal)
			{
				return theForm.DoSemiModal(ParentForm as ModalForm);
			}


			using (theForm)
			{
				return theForm.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the document form as dialog form. 
		/// </summary>
		/// <param name="Document">Specifies created document.</param>
		/// <param name="ParentForm">The parental form.</param>
		/// <returns>Returns <see cref="DialogResult"/> of ShowDialog.</returns>
		public static DialogResult ShowDialog(
			ref Object Document,
			Form ParentForm)
		{
			DocumentSimpleForm theForm = new DocumentSimpleForm();

			theForm.MdiParent = null;

			foreach (KeyValuePair<Type, Type> kvp in _allowedTypes)
			{
				theForm.ContainerControl.AddViewer(kvp.Key, kvp.Value);
			}

			theForm.SetDocument(Document);

			using (theForm)
			{
				return theForm.ShowDialog(ParentForm);
			}
		}
		/// <summary>
		/// Registers the viewer to use for a document type. The registry is static, so this applies
		/// to every form opened afterwards.
		/// </summary>
		public static void AddViewer(Type documentType, Type viewerType)
		{
			if (documentType == null)
			{
				throw new ArgumentNullException("documentType msut be valid non-null type reference");
			}
			if (viewerType == null)
			{
				throw new ArgumentNullException("viewerType msut be valid non-null type reference");
			}
			// IsSubclassOf is false for ViewerBase itself, so only derived viewer types pass this
			// check.
			if (!viewerType.IsSubclassOf(typeof(BaseDoc.ViewerBase)))
			{
				throw new ArrayTypeMismatchException("viewerType must be inherited from ValnoLia.Documents.UI.Core.ViewerBase");
			}

			// Dictionary.Add throws ArgumentException if the document type is already registered.
			// A viewer cannot be replaced once set.
			_allowedTypes.Add(documentType, viewerType);
		}
	}
}

/*
 * Shared base for template editor controls. It holds the TemplateDocument being edited and gives
 * derived editors FireOnLoaded and FireOnError to report load outcomes through DocumentLoaded and
 * CriticalErrorOccured.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Localization;

namespace ValnoLia.Client.CRM.TemplateEditor
{
	internal partial class TemplateEditorControlBase : LocalizationUserControlBase, ITemplateEditor
	{
		#region Private Fields

		TemplateDocument _document;

		#endregion

		#region Constructors

		public TemplateEditorControlBase()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Properties

		public TemplateDocument Document 
		{
			get { return _document; }
			set { _document = value; }		
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Load, import, save and validate throw NotSupportedException unless a derived editor
		/// overrides them.
		/// </summary>
		public virtual void OnLoadDocument() 
		{
			throw new NotSupportedException();
		}

		public virtual void OnImportExternalFile()
		{
			throw new NotSupportedException();
		}

		public virtual void OnSaveDocument()
		{
			throw new NotSupportedException();
		}

		public virtual bool OnValidate()
		{
			throw new NotSupportedException();
		}

		#region Events

		public event EventHandler DocumentLoaded;

		public event EventHandler CriticalErrorOccured;
		
		#endregion

		/// <summary>
		/// The initialize and uninitialize hooks do nothing by default, so overriding them is
		/// optional.
		/// </summary>
		public virtual void OnInitialize()
		{
		}

		public virtual void OnUninitilize()
		{
		}
		#endregion

		#region Protected Methods

		protected void FireOnLoaded() 
		{
			// Events with no subscribers are skipped instead of throwing.
			if (DocumentLoaded != null) {
				DocumentLoaded(this, EventArgs.Empty);
			}
		}

		protected void FireOnError()
		{
			if (CriticalErrorOccured != null) {
				CriticalErrorOccured(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}

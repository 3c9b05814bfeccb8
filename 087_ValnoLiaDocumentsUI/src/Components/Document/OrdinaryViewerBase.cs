/*
 * Base for viewers whose OK, Cancel and Ignore gestures each set the enclosing form's DialogResult
 * and then ask the container control to close its parent form. Outside design mode, loading calls
 * the OnInitViewer hook for subclasses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Docs = ValnoLia.Documents;
using BaseDoc = ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document
{
	/// <summary>
	/// Represents an ordinary (with OK, Cancel buttons) bindable Document viewer.
	/// </summary>
	public class OrdinaryViewerBase : BaseDoc.ViewerBase		
	{
		/// <summary>
		/// Never assigned here, so the base GetViewerData returns null unless overridden.
		/// </summary>
		private Object viewerData = null;

		public OrdinaryViewerBase()
			: base()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OrdinaryViewerBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "OrdinaryViewerBase";
			this.Load += new System.EventHandler(this.OrdinaryViewerBase_Load);
			this.ResumeLayout(false);
		}

		#region gestures
		public virtual void OnOK()
		{
			FindForm().DialogResult = DialogResult.OK;
			ContainerControl.CloseParentalForm(true);
		}
		public virtual void OnCancel()
		{
			FindForm().DialogResult = DialogResult.Cancel;
			ContainerControl.CloseParentalForm(true);
		}
		public virtual void OnIgnore()
		{
			FindForm().DialogResult = DialogResult.Ignore;
			ContainerControl.CloseParentalForm(true);
		}
		#endregion

		#region virtual methods

		public virtual object GetViewerData()
		{
			return viewerData;
		}

		#endregion

		#region properties
		[Browsable(false)]
		public BaseDoc.FormBase Form
		{
			get
			{
				return base.Form as BaseDoc.FormBase;
			}
		}

		#endregion

		protected void RefreshBindings()
		{
			try
			{
				// Suspending and resuming the document's property manager makes bound controls
				// re-read their values; any failure is ignored.
				PropertyManager mgr = (PropertyManager)BindingContext[Document];
				mgr.SuspendBinding();
				mgr.ResumeBinding();
			}
			catch
			{ }
		}

		protected virtual void OnInitViewer()
		{
		}

		private void OrdinaryViewerBase_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			OnInitViewer();
		}
	}
}

/*
 * Base class for document viewers: it closes the parent form on OK or Cancel and gives subclasses
 * an OnInitViewer hook that runs at load time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document
{
	public class OrdinaryViewerBase : ViewerBase
	{
		private object viewerData;

		public OrdinaryViewerBase()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			//
			// OrdinaryViewerBase
			//
			base.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Name = "OrdinaryViewerBase";
			base.Load += new EventHandler(this.OrdinaryViewerBase_Load);
			base.ResumeLayout(false);
		}
		#endregion

		public virtual void OnOK()
		{
			// OK and Cancel both close the parent form with the same argument; subclasses override
			// these to tell them apart.
			ContainerControl.CloseParentalForm(true);
		}

		public virtual void OnCancel()
		{
			ContainerControl.CloseParentalForm(true);
		}

		public virtual object GetViewerData()
		{
			return viewerData;
		}

		[Browsable(false)]
		public FormBase Form
		{
			// Returns null when the hosting form is not a FormBase.
			get { return base.Form as FormBase; }
		}

		protected void RefreshBindings()
		{
			try
			{
				// Suspending and resuming the binding makes bound controls re-read the Document.
				// The cast fails when Document is bound as a list, because that gives a
				// CurrencyManager, and such errors are swallowed.
				PropertyManager mgr = (PropertyManager)BindingContext[Document];
                mgr.SuspendBinding();
                mgr.ResumeBinding();
			}
			catch
			{ }
		}

		protected virtual void OnInitViewer()
		{ }

		private void OrdinaryViewerBase_Load(object sender, EventArgs e)
		{
			// Skipping in design mode keeps subclass start-up logic out of the Visual Studio
			// designer.
			if (this.DesignMode)
				return;

			OnInitViewer();
		}
	}
}

using System;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Dictionaries;
using wscommon;

namespace ValnoLia.Documents.UI.Components.Document
{

	/// <summary>
	/// Represents a simple form which can be loaded in a form factor (no menu, no status bar, etc.).
	/// </summary>
	/// <remarks>
	/// <p>Content
	/// is displayed through a controller of type <see cref="Core.ContainerBase">ContainerBase</see> which is associated
	/// with a viewer of type <see cref="WirelessDocumentViewerBase">wireless document viewer</see> and initialized
	/// with a document of type <see cref="ValnoLia.Documents.WirelessDocument">WirelessDocument</see>.
	/// </p>
	/// </remarks>
	public sealed class WirelessDocumentSimpleForm : FormBase
	{

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks>
		/// <p>Instantiates a standard wireless document simple form.</p>
		/// </remarks>
		public WirelessDocumentSimpleForm() : base()
		{
			// Required for Designer support.
			InitializeComponent();

			// Resize Form
			this.MinimumSize = new Size(this.MinimumSize.Width + 380, this.MinimumSize.Height);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TheDocument">Wireless document to load.</param>
		/// <exception cref="System.ArgumentNullException">If the document to load is null, or otherwise 
		/// is not of a type accepted by the current process.</exception>
		public WirelessDocumentSimpleForm(object TheDocument) : this()
		{
			if (DesignMode) return;

			// Load Document
			this.documentContainer.LoadDocument(TheDocument, string.Empty);
			if (this.documentContainer.IsCancelled)
			{
				this.Close();
				return;
			}

			
            RelocateForm();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TheDocument">Wireless document to load.</param>
		/// <exception cref="System.ArgumentNullException">If the document to load is null, or otherwise 
		/// is not of a type accepted by the current process.</exception>
		public WirelessDocumentSimpleForm(WirelessDocument TheDocument) : this()
		{
			if (DesignMode) return;

			// Load Document
			this.documentContainer.LoadDocument(TheDocument, string.Empty);

            if (this.documentContainer.IsCancelled)
            {
                this.Close();
                return;
            }
			
			RelocateForm();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TheDocument">Wireless document to load.</param>
		/// <param name="DocType">Document type to load data.</param>
		/// <exception cref="System.ArgumentNullException">If the document to load is null, or otherwise 
		/// is not of a type accepted by the current process.</exception>
        public WirelessDocumentSimpleForm(WirelessDocument TheDocument, DocumentType DocType, string lockedStores) : this()
		{
			if (DesignMode) return;

			// Load Document
            this.documentContainer.LoadDocument(TheDocument, lockedStores);
			if (this.documentContainer.IsCancelled)
			{
				this.Close();
				return;
			}

			// Init Viewer
            ((WirelessDocumentViewerBase)this.documentContainer.Viewer).InitViewer(DocType);

            RelocateForm();
		}

		#endregion
		
		#region Methods
		protected override void RelocateForm()
		{
			//RELOCATE
            if (this.documentContainer.Viewer.MinimumSize.Width != 0 && this.documentContainer.Viewer.MinimumSize.Height != 0)
            {
                this.Size = new Size(
                    this.documentContainer.Viewer.MinimumSize.Width + SystemInformation.BorderSize.Width * 2 + 30,

                    this.documentContainer.Viewer.MinimumSize.Height + SystemInformation.BorderSize.Height + SystemInformation.CaptionHeight + 20
                );
                this.MinimumSize = this.Size;
                this.StartPosition = FormStartPosition.CenterScreen;
            }

			base.RelocateForm();
		}
		#endregion

		#region Common Properties
		/// <summary>
		/// Associated wireless document.
		/// </summary>
		public WirelessDocument Document
		{
			get
			{
				return this.documentContainer.Document as WirelessDocument;
			}
		} 

		public void SetDocument(object Document)
		{

			if (this.documentContainer.Document != null)
				throw new System.InvalidOperationException("Document is already assigned!");

			//Load Document
			this.documentContainer.LoadDocument(Document, string.Empty);
			if (this.documentContainer.IsCancelled) 
			{
				this.Close();
				return;
			}

			RelocateForm();
			this.documentContainer.Visible = true;
		}

        public WirelessDocumentContainer ContainerControl
        {
            get { return this.documentContainer; }
        }
		#endregion Common Properties

		#region Event handlers

		public override bool TryCloseForm() {
			if (this.documentContainer.Document is WirelessDocument)
			{
				WirelessDocumentViewerBase viewer = this.documentContainer.Viewer as WirelessDocumentViewerBase;
				viewer.OnBeforeExit();

				if (this.Document.IsDirty && this.documentContainer.Visible)
				{
					BringToFront();

					WirelessDocument document = this.documentContainer.Viewer.Document as WirelessDocument;

					bool postDocumentEnabled = document.DocumentStatusID == 1 ? document.TotalQuantity > 0 : document.IsSavable;
					bool saveDocumentEnabled = !viewer.ReadOnly && (viewer.IsDraft || document.IsNew) && document.IsValid 
						&& !(document is PurchaseOrderBilling);  // can't save/ create a billing doc without a PO

					postDocumentEnabled = postDocumentEnabled && viewer.IsAccessAllowed(document.IsPosted ? "Modify Document" : "Post") == Accessible.Allow;
					var toolbarbuttons = viewer.GetToolbarButtons();
					if (toolbarbuttons.Contains("Post"))
						postDocumentEnabled = postDocumentEnabled && viewer.IsToolEnable("Post");

					saveDocumentEnabled = saveDocumentEnabled && viewer.IsAccessAllowed(document.IsNew ? "Save" : "Modify Draft") == Accessible.Allow;
					if (toolbarbuttons.Contains("Save"))
						saveDocumentEnabled = saveDocumentEnabled && viewer.IsToolEnable("Save");

					if (!postDocumentEnabled && !saveDocumentEnabled)
					{
						this.DialogResult = DialogResult.OK;
						return true;
					}
					var ConfirmationForm = new Forms.SaveConfirmationForm(postDocumentEnabled, saveDocumentEnabled);
					try
					{
						switch (ConfirmationForm.ShowDialog(this))
						{
							case DialogResult.OK:
								((WirelessDocumentViewerBase)this.documentContainer.Viewer).Post(true, false, false);
								this.DialogResult = DialogResult.OK;
								return true;
							case DialogResult.Yes:
								((WirelessDocumentViewerBase)this.documentContainer.Viewer).Save(true);
								this.DialogResult = DialogResult.OK;
								return true;
							case DialogResult.No:
								this.DialogResult = DialogResult.Cancel;
								((WirelessDocumentViewerBase)this.documentContainer.Viewer).OnExit(false);
								return true;
							case DialogResult.Cancel:
								this.DialogResult = DialogResult.Cancel;
								return false;
							default:
								if (!this.Document.IsDirty)
								{
									this.DialogResult = DialogResult.Cancel;
									return true;
								}
								break;
						}
					}
					catch
					{ 
						return false;
					}
					finally
					{
						ConfirmationForm.Dispose();
					}
				}
			}

			return base.TryCloseForm();
        }

        public override void LowClose()
        {
            this.FormClosing -= WirelessDocumentSimpleForm_FormClosing;
            base.LowClose();
        }

        #endregion

        private void WirelessDocumentSimpleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !TryCloseForm();
        }

        /// <summary>
		/// Event handler invoked when the user clicks on the Close button located inside the template document.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event parameter.</param>
		private void documentContainer_CloseParentalFormRequested(object sender, EventArgs e)
		{
			this.Close();
		}
		
			
		private void documentContainer_SetTitleParentalFormRequested(object sender, EventArgs e)
		{
			this.Text = (string)sender;
		}

		private void documentContainer_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;

		}
		
		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private WirelessDocumentContainer documentContainer;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.documentContainer = new ValnoLia.Documents.UI.Components.Document.WirelessDocumentContainer();
			this.SuspendLayout();
			// 
			// documentContainer
			// 
			this.documentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentContainer.Location = new System.Drawing.Point(0, 0);
			this.documentContainer.Name = "documentContainer";
			this.documentContainer.Size = new System.Drawing.Size(727, 450);
			this.documentContainer.TabIndex = 0;
			this.documentContainer.Load += new System.EventHandler(this.documentContainer_Load);
			this.documentContainer.SetTitleParentalFormRequested += new System.EventHandler(this.documentContainer_SetTitleParentalFormRequested);
			this.documentContainer.CloseParentalFormRequested += new System.EventHandler(this.documentContainer_CloseParentalFormRequested);
			// 
			// WirelessDocumentSimpleForm
			// 
			this.ClientSize = new System.Drawing.Size(727, 450);
			this.MinimumSize = new System.Drawing.Size(727, 450);
			this.Controls.Add(this.documentContainer);
			this.Name = "WirelessDocumentSimpleForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Wireless Document Editor Form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WirelessDocumentSimpleForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;
using Docs = ValnoLia.Documents;
using BaseDoc = ValnoLia.Documents.UI.Core;
using Infra = Infragistics.Win;

namespace ValnoLia.Documents.UI.Components.Document
{
	/// <summary>
	/// Represents a simple document form as parent for DocumentContainer.
	/// </summary>
	public sealed class DocumentSimpleForm : BaseDoc.FormBase
	{
		private System.ComponentModel.IContainer components;
		private SimpleDocumentContainer documentContainer;
		
		public DocumentSimpleForm()
		{
			InitializeComponent();

			if (DesignMode)
			{
				return;
			}

			this.FormClosed +=
				new FormClosedEventHandler( DocumentSimpleForm_FormClosed);
		}

		private void DocumentSimpleForm_FormClosed(object sender, 
			FormClosedEventArgs e)
		{
		}
		
		public DocumentSimpleForm( Object TheDocument ) : this()
		{
			if (DesignMode)
			{
				return;
			}

			// Same load sequence as SetDocument, but run from the constructor and without the
			// Document-already-assigned check.
			documentContainer.LoadDocument( TheDocument, string.Empty);
			if (documentContainer.IsCancelled)
			{
				Close();
				return;
			}
			RelocateForm();
		}

		// Is there enough space for the document editor or should resize or relocate
		// the document editor?
		protected override void RelocateForm()
		{
			// The form is resized only when the viewer declares both a minimum width and a minimum
			// height. Otherwise the designer size of 727x465 is kept.
			if (documentContainer.Viewer.MinimumSize.Width != 0)
			{
				if (documentContainer.Viewer.MinimumSize.Height != 0)
				{
					// The added margin covers the borders, the caption and some padding. For
					// example, a 400x300 viewer minimum with a 1x1 border and a 23 caption gives a
					// form of 432x339.
					this.Size = new Size(
						documentContainer.Viewer.MinimumSize.Width + SystemInformation.BorderSize.Width * 2 + 30,
						documentContainer.Viewer.MinimumSize.Height + SystemInformation.BorderSize.Height + SystemInformation.CaptionHeight + 15);
					// The computed size also becomes the minimum, so the user cannot shrink the
					// form below what the viewer needs.
					this.MinimumSize = this.Size;
					this.StartPosition = FormStartPosition.CenterScreen;
				}
			}

			base.RelocateForm();
		}


		public Object Document
		{
			get
			{
				return documentContainer.Document;
			}
		}

		public void SetDocument( Object Document )
		{
			// A form holds exactly one document, so each factory call creates a new form.
			if( documentContainer.Document != null )
				throw new InvalidOperationException( "Document is already assigned!" );

			documentContainer.LoadDocument( Document, string.Empty);
			// If the container reports the load as cancelled, the form is closed and neither
			// relocation nor showing the container runs afterwards.
			if (documentContainer.IsCancelled)
			{
				Close();
				return;
			}
			RelocateForm();

			documentContainer.Visible = true;
		}

		public SimpleDocumentContainer ContainerControl
		{
			get
			{
				return documentContainer;
			}
		}

		/// <summary>
		/// Quiery if the form can be closed.
		/// </summary>
		/// <returns>Returns true if form can be closed.</returns>
		public override bool TryCloseForm()
		{
			return base.TryCloseForm();
		}

		/// <summary>
		/// Removing the closing handler skips the TryCloseForm check, so the close that follows
		/// cannot be vetoed.
		/// </summary>
		public override void LowClose()
		{
			FormClosing -= 
				new FormClosingEventHandler(DocumentSimpleForm_FormClosing);

			base.LowClose();
		}

		private void documentContainer_CloseParentalFormRequested(object sender, EventArgs e)
		{
			Close();
		}
		private void documentContainer_SetTitleParentalFormRequested(object sender, EventArgs e)
		{
			Text = (string) sender;
		}

		private void documentContainer_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
		}

		private void DocumentSimpleForm_FormClosing(object sender, 
			FormClosingEventArgs e)
		{
			// Closing is cancelled when TryCloseForm returns false.
			e.Cancel = !TryCloseForm();
		}

		protected override bool ProcessCmdKey(
			ref Message msg, 
			Keys keyData)
		{
			// F12 grows the form by 16 pixels on each side, but only while its top-left corner is
			// still on screen.
			if (keyData == Keys.F12)
			{
				if( Top > 0 && Left > 0 )
				{
					Top = Top - 16;
					Left = Left - 16;
					Width += 32;
					Height += 32;
				}
			}
			if (keyData == Keys.F11)
			{
				// F11 shrinks the form by 16 pixels on each side while both dimensions are still
				// more than 32 over the minimum.
				if( MinimumSize.Width < Width - 32 &&
					MinimumSize.Height < Height - 32 )
				{
					Top = Top + 16;
					Left = Left + 16;
					Width -= 32;
					Height -= 32;
				}
			}
			// Every key, including F11 and F12, is then passed on to normal processing.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.documentContainer = new ValnoLia.Documents.UI.Components.Document.SimpleDocumentContainer();
			this.SuspendLayout();
			// 
			// documentContainer
			// 
			this.documentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentContainer.Location = new System.Drawing.Point(0, 0);
			this.documentContainer.Name = "documentContainer";
			this.documentContainer.Size = new System.Drawing.Size(727, 465);
			this.documentContainer.TabIndex = 0;
			this.documentContainer.Load += new System.EventHandler(this.documentContainer_Load);
			this.documentContainer.SetTitleParentalFormRequested += new System.EventHandler(this.documentContainer_SetTitleParentalFormRequested);
			this.documentContainer.CloseParentalFormRequested += new System.EventHandler(this.documentContainer_CloseParentalFormRequested);
			// 
			// DocumentSimpleForm
			// 
			this.ClientSize = new System.Drawing.Size(727, 465);
			this.Controls.Add(this.documentContainer);
			this.Name = "DocumentSimpleForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Wireless Document Editor Form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentSimpleForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

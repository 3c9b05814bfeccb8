/*
 * A control with an OK button, a Cancel button and an etched rule along its top edge, which passes
 * the two gestures on to its document viewer. On load it makes the buttons the host form's accept
 * and cancel buttons, so Enter and Escape press them. Each click sets the viewer form's
 * DialogResult and then calls the viewer's OnOK or OnCancel. When a document is bound, the OK
 * button's enabled state follows the document member named by BindingMember.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infra = Infragistics.Win;
using Controls = ValnoLia.Documents.UI.Controls;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
	/// <summary>
	/// Represents an ordinary toolbar with OK and Cancel buttons for Document viewers. 
	/// </summary>
	[ToolboxBitmap(typeof(Button))]
	public class OKCancelRegularControl : Controls.DocumentControlContainerBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton buttonCancel;
		private Infragistics.Win.Misc.UltraButton buttonOK;
		private Infragistics.Win.Misc.UltraLabel labelTop;

		public OKCancelRegularControl()
		{
			InitializeComponent();
		}


		[Browsable(false),
		ReadOnly(true)]
		public IButtonControl AcceptButton
		{
			get { return this.buttonOK; }
		}

		[Browsable(false),
		ReadOnly(true)]
		public IButtonControl CancelButton
		{
			get { return this.buttonCancel; }
		}

		/// <summary>
		/// Target of the binding made in OnBindDocument; a failed read reports false and a failed
		/// write is ignored.
		/// </summary>
		[Browsable(false)]
		public bool AcceptButtonEnabled
		{
			get
			{
				try
				{
					return buttonOK.Enabled;
				}
				catch
				{
					return false;
				}
			}
			set
			{
				try
				{
					buttonOK.Enabled = value;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Gets the document viewer instance.
		/// </summary>
		protected OrdinaryViewerBase Viewer
		{
			get
			{
				return base.Viewer as OrdinaryViewerBase;
			}
		}

		public override void OnBindDocument()
		{
			// At design time no document is bound, so binding and base processing are skipped.
			if (DesignMode)
			{
				return;
			}
			
			try
			{
				// OnPropertyChanged pushes changes as they happen; any failure goes to the
				// workspace handler, and base processing still runs.
				DataBindings.Add("AcceptButtonEnabled", DataProvider.Document,
					BindingMember, true, DataSourceUpdateMode.OnPropertyChanged);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}

			base.OnBindDocument();
		}

		private void OKCancelRegularControl_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			// Skipped in design mode, where the host form is not a running dialog.
			base.Form.AcceptButton = this.buttonOK;
			base.Form.CancelButton = this.buttonCancel;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The viewer's OnOK also sets the form's DialogResult and then closes the parent form
			// through its container.
			this.Viewer.Form.DialogResult = DialogResult.OK;

			this.Viewer.OnOK();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Viewer.Form.DialogResult = DialogResult.Cancel;

			this.Viewer.OnCancel();
		}
		#region Component Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.buttonOK = new Infragistics.Win.Misc.UltraButton();
			this.labelTop = new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.Location = new System.Drawing.Point(189, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Location = new System.Drawing.Point(108, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelTop
			// 
			this.labelTop.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTop.Location = new System.Drawing.Point(0, 0);
			this.labelTop.Name = "labelTop";
			this.labelTop.Size = new System.Drawing.Size(275, 2);
			this.labelTop.TabIndex = 2;
			// 
			// OKCancelRegularControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelTop);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "OKCancelRegularControl";
			this.Size = new System.Drawing.Size(275, 40);
			this.Load += new System.EventHandler(this.OKCancelRegularControl_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

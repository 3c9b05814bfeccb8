using System;
using System.ComponentModel;

namespace ValnoLia.Client.CRM.TemplateEditor
{
	internal partial class TemplateEditorControlBase
	{
		#region Private Fields
		
		// Required designer variable.
		private IContainer components = null;
		
		#endregion

		#region dispose

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// TemplateEditorControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TemplateEditorControlBase";
			this.Size = new System.Drawing.Size(511, 343);
			this.ResumeLayout(false);
		}

		#endregion
	}
}

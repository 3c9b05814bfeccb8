/*
 * Labelled read-only text box whose drop-down button opens the inherited panelPopupStoresTree.
 * Setting Value or Caption stores the value in the base control and also copies it into the text
 * box or the label.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class LocationTreeControl : LocationTreeBaseControl
	{

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorStoresTree;
		private Infragistics.Win.Misc.UltraLabel labelStore;


		public LocationTreeControl()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();

		}
		public override string Value 
		{
			get
			{ 
				return base.Value;	
			}
			set
			{
				base.Value=value;
				// Kept in step here because the editor is read-only and shows only what this
				// setter writes.
				textEditorStoresTree.Text=value;
			}
	
		}
		public override string Caption 
		{
			get
			{ 
				return base.Caption;	
			}
			set
			{
				base.Caption=value;
				// Overwrites the designer's default "&Store" label text.
				labelStore.Text=value;
			}
	
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButtonEx1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.textEditorStoresTree = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelStore = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorStoresTree)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPopupStoresTree
            // 
            this.panelPopupStoresTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPopupStoresTree.Location = new System.Drawing.Point(0, 22);
            this.panelPopupStoresTree.Visible = false;
            // 
            // textEditorStoresTree
            // 
            this.textEditorStoresTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.textEditorStoresTree.Appearance = appearance3;
            this.textEditorStoresTree.BackColor = System.Drawing.SystemColors.Window;
            dropDownEditorButtonEx1.Control = this.panelPopupStoresTree;
            this.textEditorStoresTree.ButtonsRight.Add(dropDownEditorButtonEx1);
            this.textEditorStoresTree.Location = new System.Drawing.Point(76, 0);
            this.textEditorStoresTree.Name = "textEditorStoresTree";
            this.textEditorStoresTree.ReadOnly = true;
            this.textEditorStoresTree.Size = new System.Drawing.Size(204, 21);
            this.textEditorStoresTree.TabIndex = 21;
            // 
            // labelStore
            // 
            appearance2.TextHAlignAsString = "Right";
            this.labelStore.Appearance = appearance2;
            this.labelStore.Location = new System.Drawing.Point(0, 4);
            this.labelStore.Name = "labelStore";
            this.labelStore.Size = new System.Drawing.Size(72, 14);
            this.labelStore.TabIndex = 20;
            this.labelStore.Text = "&Store";
            // 
            // LocationTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditorStoresTree);
            this.Controls.Add(this.labelStore);
            this.Name = "LocationTreeControl";
            this.Size = new System.Drawing.Size(280, 267);
            this.Controls.SetChildIndex(this.panelPopupStoresTree, 0);
            this.Controls.SetChildIndex(this.labelStore, 0);
            this.Controls.SetChildIndex(this.textEditorStoresTree, 0);
            ((System.ComponentModel.ISupportInitialize)(this.textEditorStoresTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
	}
}

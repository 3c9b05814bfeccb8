using System;

namespace ValnoLia.Client.JalneLor
{
	partial class MEIDScanningScreen
	{
		#region Private methods

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearanceEmptyText = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MEIDScanningScreen));
			Infragistics.Win.Appearance appearanceOptionSet = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.textEditorMEID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.buttonOK = new Infragistics.Win.Misc.UltraButton();
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.optionSetEqupment = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.pictureBoxBusy = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.textEditorMEID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetEqupment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBusy)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditorMEID
			// 
			this.textEditorMEID.AcceptsReturn = true;
			this.textEditorMEID.AlwaysInEditMode = true;
			this.textEditorMEID.Location = new System.Drawing.Point(13, 47);
			this.textEditorMEID.MaxLength = 18;
			this.textEditorMEID.Name = "textEditorMEID";
			this.textEditorMEID.NullText = "<MEID>";
			appearanceEmptyText.ForeColor = System.Drawing.Color.Gray;
			this.textEditorMEID.NullTextAppearance = appearanceEmptyText;
			this.textEditorMEID.Size = new System.Drawing.Size(284, 22);
			this.textEditorMEID.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(136, 77);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(222, 77);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// optionSetEqupment
			// 
			this.optionSetEqupment.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optionSetEqupment.ItemAppearance = appearanceOptionSet;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Store inventory";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Customer provided equipment";
			this.optionSetEqupment.Items.Add(valueListItem1);
			this.optionSetEqupment.Items.Add(valueListItem2);
			this.optionSetEqupment.ItemSpacingVertical = 4;
			this.optionSetEqupment.Location = new System.Drawing.Point(13, 5);
			this.optionSetEqupment.Name = "optionSetEqupment";
			this.optionSetEqupment.Size = new System.Drawing.Size(203, 39);
			this.optionSetEqupment.TabIndex = 3;
			// 
			// pictureBoxBusy
			// 
			this.pictureBoxBusy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBusy.Image")));
			this.pictureBoxBusy.Location = new System.Drawing.Point(12, 78);
			this.pictureBoxBusy.Name = "pictureBoxBusy";
			this.pictureBoxBusy.Size = new System.Drawing.Size(20, 21);
			this.pictureBoxBusy.TabIndex = 4;
			this.pictureBoxBusy.TabStop = false;
			this.pictureBoxBusy.Visible = false;
			// 
			// MEIDScanningScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(302, 108);
			this.Controls.Add(this.pictureBoxBusy);
			this.Controls.Add(this.textEditorMEID);
			this.Controls.Add(this.optionSetEqupment);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(310, 135);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(310, 135);
			this.Name = "MEIDScanningScreen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scan MEID";
			this.Load += new System.EventHandler(this.MEIDScanningScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.textEditorMEID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetEqupment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBusy)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}

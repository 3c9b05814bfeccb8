#region Using directives

using System;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

#endregion

namespace MelreVex.Wireless.Client.Sales.Forms
{
	partial class CustomersWhatToDoForm
	{
		private System.ComponentModel.IContainer components;

		private UltraButton buttonCancel;
		private UltraButton buttonOpenNew;
		private UltraButton buttonReplace;
		private UltraLabel labelText;
		private UltraPictureBox pictureBoxIcon;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonCancel = new UltraButton();
			this.buttonOpenNew = new UltraButton();
			this.buttonReplace = new UltraButton();
			this.labelText = new UltraLabel();
			this.pictureBoxIcon = new UltraPictureBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(336, 86);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "&Cancel";
			// 
			// buttonOpenNew
			// 
			this.buttonOpenNew.DialogResult = DialogResult.No;
			this.buttonOpenNew.Location = new System.Drawing.Point(72, 86);
			this.buttonOpenNew.Name = "buttonOpenNew";
			this.buttonOpenNew.Size = new System.Drawing.Size(106, 24);
			this.buttonOpenNew.TabIndex = 2;
			this.buttonOpenNew.Text = "Open in &new POS";
			// 
			// buttonReplace
			// 
			this.buttonReplace.DialogResult = DialogResult.Yes;
			this.buttonReplace.Location = new System.Drawing.Point(184, 86);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new System.Drawing.Size(146, 24);
			this.buttonReplace.TabIndex = 3;
			this.buttonReplace.Text = "C&lear POS values";
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(72, 13);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(338, 55);
			this.labelText.TabIndex = 1;
			this.labelText.Text = "There are some products already in the Cash Register that related to a different customer.\r\n\r\nWhat would you like to do?";
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this.pictureBoxIcon.Location = new System.Drawing.Point(13, 13);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.TabIndex = 0;
			// 
			// CustomersWhatToDoForm
			// 
			this.AcceptButton = this.buttonOpenNew;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(425, 122);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.buttonOpenNew);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomersWhatToDoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.CustomersWhatToDoForm_Load);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Shows a modal error dialog for a server-side failure message, trimming the text to what follows
 * a marker and showing it in a bold caption. The two static Show overloads build the form with the
 * message, show it as a dialog owned by the workspace MDI parent, and dispose it when it closes.
 * Any exception in that sequence is swallowed, so reporting one error never raises another. The
 * message constructor fills the caption, while the parameterless one keeps the designer's default
 * text.
 */
using System;
using System.Drawing;

using MelreVex.Wireless.Exceptions;

using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Forms
{
    public class CustomServerExceptionForm : FormBase
    {
        /// <summary>
        /// Marker searched for in the message; only the text after its first occurrence is shown.
        /// </summary>
        const string MessageToken = "Error ?";
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconStop;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;

		public CustomServerExceptionForm()
		{
			InitializeComponent();
		}
        /// <summary>
        /// In design mode, caption setup is skipped. At run time, any exception while clearing
        /// MdiParent or setting the caption is ignored, which leaves the default "-- error --"
        /// caption.
        /// </summary>
        public CustomServerExceptionForm(string Message)
        {
            InitializeComponent();
            
            if (DesignMode) 
                return;
            try
            {
                // Clearing MdiParent keeps the form from being an MDI child, because WinForms
                // refuses to show an MDI child with ShowDialog.
                MdiParent = null;
                labelCaption.Text = GetMessage(Message);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Example: "Server failure: Error ?Invalid quantity" finds the seven-character marker and
        /// returns "Invalid quantity". A message without the marker comes back unchanged, and a
        /// null message makes IndexOf throw, so the catch returns null.
        /// </summary>
        string GetMessage(string ExceptionMessage)
        {
            try
            {
                int nIndex = ExceptionMessage.IndexOf(MessageToken);
                if (nIndex == -1)
                    return ExceptionMessage;
                else
                    return ExceptionMessage.Substring(nIndex + MessageToken.Length);
            }
            catch
            {
                return ExceptionMessage;
            }
        }
        private void CustomServerExceptionForm_Load(object sender, EventArgs e)
        {
            // The exclamation icon is set at load time from the system icon set rather than from
            // designer resources.
            pictureBoxIconStop.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
        }
        public static void Show(SQLWirelessException Exception)
        {
            try
            {
                // The using block disposes the form once the modal dialog closes.
                using (CustomServerExceptionForm form = new CustomServerExceptionForm(Exception.Message))
                form.ShowDialog(WorkspaceCore.MdiParent);
            }
            catch
            {
            }
        }
        public static void Show(string message)
        {
            try
            {
                using (CustomServerExceptionForm form = new CustomServerExceptionForm(message))
                form.ShowDialog(WorkspaceCore.MdiParent);
            }
            catch
            {
            }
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxIconStop = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(305, 131);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            // 
            // labelLine
            // 
            this.labelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(0, 123);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(391, 2);
            this.labelLine.TabIndex = 9;
            // 
            // pictureBoxIconStop
            // 
            this.pictureBoxIconStop.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIconStop.Location = new System.Drawing.Point(7, 12);
            this.pictureBoxIconStop.Name = "pictureBoxIconStop";
            this.pictureBoxIconStop.Size = new System.Drawing.Size(46, 39);
            this.pictureBoxIconStop.TabIndex = 8;
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.FontData.BoldAsString = "True";
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCaption.Appearance = appearance1;
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCaption.Location = new System.Drawing.Point(80, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(287, 40);
            this.labelCaption.TabIndex = 7;
            this.labelCaption.Text = "-- error --";
            // 
            // labelExplanation
            // 
            this.labelExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelExplanation.Location = new System.Drawing.Point(14, 58);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(353, 59);
            this.labelExplanation.TabIndex = 6;
            this.labelExplanation.Text = "Correct the mistake and try again.\r\n\r\nIf you are not sure ask a service support " +
                "engeneer or refer the online documentation by pressing F1 key.";
            // 
            // CustomServerExceptionForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(392, 162);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.pictureBoxIconStop);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.buttonClose);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomServerExceptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error Occured";
            this.Load += new System.EventHandler(this.CustomServerExceptionForm_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

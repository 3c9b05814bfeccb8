/*
 * Modal window that shows an exception's message and stack trace, both read-only. The exception
 * constructor first unwraps reflection wrapper exceptions, so the user sees the error that was
 * actually raised inside a reflected call. ShowException is the usual entry point: it builds the
 * dialog, shows it modally over the application's main form and disposes it once it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Forms
{
	/// <summary>
	/// Summary description for SystemErrorDialog.
	/// </summary>
	public class SystemErrorDialog : System.Windows.Forms.Form
	{
		private System.Exception _exception;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		private Infragistics.Win.Misc.UltraButton btnCopyToClipboard;
		private Infragistics.Win.Misc.UltraButton btnSaveToFile;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private System.Windows.Forms.RichTextBox richTextBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor for the designer; without an exception, the text fields keep their
		/// designer text.
		/// </summary>
		public SystemErrorDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public SystemErrorDialog(Exception exception):this()
		{
            // The argument must not be null, because the unwrapping reads its InnerException at
            // once.
            _exception = GetOriginalException(exception);

			_fillExceptionData();
		}

        /// <summary>
        /// Recurses only while the exception is a TargetException, TargetInvocationException or
        /// TargetParameterCountException that has an inner exception. For example, a
        /// TargetInvocationException around another TargetInvocationException around an
        /// InvalidOperationException returns the InvalidOperationException. Any other type, or a
        /// wrapper with no inner exception, is returned unchanged.
        /// </summary>
        private static Exception GetOriginalException(Exception ex)
        {
            if (ex.InnerException != null)
            {
                if (ex is System.Reflection.TargetException ||
                    ex is System.Reflection.TargetInvocationException ||
                    ex is System.Reflection.TargetParameterCountException)
                {
                    return GetOriginalException(ex.InnerException);
                }
            }
            return ex;
        }

		private void _fillExceptionData()
		{
			this.ultraTextEditor1.Text = _exception.Message;
			// An exception that was never thrown has a null StackTrace.
			this.richTextBox1.Text = _exception.StackTrace;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SystemErrorDialog));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnCopyToClipboard = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveToFile = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Message:";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditor1.Location = new System.Drawing.Point(64, 8);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(592, 21);
            this.ultraTextEditor1.TabIndex = 2;
            this.ultraTextEditor1.Text = "ultraTextEditor1";
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopyToClipboard.Location = new System.Drawing.Point(8, 432);
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size(112, 23);
            this.btnCopyToClipboard.TabIndex = 3;
            this.btnCopyToClipboard.Text = "Copy to Clipboard";
            this.btnCopyToClipboard.Visible = false;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveToFile.Location = new System.Drawing.Point(128, 432);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(112, 23);
            this.btnSaveToFile.TabIndex = 4;
            this.btnSaveToFile.Text = "Save to file";
            this.btnSaveToFile.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(568, 432);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(8, 40);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(648, 384);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            // 
            // SystemErrorDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 462);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.btnCopyToClipboard);
            this.Controls.Add(this.ultraTextEditor1);
            this.Controls.Add(this.ultraLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemErrorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		public static void ShowException(Exception exception)
		{
			// The using block disposes the form after ShowDialog returns, because a form shown
			// modally is not disposed when it closes.
			using(SystemErrorDialog dlg = new SystemErrorDialog(exception))
			{
                dlg.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


	}
}

/*
 * Dialog that collects posting parameters for a return document: a date, a title of up to 50
 * characters, a memo of up to 500, and a checkbox that starts checked. OK and Cancel close the
 * dialog through their DialogResult values. The caller then reads the internal editor fields.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Localization;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms
{
    public class PostForm : LocalizationFormBase
    {

        public PostForm(string returnType)
        {
            InitializeComponent();
            // This must run after InitializeComponent, which leaves the editor Value null, so the
            // date starts as today.
            this.dateTimeEditor.DateTime = DateTime.Today;
            this.Text = string.Format(GetLocalizedString("DocumentParametersWords"), returnType);
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.GroupBox grpControls;
            Infragistics.Win.Misc.UltraLabel labelMemo;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelTitle;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel label4;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();


            this.chkClose = new System.Windows.Forms.CheckBox();
            this.txtMemo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            grpControls = new System.Windows.Forms.GroupBox();
            labelMemo = new Infragistics.Win.Misc.UltraLabel();
            labelTitle = new Infragistics.Win.Misc.UltraLabel();
            label4 = new Infragistics.Win.Misc.UltraLabel();
            grpControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // grpControls
            // 
            grpControls.Controls.Add(this.chkClose);
            grpControls.Controls.Add(labelMemo);
            grpControls.Controls.Add(labelTitle);
            grpControls.Controls.Add(this.txtMemo);
            grpControls.Controls.Add(this.txtTitle);
            grpControls.Controls.Add(label4);
            grpControls.Controls.Add(this.dateTimeEditor);
            grpControls.Location = new System.Drawing.Point(12, 12);
            grpControls.Name = "grpControls";
            grpControls.Size = new System.Drawing.Size(308, 164);
            grpControls.TabIndex = 24;
            grpControls.TabStop = false;
            // 
            // chkClose
            // 
            this.chkClose.AutoSize = true;
            this.chkClose.Checked = true;
            this.chkClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClose.Location = new System.Drawing.Point(57, 138);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(137, 17);
            this.chkClose.TabIndex = 41;
            this.chkClose.Text = "Close Paid In Full Rows";
            this.chkClose.UseVisualStyleBackColor = true;
            // 
            // labelMemo
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            labelMemo.Appearance = appearance1;
            labelMemo.Location = new System.Drawing.Point(6, 102);
            labelMemo.Name = "labelMemo";
            labelMemo.Size = new System.Drawing.Size(45, 14);
            labelMemo.TabIndex = 40;
            labelMemo.Text = "&Memo";
            // 
            // labelTitle
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            labelTitle.Appearance = appearance2;
            labelTitle.Location = new System.Drawing.Point(6, 62);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(45, 14);
            labelTitle.TabIndex = 39;
            labelTitle.Text = "&Title";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(57, 98);
            this.txtMemo.MaxLength = 500;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(227, 21);
            this.txtMemo.TabIndex = 38;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(57, 58);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(108, 21);
            this.txtTitle.TabIndex = 37;
            // 
            // label4
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            label4.Appearance = appearance3;
            label4.Location = new System.Drawing.Point(6, 22);
            label4.Name = "labelDate";
            label4.Size = new System.Drawing.Size(45, 14);
            label4.TabIndex = 35;
            label4.Text = "&Date";
            // 
            // dateTimeEditor
            // 
            this.dateTimeEditor.Location = new System.Drawing.Point(57, 18);
            this.dateTimeEditor.Name = "dateTimeEditor";
            this.dateTimeEditor.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditor.TabIndex = 36;
            this.dateTimeEditor.Value = null;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(154, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            // 
            // PostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 218);
            this.Controls.Add(grpControls);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Return Payment Document Parameters";
            grpControls.ResumeLayout(false);
            grpControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Declarations
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraButton btnOK;
        private UltraButton btnCancel;
        internal UltraDateTimeEditor dateTimeEditor;
        internal UltraTextEditor txtMemo;
        internal UltraTextEditor txtTitle;
        internal System.Windows.Forms.CheckBox chkClose;
        #endregion Declarations	
    }
}

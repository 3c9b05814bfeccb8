using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Masked field of a document viewer (a receipt number, for one): an UltraMaskedEdit whose
    /// Value is bound to the document member named by BindingMember.
    /// </summary>
    [ToolboxBitmap(typeof(MaskedTextBox))]
    public class MaskedEditControl : DocumentControlContainerBase
    {
        private UltraMaskedEdit maskedEdit;
        private bool rightAligned;

        public MaskedEditControl()
            : base()
        {
            InitializeComponent();
            EditControl = maskedEdit;
        }

        [Browsable(false)]
        public UltraMaskedEdit MaskedEdit
        {
            get { return this.maskedEdit; }
        }

        [Category("Wireless")]
        [Description("Input mask of the editor, e.g. 9999999 for up to seven digits")]
        public string InputMask
        {
            get { return this.maskedEdit.InputMask; }
            set { this.maskedEdit.InputMask = value; }
        }

        [Category("Wireless")]
        [Description("Format of the value shown when the editor does not have the focus")]
        public string FormatString
        {
            get { return this.maskedEdit.FormatString; }
            set { this.maskedEdit.FormatString = value; }
        }

        [Category("Wireless")]
        [Description("Whether the text is aligned to the right (numbers)")]
        [DefaultValue(false)]
        public bool RightAligned
        {
            get { return this.rightAligned; }
            set
            {
                this.rightAligned = value;
                this.maskedEdit.TextAlign = value ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            try
            {
                BindDocumentProperty(this.maskedEdit, BindingMember);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            base.OnBindDocument();
        }

        /// <summary>
        /// Focus goes to the editor itself, so typing starts in the mask.
        /// </summary>
        public new bool Focus()
        {
            return this.maskedEdit.Focus();
        }

        private void InitializeComponent()
        {
            this.maskedEdit = new UltraMaskedEdit();
            this.SuspendLayout();
            // 
            // maskedEdit
            // 
            this.maskedEdit.Dock = DockStyle.Fill;
            this.maskedEdit.Location = new Point(0, 0);
            this.maskedEdit.Name = "maskedEdit";
            this.maskedEdit.Size = new Size(210, 21);
            this.maskedEdit.TabIndex = 0;
            // 
            // MaskedEditControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.maskedEdit);
            this.Name = "MaskedEditControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

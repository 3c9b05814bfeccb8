using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Text field of a document viewer: an UltraTextEditor whose Value is bound to the document
    /// member named by BindingMember.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class EditorControl : DocumentControlContainerBase
    {
        private UltraTextEditor textEditor;
        private bool rightAligned;

        public EditorControl()
            : base()
        {
            InitializeComponent();
            EditControl = textEditor;
        }

        /// <summary>
        /// Raised when one of the editor's buttons is clicked, with this control as sender.
        /// </summary>
        public event EditorButtonEventHandler EditorButtonClick;

        [Browsable(false)]
        public UltraTextEditor TextEditor
        {
            get { return EditControl as UltraTextEditor; }
        }

        /// <summary>
        /// The buttons shown at the right of the editor.
        /// </summary>
        [Browsable(false)]
        public EditorButtonsCollection ButtonsRight
        {
            get { return this.textEditor.ButtonsRight; }
        }

        [Category("Wireless")]
        [Description("Whether the text spans several lines")]
        [DefaultValue(false)]
        public bool Multiline
        {
            get { return this.textEditor.Multiline; }
            set
            {
                this.textEditor.Multiline = value;
                this.textEditor.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
            }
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
                this.textEditor.TextAlign = value ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// The text shown in the editor.
        /// </summary>
        [Browsable(true), Bindable(true)]
        public override string Text
        {
            get
            {
                if (this.EditControl == null)
                    return base.Text;
                return this.EditControl.Text;
            }
            set
            {
                if (this.EditControl == null)
                    base.Text = value;
                else
                    this.EditControl.Text = value;
            }
        }

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            try
            {
                if (EditControl != null)
                    BindDocumentProperty(EditControl, BindingMember);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            base.OnBindDocument();
        }

        private void textEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (EditorButtonClick != null)
                EditorButtonClick(this, e);
        }

        private void InitializeComponent()
        {
            this.textEditor = new UltraTextEditor();
            ((ISupportInitialize)(this.textEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditor
            // 
            this.textEditor.Dock = DockStyle.Fill;
            this.textEditor.Location = new Point(0, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.Size = new Size(210, 21);
            this.textEditor.TabIndex = 0;
            this.textEditor.EditorButtonClick += new EditorButtonEventHandler(this.textEditor_EditorButtonClick);
            // 
            // EditorControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textEditor);
            this.Name = "EditorControl";
            ((ISupportInitialize)(this.textEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

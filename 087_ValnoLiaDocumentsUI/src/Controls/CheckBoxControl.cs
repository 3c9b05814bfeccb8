/*
 * Wraps a single check editor as a document-bound control. The constructor builds the editor and
 * hands it to the base class as EditControl, and Caption and Checked read and write through it.
 * When OnBindDocument runs outside the designer, this control's own Checked property is bound to
 * the document's BindingMember, so each click updates the document at once. The editor's
 * CheckedChanged is re-raised as this control's CheckedChanged event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;

namespace ValnoLia.Documents.UI.Controls
{
    [ToolboxBitmap(typeof(CheckBox))]
    public class CheckBoxControl : DocumentControlContainerBase
    {
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditor;
        private System.ComponentModel.IContainer components;

        public CheckBoxControl()
            : base()
        {
            InitializeComponent();
            // EditControl must be assigned after InitializeComponent, because the editor field is
            // null until then; CheckEditor, Caption and Checked all go through EditControl.
            EditControl = checkEditor;
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CheckEditor
        {
            // Returns null if EditControl holds something other than a check editor, and the
            // Checked accessors would then throw.
            get => EditControl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Caption of the checkbox")]
        [System.ComponentModel.DefaultValue(typeof(string), "Checkbox")]
        public string Caption
        {
            get
            {
                return this.EditControl.Text;
            }
            set
            {
                this.EditControl.Text = value;
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Gets or set a value indicating whether the control is in the checked state")]
        [System.ComponentModel.DefaultValue(typeof(bool), "")]
        public bool Checked
        {
            get
            {
                return this.CheckEditor.Checked;
            }
            set
            {
                this.CheckEditor.Checked = value;
            }
        }

        public event EventHandler CheckedChanged;

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            try
            {
                // The binding goes on this control's DataBindings, not on the editor's, with
                // formatting on and OnPropertyChanged updates, so the document member changes as
                // soon as Checked does. A binding failure, such as a missing member, is passed to
                // WorkspaceCore.HandleException, and base.OnBindDocument still runs afterwards.
                if (this.EditControl != null)
                    this.DataBindings.Add("Checked", this.Document, this.BindingMember, true, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            base.OnBindDocument();
        }

        private void checkEditor_CheckedChanged(object sender, EventArgs e)
        {
            // The sender passed on is the inner editor rather than this control, and listeners
            // receive a new EventArgs instead of the editor's.
            if (CheckedChanged != null)
                CheckedChanged(sender, new EventArgs());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.SuspendLayout();
            // 
            // checkEditor
            // 
            this.checkEditor.Dock = DockStyle.Fill;
            this.checkEditor.Location = new System.Drawing.Point(0, 0);
            this.checkEditor.Name = "checkEditor";
            this.checkEditor.Size = new System.Drawing.Size(210, 21);
            this.checkEditor.TabIndex = 0;
            this.checkEditor.CheckedChanged += new System.EventHandler(this.checkEditor_CheckedChanged);
            // 
            // CheckBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditor);
            this.Name = "CheckBoxControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

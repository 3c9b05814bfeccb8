/*
 * Wraps a date-time editor, starting with no value, as the document control's EditControl. Outside
 * the designer, OnBindDocument passes the editor and BindingMember to the base class's
 * BindDocumentProperty and reports failures through WorkspaceCore.HandleException before calling
 * the base method. The editor's ValueChanged is re-raised with this control as sender.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;

namespace ValnoLia.Documents.UI.Controls
{
    [ToolboxBitmap(typeof(DateTimePicker))]
    public class DateTimeControl : DocumentControlContainerBase
    {
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditor;
        private System.ComponentModel.IContainer components;

        public DateTimeControl()
            : base()
        {
            InitializeComponent();

            EditControl = dateTimeEditor;
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(true)]
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor DateTimeEditor
        {
            // Returns null if EditControl holds something other than a date-time editor.
            get => EditControl as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
        }

        /// <summary>
        /// Fires when changes value 
        /// </summary>
        public event EventHandler ValueChanged;

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            try
            {
                // How the member is bound is left to the base class helper; this control adds no
                // binding of its own, unlike the check box and currency controls.
                if (EditControl != null)
                    BindDocumentProperty(EditControl, BindingMember);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            base.OnBindDocument();
        }

        private void dateTimeEditor_ValueChanged(object sender, EventArgs e)
        {
            // Forwards the editor's EventArgs unchanged, with this control rather than the editor
            // as sender.
            if (ValueChanged != null)
                ValueChanged(this, e);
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.dateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimeEditor
            // 
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dateTimeEditor.Appearance = appearance1;
            this.dateTimeEditor.Dock = DockStyle.Fill;
            this.dateTimeEditor.Location = new System.Drawing.Point(0, 0);
            this.dateTimeEditor.Name = "dateTimeEditor";
            this.dateTimeEditor.Size = new System.Drawing.Size(210, 21);
            this.dateTimeEditor.TabIndex = 0;
            this.dateTimeEditor.Value = null;
            this.dateTimeEditor.ValueChanged += new System.EventHandler(this.dateTimeEditor_ValueChanged);
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimeEditor);
            this.Name = "DateTimeControl";
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

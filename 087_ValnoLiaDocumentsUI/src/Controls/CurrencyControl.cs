/*
 * Binds a currency editor to a document member, with IsAllowNull choosing which editor property
 * carries the binding. RebindEditor clears the editor's bindings and binds either ValueObject,
 * when nulls are allowed, or Value to the document's BindingMember. It runs from OnBindDocument
 * and again whenever IsAllowNull is set at run time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;

namespace ValnoLia.Documents.UI.Controls
{
    [ToolboxBitmap(typeof(TextBox))]
    public class CurrencyControl : DocumentControlContainerBase
    {
        /// <summary>
        /// Read only when binding; a change after binding still takes effect because the setter
        /// rebinds at once.
        /// </summary>
        bool isAllowNull;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditor;
        private System.ComponentModel.IContainer components;

        public CurrencyControl()
            : base()
        {
            InitializeComponent();
            EditControl = currencyEditor;
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        public Infragistics.Win.UltraWinEditors.UltraCurrencyEditor DateTimeEditor
        {
            get => EditControl as Infragistics.Win.UltraWinEditors.UltraCurrencyEditor;
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Is null values allowed")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public bool IsAllowNull
        {
            get
            {
                return this.isAllowNull;
            }
            set
            {
                this.isAllowNull = value;

                if(DesignMode)
                    return;

                // Rebinding does nothing until a document is attached, so setting this before
                // binding just records the choice for OnBindDocument.
                RebindEditor();
            }
        }

        protected void RebindEditor()
        {
            try
            {

                if (this.EditControl != null && Document != null)
                {
                    // Clearing first drops the earlier binding. Switching between ValueObject and
                    // Value therefore never leaves both bound, and repeating the same choice does
                    // not add a second binding for one property, which Windows Forms rejects.
                    EditControl.DataBindings.Clear();
                    // With formatting on and OnPropertyChanged updates, each edit is written to
                    // the document immediately; failures go to WorkspaceCore.HandleException.
                    EditControl.DataBindings.Add((IsAllowNull) ? "ValueObject" : "Value", Document, this.BindingMember, true, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            this.RebindEditor();

            base.OnBindDocument();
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
            this.currencyEditor = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // currencyEditor
            // 
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.currencyEditor.Appearance = appearance1;
            this.currencyEditor.Dock = DockStyle.Fill;
            this.currencyEditor.Location = new System.Drawing.Point(0, 0);
            this.currencyEditor.Name = "currencyEditor";
            this.currencyEditor.Size = new System.Drawing.Size(210, 21);
            this.currencyEditor.TabIndex = 0;
            // 
            // CurrencyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.currencyEditor);
            this.Name = "CurrencyControl";
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

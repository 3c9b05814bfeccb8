/*
 * Serves as the base for combo-style document controls. It wraps one combo editor as EditControl
 * and passes list settings such as DataSource, DisplayMember, ValueMember, SelectedIndex and
 * drop-down width straight through to it. Setting Value stores it through the base class. Then,
 * when a document and BindingMember are present outside the designer, it selects the list item
 * whose DataValue equals that value. The editor's ValueChanged, SelectionChanged and
 * SelectionChangeCommitted events are re-raised with this control as sender.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;
using Infragistics.Win;

namespace ValnoLia.Documents.UI.Controls
{
    public class ComboControlBase : DocumentControlContainerBase
    {
        /// <summary>
        /// Protected so derived controls can reach the same instance; a derived constructor runs
        /// its own InitializeComponent after this constructor and configures this editor further.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor;
        private System.ComponentModel.IContainer components;

        public ComboControlBase()
            : base()
        {
            InitializeComponent();
            EditControl = comboEditor;
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Gets/Sets the width of the dropdown list")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int DropDownListWidth
        {
            get
            {
                return this.ComboEditor.DropDownListWidth;
            }
            set
            {
                this.ComboEditor.DropDownListWidth = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(true)]
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditor
        {
            get
            {
                return EditControl as Infragistics.Win.UltraWinEditors.UltraComboEditor;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(true)]
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // The base value is always stored first, even in the designer or when unbound;
                // only the selection sync below is skipped in those cases.
                base.Value = value;

                if (DesignMode)
                    return;

                if (BindingMember == null || BindingMember.Length == 0)
                    return;

                if (Document == null)
                    return;

                // If no item matches, the current selection is left as it was rather than cleared.
                ValueListItem item = GetItemForValue(value);

                if (item != null)
                    this.ComboEditor.SelectedItem = item;
            }
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangeCommitted;

        public ValueListItem GetItemForValue(object value)
        {
            // This is a linear search with object.Equals, so boxed values must match in type as
            // well as number: an int 5 does not equal a long 5. When several items share a
            // DataValue the first one wins, and an empty list yields null.
            foreach (ValueListItem item in this.comboEditor.Items)
                if (object.Equals(item.DataValue, value))
                    return item;
            return null;
        }

        public object DataSource
        {
            get
            {
                return this.ComboEditor.DataSource;
            }
            set
            {
                this.ComboEditor.DataSource = value;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.ComboEditor.SelectedIndex;
            }
            set
            {
                this.ComboEditor.SelectedIndex = value;
            }
        }

        public string DisplayMember
        {
            get
            {
                return this.ComboEditor.DisplayMember;
            }
            set
            {
                this.ComboEditor.DisplayMember = value;
            }
        }

        public string ValueMember
        {
            get
            {
                return this.ComboEditor.ValueMember;
            }
            set
            {
                this.ComboEditor.ValueMember = value;
            }
        }

        public ValueListItem GetSelectedItem()
        {
            return this.ComboEditor.SelectedItem;
        }

        private void comboEditor_ValueChanged(object sender, EventArgs e)
        {
            // These handlers pass this control as sender and forward the editor's own EventArgs,
            // so listeners see the wrapper rather than the inner editor.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void comboEditor_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        private void comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (SelectionChangeCommitted != null)
                SelectionChangeCommitted(this, e);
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
            this.comboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // comboEditor
            // 
            this.comboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboEditor.Dock = DockStyle.Fill;
            this.comboEditor.Location = new System.Drawing.Point(0, 0);
            this.comboEditor.Name = "comboEditor";
            this.comboEditor.Size = new System.Drawing.Size(210, 21);
            this.comboEditor.TabIndex = 1;
            this.comboEditor.SelectionChangeCommitted += new System.EventHandler(this.comboEditor_SelectionChangeCommitted);
            this.comboEditor.ValueChanged += new System.EventHandler(this.comboEditor_ValueChanged);
            this.comboEditor.SelectionChanged += new System.EventHandler(this.comboEditor_SelectionChanged);
            // 
            // ComboControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboEditor);
            this.Name = "ComboControlBase";
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

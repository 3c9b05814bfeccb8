/*
 * Fills the combo with a named dictionary from DictionarySource and binds the editor's Value to
 * the document's BindingMember, keyed by LastVersionID or by ID. Setting DictionaryName rebuilds
 * the data source and binding and subscribes to the document's PropertyChanged so that later
 * changes are reread. If the bound value has no name in the dictionary, it inserts a grey "<OLD>"
 * row whose text comes from ValuePropertyMemberName. HasEmptyItem adds or removes a tagged first
 * row for no selection. UpdateValueCode copies the code for the selected version ID into the
 * document through reflection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;

namespace ValnoLia.Documents.UI.Controls
{
    [ToolboxBitmap(typeof(ComboBox))]
    public class DictionaryComboControl : ComboControlBase
    {
        /// <summary>
        /// Empty rather than null by default, because IsUseVersionID and OnBindDocument read
        /// DictionaryName.Length without a null check.
        /// </summary>
        private string dictionaryName = string.Empty;
        bool hasEmptyItem;
        private string valuePropName = string.Empty;
        private string valueCodePropertyName = string.Empty;
        /// <summary>
        /// True by default, so the editor keys on LastVersionID; false switches ValueMember to ID
        /// at the next rebind.
        /// </summary>
        private bool isUseVersionID = true;
        string emptyItemMessage;
        private System.ComponentModel.IContainer components;

        public DictionaryComboControl()
            : base()
        {
            InitializeComponent();

            // These match the members the DictionaryName setter uses when IsUseVersionID is true.
            ComboEditor.ValueMember = "LastVersionID";
            ComboEditor.DisplayMember = "Name";
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Name of a document's field contained textual value of BindingMember field.If that dictioanry is not versioned leave this property blank")]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        public string ValuePropertyMemberName
        {
            get
            {
                return this.valuePropName;
            }
            set
            {
                this.valuePropName = value;
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("If you use last version id (IsUseVersionID=true) you may need to syncronize Code with the selected last version. Other words, when you change last version, this property will be filled by code.\n\nLeave this property empty if you don't need to change Code")]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        public string ValueCodePropertyName
        {
            get
            {
                return this.valueCodePropertyName;
            }
            set
            {
                this.valueCodePropertyName = value;
                // UpdateValueCode writes only when version-ID mode, a dictionary name, a document
                // and a non-null Value are all present, so setting this before binding writes
                // nothing.
                UpdateValueCode();
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Use dictionary's version id or code")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool IsUseVersionID
        {
            get
            {
                return this.isUseVersionID;
            }
            set
            {
                this.isUseVersionID = value;

                // Reassigning the name reruns its setter, which reloads the list with the new
                // ValueMember; with an empty name nothing is rebound.
                if (DictionaryName.Length > 0)
                    DictionaryName = DictionaryName;

                UpdateValueCode();
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Key of a dictionary")]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        public virtual string DictionaryName
        {
            get
            {
                return this.dictionaryName;
            }
            set
            {
                // The name is stored even in the designer or before a document exists, so
                // OnBindDocument can apply it later.
                dictionaryName = value;

                if (DesignMode)
                    return;

                if (Document == null)
                    return;

                try
                {
                    // Clearing first means repeated calls end with exactly one Value binding. That
                    // binding is added below only after the new list and ValueMember are in place.
                    ComboEditor.DataBindings.Clear();
                    ComboEditor.DataSource = DictionarySource.GetDictionary(DictionaryName);
                    ComboEditor.DisplayMember = "Name";
                    ComboEditor.ValueMember = (IsUseVersionID) ? "LastVersionID" : "ID";
                    // Adding the binding after ValueMember is set lets the document value be
                    // matched against the new keys; OnPropertyChanged writes each selection back
                    // to the document at once.
                    this.ComboEditor.DataBindings.Add("Value", Document, BindingMember, true, DataSourceUpdateMode.OnPropertyChanged);
                    ComboEditor.DataBind();
                    // Mono's binding reads the document again on a "{member}Changed" event alone, not on its
                    // PropertyChanged: the editor follows the value a viewer sets after binding (a new order's vendor).
                    // Taken off first, so a document rebound here is followed once.
                    if (Document is System.ComponentModel.INotifyPropertyChanged notifying)
                    {
                        notifying.PropertyChanged -= Document_PropertyChanged;
                        notifying.PropertyChanged += Document_PropertyChanged;
                    }

                    //--- SHOW THE STORED TEXT OF A VALUE MISSING FROM THE DICTIONARY
                    object document = this.Document;

                    // A null name from LookupHistoryName is taken to mean the bound value is not
                    // in the dictionary, and only then is the document's stored text shown.
                    if (DictionarySource.LookupHistoryName(DictionaryName, Value) == null)
                        if (ValuePropertyMemberName != null && ValuePropertyMemberName.Length > 0)
                        {
                            // The named property is read by reflection. If it does not exist, the
                            // call throws and the catch below reports it. A value that is not a
                            // string becomes null and adds no row.
                            string CorruptedValue = document.GetType().GetProperty(ValuePropertyMemberName).GetValue(document, new object[] { }) as string;

                            if (CorruptedValue != null && CorruptedValue.Length > 0)
                            {
                                (ComboEditor.DataSource as List<DictionaryItem>).Insert(0, new DictionaryItem(-1, Value, "<OLD>"+CorruptedValue));
                                // Rebinding makes the row just inserted into the list the editor's
                                // first item, so Items[0] is that row when it is greyed.
                                ComboEditor.DataBind();
                                ComboEditor.Items[0].Appearance.ForeColor = Color.Gray;
                            }
                        }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Allows to add empty item at the top of the item's list")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public bool HasEmptyItem
        {
            get
            {
                return this.hasEmptyItem;
            }
            set
            {
                this.hasEmptyItem = value;

                if (DesignMode)
                    return;

                //--- ADD EMPTY ROW 
                try
                {
                    // The empty row is changed only when DataSource is a List of DictionaryItem;
                    // before DictionaryName has loaded one, the setter just records the flag.
                    List<DictionaryItem> dictionaryLookup = ComboEditor.DataSource as List<DictionaryItem>;

                    if (dictionaryLookup == null)
                        return;

                    if (hasEmptyItem)
                    {
                        //--- REMOVE OLD EMPTY ROW
                        if (ComboEditor.Items.Count > 0 && ComboEditor.Items[0].Tag != null)
                            dictionaryLookup.RemoveAt(0);

                        //--- ADD NEW EMPTY ROW
                        if (this.emptyItemMessage == null)
                            this.emptyItemMessage = GetLocalizedString("NotSelectedWords");
                        // The caption is the localized NotSelectedWords text unless EmptyCaption
                        // has already set one.
                        dictionaryLookup.Insert(0, new DictionaryItem(0, 0, this.emptyItemMessage));
                        // Rebinding makes the editor show the row just inserted before it is
                        // tagged and colored.
                        ComboEditor.DataBind();
                        // A boxed 0 is non-null, which is what the removal checks look for on the
                        // next run.
                        ComboEditor.Items[0].Tag = 0;
                        ComboEditor.Items[0].Appearance.ForeColor = Color.RoyalBlue;
                    }
                    else 
                    {
                        //--- REMOVE OLD EMPTY ROW
                        if (ComboEditor.Items.Count > 0 && ComboEditor.Items[0].Tag != null)
                        {
                            // Rebinding happens only when a row was actually removed; otherwise
                            // the list is left untouched.
                            dictionaryLookup.RemoveAt(0);
                            ComboEditor.DataBind();
                        }
                    }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Caption of the empty item that is added if HasEmptyItem=true")]
        [System.ComponentModel.DefaultValue(typeof(string), "<Not Selected>")]
        public string EmptyCaption
        {
            get
            {
                return this.emptyItemMessage;
            }
            set
            {
                this.emptyItemMessage = value;

                // Reassigning true reruns the setter, which swaps the old empty row for one
                // carrying the new caption; when HasEmptyItem is false the caption is only stored.
                if (HasEmptyItem)
                    HasEmptyItem = true;
            }
        }

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            try
            {
                // The dictionary is reloaded first so that HasEmptyItem then works on the list
                // just loaded. Exceptions here are swallowed, while the setters report their own
                // failures through HandleException.
                if (DictionaryName.Length > 0)
                    DictionaryName = DictionaryName;

                this.HasEmptyItem = this.hasEmptyItem;
            }
            catch { }
        }

        protected void UpdateValueCode()
        {
            // Code syncing applies only in version-ID mode, where the combo's value is a version
            // ID rather than a code.
            if (!IsUseVersionID)
                return;

            if (ValueCodePropertyName == null || ValueCodePropertyName.Length == 0 || DictionaryName == null || DictionaryName.Length == 0 || Document == null)
                return;

            try
            {
                if(Value == null)
                    return;

                // For example, if Value is 42, the code DictionarySource returns for version ID 42
                // is written to the ValueCodePropertyName property; a null code leaves the
                // document unchanged. A missing property throws and is passed to HandleException.
                object valueCode = DictionarySource.GetCodeForVersionID(DictionaryName, Value);

                if (valueCode != null)
                    Document.GetType().GetProperty(ValueCodePropertyName).SetValue(Document, valueCode, new object[] { });
            }
            catch (Exception ex) 
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        private void DictionaryComboControl_InitDataControl(object sender, EventArgs e)
        {
            // This loads the list without setting ValueMember or adding a binding; those come only
            // from the DictionaryName setter.
            ComboEditor.DataSource = DictionarySource.GetDictionary(DictionaryName);
            ComboEditor.ValueChanged += new EventHandler(ComboEditor_ValueChanged);

            UpdateValueCode();
        }

        /// <summary>
        /// Runs on every editor value change once InitDataControl has subscribed it, keeping the
        /// code property in step with the selection.
        /// </summary>
        void ComboEditor_ValueChanged(object sender, EventArgs e)
        {
            UpdateValueCode();
        }

        private void Document_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This is the editor's binding for its Value property, which stays null until the
            // DictionaryName setter has added it.
            Binding binding = ComboEditor.DataBindings["Value"];
            // An empty or null PropertyName means all properties changed. ReadValue is skipped
            // when the editor's Value already equals this control's Value, so an unchanged value
            // is not reread.
            if (binding != null && sender == Document && (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == BindingMember)
                && !object.Equals(ComboEditor.Value, Value))
                binding.ReadValue();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // comboEditor
            // 
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.comboEditor.Appearance = appearance1;
            // 
            // DictionaryComboControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DictionaryComboControl";
            this.InitDataControl += new EventHandler(DictionaryComboControl_InitDataControl);
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Provides the inventory-document search panel. The user picks one of three document types (data
 * values 5, 6 and 16), and the status, store and user combos are rebound for that type when the
 * panel loads and whenever the choice changes. GetFilter reads every editor into a DocumentFilter,
 * sending the store combo to SenderID for type 6 and to ReceiverID otherwise. GetColumnsToHide
 * switches between two hidden-column lists on the same test. The type combo must hold a selection
 * before Rebind, GetFilter or GetColumnsToHide run, since each casts its value to int.
 */
using ValnoLia.Documents.Contract.SelectDocuments;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using ValnoLia.Documents.Contract;
using Infragistics.Win.UltraWinToolTip;
using ValnoLia.Documents.UI.Components.WorkCenter;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    public class InvFilterControl : FilterControlBase
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStatus;
        private Infragistics.Win.Misc.UltraLabel labelDocType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorDocNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
        private Infragistics.Win.Misc.UltraLabel labelKeyword;
        private Infragistics.Win.Misc.UltraLabel labelCreatedBy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorCreatedBy;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
        private Infragistics.Win.Misc.UltraLabel labelDateTo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorDocTypes;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorReceiver;
        private Infragistics.Win.Misc.UltraLabel labelReceiver;
        private UltraToolTipManager toolTipManager;
        /// <summary>
        /// Owns the tooltip manager, so Dispose releases it through this container.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Process button keys; private and never filled here, so GetProcessButtons returns an
        /// empty list.
        /// </summary>
        List<string> keys = new List<string>();
        /// <summary>
        /// Grid columns hidden for types 5 and 16.
        /// </summary>
        List<string> hidecolumns = new List<string>();
        /// <summary>
        /// Grid columns hidden for type 6, where the store combo filters by sender instead of
        /// receiver.
        /// </summary>
        List<string> hidecolumnsSub = new List<string>();
        public InvFilterControl()
        {
            InitializeComponent();
            // The column lists are filled only outside the designer.
            if (this.DesignMode) return;
            this.hidecolumns.Add("SenderName");
            this.hidecolumns.Add("EStatus");
            this.hidecolumnsSub.Add("ReceiverName");
            this.hidecolumnsSub.Add("EStatus");
        }
        private void Rebind()
        {
            // Each lookup is rebound with the selected type value, e.g. 6 after picking the second
            // item, so the available choices follow the type.
            this.BindComboEditor(this.comboEditorStatus, "DocumentStatuses", true, (int)comboEditorDocTypes.Value);
            this.BindComboEditor(this.comboEditorReceiver, "Stores", true, (int)comboEditorDocTypes.Value);
            this.BindComboEditor(this.comboEditorCreatedBy, "SysUsers", true, (int)comboEditorDocTypes.Value);
        }
        private void InvFilterControl_Load(object sender, EventArgs e)
        {
            this.FilterControlBase_Load(sender, e);
            if (this.DesignMode) return;
            // The first item (value 5) must be selected before Rebind, because Rebind casts the
            // combo's Value to int and would fail on an empty selection.
            this.comboEditorDocTypes.SelectedIndex = 0;
            this.Rebind();
            // The leading '&' gives the label a keyboard access key.
            this.labelReceiver.Text = "&" + this.GetReceiverName();
        }
        private void dateTimeEditorFrom_ValueChanged(object sender, EventArgs e)
        {
        }

        private void comboEditorDocTypes_SelectionChanged(object sender, EventArgs e)
        {
            this.Rebind();
        }
        public override DocumentFilter GetFilter()
        {
            DocumentFilter newFilter = new DocumentFilter();
            newFilter.AppendDoumentType((int)this.comboEditorDocTypes.SelectedItem.DataValue);
            newFilter.DateFrom = this.MakeDateTimeValue(this.dateTimeEditorFrom, false);
            newFilter.DateTo = this.MakeDateTimeValue(this.dateTimeEditorTo, true);
            newFilter.Number = this.MakeTextValue(this.textEditorDocNum);
            // Type 6 filters by sender, while types 5 and 16 filter by receiver, all through the
            // same store combo.
            if ((int)this.comboEditorDocTypes.SelectedItem.DataValue == 6)
                newFilter.SenderID = this.MakeComboValue(this.comboEditorReceiver);
            else
                newFilter.ReceiverID = this.MakeComboValue(this.comboEditorReceiver);
            newFilter.CreatedBy = this.MakeComboValue(this.comboEditorCreatedBy);
            // Index 0 adds no status condition, so only a later entry narrows the search.
            if (this.comboEditorStatus.SelectedIndex > 0)
                newFilter.AppendDocumentStatus(this.MakeComboValue(this.comboEditorStatus));
            newFilter.Keyword = this.MakeTextValue(this.textEditorKeyword);
            return newFilter;
        }

        public override void Clear()
        {
            // Returning to the first type raises SelectionChanged if the index changes, which
            // rebinds the lookups before they are cleared below.
            this.comboEditorDocTypes.SelectedIndex = 0;
            this.ClearControlFilter(this.dateTimeEditorFrom);
            this.ClearControlFilter(this.dateTimeEditorTo);
            this.ClearControlFilter(this.textEditorDocNum);
            this.ClearControlFilter(this.comboEditorReceiver);
            this.ClearControlFilter(this.comboEditorCreatedBy);
            this.ClearControlFilter(this.comboEditorStatus);
            this.ClearControlFilter(this.textEditorKeyword);
        }

        public override string GetSenderName()
        {
            // The label comes from the work-center attribute of type 6 here and type 5 in
            // GetReceiverName, falling back to the localized store word.
            return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(6, "SenderName", GetLocalizedString("StoreWord"));
        }

        public override string GetReceiverName()
        {
            return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(5, "ReceiverName", GetLocalizedString("StoreWord"));
        }

        public override List<string> GetProcessButtons()
        {
            return this.keys;
        }

        public override Boolean IsToolEnable(string Key, UltraGridRow Row)
        {
            // No tool is ever enabled, matching the empty button list.
            return false;
        }

        public override void OnToolClick(string Key, UltraGridRow Row)
        {
        }

        public override List<string> GetColumnsToHide()
        {
            // Uses the same type-6 test as GetFilter, so the hidden columns match the side being
            // filtered.
            if ((int)this.comboEditorDocTypes.SelectedItem.DataValue == 6)
                return hidecolumnsSub;
            return hidecolumns;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The type combo is a DropDownList holding values 5, 6 and 16, so only a
        /// listed item can be chosen. Its SelectionChanged handler and the control's Load handler
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearanceDocNum = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDate = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDocType = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceStatus = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceReceiver = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceKeyword = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDateTo = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCreatedBy = new Infragistics.Win.Appearance();
            ValueListItem itemAdjustAdd = new ValueListItem();
            ValueListItem itemAdjustSub = new ValueListItem();
            ValueListItem itemReconciliation = new ValueListItem();
            UltraToolTipInfo docTypesToolTip = new UltraToolTipInfo("Document type to look for", ToolTipImage.Default, null, DefaultableBoolean.Default);
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelDocType = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboEditorReceiver = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelReceiver = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelKeyword = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorKeyword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboEditorCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
            this.labelCreatedBy = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorDocTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.toolTipManager = new UltraToolTipManager(this.components);
            ((ISupportInitialize)(this.comboEditorStatus)).BeginInit();
            ((ISupportInitialize)(this.textEditorDocNum)).BeginInit();
            ((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.comboEditorReceiver)).BeginInit();
            ((ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
            ((ISupportInitialize)(this.textEditorKeyword)).BeginInit();
            ((ISupportInitialize)(this.comboEditorCreatedBy)).BeginInit();
            ((ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
            ((ISupportInitialize)(this.comboEditorDocTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel6
            // 
            appearanceDocNum.TextVAlign = VAlign.Middle;
            this.ultraLabel6.Appearance = appearanceDocNum;
            this.ultraLabel6.Location = new System.Drawing.Point(276, 14);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel6.TabIndex = 2;
            this.ultraLabel6.Text = "Doc. &Num.";
            // 
            // ultraLabel3
            // 
            appearanceDate.TextVAlign = VAlign.Middle;
            this.ultraLabel3.Appearance = appearanceDate;
            this.ultraLabel3.Location = new System.Drawing.Point(298, 40);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "&Date";
            // 
            // comboEditorStatus
            // 
            this.comboEditorStatus.DropDownStyle = DropDownStyle.DropDown;
            this.comboEditorStatus.Location = new System.Drawing.Point(59, 64);
            this.comboEditorStatus.Name = "comboEditorStatus";
            this.comboEditorStatus.Size = new System.Drawing.Size(209, 21);
            this.comboEditorStatus.TabIndex = 1;
            // 
            // labelDocType
            // 
            appearanceDocType.TextVAlign = VAlign.Middle;
            this.labelDocType.Appearance = appearanceDocType;
            this.labelDocType.Location = new System.Drawing.Point(12, 10);
            this.labelDocType.Name = "labelDocType";
            this.labelDocType.Size = new System.Drawing.Size(56, 14);
            this.labelDocType.TabIndex = 0;
            this.labelDocType.Text = "Doc. &Type";
            // 
            // textEditorDocNum
            // 
            this.textEditorDocNum.Location = new System.Drawing.Point(332, 10);
            this.textEditorDocNum.Name = "textEditorDocNum";
            this.textEditorDocNum.Size = new System.Drawing.Size(209, 21);
            this.textEditorDocNum.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            appearanceStatus.TextVAlign = VAlign.Middle;
            this.ultraLabel1.Appearance = appearanceStatus;
            this.ultraLabel1.Location = new System.Drawing.Point(18, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Stat&us";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.comboEditorReceiver);
            this.ultraGroupBox1.Controls.Add(this.labelReceiver);
            this.ultraGroupBox1.Controls.Add(this.textEditorDocNum);
            this.ultraGroupBox1.Controls.Add(this.comboEditorStatus);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.dateTimeEditorFrom);
            this.ultraGroupBox1.Controls.Add(this.labelKeyword);
            this.ultraGroupBox1.Controls.Add(this.textEditorKeyword);
            this.ultraGroupBox1.Controls.Add(this.comboEditorCreatedBy);
            this.ultraGroupBox1.Controls.Add(this.dateTimeEditorTo);
            this.ultraGroupBox1.Controls.Add(this.labelDateTo);
            this.ultraGroupBox1.Controls.Add(this.labelCreatedBy);
            this.ultraGroupBox1.Location = new System.Drawing.Point(15, 32);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(556, 98);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // comboEditorReceiver
            // 
            this.comboEditorReceiver.DropDownStyle = DropDownStyle.DropDown;
            this.comboEditorReceiver.Location = new System.Drawing.Point(59, 37);
            this.comboEditorReceiver.Name = "comboEditorReceiver";
            this.comboEditorReceiver.Size = new System.Drawing.Size(209, 21);
            this.comboEditorReceiver.TabIndex = 13;
            // 
            // labelReceiver
            // 
            appearanceReceiver.TextHAlign = HAlign.Right;
            appearanceReceiver.TextVAlign = VAlign.Middle;
            this.labelReceiver.Appearance = appearanceReceiver;
            this.labelReceiver.Location = new System.Drawing.Point(3, 40);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(49, 14);
            this.labelReceiver.TabIndex = 12;
            this.labelReceiver.Text = "&Store";
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(332, 37);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorFrom.TabIndex = 7;
            this.dateTimeEditorFrom.Value = null;
            // 
            // labelKeyword
            // 
            appearanceKeyword.TextVAlign = VAlign.Middle;
            this.labelKeyword.Appearance = appearanceKeyword;
            this.labelKeyword.Location = new System.Drawing.Point(5, 13);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new System.Drawing.Size(48, 14);
            this.labelKeyword.TabIndex = 4;
            this.labelKeyword.Text = "Key&word";
            // 
            // textEditorKeyword
            // 
            this.textEditorKeyword.Location = new System.Drawing.Point(59, 10);
            this.textEditorKeyword.Name = "textEditorKeyword";
            this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
            this.textEditorKeyword.TabIndex = 5;
            // 
            // comboEditorCreatedBy
            // 
            this.comboEditorCreatedBy.DropDownStyle = DropDownStyle.DropDown;
            this.comboEditorCreatedBy.Location = new System.Drawing.Point(332, 64);
            this.comboEditorCreatedBy.Name = "comboEditorCreatedBy";
            this.comboEditorCreatedBy.Size = new System.Drawing.Size(209, 21);
            this.comboEditorCreatedBy.TabIndex = 11;
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.Location = new System.Drawing.Point(451, 37);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorTo.TabIndex = 9;
            this.dateTimeEditorTo.Value = null;
            // 
            // labelDateTo
            // 
            appearanceDateTo.TextVAlign = VAlign.Middle;
            this.labelDateTo.Appearance = appearanceDateTo;
            this.labelDateTo.Location = new System.Drawing.Point(428, 40);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelDateTo.TabIndex = 8;
            this.labelDateTo.Text = "To";
            // 
            // labelCreatedBy
            // 
            appearanceCreatedBy.TextVAlign = VAlign.Middle;
            this.labelCreatedBy.Appearance = appearanceCreatedBy;
            this.labelCreatedBy.Location = new System.Drawing.Point(274, 68);
            this.labelCreatedBy.Name = "labelCreatedBy";
            this.labelCreatedBy.Size = new System.Drawing.Size(59, 14);
            this.labelCreatedBy.TabIndex = 10;
            this.labelCreatedBy.Text = "&Created by";
            // 
            // comboEditorDocTypes
            // 
            this.comboEditorDocTypes.DropDownStyle = DropDownStyle.DropDownList;
            itemAdjustAdd.DataValue = 5;
            itemAdjustAdd.DisplayText = "Inv. Adjustment Add";
            itemAdjustSub.DataValue = 6;
            itemAdjustSub.DisplayText = "Inv. Adjustment Sub";
            itemReconciliation.DataValue = 16;
            itemReconciliation.DisplayText = "Inv. Reconciliation";
            this.comboEditorDocTypes.Items.Add(itemAdjustAdd);
            this.comboEditorDocTypes.Items.Add(itemAdjustSub);
            this.comboEditorDocTypes.Items.Add(itemReconciliation);
            this.comboEditorDocTypes.Location = new System.Drawing.Point(74, 7);
            this.comboEditorDocTypes.Name = "comboEditorDocTypes";
            this.comboEditorDocTypes.Size = new System.Drawing.Size(160, 21);
            this.comboEditorDocTypes.TabIndex = 1;
            docTypesToolTip.ToolTipText = "Document type to look for";
            this.toolTipManager.SetUltraToolTip(this.comboEditorDocTypes, docTypesToolTip);
            this.comboEditorDocTypes.SelectionChanged += new EventHandler(this.comboEditorDocTypes_SelectionChanged);
            // 
            // InvFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.labelDocType);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.comboEditorDocTypes);
            this.Name = "InvFilterControl";
            this.Size = new System.Drawing.Size(689, 144);
            this.Load += new EventHandler(this.InvFilterControl_Load);
            ((ISupportInitialize)(this.comboEditorStatus)).EndInit();
            ((ISupportInitialize)(this.textEditorDocNum)).EndInit();
            ((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.comboEditorReceiver)).EndInit();
            ((ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
            ((ISupportInitialize)(this.textEditorKeyword)).EndInit();
            ((ISupportInitialize)(this.comboEditorCreatedBy)).EndInit();
            ((ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
            ((ISupportInitialize)(this.comboEditorDocTypes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds the search criteria for reservation documents in the document finder. Editors for
 * keyword, document number, creator, store and date range feed GetFilter, which adds a fixed
 * document type, a fixed status and the current user's ID. The finder asks this control which
 * process buttons to show or hide, which columns to hide and whether a tool is enabled for a row.
 * On load, the base load logic runs before the creator and store combos are bound to their
 * dictionaries, and Clear resets the editors that GetFilter reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Documents.UI.Components.Document;  

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
	/// <summary>
	/// Filter control for reservation documents.
	/// </summary>
	[ToolboxBitmap(typeof(Panel))]
	public class ReservationFilterControl : FilterControlBase
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private Infragistics.Win.Misc.UltraLabel lblDocNum;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor teDocNum;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceStore;
		private Infragistics.Win.Misc.UltraLabel labelStore;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
		private Infragistics.Win.Misc.UltraLabel lblKeyword;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
		private Infragistics.Win.Misc.UltraLabel labelDateTo;
		private Infragistics.Win.Misc.UltraLabel lblCreatedBy;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCreatedBy;
		/// <summary>
		/// These three lists are returned as they are by GetProcessButtons, GetProcessButtonsToHide
		/// and GetColumnsToHide, so a caller that edits a returned list changes what every later
		/// call sees.
		/// </summary>
		private List<string> keys = new List<string>();
		private List<string> keysHidden = new List<string>();
		private List<string> hidecolumns = new List<string>();
		#endregion
		#region Constructors
		public ReservationFilterControl()
		{
			this.InitializeComponent();		
			
			if(DesignMode)
				return;
			
			keys.AddRange(new string[] {"Print", "Void" });
			keysHidden.AddRange(new string[] { "Open", "Linked Documents" });
			hidecolumns.AddRange(new string[] { "ReceiverName", "EStatus"});
		}
		#endregion
		#region Event Handlers
		private void SMFilterControl_Load(object sender, EventArgs e)
		{
			// Base load logic runs before the design-mode check, so it also runs in the designer;
			// only the combo binding is skipped there.
			FilterControlBase_Load(sender, e);	

			if(DesignMode)
				return;

			base.BindComboEditor(uceCreatedBy, "SysUsers", true, -1);
			base.BindComboEditor(uceStore,     "Stores" ,   true, -1);

		}
		#endregion

		#region Overrides

		/// <summary>
		/// Const and simple filter.
		/// </summary>
		public override DocumentFilter GetFilter()
		{			
			// Document type 17 and status 4 are fixed, so this panel never widens the search to
			// other types, whatever the editors hold.
			DocumentFilter filter = new DocumentFilter();

			filter.AppendDoumentType(17);

			filter.AppendDocumentStatus(4);
			
			filter.DateFrom = MakeDateTimeValue(dateTimeEditorFrom	, false);
			
			filter.DateTo   = MakeDateTimeValue(dateTimeEditorTo	, true);

			filter.Number			= MakeTextValue  (teDocNum);
			
			filter.CreatedBy		= MakeComboValue (uceCreatedBy);

			filter.Keyword			= MakeTextValue  (textEditorKeyword);

			filter.SenderID         = MakeComboValue(uceStore);
			
			filter.IsReservation	= true;
			
			filter.SignatureForSender   = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(17);
			
			filter.SignatureForReceiver = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(17);

			// The filter's user ID is the LastVersionID of the logged-in user's SysUsers
			// dictionary entry, not the login ID itself.
			MelreVex.Wireless.Business.Dictionaries.SYS_usersItem currentUserItem = 
				DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as MelreVex.Wireless.Business.Dictionaries.SYS_usersItem;

			filter.UserID = currentUserItem.LastVersionID;		

			return filter;
		}

		/// <summary>
		/// Resets the same six editors that GetFilter reads, so an editor added to one method
		/// should be added to the other to keep Clear from leaving a criterion behind.
		/// </summary>
		public override void Clear()
		{
			ClearControlFilter(uceCreatedBy);
			ClearControlFilter(uceStore);
			ClearControlFilter(dateTimeEditorFrom);
			ClearControlFilter(dateTimeEditorTo);
			ClearControlFilter(teDocNum);
			ClearControlFilter(textEditorKeyword);
		}

		public override string GetSenderName()
		{
			return base.GetLocalizedString("StoreWord");
		}

		public override string GetReceiverName()
		{
			return base.GetLocalizedString("StoreWord");
		}

		public override List<string> GetProcessButtons()
		{
			return keys;
		}

		public override List<string> GetProcessButtonsToHide()
		{
			return keysHidden;
		}

		/// <summary>
		/// True only for Print or Void, and only when a row is given: Print with a null row gives
		/// false, and Open with any row gives false.
		/// </summary>
		public override bool IsToolEnable(string Key, UltraGridRow Row)
		{			
			return (Key == "Print" || Key == "Void") && !(Row == null);            
		}

		public override void OnToolClick(string Key, UltraGridRow Row)
		{
			if(Key == "Print")
			{

			}else if(Key == "Void")
			{

			}
		}
		public override List<string> GetColumnsToHide()
		{
			return hidecolumns;
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Places all editors inside the group box, attaches their tool tips and wires the Load
		/// event; the BeginInit and SuspendLayout calls at the top stay paired with the EndInit and
		/// ResumeLayout calls at the end.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();

			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document number to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vendors participated in processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);			
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("User who confirmed the creating documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bound of" + " the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Keyword based filter: Title, Tracking Number and Reference Number are used in searching" + " documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.lblDocNum = new Infragistics.Win.Misc.UltraLabel();
			this.teDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uceStore = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelStore = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblCreatedBy = new Infragistics.Win.Misc.UltraLabel();
			this.uceCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblKeyword = new Infragistics.Win.Misc.UltraLabel();
			this.textEditorKeyword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.teDocNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceStore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceCreatedBy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDocNum
			// 
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblDocNum.Appearance = appearance1;
			this.lblDocNum.Location = new System.Drawing.Point(281, 13);
			this.lblDocNum.Name = "lblDocNum";
			this.lblDocNum.Size = new System.Drawing.Size(58, 14);
			this.lblDocNum.TabIndex = 6;
			this.lblDocNum.Text = "Doc. &Num.";
			// 
			// teDocNum
			// 
			this.teDocNum.Location = new System.Drawing.Point(345, 10);
			this.teDocNum.Name = "teDocNum";
			this.teDocNum.Size = new System.Drawing.Size(209, 21);
			this.teDocNum.TabIndex = 7;
			toolTipInfo1.ToolTipText = "Document number to find";
			this.toolTipManager.SetUltraToolTip(this.teDocNum, toolTipInfo1);
			// 
			// uceStore
			// 
			this.uceStore.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.uceStore.Location = new System.Drawing.Point(66, 64);
			this.uceStore.Name = "uceStore";
			this.uceStore.Size = new System.Drawing.Size(209, 21);
			this.uceStore.TabIndex = 1;
			toolTipInfo2.ToolTipText = "Vendors participated in processing the documents";
			this.toolTipManager.SetUltraToolTip(this.uceStore, toolTipInfo2);
			// 
			// labelStore
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelStore.Appearance = appearance3;
			this.labelStore.Location = new System.Drawing.Point(11, 68);
			this.labelStore.Name = "labelStore";
			this.labelStore.Size = new System.Drawing.Size(49, 14);
			this.labelStore.TabIndex = 0;
			this.labelStore.Text = "&Store";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.lblCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.uceCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.lblDocNum);
			this.ultraGroupBox1.Controls.Add(this.teDocNum);
			this.ultraGroupBox1.Controls.Add(this.uceStore);
			this.ultraGroupBox1.Controls.Add(this.labelStore);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorFrom);
			this.ultraGroupBox1.Controls.Add(this.lblKeyword);
			this.ultraGroupBox1.Controls.Add(this.textEditorKeyword);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorTo);
			this.ultraGroupBox1.Controls.Add(this.labelDateTo);
			this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(574, 94);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// lblCreatedBy
			// 
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblCreatedBy.Appearance = appearance4;
			this.lblCreatedBy.Location = new System.Drawing.Point(2, 41);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(59, 14);
			this.lblCreatedBy.TabIndex = 2;
			this.lblCreatedBy.Text = "&Created by";
			// 
			// uceCreatedBy
			// 
			this.uceCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.uceCreatedBy.Location = new System.Drawing.Point(66, 37);
			this.uceCreatedBy.Name = "uceCreatedBy";
			this.uceCreatedBy.Size = new System.Drawing.Size(209, 21);
			this.uceCreatedBy.TabIndex = 3;
			toolTipInfo3.ToolTipText = "User who confirmed the creating documents";
			this.toolTipManager.SetUltraToolTip(this.uceCreatedBy, toolTipInfo3);			
			// 
			// ultraLabel3
			// 
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.Location = new System.Drawing.Point(311, 40);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
			this.ultraLabel3.TabIndex = 8;
			this.ultraLabel3.Text = "&Date";
			// 
			// dateTimeEditorFrom
			// 
			this.dateTimeEditorFrom.Location = new System.Drawing.Point(345, 37);
			this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
			this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorFrom.TabIndex = 9;
			toolTipInfo4.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bound of" + " the filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorFrom, toolTipInfo4);
			this.dateTimeEditorFrom.Value = null;
			// 
			// lblKeyword
			// 
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblKeyword.Appearance = appearance6;
			this.lblKeyword.Location = new System.Drawing.Point(13, 15);
			this.lblKeyword.Name = "lblKeyword";
			this.lblKeyword.Size = new System.Drawing.Size(48, 14);
			this.lblKeyword.TabIndex = 4;
			this.lblKeyword.Text = "Key&word";
			// 
			// textEditorKeyword
			// 
			this.textEditorKeyword.Location = new System.Drawing.Point(66, 10);
			this.textEditorKeyword.Name = "teKeyword";
			this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
			this.textEditorKeyword.TabIndex = 5;
			toolTipInfo5.ToolTipText = "Keyword based filter: Title, Notes and Memo are used in searching documents";
			this.toolTipManager.SetUltraToolTip(this.textEditorKeyword, toolTipInfo5);			
			// 
			// dateTimeEditorTo
			// 
			this.dateTimeEditorTo.Location = new System.Drawing.Point(464, 37);
			this.dateTimeEditorTo.Name = "dateTimeEditorTo";
			this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorTo.TabIndex = 11;
			toolTipInfo6.ToolTipText = "Higher bound of the time based filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorTo, toolTipInfo6);
			this.dateTimeEditorTo.Value = null;
			// 
			// labelDateTo
			// 
			appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelDateTo.Appearance = appearance7;
			this.labelDateTo.Location = new System.Drawing.Point(441, 40);
			this.labelDateTo.Name = "labelDateTo";
			this.labelDateTo.Size = new System.Drawing.Size(17, 14);
			this.labelDateTo.TabIndex = 10;
			this.labelDateTo.Text = "To";
			// 
			// toolTipManager
			// 
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// ReservationFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "SMFilterControl";
			this.Size = new System.Drawing.Size(580, 103);
			this.Load += new System.EventHandler(this.SMFilterControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.teDocNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceStore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceCreatedBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

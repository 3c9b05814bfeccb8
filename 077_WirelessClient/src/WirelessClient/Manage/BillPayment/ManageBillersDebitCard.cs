/*
 * A modal form for picking a bill-payment biller. The user enters a biller name, which is
 * required, and optionally an account number. SearchBillers starts an asynchronous
 * BillPaymentOperation search behind a wait dialog, and the results fill _ugBillerList through
 * _billerCC. Picking a row (Select button, double-click or Enter in the grid) stores the biller
 * and the trimmed account number in SelectedBiller and AccountNumber, then closes the form. A
 * biller created from the toolbar closes it the same way, and the Close button leaves
 * SelectedBiller null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabs;	
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Business.Entities.BillPayment;
using System.Windows.Forms;

namespace WirelessClient.Manage.BillPayment
{
	public class ManageBillersDebitCard : MelreVex.Wireless.Client.Common.Forms.ModalForm
	{
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Right;
		/// <summary>
		/// Holds the billers shown in _ugBillerList, which InitializeComponent sets as its Grid;
		/// GetCurSelBiller reads the current binding position of its Collection.
		/// </summary>
		private BillerCollectionController _billerCC ;
		
		private System.ComponentModel.IContainer components;

		#region Constructor, Properties, Dispose and InitializeComponent
		public ManageBillersDebitCard()
		{
			MdiParent = ApplicationClient.Instance;

			// Required for Windows Form Designer support
			InitializeComponent();	
            // The debit card tab is built by InitializeComponent and then taken off the tab
            // control, so only the Billers tab is shown, although its controls still exist.
            _tcBillers.Controls.Remove(tabDebitCard);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		MelreVex.Wireless.Business.Entities.BillPayment.BillerEntity _biller;
		string _accountNumber = "";

		public MelreVex.Wireless.Business.Entities.BillPayment.BillerEntity SelectedBiller 
		{
			get
			{ 
				return _biller;
			}
			set
			{
				_biller = value;
			}
		}

		public string AccountNumber
		{
			get 
			{
				return _accountNumber;
			}
			set
			{
				_accountNumber = value;
			}
		}

		#region Private Methods

		/// <summary>
		/// Both arguments are ignored; the call only closes the form and leaves SelectedBiller and
		/// AccountNumber as they were.
		/// </summary>
		void SelectCardBiller(int nID, string strBillerName)
		{
			// close this window
			Close();
		
			return;
		}
		
		
		/// <summary>
		/// Search billers
		/// </summary>
		private void SearchBillers()
		{
			// A blank or whitespace-only name starts no search; the user gets a message and the
			// name box is refocused, while an empty account number is allowed.
			if (_tbBillerName.Text.Trim().Length == 0) 
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.AtLeastEnter1Init), "Biller Search", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				_tbBillerName.Focus();
				_tbBillerName.SelectAll();
				return;
			}
			
			WaitDialog dialog = new WaitDialog("Searching billers.\n\nPlease Wait...", true, ApplicationClient.Instance, 100000);
			// Both handlers are attached before FindBillers starts, so a search that finishes at
			// once still reaches the wait dialog and OnSearchBillersFinished.
			BillPaymentOperation.BillPaymentOperationFinished +=new EventHandler(dialog.OnWaitFinished);
			BillPaymentOperation.FindBillersFinished += new BillersActionHandler(OnSearchBillersFinished);
			BillPaymentOperation.FindBillers(_tbBillerName.Text.Trim(), _tbAccountNumber.Text.Trim());
			dialog.OperationAbort += new EventHandler(OnSearchBillersAbort);
			DoModal(dialog);
		}

		/// <summary>
		/// Search biller completed
		/// </summary>
		private void OnSearchBillersFinished(object sender, BillersActionEventArgs ea)
		{
			// Removing with a new delegate instance works because delegate removal matches target
			// and method; without it every later search would run this handler once more for each
			// earlier search.
			BillPaymentOperation.FindBillersFinished -= new BillersActionHandler(OnSearchBillersFinished);
			UpdateBillerList(ea.Billers);
		}
		
		private void UpdateBillerList(BillerEntity[] billers)
		{
			// The result may arrive on a worker thread, so the method re-queues itself on the UI
			// thread with BeginInvoke and only touches controls there.
			if (!_ugBillerList.InvokeRequired)
			{
				ChangeBillerList(billers);
				// A null array means no results: the grid is emptied and focus returns to the name
				// box. Any non-null array, even an empty one, focuses the grid and activates row
				// 0.
				if (billers != null) 
				{
					_ugBillerList.Focus();
					MelreVex.Wireless.Client.Common.Forms.ViewHelper.SetActiveRow(_ugBillerList, 0);
					return;
				}

			    _tbBillerName.Focus();
			    _tbBillerName.SelectAll();
			}
			else 
			{
				UpdateBillerListDelegate d = new UpdateBillerListDelegate(UpdateBillerList);
				BeginInvoke(d, new object[]{billers});
			}
		}

		private void ChangeBillerList(BillerEntity[] billers)
		{
			// Clearing first makes each search replace the previous results rather than add to
			// them.
			_billerCC.Collection.Clear();
			if (billers != null)
			{
				_billerCC.Collection.AddRange(billers);
			}
			_ugBillerList.Refresh();
		}
		
		/// <summary>
		/// abort when searchin biller
		/// </summary>
		private void OnSearchBillersAbort(object sender, EventArgs ea)
		{
			WaitDialog dialog = sender as WaitDialog;
			dialog.OperationAbort -= new EventHandler(OnSearchBillersAbort);

			// Detaching here keeps a result that arrives after the user aborts from refilling the
			// grid.
			BillPaymentOperation.FindBillersFinished -= new BillersActionHandler(OnSearchBillersFinished);
		}

		#endregion

		#region Event Handlers

		private void _btnSearch_Click(object sender, EventArgs e)
		{
			SearchBillers();	
		}
		
		private void _btnClose_Click(object sender, EventArgs e)
		{
			SelectedBiller = null;
			Close();
		}

		private void _btnSelect_Click(object sender, EventArgs e)
		{
			GetCurSelBiller();
		}

		private void _utmManageBillers_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) 
		{
			// Only the toolbarCreateNewBiller tool, also bound to F2, is handled; other tool keys
			// do nothing.
			if(e.Tool.Key == "toolbarCreateNewBiller")
			{
				NewBiller fNewBiller = new NewBiller(ApplicationClient.Instance);				
				fNewBiller.Closed +=new EventHandler(OnNewBillerForm_Closed);

				DoModal(fNewBiller);
			}
		}

		private void OnNewBillerForm_Closed(object sender, System.EventArgs e)
		{
			NewBiller fNewBiller = (NewBiller)sender;
			fNewBiller.Closed -= new System.EventHandler(OnNewBillerForm_Closed);

			// If the new-biller form closes with a null Biller, UpdateSelectedBiller leaves this
			// form open.
			UpdateSelectedBiller(fNewBiller.Biller);
		}

		private void UpdateSelectedBiller(MelreVex.Wireless.Business.Entities.BillPayment.BillerEntity biller)
		{
			// Like UpdateBillerList, this marshals to the UI thread before it sets the property or
			// closes the form.
			if (!InvokeRequired)
			{
				SelectedBiller = biller;
				if (SelectedBiller != null) 
				{
					Close();
				}
			}
			else 
			{
				UpdateSelectedBillerDelegate d = new UpdateSelectedBillerDelegate(UpdateSelectedBiller);
				BeginInvoke(d, new object[]{biller});
			}
		}


		#endregion

		private delegate void UpdateBillerListDelegate(BillerEntity[] billers);
		private delegate void UpdateSelectedBillerDelegate(MelreVex.Wireless.Business.Entities.BillPayment.BillerEntity biller);

		private void _ugBillerList_DoubleClick(object sender, EventArgs e)
		{
			GetCurSelBiller();
		}

		private void GetCurSelBiller()
		{
			// Position is negative when the collection has no current row, for example after an
			// empty search; then nothing is selected and the form stays open.
			int position = this.BindingContext[_billerCC.Collection].Position;
			if (position < 0)
			{
				return;
			}
			SelectedBiller = (MelreVex.Wireless.Business.Entities.BillPayment.BillerEntity)_billerCC.Collection[position];
			// The account number is read from the text box when the row is picked, so text edited
			// after the search is what callers get.
			AccountNumber = _tbAccountNumber.Text.Trim();
			Close();
		}

		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _utmManageBillers;
		private System.Windows.Forms.TabPage tabBiller;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private TabPage tabDebitCard;
		private Infragistics.Win.UltraWinGrid.UltraGrid _ugBillerList;
		private Label _label1;
		private TabControl _tcBillers;
		private Label _label2;
		private TextBox _tbBillerName;
		private TextBox _tbAccountNumber;
		private Button _btnSearch;
		private Button _btnClose;
		private Button _btnSelect;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Type1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Industry1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Industry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarCreateNewBiller2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCreateNewBiller");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarCreateNewBiller1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCreateNewBiller");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ManageBillersDebitCard));
            this._billerCC = new BillerCollectionController(this.components);
            this._ugBillerList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._utmManageBillers = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CommissionReconciliation_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CommissionReconciliation_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CommissionReconciliation_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tcBillers = new System.Windows.Forms.TabControl();
            this.tabBiller = new System.Windows.Forms.TabPage();
            this._btnSearch = new System.Windows.Forms.Button();
            this._tbAccountNumber = new System.Windows.Forms.TextBox();
            this._label2 = new System.Windows.Forms.Label();
            this._tbBillerName = new System.Windows.Forms.TextBox();
            this._label1 = new System.Windows.Forms.Label();
            this.tabDebitCard = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this._btnSelect = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._ugBillerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._utmManageBillers)).BeginInit();
            this._tcBillers.SuspendLayout();
            this.tabBiller.SuspendLayout();
            this.tabDebitCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // _billerCC.Grid
            // 
            this._billerCC.Grid = this._ugBillerList;
            // 
            // _ugBillerList
            // 
            this._ugBillerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ugBillerList.DisplayLayout.Appearance = appearance2;
            Type1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            Type1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Type1.Header.VisiblePosition = 1;
            Type1.Width = 77;
            Industry1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            Industry1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Industry1.Header.VisiblePosition = 2;
            Industry1.Width = 136;
            ID1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ID1.Header.VisiblePosition = 0;
            ID1.Hidden = true;
            ID1.Width = 48;
            Name1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Name1.Width = 401;
            band1.Columns.Add(Type1);
            band1.Columns.Add(Industry1);
            band1.Columns.Add(ID1);
            band1.Columns.Add(Name1);
            band1.SummaryFooterCaption = "Grand Summaries";
            this._ugBillerList.DisplayLayout.BandsSerializer.Add(band1);
            appearance5.BackColor = System.Drawing.Color.RoyalBlue;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            this._ugBillerList.DisplayLayout.CaptionAppearance = appearance5;
            appearance1.BackColor = System.Drawing.Color.Navy;
            appearance1.ForeColor = System.Drawing.Color.White;
            this._ugBillerList.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this._ugBillerList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugBillerList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this._ugBillerList.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this._ugBillerList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this._ugBillerList.DisplayLayout.Override.MaxSelectedCells = 1;
            this._ugBillerList.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance4.BackColor = System.Drawing.Color.Ivory;
            appearance4.BorderColor = System.Drawing.Color.Gray;
            this._ugBillerList.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance3.BackColor = System.Drawing.Color.AliceBlue;
            appearance3.BorderColor = System.Drawing.Color.Gray;
            this._ugBillerList.DisplayLayout.Override.RowAppearance = appearance3;
            this._ugBillerList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugBillerList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this._ugBillerList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ugBillerList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ugBillerList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugBillerList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this._ugBillerList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._ugBillerList.Location = new System.Drawing.Point(0, 32);
            this._ugBillerList.Name = "_ugBillerList";
            this._ugBillerList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._ugBillerList.Size = new System.Drawing.Size(632, 238);
            this._ugBillerList.SupportThemes = false;
            this._ugBillerList.TabIndex = 5;
            this._ugBillerList.Text = "Biller List";
            this._ugBillerList.DoubleClick += new System.EventHandler(this._ugBillerList_DoubleClick);
            this._ugBillerList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._ugBillerList_KeyPress);
            // 
            // _utmManageBillers
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this._utmManageBillers.Appearance = appearance19;
            this._utmManageBillers.DockWithinContainer = this;
            this._utmManageBillers.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this._utmManageBillers.LockToolbars = true;
            this._utmManageBillers.MdiMergeable = false;
            this._utmManageBillers.ShowFullMenusDelay = 500;
            this._utmManageBillers.ShowQuickCustomizeButton = false;
            this._utmManageBillers.ShowShortcutsInToolTips = true;
            this._utmManageBillers.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "toolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarCreateNewBiller2});
            this._utmManageBillers.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance8.Image = ((object)(resources.GetObject("appearance7.Image")));
            toolbarCreateNewBiller1.SharedProps.AppearancesSmall.Appearance = appearance8;
            toolbarCreateNewBiller1.SharedProps.Caption = "Create New Biller";
            toolbarCreateNewBiller1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
            this._utmManageBillers.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarCreateNewBiller1});
            this._utmManageBillers.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._utmManageBillers_ToolClick);
            // 
            // _CommissionReconciliation_Toolbars_Dock_Area_Top
            // 
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Top";
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(640, 35);
            this._CommissionReconciliation_Toolbars_Dock_Area_Top.ToolbarsManager = this._utmManageBillers;
            // 
            // _CommissionReconciliation_Toolbars_Dock_Area_Bottom
            // 
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 365);
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Bottom";
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(640, 0);
            this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._utmManageBillers;
            // 
            // _CommissionReconciliation_Toolbars_Dock_Area_Left
            // 
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Left";
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 330);
            this._CommissionReconciliation_Toolbars_Dock_Area_Left.ToolbarsManager = this._utmManageBillers;
            // 
            // _CommissionReconciliation_Toolbars_Dock_Area_Right
            // 
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(640, 35);
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Right";
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 330);
            this._CommissionReconciliation_Toolbars_Dock_Area_Right.ToolbarsManager = this._utmManageBillers;
            // 
            // _tcBillers
            // 
            this._tcBillers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tcBillers.Controls.Add(this.tabBiller);
            this._tcBillers.Controls.Add(this.tabDebitCard);
            this._tcBillers.Location = new System.Drawing.Point(0, 32);
            this._tcBillers.Name = "_tcBillers";
            this._tcBillers.SelectedIndex = 0;
            this._tcBillers.Size = new System.Drawing.Size(640, 296);
            this._tcBillers.TabIndex = 0;
            this._tcBillers.TabStop = false;
            // 
            // tabBiller
            // 
            this.tabBiller.Controls.Add(this._ugBillerList);
            this.tabBiller.Controls.Add(this._btnSearch);
            this.tabBiller.Controls.Add(this._tbAccountNumber);
            this.tabBiller.Controls.Add(this._label2);
            this.tabBiller.Controls.Add(this._tbBillerName);
            this.tabBiller.Controls.Add(this._label1);
            this.tabBiller.Location = new System.Drawing.Point(4, 22);
            this.tabBiller.Name = "tabBiller";
            this.tabBiller.Size = new System.Drawing.Size(632, 270);
            this.tabBiller.TabIndex = 0;
            this.tabBiller.Text = "Billers";
            // 
            // _btnSearch
            // 
            this._btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("_btnSearch.Image")));
            this._btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnSearch.Location = new System.Drawing.Point(544, 4);
            this._btnSearch.Name = "_btnSearch";
            this._btnSearch.Size = new System.Drawing.Size(80, 24);
            this._btnSearch.TabIndex = 4;
            this._btnSearch.Text = "&Search";
            this._btnSearch.Click += new System.EventHandler(this._btnSearch_Click);
            // 
            // _tbAccountNumber
            // 
            this._tbAccountNumber.Location = new System.Drawing.Point(408, 6);
            this._tbAccountNumber.Name = "_tbAccountNumber";
            this._tbAccountNumber.Size = new System.Drawing.Size(128, 20);
            this._tbAccountNumber.TabIndex = 3;
            this._tbAccountNumber.Text = "";
            this._tbAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._tbAccountNumber_KeyPress);
            // 
            // _label2
            // 
            this._label2.Location = new System.Drawing.Point(312, 8);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(96, 16);
            this._label2.TabIndex = 2;
            this._label2.Text = "&Account number : ";
            this._label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbBillerName
            // 
            this._tbBillerName.Location = new System.Drawing.Point(80, 6);
            this._tbBillerName.Name = "_tbBillerName";
            this._tbBillerName.Size = new System.Drawing.Size(208, 20);
            this._tbBillerName.TabIndex = 1;
            this._tbBillerName.Text = "";
            this._tbBillerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._tbBillerName_KeyPress);
            // 
            // _label1
            // 
            this._label1.Location = new System.Drawing.Point(8, 8);
            this._label1.Name = "_label1";
            this._label1.Size = new System.Drawing.Size(72, 16);
            this._label1.TabIndex = 0;
            this._label1.Text = "&Biller Name : ";
            this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDebitCard
            // 
            this.tabDebitCard.Controls.Add(this.label7);
            this.tabDebitCard.Controls.Add(this.label6);
            this.tabDebitCard.Controls.Add(this.label5);
            this.tabDebitCard.Controls.Add(this.label4);
            this.tabDebitCard.Controls.Add(this.label3);
            this.tabDebitCard.Controls.Add(this.button4);
            this.tabDebitCard.Controls.Add(this.button3);
            this.tabDebitCard.Controls.Add(this.button2);
            this.tabDebitCard.Controls.Add(this.button1);
            this.tabDebitCard.ImeMode = ImeMode.NoControl;
            this.tabDebitCard.Location = new System.Drawing.Point(4, 22);
            this.tabDebitCard.Name = "tabDebitCard";
            this.tabDebitCard.Size = new System.Drawing.Size(632, 270);
            this.tabDebitCard.TabIndex = 1;
            this.tabDebitCard.Text = "Debit Card Providers";
            this.tabDebitCard.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(616, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "Select Your Debit Card";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.label6.Location = new System.Drawing.Point(480, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "Digital World MC";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.label5.Location = new System.Drawing.Point(336, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Digital World";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.label4.Location = new System.Drawing.Point(192, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Digital World";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.label3.Location = new System.Drawing.Point(48, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "CitUnion";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Visible = false;
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(480, 98);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(104, 64);
            this.button4.TabIndex = 7;
            this.button4.Visible = false;
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new System.Drawing.Point(336, 98);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 64);
            this.button3.TabIndex = 5;
            this.button3.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(192, 98);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(104, 64);
            this.button2.TabIndex = 3;
            this.button2.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(48, 98);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 64);
            this.button1.TabIndex = 1;
            this.button1.Visible = false;
            // 
            // _btnSelect
            // 
            this._btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("_btnSelect.Image")));
            this._btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnSelect.Location = new System.Drawing.Point(440, 336);
            this._btnSelect.Name = "_btnSelect";
            this._btnSelect.Size = new System.Drawing.Size(88, 24);
            this._btnSelect.TabIndex = 1;
            this._btnSelect.Text = "Select";
            this._btnSelect.Click += new System.EventHandler(this._btnSelect_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Image = ((System.Drawing.Image)(resources.GetObject("_btnClose.Image")));
            this._btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnClose.Location = new System.Drawing.Point(536, 336);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(96, 24);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Close";
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // ManageBillersDebitCard
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(640, 365);
            this.Controls.Add(this._btnSelect);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._tcBillers);
            this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(648, 392);
            this.Name = "ManageBillersDebitCard";
            this.Text = "Manage Billers / Debit Card Providers";
            ((System.ComponentModel.ISupportInitialize)(this._ugBillerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._utmManageBillers)).EndInit();
            this._tcBillers.ResumeLayout(false);
            this.tabBiller.ResumeLayout(false);
            this.tabDebitCard.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private void _tbBillerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; Enter in either search box runs the same search as the Search
            // button.
            if ('\r' == e.KeyChar)
            {
                SearchBillers();
            }
        }

        private void _tbAccountNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                SearchBillers();
            }
        }

        private void _ugBillerList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the grid picks the current row, as double-click and the Select button do.
            if ('\r' == e.KeyChar)
            {
                GetCurSelBiller();
            }
        }
	}
}

/*
 * Runs a parser engine on a background worker and shows its progress and error messages. Loading
 * the form starts the worker, whose DoWork calls Parse on the engine. Stage events from the engine
 * go through ReportProgress to the progress bar and label. Error events are moved onto the UI
 * thread and added as rows to tblError, the table behind the error grid. The button labelled Stop
 * cancels the run; when the run ends it becomes Close, and export is enabled only if errors were
 * logged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.ImportSlip
{
	public class ImportProgressForm :WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// True while the error panel is shown; btnDetails_Click flips it between the 147 and 350
		/// pixel heights.
		/// </summary>
		private bool expanded = false;

		#region GUI - Variables

		private readonly IParserEngine engine;

		#region Ctor

		/// <summary>
		/// Both engine handlers are attached before Load starts the worker, so events from the
		/// first Parse call reach the form.
		/// </summary>
		public ImportProgressForm( IParserEngine engine )
			: base()
		{
			if( null == engine )
			{
				throw new ArgumentNullException( "engine", "Parser engine doesn't specified." );
			}
			InitializeComponent();
			this.engine = engine;
			this.engine.OnParseStage += new ProgressChangedEventHandler( engine_OnParseStage );
			this.engine.OnErrorOccured += new EventHandler<StringEventArgs>( engine_OnErrorOccured );
			this.Height = 147;
		}

		#endregion Ctor

		#endregion GUI - Variables

		#region Private methods

		private void ImportProgressForm_Load( object sender, EventArgs e )
		{
			ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle( this.toolbarsManager );
			ValnoLia.Documents.UI.Core.FormBase.SetGridStyle( this.gridErrors );

			this.btnClose.Text = this.GetLocalizedString( "Stop" );
			// The worker instance passed as the argument is not read by DoWork.
			this.bgWorker.RunWorkerAsync( this.bgWorker );
		}

		private void btnDetails_Click( object sender, EventArgs e )
		{
			// Expanded collapses back to 147 pixels; collapsed grows to 350 to reveal the error
			// grid.
			if( this.expanded )
			{
				this.btnDetails.Text = "<<";
				this.Height = 147;
			}
			else
			{
				this.btnDetails.Text = ">>";
				this.Height = 350;
			}
			this.expanded = !this.expanded;
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			// The button text holds the state. Load sets it to the localized Stop, and completion
			// sets it to Close.
			if( this.GetLocalizedString( "Close" ) == this.btnClose.Text )
			{
				this.Close();
			}
			else if( this.GetLocalizedString( "Stop" ) == this.btnClose.Text )
			{
				// The engine flag is set as well as the worker flag, because DoWork only calls
				// Parse and never checks the worker. The button stays disabled until
				// RunWorkerCompleted enables it again as Close.
				this.engine.CancellationPending = true;
				this.bgWorker.CancelAsync();
				this.btnClose.Enabled = false;
			}
		}

		private void toolbarsManager_ToolClick( object sender, ToolClickEventArgs e )
		{
			switch( e.Tool.Key )
			{
				case "Export to Excel":
					// The file name carries the current date in month, day, four-digit year order.
					new GridHelper( gridErrors ).Export( string.Format( "ImportErrorsLog_{0}.csv", DateTime.Now.ToString( "MMddyyyy" ) ) );
					break;

				default:
					break;
			}
		}

		private void bgWorker_DoWork( object sender, DoWorkEventArgs e )
		{
			this.engine.Parse();
		}

		private void bgWorker_ProgressChanged( object sender, ProgressChangedEventArgs e )
		{
			// ProgressPercentage must fall within the bar's range, 0 to 100 by default, or setting
			// Value throws.
			this.stageBar.Value = e.ProgressPercentage;
			if( null != e.UserState )
			{
				this.lblStageText.Text = e.UserState.ToString();
			}

			Application.DoEvents();
		}

		/// <summary>
		/// Runs on the UI thread once Parse returns, throws or is cancelled. An exception from
		/// Parse arrives here as e.Error and is shown in a message box.
		/// </summary>
		private void bgWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			if( null != e.Error )
			{
				MessageBox.Show( this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			// Export stays disabled unless the grid holds at least one error row.
			if( 0 < this.gridErrors.DisplayLayout.Rows.Count )
			{
				this.toolbarsManager.Toolbars[0].Tools["Export to Excel"].SharedProps.Enabled = true;
			}
			this.btnClose.Text = this.GetLocalizedString( "Close" );
			this.btnClose.Enabled = true;
		}

		#region Parser Engine events

		private void engine_OnParseStage( object sender, ProgressChangedEventArgs e )
		{
			// Called on the worker thread. ReportProgress carries the update over to
			// bgWorker_ProgressChanged on the UI thread.
			this.bgWorker.ReportProgress( e.ProgressPercentage, e.UserState );
			Application.DoEvents();
		}

		private void engine_OnErrorOccured( object sender, StringEventArgs e )
		{
			// Errors may be raised on the worker thread, and tblError is bound to the grid, so the
			// handler re-enters itself on the UI thread through a blocking Invoke.
			if( this.InvokeRequired )
			{
				this.Invoke( new EventHandler<StringEventArgs>( engine_OnErrorOccured ), sender, e );
				return;
			}
			// One message may hold several lines. Each non-empty line becomes its own row, so "a",
			// a blank line and "b" give two rows.
			foreach( string errMsg in e.Message.Split( new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ) )
			{
				var drow = this.tblError.NewRow();
				drow[colError] = errMsg;
				this.tblError.Rows.Add( drow );
			}

			Application.DoEvents();
		}

		#endregion Parser Engine events

		#endregion Private methods

		#region GUI - Methods

		#region Protected methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Protected methods

		#endregion GUI - Methods

		#region Designer generated

		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private System.Windows.Forms.Label lblStageText;
		private System.Windows.Forms.ProgressBar stageBar;
		private System.Windows.Forms.Button btnDetails;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetails_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetails_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetails_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetails_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridErrors;
		private BackgroundWorker bgWorker;
		private Button btnClose;
		private DataSet dataSet;
		private DataTable tblError;
		private DataColumn colError;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand( "TableError", -1 );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Error" );
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar( "GridToolbar" );
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Export to Excel" );
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Export to Excel" );
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.Windows.Forms.Label lblStage;
			System.Windows.Forms.Label bvlDetails;
			System.Windows.Forms.Panel pnlDetails;
			this.gridErrors = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dataSet = new System.Data.DataSet();
			this.tblError = new System.Data.DataTable();
			this.colError = new System.Data.DataColumn();
			this._pnlDetails_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
			this._pnlDetails_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlDetails_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlDetails_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.lblStageText = new System.Windows.Forms.Label();
			this.stageBar = new System.Windows.Forms.ProgressBar();
			this.btnDetails = new System.Windows.Forms.Button();
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.btnClose = new System.Windows.Forms.Button();
			lblStage = new System.Windows.Forms.Label();
			bvlDetails = new System.Windows.Forms.Label();
			pnlDetails = new System.Windows.Forms.Panel();
			pnlDetails.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.gridErrors ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataSet ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.tblError ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.toolbarsManager ) ).BeginInit();
			this.SuspendLayout();
			// 
			// lblStage
			// 
			lblStage.AutoSize = true;
			lblStage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
			lblStage.Location = new System.Drawing.Point( 12, 14 );
			lblStage.Name = "lblStage";
			lblStage.Size = new System.Drawing.Size( 83, 13 );
			lblStage.TabIndex = 0;
			lblStage.Text = "Current stage";
			// 
			// bvlDetails
			// 
			bvlDetails.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			bvlDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			bvlDetails.Location = new System.Drawing.Point( 13, 125 );
			bvlDetails.Name = "bvlDetails";
			bvlDetails.Size = new System.Drawing.Size( 458, 3 );
			bvlDetails.TabIndex = 4;
			// 
			// pnlDetails
			// 
			pnlDetails.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			pnlDetails.Controls.Add( this.gridErrors );
			pnlDetails.Controls.Add( this._pnlDetails_Toolbars_Dock_Area_Left );
			pnlDetails.Controls.Add( this._pnlDetails_Toolbars_Dock_Area_Right );
			pnlDetails.Controls.Add( this._pnlDetails_Toolbars_Dock_Area_Top );
			pnlDetails.Controls.Add( this._pnlDetails_Toolbars_Dock_Area_Bottom );
			pnlDetails.Location = new System.Drawing.Point( 12, 135 );
			pnlDetails.Name = "pnlDetails";
			pnlDetails.Size = new System.Drawing.Size( 459, 180 );
			pnlDetails.TabIndex = 5;
			// 
			// gridErrors
			// 
			this.gridErrors.DataSource = this.dataSet;
			this.gridErrors.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 438;
			ultraGridBand1.Columns.AddRange( new object[] {
            ultraGridColumn1} );
			this.gridErrors.DisplayLayout.BandsSerializer.Add( ultraGridBand1 );
			this.gridErrors.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridErrors.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridErrors.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridErrors.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridErrors.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.gridErrors.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridErrors.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridErrors.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridErrors.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridErrors.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridErrors.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gridErrors.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridErrors.Location = new System.Drawing.Point( 0, 24 );
			this.gridErrors.Name = "gridErrors";
			this.gridErrors.Size = new System.Drawing.Size( 459, 156 );
			this.gridErrors.TabIndex = 4;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Tables.AddRange( new System.Data.DataTable[] {
            this.tblError} );
			// 
			// tblError
			// 
			this.tblError.Columns.AddRange( new System.Data.DataColumn[] {
            this.colError} );
			this.tblError.TableName = "TableError";
			// 
			// colError
			// 
			this.colError.AllowDBNull = false;
			this.colError.ColumnName = "Error";
			this.colError.DefaultValue = "";
			// 
			// _pnlDetails_Toolbars_Dock_Area_Left
			// 
			this._pnlDetails_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetails_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetails_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlDetails_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetails_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point( 0, 24 );
			this._pnlDetails_Toolbars_Dock_Area_Left.Name = "_pnlDetails_Toolbars_Dock_Area_Left";
			this._pnlDetails_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size( 0, 156 );
			this._pnlDetails_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = pnlDetails;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			this.toolbarsManager.ShowShortcutsInToolTips = true;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "GridToolbar";
			ultraToolbar1.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1} );
			this.toolbarsManager.Toolbars.AddRange( new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1} );
			this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance4.Image = global::ValnoLia.Client.ImportSlip.Properties.Resources.icon_exportexcel_16;
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool2.SharedProps.Caption = "Export to Excel";
			buttonTool2.SharedProps.Enabled = false;
			this.toolbarsManager.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2} );
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.toolbarsManager_ToolClick );
			// 
			// _pnlDetails_Toolbars_Dock_Area_Right
			// 
			this._pnlDetails_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetails_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetails_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlDetails_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetails_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point( 459, 24 );
			this._pnlDetails_Toolbars_Dock_Area_Right.Name = "_pnlDetails_Toolbars_Dock_Area_Right";
			this._pnlDetails_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size( 0, 156 );
			this._pnlDetails_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _pnlDetails_Toolbars_Dock_Area_Top
			// 
			this._pnlDetails_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetails_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetails_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlDetails_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetails_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point( 0, 0 );
			this._pnlDetails_Toolbars_Dock_Area_Top.Name = "_pnlDetails_Toolbars_Dock_Area_Top";
			this._pnlDetails_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size( 459, 24 );
			this._pnlDetails_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _pnlDetails_Toolbars_Dock_Area_Bottom
			// 
			this._pnlDetails_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetails_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetails_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlDetails_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetails_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point( 0, 180 );
			this._pnlDetails_Toolbars_Dock_Area_Bottom.Name = "_pnlDetails_Toolbars_Dock_Area_Bottom";
			this._pnlDetails_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size( 459, 0 );
			this._pnlDetails_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// lblStageText
			// 
			this.lblStageText.AutoSize = true;
			this.lblStageText.Location = new System.Drawing.Point( 36, 36 );
			this.lblStageText.Name = "lblStageText";
			this.lblStageText.Size = new System.Drawing.Size( 0, 13 );
			this.lblStageText.TabIndex = 1;
			// 
			// stageBar
			// 
			this.stageBar.Location = new System.Drawing.Point( 12, 59 );
			this.stageBar.Name = "stageBar";
			this.stageBar.Size = new System.Drawing.Size( 459, 23 );
			this.stageBar.TabIndex = 2;
			// 
			// btnDetails
			// 
			this.btnDetails.Location = new System.Drawing.Point( 396, 88 );
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new System.Drawing.Size( 75, 23 );
			this.btnDetails.TabIndex = 3;
			this.btnDetails.Text = "<<";
			this.btnDetails.UseVisualStyleBackColor = true;
			this.btnDetails.Click += new System.EventHandler( this.btnDetails_Click );
			// 
			// bgWorker
			// 
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.bgWorker_DoWork );
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.bgWorker_RunWorkerCompleted );
			this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.bgWorker_ProgressChanged );
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 204, 88 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Stop";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// ImportProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 483, 323 );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( pnlDetails );
			this.Controls.Add( bvlDetails );
			this.Controls.Add( this.btnDetails );
			this.Controls.Add( this.stageBar );
			this.Controls.Add( this.lblStageText );
			this.Controls.Add( lblStage );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ImportProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Progress";
			this.Load += new System.EventHandler( this.ImportProgressForm_Load );
			pnlDetails.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.gridErrors ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataSet ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.tblError ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.toolbarsManager ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code
		#endregion Designer generated
	}

	/// <summary>
	/// Carries a single text message for the engine's error event; the message can be replaced
	/// after construction.
	/// </summary>
	public class StringEventArgs :EventArgs
	{
		private string msg ;

		public StringEventArgs( string messageData )
		{
			msg = messageData ;
		}

		public string Message
		{
			get { return msg; } 
			set { msg = value; }
		}
	}
}

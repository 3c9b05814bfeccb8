/*
 * Shows the time-clock log entries for one work-time record in a read-only, sortable grid inside
 * the application's MDI window. The constructor checks access, builds the controls, then asks the
 * log component to fetch entries for the given row ID. The grid is bound to that component, so
 * whatever it merges into its list appears as rows. Column keys in InitializeComponent are matched
 * against the properties of the bound items, and the three timestamp columns share one date
 * format. Disposing the form disposes the component container that owns the log component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Resources;
using Infragistics.Shared;
using WirelessClient;
using BusinessBase;
using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;

namespace WirelessClient.Manage.Employee.EmployeeTimeClockChecking
{
	/// <summary>
	/// The row ID passed to the constructor is the form's only input, and rows reach the grid only
	/// through logViewComponent.
	/// </summary>
	public class EmployeeWorkTimeLogViewer : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Order matters here: the MDI parent and Signature are assigned first, then
		/// isAccessAllowed is checked, and the controls are built and the log fetched only when it
		/// reports Accessible.accessible.
		/// </summary>
		public EmployeeWorkTimeLogViewer (int rowID)
			: base () {
			// The form opens as an MDI child of the main window held by
			// ApplicationClient.Instance.
			this.MdiParent = ApplicationClient.Instance;
			this.Signature = "M020A008S001F004";
			// Both sides are cast to int so the enum values are compared numerically; on any other
			// result the constructor returns early, InitializeComponent never runs and no query is
			// sent, so logViewComponent and the grid stay null.
			if (((int)(this.isAccessAllowed())) != ((int)(Accessible.accessible)))
				return;

			// InitializeComponent must run before the fetch because it creates logViewComponent
			// and binds the grid to it.
			InitializeComponent ();
			// Fetches the entries whose emWorkTimeID equals rowID; they show up in the grid
			// through the DataSource binding made in InitializeComponent.
			this.logViewComponent.SelectEmployeeWorkTimeLogViewer(rowID);
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when called from a
			// finalizer, where other managed objects must not be touched.
			if( disposing )
			{
				if(components != null)
				{
					// The container holds logViewComponent, because that component was created
					// with this.components, so it is disposed here together with the form.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Builds the grid layout, the Close button and the form frame; the column and appearance
		/// objects are all created up front and then attached between BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout, so the grid and the form apply the changes as one batch.
		/// </summary>
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container ();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance ();
			// The column keys in this band are matched by the grid against property names on the
			// bound items, so renaming an item property means renaming its key here too.
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand ( "", -1 );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "IsRemove" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "ID" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "LoginDateTime" );
			// This column is created with an ascending sort indicator, so rows first appear sorted
			// by user name.
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "UserName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "StoreName" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "emWorkTimeID" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "LogoffDateTime" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "CreatedUserName" );
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn ( "RecordDateTime" );
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook ();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance ();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList ( 19400617 );
			// Looks up resources by this form's type; it is used below only to load the Close
			// button image.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager ( typeof ( WirelessClient.Manage.Employee.EmployeeTimeClockChecking.EmployeeWorkTimeLogViewer ) );
			// Passing this.components adds the log component to the form's container, which ties
			// its disposal to the form's Dispose.
			this.logViewComponent = new WirelessClient.Manage.Employee.EmployeeTimeClockChecking.EmployeeWorkTimeLogViewerComponent ( this.components );
			this.ultraGrid_WorkTime = new Infragistics.Win.UltraWinGrid.UltraGrid ();
			this.btnClose = new System.Windows.Forms.Button ();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_WorkTime)).BeginInit ();
			this.SuspendLayout ();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point ( 40, 376 );
			this.btnAccept.Name = "btnAccept";
			// 
			// ultraGrid_WorkTime
			// 
			this.ultraGrid_WorkTime.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) );
			// The grid binds to the component itself; because the component implements
			// IListSource, the grid calls GetList to reach the actual rows.
			this.ultraGrid_WorkTime.DataSource = this.logViewComponent;
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.Color.LightGray;
			appearance4.FontData.SizeInPoints = 8F;
			this.ultraGrid_WorkTime.DisplayLayout.Appearance = appearance4;
			this.ultraGrid_WorkTime.DisplayLayout.AddNewBox.Prompt = "Add ...";
			// IsRemove, ID and emWorkTimeID are bound but hidden, so they stay on the row objects
			// without being shown.
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Hidden = true;
			// ActivateOnly lets a cell take focus and be selected, but not edited.
			ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			// All three timestamp columns use this shared pattern, so changing it changes the
			// Login, Logoff and Record times together.
			ultraGridColumn13.Format = EmployeeTimeClockChecking.DateTimePattern;
			ultraGridColumn13.Header.Caption = "Login Time";
			// Visible positions reorder the columns independently of the AddRange order: Login
			// Time is shown at position 4 and Store Name at position 2.
			ultraGridColumn13.Header.VisiblePosition = 4;
			ultraGridColumn13.Width = 116;
			ultraGridColumn14.Header.Caption = "User Name";
			ultraGridColumn14.Width = 121;
			ultraGridColumn20.Header.Caption = "Store Name";
			ultraGridColumn20.Header.VisiblePosition = 2;
			ultraGridColumn20.Width = 117;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn26.Format = EmployeeTimeClockChecking.DateTimePattern;
			ultraGridColumn26.Header.Caption = "Logoff Time";
			// This column-level NullText overrides the grid-wide empty NullText set below, so an
			// entry with no logoff time shows N/A while other empty cells stay blank.
			ultraGridColumn26.NullText = "N/A";
			ultraGridColumn26.Width = 122;
			ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn27.Header.Caption = "Created User Name";
			ultraGridColumn27.Width = 126;
			ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn28.Format = EmployeeTimeClockChecking.DateTimePattern;
			ultraGridColumn28.Header.Caption = "Record Date Time";
			// All nine columns go into the single band, whose key is empty; ViewStyle SingleBand
			// below keeps the grid to this one band.
			ultraGridBand3.Columns.AddRange ( new object[] {
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn20,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28} );
			this.ultraGrid_WorkTime.DisplayLayout.BandsSerializer.AddRange ( new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            ultraGridBand3} );
			appearance5.BackColor = System.Drawing.Color.SlateGray;
			appearance5.BackColor2 = System.Drawing.Color.Silver;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.Color.SlateGray;
			appearance5.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance5.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance5.FontData.SizeInPoints = 9.25F;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGrid_WorkTime.DisplayLayout.CaptionAppearance = appearance5;
			this.ultraGrid_WorkTime.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			// Add-new stays off, matching the read-only columns above; deleting rows
			// stays off.
			this.ultraGrid_WorkTime.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid_WorkTime.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			// Clicking any cell selects its whole row; together with SelectTypeCell None and
			// SelectTypeRow Single, at most one row is selected at a time.
			this.ultraGrid_WorkTime.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance6.BackColor = System.Drawing.Color.Gainsboro;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance6.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance6.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid_WorkTime.DisplayLayout.Override.HeaderAppearance = appearance6;
			// Clicking a header sorts by that column alone and replaces the initial user-name
			// sort.
			this.ultraGrid_WorkTime.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGrid_WorkTime.DisplayLayout.Override.NullText = "";
			appearance7.BackColor = System.Drawing.Color.AliceBlue;
			appearance7.ForeColor = System.Drawing.Color.FromArgb ( ( (int)( ( (byte)( 9 ) ) ) ), ( (int)( ( (byte)( 40 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
			this.ultraGrid_WorkTime.DisplayLayout.Override.RowAlternateAppearance = appearance7;
			appearance8.BackColor = System.Drawing.Color.Ivory;
			appearance8.FontData.SizeInPoints = 8F;
			appearance8.ForeColor = System.Drawing.Color.FromArgb ( ( (int)( ( (byte)( 9 ) ) ) ), ( (int)( ( (byte)( 40 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
			this.ultraGrid_WorkTime.DisplayLayout.Override.RowAppearance = appearance8;
			appearance9.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_WorkTime.DisplayLayout.Override.RowSelectorAppearance = appearance9;
			this.ultraGrid_WorkTime.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			appearance10.BackColor = System.Drawing.Color.LightSlateGray;
			appearance10.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_WorkTime.DisplayLayout.Override.SelectedRowAppearance = appearance10;
			this.ultraGrid_WorkTime.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid_WorkTime.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid_WorkTime.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook2.Appearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.ForeColor = System.Drawing.Color.Black;
			scrollBarLook2.ButtonAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance13.ForeColor = System.Drawing.Color.White;
			scrollBarLook2.ThumbAppearance = appearance13;
			appearance14.BackColor = System.Drawing.SystemColors.Control;
			appearance14.ForeColor = System.Drawing.Color.White;
			scrollBarLook2.TrackAppearance = appearance14;
			this.ultraGrid_WorkTime.DisplayLayout.ScrollBarLook = scrollBarLook2;
			this.ultraGrid_WorkTime.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			this.ultraGrid_WorkTime.DisplayLayout.ValueLists.AddRange ( new Infragistics.Win.ValueList[] {
            valueList1} );
			// SingleBand view shows only the root band, so no child rows can expand beneath a log
			// entry.
			this.ultraGrid_WorkTime.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid_WorkTime.Location = new System.Drawing.Point ( 0, 0 );
			this.ultraGrid_WorkTime.Name = "ultraGrid_WorkTime";
			this.ultraGrid_WorkTime.Size = new System.Drawing.Size ( 736, 456 );
			this.ultraGrid_WorkTime.TabIndex = 15;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			// The Click handler below closes the form; Cancel is the DialogResult a ShowDialog
			// caller would receive.
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// The image is read from the form's resource file under the key btnClose.Image.
			this.btnClose.Image = ( (System.Drawing.Image)( resources.GetObject ( "btnClose.Image" ) ) );
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point ( 608, 464 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size ( 120, 24 );
			this.btnClose.TabIndex = 16;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler ( this.btnClose_Click );
			// 
			// EmployeeWorkTimeLogViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size ( 5, 13 );
			// The client area is 736 by 494: the 456-high grid at the top leaves 38 pixels, which
			// holds the 24-high Close button placed at y 464.
			this.ClientSize = new System.Drawing.Size ( 736, 494 );
			this.Controls.Add ( this.btnClose );
			this.Controls.Add ( this.ultraGrid_WorkTime );
			// MinimumSize stops the window from shrinking below 504 by 504, while the anchored
			// grid stretches with the window and the Close button stays at the bottom right.
			this.MinimumSize = new System.Drawing.Size ( 504, 504 );
			this.Name = "EmployeeWorkTimeLogViewer";
			this.Text = "Employee Work Time Log Viewer";
			// Column auto-fit is switched on in Load, after the whole layout above is in place.
			this.Load += new System.EventHandler(this.EmployeeWorkTimeLogViewer_Load);
			// Each SetChildIndex call to 0 moves a control to the front, so after these three
			// calls the z-order runs btnClose, then the grid, then btnAccept at the back.
			this.Controls.SetChildIndex ( this.btnAccept, 0 );
			this.Controls.SetChildIndex ( this.ultraGrid_WorkTime, 0 );
			this.Controls.SetChildIndex ( this.btnClose, 0 );
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_WorkTime)).EndInit ();
			// Passing false skips an immediate layout pass; the pending layout runs later, when
			// the form is shown.
			this.ResumeLayout ( false );

		}
		/// <summary>
		/// Close goes through the normal form closing path, which for a non-modal MDI child ends in
		/// Dispose.
		/// </summary>
		private void btnClose_Click (object sender, System.EventArgs e) {
			this.Close ();
		}

		#endregion

		/// <summary>
		/// Holds the rows shown in the grid; it is created in InitializeComponent and filled once
		/// by the constructor.
		/// </summary>
		private WirelessClient.Manage.Employee.EmployeeTimeClockChecking.EmployeeWorkTimeLogViewerComponent logViewComponent;
		/// <summary>
		/// Public, so other code holding the form can reach the grid and its layout.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid_WorkTime;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Container for designer-created components such as logViewComponent; it is disposed
		/// together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void EmployeeWorkTimeLogViewer_Load ( object sender, EventArgs e ) {
			// AutoFitColumns resizes the columns to fill the grid's width, so the widths set in
			// InitializeComponent no longer decide the final column sizes.
			this.ultraGrid_WorkTime.DisplayLayout.AutoFitColumns = true;
		}
	}
}

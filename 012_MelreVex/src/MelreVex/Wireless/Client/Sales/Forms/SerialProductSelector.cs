/*
 * Shows a list of arbitrary objects as serial and display-name rows and returns the objects the
 * user picks. Callers set SerialMember and ShortNameMember to property names and then call Init.
 * Init reads those properties by reflection into SerialProductItem rows held in the grid's typed
 * collection, and keeps each original object in Tag. Picking a row enables OK, and closing with an
 * OK result copies the Tags of all selected rows into SelectedObjects for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using System.Reflection;

using MelreVex.Wireless.Windows.Controls;


namespace MelreVex.Wireless.Client.Sales.Forms
{
	public class SerialProductSelector : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the array captured on an OK close; null when nothing was captured or after a
		/// cancel.
		/// </summary>
		private object _selectedObjects;

		#region single item class
		/// <summary>
		/// Row type bound to the grid; the designer band names its columns Tag (hidden), Serial and
		/// DisplayName, so these property names must match.
		/// </summary>
		private class SerialProductItem
		{
			public SerialProductItem()
			{
				_Serial = string.Empty;
				_DisplayName = string.Empty;
				_Tag = null;
			}
			public SerialProductItem( string serial, string displayName, object sourceObject )
			{
				_Serial = serial;
				_DisplayName = displayName;
				_Tag = sourceObject;
			}

			private string _Serial;
			public string Serial { get { return _Serial; } set { _Serial = value; } }

			private string _DisplayName;
			public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }

			private object _Tag;
			public object Tag { get { return _Tag; } set { _Tag = value; } }
		}

		#endregion 

		#region ui controls
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlCenter;
		private System.Windows.Forms.GroupBox gbxBottom;
		private System.Windows.Forms.Button btnOK;
		public Infragistics.Win.UltraWinGrid.UltraGrid dgItems;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private CustomObjectTypedCollection _itemsSource;
		private System.Windows.Forms.Button btCancel;
		#endregion 

		public SerialProductSelector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.dgItems.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// The grid is removed from the form and unbound, and its layouts are cleared,
				// before it is disposed.
				this.Controls.Remove( this.dgItems );
				this.dgItems.DataSource = null;
				this.dgItems.ResetDisplayLayout();
				this.dgItems.Layouts.Clear();
				this.dgItems.Dispose();
				this.dgItems = null;


				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SerialProductItem", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(6056960);
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialProductSelector));
			Infragistics.Win.ValueList valueList9 = new Infragistics.Win.ValueList(519101319);
			Infragistics.Win.ValueList valueList10 = new Infragistics.Win.ValueList(76337288);
			this._itemsSource = new MelreVex.Wireless.Windows.Controls.CustomObjectTypedCollection();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.dgItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbxBottom = new System.Windows.Forms.GroupBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.pnlCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
			this.gbxBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// _itemsSource
			// 
			this._itemsSource.CustomObjectType = typeof(MelreVex.Wireless.Client.Sales.Forms.SerialProductSelector.SerialProductItem);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 32);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(6, 12);
			this.label1.Name = "labelPosMode";
			this.label1.Size = new System.Drawing.Size(174, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select product:";
			// 
			// pnlCenter
			// 
			this.pnlCenter.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlCenter.Controls.Add(this.dgItems);
			this.pnlCenter.Controls.Add(this.gbxBottom);
			this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCenter.DockPadding.All = 10;
			this.pnlCenter.Location = new System.Drawing.Point(0, 32);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(352, 234);
			this.pnlCenter.TabIndex = 0;
			// 
			// dgItems
			// 
			this.dgItems.DataSource = this._itemsSource;
			this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BorderColor = System.Drawing.Color.LightGray;
			appearance14.FontData.SizeInPoints = 8F;
			this.dgItems.DisplayLayout.Appearance = appearance14;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.Width = 137;
			ultraGridColumn6.Header.VisiblePosition = 1;
			ultraGridColumn6.Width = 193;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
			this.dgItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			appearance30.BackColor = System.Drawing.Color.SlateGray;
			appearance30.BackColor2 = System.Drawing.Color.Silver;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance30.BorderColor = System.Drawing.Color.SlateGray;
			appearance30.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance30.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance30.FontData.SizeInPoints = 9.25F;
			appearance30.ForeColor = System.Drawing.Color.White;
			appearance30.TextHAlign = Infragistics.Win.HAlign.Left;
			this.dgItems.DisplayLayout.CaptionAppearance = appearance30;
			this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance31.BackColor = System.Drawing.Color.Gainsboro;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance31.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance31.ForeColor = System.Drawing.Color.Black;
			this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance31;
			this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.dgItems.DisplayLayout.Override.NullText = "";
			appearance33.BackColor = System.Drawing.Color.AliceBlue;
			appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
			this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance33;
			appearance34.BackColor = System.Drawing.Color.Ivory;
			appearance34.FontData.SizeInPoints = 8F;
			appearance34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
			this.dgItems.DisplayLayout.Override.RowAppearance = appearance34;
			appearance35.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance35;
			this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
			appearance37.BackColor = System.Drawing.Color.LightSlateGray;
			appearance37.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance37;
			this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			appearance38.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook1.Appearance = appearance38;
			appearance39.BackColor = System.Drawing.SystemColors.Control;
			appearance39.ForeColor = System.Drawing.Color.Black;
			scrollBarLook1.ButtonAppearance = appearance39;
			appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance40.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.ThumbAppearance = appearance40;
			appearance43.BackColor = System.Drawing.SystemColors.Control;
			appearance43.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.TrackAppearance = appearance43;
			this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			appearance53.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance53.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueList2.Appearance = appearance53;
			valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
			appearance12.Image = ((object)(resources.GetObject("appearance13.Image")));
			appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueListItem3.Appearance = appearance12;
			valueListItem3.DataValue = "Y";
			valueList2.ValueListItems.Add(valueListItem3);
			valueList9.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
			valueList10.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
			this.dgItems.DisplayLayout.ValueLists.Add(valueList2);
			this.dgItems.DisplayLayout.ValueLists.Add(valueList9);
			this.dgItems.DisplayLayout.ValueLists.Add(valueList10);
			this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgItems.Location = new System.Drawing.Point(10, 10);
			this.dgItems.Name = "dgItems";
			this.dgItems.Size = new System.Drawing.Size(332, 174);
			this.dgItems.TabIndex = 0;
			this.dgItems.DoubleClick += new System.EventHandler(this.dgItems_DoubleClick);
			this.dgItems.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgItems_AfterSelectChange);
			this.dgItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_CellChange);
			// 
			// gbxBottom
			// 
			this.gbxBottom.BackColor = System.Drawing.Color.Gainsboro;
			this.gbxBottom.Controls.Add(this.btCancel);
			this.gbxBottom.Controls.Add(this.btnOK);
			this.gbxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbxBottom.Location = new System.Drawing.Point(10, 184);
			this.gbxBottom.Name = "gbxBottom";
			this.gbxBottom.Size = new System.Drawing.Size(332, 40);
			this.gbxBottom.TabIndex = 1;
			this.gbxBottom.TabStop = false;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCancel.Location = new System.Drawing.Point(144, 12);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(87, 23);
			this.btCancel.TabIndex = 0;
			this.btCancel.Text = "Cancel";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(240, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// SerialProductSelector
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(352, 266);
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SerialProductSelector";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Serial product selector";
			this.Closed += new System.EventHandler(this.SerialProductSelector_Closed);
			this.groupBox1.ResumeLayout(false);
			this.pnlCenter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
			this.gbxBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		#region public structures 
		/// <summary>
		/// Property name read from each source object for the display column; it must be set before
		/// Init.
		/// </summary>
		private string _ShortNameMember;
		public string ShortNameMember { get { return _ShortNameMember; } set { _ShortNameMember = value; } }

		private string _SerialMember;
		public string SerialMember { get { return _SerialMember; } set { _SerialMember = value; } }
		#endregion 

		#region data filling 
		
		/// <summary>
		/// Rebuilds the rows from scratch, and a null or empty array leaves the list empty.
		/// Properties are resolved once, from the first element's type, so every element must be of
		/// that type.
		/// </summary>
		public void Init( object[] sourceObjects )
		{
			_itemsSource.Clear();

			if ( sourceObjects == null )
				return;

			if ( sourceObjects.Length == 0 )
				return;

			this.FillPropertyInfo( sourceObjects[0].GetType() );

			foreach ( object aSourceObject in sourceObjects )
			{
				this._itemsSource.Add( this.CreateSerialProductItemFromSourceObject( aSourceObject ) );
			}
		}

		private SerialProductItem CreateSerialProductItemFromSourceObject( object sourceObject )
		{
			// Convert.ToString turns a null property value into an empty string.
			string serial = Convert.ToString (_SerialPropertyInfo.GetValue( sourceObject, null ));
			string shortName = Convert.ToString (_ShortNamePropertyInfo.GetValue( sourceObject, null ));

			return new SerialProductItem( serial, shortName, sourceObject );
		}

		private void FillPropertyInfo( Type sourceType )
		{
			this._SerialPropertyInfo = sourceType.GetProperty (this.SerialMember);
			this._ShortNamePropertyInfo = sourceType.GetProperty (this.ShortNameMember);

			// GetProperty finds only public properties, so a non-public or misspelled name ends up
			// here.
			if ( this._SerialPropertyInfo == null || this._ShortNamePropertyInfo == null )
				throw new ArgumentException( $"Can't find in source object property {SerialMember } or {ShortNameMember}" );
		}

		private System.Reflection.PropertyInfo _SerialPropertyInfo;
		private System.Reflection.PropertyInfo _ShortNamePropertyInfo;

		#endregion 

		#region common handlers 

		/// <summary>
		/// Never returns null; an empty object array is returned when nothing was captured.
		/// </summary>
		public Array SelectedObjects 
		{
			get
			{
				if ( _selectedObjects == null )
					return new object[0];

				return (Array)_selectedObjects;
			}
		}


		private void SetSelectedObject()
		{
			ArrayList arlKeys = new ArrayList ();

			foreach ( UltraGridRow row in this.dgItems.Selected.Rows )
			{
				// Each row's list object wraps the SerialProductItem, and its Tag is the caller's
				// original object.
				arlKeys.Add( ((SerialProductItem)((CustomObjectWrapper)row.ListObject).RealObject).Tag );
			}

			this._selectedObjects = arlKeys.ToArray();
		}
		#endregion 

		#region event handlers 

		private void dgItems_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// OK stays disabled until the grid has an active row.
			this.btnOK.Enabled = dgItems.ActiveRow != null;
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			_selectedObjects = null;
		}

		private void dgItems_DoubleClick(object sender, System.EventArgs e)
		{
			// The OK result makes the Closed handler capture the selected rows.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void dgItems_AfterSelectChange( object sender, AfterSelectChangeEventArgs e )
		{
			this.btnOK.Enabled = dgItems.ActiveRow != null;
		}

		private void SerialProductSelector_Closed(object sender, System.EventArgs e)
		{
			// The selection is read once at close, so only the final selection counts.
			if ( this.DialogResult == DialogResult.OK )
				SetSelectedObject();
		}
		#endregion 

	}
}

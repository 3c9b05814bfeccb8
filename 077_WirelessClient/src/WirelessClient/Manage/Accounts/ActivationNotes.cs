/*
 * A Windows Forms screen that lists, adds, modifies and deletes the notes of one activation line.
 * SetData receives the line number, checks access, builds the permission groups that gate the Add,
 * Modify and Delete buttons, and binds the grid to a filtered view of an internal dataset. On
 * Load, the filter is narrowed to the stores the user may see, and two requests are sent: one for
 * the notes and one for the user list that feeds the Assigned To combo and grid column. Each
 * button sends a request and disables itself until its response handler applies the same change to
 * the local rows. Selecting a grid row copies its values back into the edit fields.
 */
#region REFERENCES
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using NorneMex;
using DataValidation.Controls;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Client;
using WW.Common.Data;
using wscommon;
using wscommon.UserAccessControl;
using WirelessClient.CommonLibrary.Permissions;
#endregion

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Customer care notes of an activation line.
	/// </summary>
	public class ActivationNotes : WirelessBaseForm
    {
        #region INSTANCE MEMBERS

        /// <summary>
        /// Line whose notes are shown; it is used in the view's row filter, in the load query's
        /// where clause and as the lineNumber of every inserted note.
        /// </summary>
        public long lineNumber = 0;

        /// <summary>
        /// Created in SetData; the handlers look up its "DG" and "CBX" groups by name to read or
        /// set the current store.
        /// </summary>
        WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManager osfpmManager;

        /// <summary>
        /// Filtered view over dataset.activation_notes and bound to dgNotes, so only rows matching
        /// its RowFilter appear in the grid.
        /// </summary>
        public DataView dvActivationNotes;

		#endregion
		
		#region WINDOW CONTROLS
		private System.Windows.Forms.Panel pblDataGrid;
		private System.Windows.Forms.StatusBar sbrNotes;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.GroupBox gbxFields;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label label1;
		private NorneMex.MaskedTextBox txtNote;
		private System.Windows.Forms.GroupBox gbxButtons;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnAdd;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgNotes;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDate;

		private System.Windows.Forms.Label lblPriority;
		private System.Windows.Forms.ComboBox cbxPriority;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbxUserStores;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtDueDate;
		private System.Windows.Forms.Label lblDueDate;
		private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.ComboBox cbxStatus;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ComboBox cbxAssignedTo;
		private System.Windows.Forms.Label label3;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region CONSTRUCTOR/HOUSEKEEPING
		
		
		/// <summary>
		/// Priority items carry IDs 0, 1 and 2 for High, Normal and Low, so an ID equals the combo
		/// index and the stored priority is that index plus one.
		/// </summary>
		public ActivationNotes()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// The Pair objects expose Text and ID, which the DisplayMember and ValueMember
			// settings below refer to.
			cbxPriority.DataSource = new Pair[]{new Pair(0, this.GetLocalizedString("cbxPriorityHigh")), new Pair(1, this.GetLocalizedString("cbxPriorityNormal")), new Pair(2, this.GetLocalizedString("cbxPriorityLow"))};
			cbxPriority.DisplayMember = "Text";
			cbxPriority.ValueMember = "ID";
		}

        /// <summary>
        /// Packs the arguments into the array layout SetData expects: index 0 is left null, index 1
        /// is the client and index 2 is the line number.
        /// </summary>
        public ActivationNotes(ApplicationClient applicationClient, long lineNumber)
            : this()
        {
            SetData(new object[] { null, applicationClient, (long)lineNumber });
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container; the base class then finishes
			// disposal in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Takes the application client and the line number, applies the permissions and prepares the screen.
		/// </summary>
		public override void SetData(object[] objs)
		{
			if (objs != null)
			{
				// The client is both stored for later requests and made the MDI parent, so the
				// as-cast result is used in both places.
				applicationClient = objs[1] as ApplicationClient;
				this.MdiParent = objs[1] as ApplicationClient;
				// The unboxing cast requires a boxed long at index 2, which is why the constructor
				// casts explicitly.
				lineNumber = (long)objs[2];
				this.Signature = "M002A001S005";
				// When access is refused the method returns before the permission groups, the
				// dataset and base.SetData run, so none of the setup below happens.
				if (this.isAccessAllowed() != wscommon.Accessible.Allowed)
				{
					return;
				}

				// The "DG" group ties the Modify and Delete buttons to the store of the selected
				// grid row, which setFields passes in through SetCurrentStoreID.
				OnScreenFunctionPermissionManagedGroups dgGroup = new OnScreenFunctionPermissionManagedGroups(applicationClient.MyPermissionManager);
				dgGroup.Name = "DG";
				dgGroup.Add(new ItemSignature("M002A001S005F002"), btnChange, true);
				dgGroup.Add(new ItemSignature("M002A001S005F003"), btnDelete, true);
				dgGroup.SetLocationInfoSource(dgNotes);

				// The "CBX" group ties the Modify and Add buttons to the store chosen in
				// cbxUserStores; add, modify and clear read or reset its CurrentStoreID.
				OnScreenFunctionPermissionManagedGroups cbxGroup = new OnScreenFunctionPermissionManagedGroups(applicationClient.MyPermissionManager);
				cbxGroup.Name = "CBX";
				cbxGroup.Add(new ItemSignature("M002A001S005F002"), btnChange, true);
				cbxGroup.Add(new ItemSignature("M002A001S005F001"), btnAdd, true);
				cbxGroup.SetLocationInfoSource(cbxUserStores, new ItemSignature("M002A001S005"));

				osfpmManager = new WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
				osfpmManager.AddManagedGroup(dgGroup);
				osfpmManager.AddManagedGroup(cbxGroup);
				// Applies the permissions once now; later store changes go through the groups'
				// SetCurrentStoreID calls.
				osfpmManager.CheckManagedItemsPermissions();

				// A fresh dataset starts empty, so the grid shows nothing until onLoadResponse
				// merges the notes in.
				dataset = new WW.Common.Data.WirelessDataSet();
				dvActivationNotes = new DataView(dataset.activation_notes);
				dvActivationNotes.RowFilter = "linenumber = " + lineNumber.ToString();
				dgNotes.DataSource = dvActivationNotes;

				// Value 1 selects Normal, and status index 2 selects the third designer item,
				// Closed; clear, add and modify reset the status the same way.
				cbxPriority.SelectedValue = 1;
				cbxStatus.SelectedIndex = 2;
				txtDate.DateTime = DateTime.Now;
				cbxType.DataSource = ApplicationClient.dataset.cs_NoteType;
				cbxType.DisplayMember = "NoteType";
				cbxType.ValueMember = "ID";
				// A null value leaves the due date empty, so add and modify send an empty string
				// for it.
				udtDueDate.Value = null;
			}
			base.SetData(objs);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		#endregion

		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(259438013);
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(24217113);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(91362913);
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(10739907);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationNotes));
            this.pblDataGrid = new System.Windows.Forms.Panel();
            this.dgNotes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sbrNotes = new System.Windows.Forms.StatusBar();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.gbxFields = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxAssignedTo = new System.Windows.Forms.ComboBox();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.udtDueDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.cbxPriority = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.txtDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNote = new NorneMex.MaskedTextBox();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pblDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNotes)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.gbxFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pblDataGrid
            // 
            this.pblDataGrid.Controls.Add(this.dgNotes);
            this.pblDataGrid.Controls.Add(this.sbrNotes);
            this.pblDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pblDataGrid.Location = new System.Drawing.Point(0, 0);
            this.pblDataGrid.Name = "pblDataGrid";
            this.pblDataGrid.Size = new System.Drawing.Size(672, 261);
            this.pblDataGrid.TabIndex = 0;
            // 
            // dgNotes
            // 
            this.dgNotes.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgNotes.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgNotes.DisplayLayout.CaptionAppearance = appearance2;
            this.dgNotes.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgNotes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgNotes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgNotes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgNotes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgNotes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dgNotes.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dgNotes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgNotes.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgNotes.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgNotes.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgNotes.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dgNotes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgNotes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgNotes.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgNotes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgNotes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgNotes.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance10.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance11;
            this.dgNotes.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgNotes.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueListItem6.DataValue = 1;
            valueListItem7.DataValue = 2;
            valueListItem8.DataValue = 3;
            valueList1.ValueListItems.Add(valueListItem6);
            valueList1.ValueListItems.Add(valueListItem7);
            valueList1.ValueListItems.Add(valueListItem8);
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.dgNotes.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4});
            this.dgNotes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNotes.Location = new System.Drawing.Point(0, 0);
            this.dgNotes.Name = "dgNotes";
            this.dgNotes.Size = new System.Drawing.Size(672, 245);
            this.dgNotes.TabIndex = 0;
            this.dgNotes.Text = "Notes";
            this.dgNotes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgNotes_InitializeLayout);
            this.dgNotes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgNotes_AfterSelectChange);
            this.dgNotes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgNotes_BeforeRowsDeleted);
            this.dgNotes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgNotes_InitializeRow);
            // 
            // sbrNotes
            // 
            this.sbrNotes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbrNotes.Location = new System.Drawing.Point(0, 245);
            this.sbrNotes.Name = "sbrNotes";
            this.sbrNotes.Size = new System.Drawing.Size(672, 16);
            this.sbrNotes.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.gbxFields);
            this.pnlButtons.Controls.Add(this.gbxButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 261);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(672, 192);
            this.pnlButtons.TabIndex = 1;
            // 
            // gbxFields
            // 
            this.gbxFields.Controls.Add(this.label3);
            this.gbxFields.Controls.Add(this.cbxAssignedTo);
            this.gbxFields.Controls.Add(this.cbxStatus);
            this.gbxFields.Controls.Add(this.lblStatus);
            this.gbxFields.Controls.Add(this.cbxType);
            this.gbxFields.Controls.Add(this.lblType);
            this.gbxFields.Controls.Add(this.udtDueDate);
            this.gbxFields.Controls.Add(this.lblDueDate);
            this.gbxFields.Controls.Add(this.lblNote);
            this.gbxFields.Controls.Add(this.label2);
            this.gbxFields.Controls.Add(this.cbxUserStores);
            this.gbxFields.Controls.Add(this.cbxPriority);
            this.gbxFields.Controls.Add(this.lblPriority);
            this.gbxFields.Controls.Add(this.txtDate);
            this.gbxFields.Controls.Add(this.label1);
            this.gbxFields.Controls.Add(this.txtNote);
            this.gbxFields.Location = new System.Drawing.Point(0, 0);
            this.gbxFields.Name = "gbxFields";
            this.gbxFields.Size = new System.Drawing.Size(672, 144);
            this.gbxFields.TabIndex = 0;
            this.gbxFields.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(401, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 16);
            this.label3.TabIndex = 63;
            this.label3.Text = "Assigned To";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxAssignedTo
            // 
            this.cbxAssignedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAssignedTo.Location = new System.Drawing.Point(495, 53);
            this.cbxAssignedTo.Name = "cbxAssignedTo";
            this.cbxAssignedTo.Size = new System.Drawing.Size(165, 21);
            this.cbxAssignedTo.TabIndex = 6;
            // 
            // cbxStatus
            // 
            this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatus.Items.AddRange(new object[] {
            "Open",
            "In-Progress",
            "Closed"});
            this.cbxStatus.Location = new System.Drawing.Point(52, 54);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(104, 21);
            this.cbxStatus.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(9, 56);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 16);
            this.lblStatus.TabIndex = 61;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.Location = new System.Drawing.Point(52, 22);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(105, 21);
            this.cbxType.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(9, 24);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 16);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udtDueDate
            // 
            this.udtDueDate.Location = new System.Drawing.Point(571, 22);
            this.udtDueDate.Name = "udtDueDate";
            this.udtDueDate.Size = new System.Drawing.Size(89, 21);
            this.udtDueDate.TabIndex = 3;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(486, 24);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(84, 16);
            this.lblDueDate.TabIndex = 57;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(9, 84);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(40, 16);
            this.lblNote.TabIndex = 5;
            this.lblNote.Text = "Note";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(161, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 55;
            this.label2.Text = "Store";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Location = new System.Drawing.Point(214, 55);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(183, 21);
            this.cbxUserStores.TabIndex = 5;
            // 
            // cbxPriority
            // 
            this.cbxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPriority.Location = new System.Drawing.Point(214, 22);
            this.cbxPriority.Name = "cbxPriority";
            this.cbxPriority.Size = new System.Drawing.Size(100, 21);
            this.cbxPriority.TabIndex = 1;
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(161, 24);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(48, 16);
            this.lblPriority.TabIndex = 6;
            this.lblPriority.Text = "Priority";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(395, 21);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(88, 21);
            this.txtDate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(317, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Entry Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNote
            // 
            this.txtNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNote.Currency = null;
            this.txtNote.Location = new System.Drawing.Point(50, 84);
            this.txtNote.Masked = NorneMex.Mask.Normal;
            this.txtNote.MaxLength = 5000;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(610, 44);
            this.txtNote.TabIndex = 7;
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnAdd);
            this.gbxButtons.Controls.Add(this.btnClear);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Controls.Add(this.btnDelete);
            this.gbxButtons.Controls.Add(this.btnChange);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 144);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(672, 48);
            this.gbxButtons.TabIndex = 1;
            this.gbxButtons.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(12, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(154, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add New Note";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(442, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(127, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear Fields";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(574, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(301, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(137, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete Note";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChange
            // 
            this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
            this.btnChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChange.Location = new System.Drawing.Point(171, 16);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(125, 23);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = "Modify Selected";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // ActivationNotes
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 453);
            this.Controls.Add(this.pblDataGrid);
            this.Controls.Add(this.pnlButtons);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(680, 480);
            this.Name = "ActivationNotes";
            this.Text = "Customer Care Notes";
            this.Load += new System.EventHandler(this.ActivationNotes_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ActivationNotes_KeyUp);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.pblDataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pblDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgNotes)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.gbxFields.ResumeLayout(false);
            this.gbxFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region EVENTS
		/// <summary>
		/// Event triggered when a activation note was added or deleted.
		/// </summary>
		public event OnAddDeleteActivationNoteDelegate OnAddDeleteActivationNoteEvent;

		/// <summary>
		/// Represents <see cref="OnAddDeleteActivationNoteEvent"/>.
		/// </summary>
		/// <param name="linenumber">LineNumber where the event comes from.</param>
		/// <param name="bAdd">Indicates if the note was added or deleted.</param>
        public void RaiseOnAddDeleteActivationNoteEvent(long linenumber, bool bAdd)
		{
			// The null check skips the call when no handler has subscribed.
			if (OnAddDeleteActivationNoteEvent != null)
			{
				OnAddDeleteActivationNoteEvent(linenumber, bAdd);
			}
		}
		#endregion EVENTS

		#region BUTTONS HANDLERS

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			 this.Close();
		}

		/// <summary>
		/// Resets the edit fields for a new note: entry date to now, no due date, empty text, no
		/// grid selection, default store and status index 2.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			txtDate.DateTime = DateTime.Now;
			udtDueDate.Value = null;
			this.txtNote.Text = "";

			// Deselecting the row keeps Modify and Delete from acting on the note that was just
			// shown.
			if (dgNotes.Selected.Rows.Count > 0)
			{
				dgNotes.Selected.Rows[0].Selected = false;
			}

			// Setting the default store on the "CBX" group re-evaluates the Add and Modify buttons
			// for that store.
			osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);
			cbxStatus.SelectedIndex = 2;
		}

		private void ActivationNotes_Load(object sender, System.EventArgs e)
		{
            // Comma-separated IDs of the stores in which this screen's signature is allowed; when
            // it is empty nothing is requested and the grid stays empty.
            string allowedStores = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature("M002A001S005"), false);
            if (allowedStores.Length > 0)
            {
                if (dvActivationNotes.RowFilter.Length == 0)
                {
                    dvActivationNotes.RowFilter = "StoreID in (" + allowedStores + ")";
                }
                else
                {
                    dvActivationNotes.RowFilter = dvActivationNotes.RowFilter + " and StoreID in (" + allowedStores + ")";
                }
                //Getting Notes
                wscommon.SelectMessage oSELECTMessage = new wscommon.SelectMessage("vw_activation_notes");
                // The server query repeats the same line and store conditions, so the fetched rows
                // match the local filter.
                oSELECTMessage.Where = " lineNumber=" + lineNumber.ToString() + " AND StoreID in (" + allowedStores + ")";

                //Getting Users
                wscommon.RequestMessage rmRequest = new wscommon.RequestMessage("sp_execute", "spUser_GetInfo");
                // The returned table is named vw_user_profile, which matches the internal table,
                // so onLoadResponse1 merges it without renaming.
                rmRequest.addParameter("RETURN_TABLE", "vw_user_profile");

                // The two requests are sent one after the other and each has its own handler, so
                // neither handler depends on the other having run.
                SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onLoadResponse), oSELECTMessage.ToString());
                SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onLoadResponse1), rmRequest.ToString());
            }
		}

		/// <summary>
		/// Replaces the local notes with the server result and shows the record count in the status
		/// bar; failures are logged and leave the table cleared.
		/// </summary>
		private void onLoadResponse(string response)
		{
			 if (TryResponse(response))
			 {
				 try
				 {
					 ResponseMessage rmsgResponse = ResponseMessage.RestoreObject(response);

					 // Clearing first means that a repeated load replaces the rows instead of
					 // adding to them.
					 dataset.activation_notes.Clear();
					 using (System.Data.DataSet xDataSet = new System.Data.DataSet())
					 {
						 // read in the new data
						 xDataSet.ReadXml(new System.IO.StringReader(rmsgResponse.Data));

						 // handle renaming the table
						 if (xDataSet.Tables.IndexOf("vw_activation_notes") != -1)
						 {
							 // The server table is named after the view, so it is renamed to
							 // activation_notes for the merge to land in the internal table.
							 xDataSet.Tables["vw_activation_notes"].TableName = "activation_notes";
						 }

						 // merge the data into our internal dataset.
                         WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, xDataSet);
					 }

					 // Counts the rows of the table's default view.
					 sbrNotes.Text = string.Format("{0} {1}", this.GetLocalizedString("RecordsWord"), dataset.activation_notes.DefaultView.Count);
				 }
				 catch (System.Exception e)
				 {
					 ApplicationClient.WriteExceptionToLog(e);
				 }
			 }
		 }

		/// <summary>
		/// Loads the user list, adds a blank entry with id 0 at the top, and fills both the
		/// Assigned To combo and the grid's fourth value list from it.
		/// </summary>
		private void onLoadResponse1(string response)
		{
			if (TryResponse(response))
			{
				try
				{
					wscommon.ResponseMessage rmsgResponse = wscommon.ResponseMessage.RestoreObject(response);

					dataset.vw_user_profile.Clear();
					using (System.Data.DataSet xDataSet = new System.Data.DataSet())
					{
						// read in the new data
						xDataSet.ReadXml(new System.IO.StringReader(rmsgResponse.Data));

						// merge the data into our internal dataset.
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, xDataSet);
					}

					// The id 0 row stands for no assignment; add and modify send AssignedUserID
					// only when the selected value is not 0.
					DataRow dr = dataset.vw_user_profile.NewRow();
					dr["id"] = 0;
					dr["username"] = "";
					dr["Role"] = "";
					dr["FullName"] = "";
					dr["default_store_id"] = 0;
					dr["Active"] = 1;
					dataset.vw_user_profile.Rows.InsertAt(dr, 0);

					// Only rows with Active = 1 are offered, sorted by username; the blank row is
					// marked active so that it is included.
					cbxAssignedTo.DataSource = dataset.vw_user_profile.Select("Active = 1", "username");
					cbxAssignedTo.DisplayMember = "username";
					cbxAssignedTo.ValueMember = "id";
					if (0 < cbxAssignedTo.Items.Count)
					{
						cbxAssignedTo.SelectedIndex = 0;
					}

					// Clearing the value list first stops repeated loads from duplicating the user
					// entries shown in the Assigned To column.
					dgNotes.DisplayLayout.ValueLists[3].ValueListItems.Clear();
					foreach (DataRow ausers in dataset.vw_user_profile.Rows)
					{
						Infragistics.Win.ValueListItem valueItem = new Infragistics.Win.ValueListItem();
						valueItem.DataValue = Convert.ToInt32(ausers["id"]);
						valueItem.DisplayText = Convert.ToString(ausers["username"]);
						dgNotes.DisplayLayout.ValueLists[3].ValueListItems.Add(valueItem);
					}
				}
				catch (System.Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
		}

		/// <summary>
		/// Validates that the note has text, builds an insert for activation_notes, and disables
		/// Add while the request is pending.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{

			if (this.txtNote.Text.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NoData), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			wscommon.InsertMessage imMessage = new wscommon.InsertMessage("activation_notes", "id");
			imMessage.setParameter("lineNumber", lineNumber);
            // Taking .Date makes the time part of the sent value 00:00:00; a null editor value is
            // sent as an empty string.
            imMessage.setParameter("dateOfNote", this.txtDate.Value == null ? string.Empty : this.txtDate.DateTime.Date.ToString("yyyy-MM-ddTHH:mm:ss"));
            imMessage.setParameter("dueDate", this.udtDueDate.Value == null ? string.Empty : this.udtDueDate.DateTime.Date.ToString("yyyy-MM-ddTHH:mm:ss"));
			imMessage.setParameter("textOfNote", this.txtNote.Text);
			// Priority is the combo index plus one, so High, Normal and Low are sent as 1, 2 and
			// 3.
			imMessage.setParameter("priority", (long)(cbxPriority.SelectedIndex + 1));
			imMessage.setParameter("status", cbxStatus.Text);
			imMessage.setParameter("notetype", cbxType.SelectedValue);
			imMessage.setParameter("StoreID", (long)osfpmManager.GetManagedGroup("CBX").CurrentStoreID);
            imMessage.setParameter("CreatedUser", applicationClient.cltCommunicationManager.UserName);
            imMessage.setParameter("CreatedTS", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
			// A selection of 0 (the blank user) leaves AssignedUserID out of the insert.
			if (Convert.ToInt32(cbxAssignedTo.SelectedValue) != 0) {
				imMessage.setParameter("AssignedUserID", cbxAssignedTo.SelectedValue);
			}
			// Requests the inserted key back; onAddNoteResponse reads it from the response data as
			// the new row's ID.
			imMessage.ReturnType = wscommon.ReturnType.INSERTED;
			// Add is disabled only if the send succeeded, and onAddNoteResponse enables it again
			// whether or not the response is good.
			if(SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onAddNoteResponse), imMessage.ToString()))
				btnAdd.Enabled = false;
		}

		/// <summary>
		/// Builds the local row from the controls as they are when the response arrives, not from
		/// the values that were sent.
		/// </summary>
		private void onAddNoteResponse(string response)
		{
			btnAdd.Enabled = true;
			if (TryResponse(response))
			{
				try
				{
					wscommon.ResponseMessage rmRet = wscommon.ResponseMessage.RestoreObject(response);
					// Convert.ToInt32 throws if the data is not numeric; the catch logs it and no
					// local row is added.
					int insertedID = Convert.ToInt32(rmRet.Data);
					//response is the inserterd id
					DataRow newRow = dataset.activation_notes.NewRow();
					newRow["ID"] = insertedID;
					newRow["priority"] = cbxPriority.SelectedIndex + 1;
					newRow["linenumber"] = lineNumber;
					newRow["textOfNote"] = this.txtNote.Text;
					newRow["status"] = cbxStatus.Text;
					newRow["StoreID"] = osfpmManager.GetManagedGroup("CBX").CurrentStoreID;
					newRow["noteType"] = cbxType.SelectedValue;
                    // The dates are stored as short date strings, the same form
                    // dgNotes_InitializeRow gives loaded rows.
                    newRow["dateOfNote"] = this.txtDate.Value == null ? (object) DBNull.Value : (object)this.txtDate.DateTime.ToShortDateString();
                    if (this.udtDueDate.Value == null)
                        newRow["dueDate"] = DBNull.Value;
                    else
                        newRow["dueDate"] = this.udtDueDate.DateTime.ToShortDateString();
					newRow["CreatedUser"] = applicationClient.cltCommunicationManager.UserName;
					if (Convert.ToInt32(cbxAssignedTo.SelectedValue) != 0) {
						newRow["AssignedUserID"] = cbxAssignedTo.SelectedValue;
					}
					dataset.activation_notes.Rows.Add(newRow);
					// Subscribers are told a note was added to this line before the fields are
					// reset.
					RaiseOnAddDeleteActivationNoteEvent(lineNumber, true);
					// Counts every row of the table, not only the rows the view shows.
					sbrNotes.Text = string.Format("{0} {1}", this.GetLocalizedString("RecordsWord"), dataset.activation_notes.Rows.Count);
					this.txtNote.Text = "";
					cbxStatus.SelectedIndex = 2;
				}
				catch (System.Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
		}

		/// <summary>
		/// Sends an update of the selected note, keyed on its id, with every edit field; Modify
		/// stays disabled until onEditResponse runs.
		/// </summary>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			if (dgNotes.Selected.Rows.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NoRecordSelected), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
            // Only the first selected row is used; the grid allows single row selection.
            long id = Convert.ToInt64(dgNotes.Selected.Rows.GetItem(0).Cells["id"].Value);
			wscommon.UpdateMessage umUpdateMessage = new wscommon.UpdateMessage("activation_notes");
            // The format writes a literal 00:00:00 time, so only the date part of the editors is
            // sent.
            umUpdateMessage.setParameter("dateOfNote", this.txtDate.Value == null ? string.Empty : this.txtDate.DateTime.ToString("yyyy-MM-ddT00:00:00"));
            umUpdateMessage.setParameter("dueDate", this.udtDueDate.Value == null ? string.Empty : this.udtDueDate.DateTime.ToString("yyyy-MM-ddT00:00:00"));
			umUpdateMessage.setParameter("textOfNote", this.txtNote.Text);
			umUpdateMessage.setParameter("priority", (long)(cbxPriority.SelectedIndex + 1));
			umUpdateMessage.setParameter("status", cbxStatus.Text);
			umUpdateMessage.setParameter("notetype", cbxType.SelectedValue);
			umUpdateMessage.setParameter("storeID", (long)osfpmManager.GetManagedGroup("CBX").CurrentStoreID);
            umUpdateMessage.setParameter("ModifiedUser", applicationClient.cltCommunicationManager.UserName);
            umUpdateMessage.setParameter("ModifiedTS", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
			// As in the insert, 0 leaves AssignedUserID unchanged on the server.
			if (Convert.ToInt32(cbxAssignedTo.SelectedValue) != 0) {
				umUpdateMessage.setParameter("AssignedUserID", cbxAssignedTo.SelectedValue);
			}
			// The where clause targets one note, for example " id=17".
			umUpdateMessage.Where = " id=" + id.ToString();
			if (SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onEditResponse), umUpdateMessage.ToString()))
				btnChange.Enabled = false;
		}

		/// <summary>
		/// Copies the edit fields into the selected grid row, assuming the selection is still the
		/// row that was sent.
		/// </summary>
		private void onEditResponse(string response)
		{
			btnChange.Enabled = true;
			if (TryResponse(response))
			{
				try
				{
					// If no row is selected any more, GetItem throws and the catch writes it to
					// the debug log.
					UltraGridRow ugrActiveRow = dgNotes.Selected.Rows.GetItem(0);
					ugrActiveRow.Cells["textOfNote"].Value = this.txtNote.Text;
                    ugrActiveRow.Cells["dateOfNote"].Value = this.txtDate.Value == null ? (object)DBNull.Value : (object)this.txtDate.DateTime.ToShortDateString();
                    if (this.udtDueDate.Value == null)
                        ugrActiveRow.Cells["dueDate"].Value = DBNull.Value;
                    else
                        ugrActiveRow.Cells["dueDate"].Value = this.udtDueDate.DateTime.ToShortDateString();
					ugrActiveRow.Cells["priority"].Value = cbxPriority.SelectedIndex + 1;
					ugrActiveRow.Cells["status"].Value = cbxStatus.Text;
					ugrActiveRow.Cells["notetype"].Value = cbxType.SelectedValue;
					// AssignedUserID is only written when a user other than the blank entry is
					// chosen, matching the update request.
					if (Convert.ToInt32(cbxAssignedTo.SelectedValue) != 0) {
						ugrActiveRow.Cells["AssignedUserID"].Value = cbxAssignedTo.SelectedValue;
					}
					dgNotes.Selected.Rows[0].Cells["StoreID"].Value = osfpmManager.GetManagedGroup("CBX").CurrentStoreID;
					// Widening by one and narrowing back leaves the text column at its original
					// width.
					ugrActiveRow.Cells["textOfNote"].Column.Width = ugrActiveRow.Cells["textOfNote"].Column.Width + 1;
					ugrActiveRow.Cells["textOfNote"].Column.Width = ugrActiveRow.Cells["textOfNote"].Column.Width - 1;

				}
				catch (Exception ex)
				{
					ApplicationClient.WriteToDebugLog(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Confirms, then deletes the selected note on the server; the local row is removed only in
		/// onDeleteNoteResponse.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			//check for selection
			
			if (dgNotes.Selected.Rows.Count == 0)
			{
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NoRecordSelected), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
            // The id is read before the confirmation dialog so the request uses the row selected
            // when Delete was clicked.
            long id = Convert.ToInt64(dgNotes.Selected.Rows.GetItem(0).Cells["id"].Value);

			//call delete dialog ...
			if (System.Windows.Forms.MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ConfirmDeletion), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ConfirmDeletionCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			wscommon.DeleteMessage dmMessage = new wscommon.DeleteMessage("activation_notes");
			dmMessage.Where = " id=" + id.ToString();
			if(SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onDeleteNoteResponse), dmMessage.ToString()))
				btnDelete.Enabled = false;
		}

		/// <summary>
		/// Moves the selection to a neighbouring row, deletes the old row locally, and raises the
		/// event when the last note is gone.
		/// </summary>
		private void onDeleteNoteResponse(string response)
		{
			btnDelete.Enabled = true;
			if (TryResponse(response))
			{
				try
				{
					UltraGridRow ugrActiveRow = dgNotes.Selected.Rows.GetItem(0);
                    int bandNumber = Convert.ToInt32(ugrActiveRow.Cells["lineNumber"].Value);
					UltraGridRow ugrNextRow = null;
					// With more than one row, the next row is selected when the first row is
					// deleted, otherwise the one above; for rows 0,1,2 deleting 2 selects 1 and
					// deleting 0 selects 1.
					if (dgNotes.Rows.Count > 1)
					{
						if (ugrActiveRow.Index == 0)
						{
							ugrNextRow = dgNotes.Rows.GetItem(1);
						}
						else
						{
							ugrNextRow = dgNotes.Rows.GetItem(ugrActiveRow.Index - 1);
						}
						// Selecting the neighbour fires AfterSelectChange, so setFields loads its
						// values before the old row is deleted.
						ugrNextRow.Selected = true;
						ugrNextRow.Activate();
					}
					// The deletion prompt is suppressed in dgNotes_BeforeRowsDeleted, because the
					// user already confirmed it.
					ugrActiveRow.Delete();

					sbrNotes.Text = string.Format("{0} {1}", this.GetLocalizedString("RecordsWord"), dataset.activation_notes.Rows.Count);
					// The remove event is raised only when the line has no notes left, not on
					// every delete.
					if (dgNotes.Rows.Count == 0)
					{
						RaiseOnAddDeleteActivationNoteEvent(lineNumber, false);
					}
				}
				catch (System.Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
		}

		/// <summary>
		/// Sets the editable fields with the values found in the grid.
		/// </summary>
		private void setFields()
		{
			// With nothing selected the fields keep their current values.
			if (dgNotes.Selected.Rows.Count == 0)
				return;
			try
			{
				UltraGridRow ugrActiveRow = dgNotes.Selected.Rows.GetItem(0);
				this.txtNote.Text = Convert.ToString(ugrActiveRow.Cells["textOfNote"].Value);
				this.txtDate.Value = ugrActiveRow.Cells["dateOfNote"].Value;
                // A DBNull due date is passed as is, because Convert.ToDateTime would not accept
                // it.
                if (ugrActiveRow.Cells["dueDate"].Value.GetType() == typeof(System.DBNull))
                    this.udtDueDate.Value = DBNull.Value;
                else
				this.udtDueDate.Value = Convert.ToDateTime(ugrActiveRow.Cells["dueDate"].Value);
				// The reverse of priority = index + 1: a stored priority 3 selects ID 2, Low.
				cbxPriority.SelectedValue = Convert.ToInt32(ugrActiveRow.Cells["priority"].Value) - 1;
				// FindString matches by prefix; an unknown status keeps the current selection.
				int iStatusNdx = cbxStatus.FindString(ugrActiveRow.Cells["status"].Value.ToString());
				if (-1 != iStatusNdx)
				{
					cbxStatus.SelectedIndex = iStatusNdx;
				}
                cbxType.SelectedValue = Convert.ToInt32(ugrActiveRow.Cells["notetype"].Value);
				if (System.DBNull.Value != ugrActiveRow.Cells["AssignedUserID"].Value) {
					// We need to see if value is in combo list, otherwise we set it to the default.
					for (int j=0; j<dataset.vw_user_profile.Rows.Count; j++) {
						// The unboxing cast needs Int32 values in the id column; a different type
						// throws and is logged, stopping the rest of this method.
						if ((int)dataset.vw_user_profile.Rows[j]["id"] == Convert.ToInt32(ugrActiveRow.Cells["AssignedUserID"].Value)) {
							// An AssignedUserID that is not in the loaded user list leaves the
							// combo as it was.
							cbxAssignedTo.SelectedValue = Convert.ToInt32(ugrActiveRow.Cells["AssignedUserID"].Value);
							break;
						}
					}
				} else if (0 < cbxAssignedTo.Items.Count) {
					cbxAssignedTo.SelectedIndex = 0;
				}
				// Both groups get the row's store so that Modify, Delete and Add are re-evaluated
				// for the store of that note.
				osfpmManager.GetManagedGroup("DG").SetCurrentStoreID(ugrActiveRow.Cells["storeID"].Value);
				osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(ugrActiveRow.Cells["storeID"].Value);
			}
			catch (System.Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}
		#endregion

		#region DATA GRID HANDLERS

		/// <summary>
		/// Hides key and audit columns, sets captions and widths, and fills value lists 1 to 3 so
		/// that store, note type and assigned user IDs show as names.
		/// </summary>
		private void dgNotes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			UltraGridBand band = e.Layout.Bands[0];
			band.Override.TipStyleCell = TipStyle.Hide;
			band.Columns["ID"].Hidden = true;
			band.Columns["lineNumber"].Hidden = true;
			band.Columns["CreatedTS"].Hidden = true;
			band.Columns["ModifiedTS"].Hidden = true;
			band.Columns["ModifiedUser"].Hidden = true;
            band.Columns["ID"].Width = 30;
			band.Columns["textOfNote"].Width = 300;
			band.Columns["textOfNote"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			band.Columns["priority"].Width = 20;
			band.Columns["priority"].MinWidth = 20;
			band.Columns["priority"].Header.Caption = "!";
			// Value list 0 holds the data values 1, 2 and 3 with picture display, so priority
			// shows as an image rather than a number.
			band.Columns["priority"].ValueList = dgNotes.DisplayLayout.ValueLists[0];
			band.Columns["dateofnote"].Header.Caption = "Entry Date";
			band.Columns["dueDate"].Header.Caption = "Due Date";
			band.Columns["textOfNote"].Header.Caption = "Text of Note";
            band.Columns["notetype"].Header.Caption = "Type";
            band.Columns["status"].Header.Caption = "Status";
			band.Columns["CreatedUser"].Header.Caption = "User";
			band.Columns["CreatedUser"].Header.VisiblePosition = 5;
            band.Columns["AssignedUserID"].Header.Caption = "Assigned To";
			band.Columns["storeID"].Header.Caption = "Store";
			band.Columns["storeID"].Width = 120;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;

			// Store names are taken from the application-wide dataset, keyed by store ID with the
			// store's Nick as text.
			Infragistics.Win.ValueList valueListStoreID = dgNotes.DisplayLayout.ValueLists[1];
			foreach (DataRow drRow in ApplicationClient.dataset.stores.Rows)
			{
				Infragistics.Win.ValueListItem valueItem = new Infragistics.Win.ValueListItem();
				valueItem.DataValue = Convert.ToInt32(drRow["ID"]);
				valueItem.DisplayText = Convert.ToString(drRow["Nick"]);
				valueListStoreID.ValueListItems.Add(valueItem);
			}
			dgNotes.DisplayLayout.ValueLists.Add(valueListStoreID);
			e.Layout.Bands[0].Columns["storeID"].ValueList = dgNotes.DisplayLayout.ValueLists[1];

            Infragistics.Win.ValueList valueListNoteType = dgNotes.DisplayLayout.ValueLists[2];
			foreach (DataRow drRow in ApplicationClient.dataset.cs_NoteType.Rows)
			{
                Infragistics.Win.ValueListItem valueItem = new Infragistics.Win.ValueListItem();
				valueItem.DataValue = Convert.ToInt32(drRow["ID"]);
                valueItem.DisplayText = Convert.ToString(drRow["NoteType"]);
                valueListNoteType.ValueListItems.Add(valueItem);
			}
            dgNotes.DisplayLayout.ValueLists.Add(valueListNoteType);
            e.Layout.Bands[0].Columns["notetype"].ValueList = dgNotes.DisplayLayout.ValueLists[2];

			// This fills the assigned-user list from the application-wide dataset; onLoadResponse1
			// later clears it and refills it from this form's own user table.
			Infragistics.Win.ValueList valueListAssignedTo = dgNotes.DisplayLayout.ValueLists[3];
			foreach (DataRow ausers in ApplicationClient.dataset.vw_user_profile.Rows)
			{
				Infragistics.Win.ValueListItem valueItem = new Infragistics.Win.ValueListItem();
				valueItem.DataValue = Convert.ToInt32(ausers["id"]);
				valueItem.DisplayText = Convert.ToString(ausers["username"]);
				valueListAssignedTo.ValueListItems.Add(valueItem);
			}
			dgNotes.DisplayLayout.ValueLists.Add(valueListAssignedTo);
			e.Layout.Bands[0].Columns["AssignedUserID"].ValueList = dgNotes.DisplayLayout.ValueLists[3];
		}

		/// <summary>
		/// Reformats both date cells of every initialized row as short date strings; DBNull cells
		/// stay empty.
		/// </summary>
		private void dgNotes_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			if (System.DBNull.Value != e.Row.Cells["dateofnote"].Value)
			{
				// DateTime.Parse reads the cell's text with the current culture and throws if it
				// cannot parse it.
				e.Row.Cells["dateofnote"].Value = DateTime.Parse(e.Row.Cells["dateofnote"].Value.ToString()).ToShortDateString();
			}

			if (System.DBNull.Value != e.Row.Cells["dueDate"].Value)
			{
				e.Row.Cells["dueDate"].Value = DateTime.Parse(e.Row.Cells["dueDate"].Value.ToString()).ToShortDateString();
			}

		}

		private void dgNotes_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Turns off the grid's own deletion prompt, since btnDelete_Click already asked for
			// confirmation.
			e.DisplayPromptMsg = false;
		}
		#endregion

		/// <summary>
		/// Every selection change, including the neighbour selection in onDeleteNoteResponse,
		/// copies the selected note into the edit fields.
		/// </summary>
		private void dgNotes_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			setFields();
		}

		private void ActivationNotes_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{		
		
			// Enter is marked handled everywhere except in the multi-line note box, where it still
			// inserts a line break.
			if (e.KeyCode == Keys.Return)
			{
				if (!this.txtNote.Focused)
				{
					e.Handled = true;
				}
			}
		}
	}

	/// <summary>
	/// A note of the activation line was added (bAdd) or deleted.
	/// </summary>
	public delegate void OnAddDeleteActivationNoteDelegate(long linenumber, bool bAdd);
}

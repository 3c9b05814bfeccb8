/*
 * Drives the serial-number entry dialog for trade-in documents. The constructor wires the driver
 * to a SerialScannerScreen. When the screen loads, the driver asks the serial scanner service for
 * the product's serial definitions and available quantity, then builds a DataTable with one column
 * per serial definition plus fixed product columns and binds it to the grid. Validation results
 * live as SerialStateTag objects in cell tags and show as appearance images, and the first attempt
 * to leave a cell marked unallowed is blocked. A lockEvents counter makes cell handlers ignore the
 * driver's own writes. OK requires a primary serial in every row and raises
 * OnGetSerialNumbersEvent with the table; Cancel unhooks most handlers and empties the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Client.ProductCatalog;
using ValnoLia.SerialInventoryScanner.Contract;

using MelreVex.Wireless.Contract;
using MelreVex.Wireless.Client;

using ArtExch = MelreVex.Wireless.Client;

using DaldeNo.Api;

using Infragistics.Shared;
using ValnoLia.Documents.UI.Coordinator;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.Processes;
using MelreVex.Wireless.Client.Sales;


namespace ValnoLia.Documents.SerialInventoryScanner
{
	/// <summary>
	/// Implements ISerialScannerDriver for the trade-in document type, keeping the grid's data
	/// table and the serial definitions loaded for one product and store.
	/// </summary>
	class TradeInScannerDriver : ISerialScannerDriver
	{
		#region SerialStateTag
		/// <summary>
		/// Validation outcome for one grid cell, stored in Cell.Tag; ApplyCellStateTag casts its
		/// State to int and uses it as the cell's image index.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("State ( {State} ) : {Message}")]
		protected class SerialStateTag
		{
			/// <summary>
			/// Thrown only by MakeUnallowedAndThrow and caught in MakeCellSerialStateTag to end the
			/// checks early; it carries no message, because the message is kept on the tag.
			/// </summary>
			internal class SerialWrongException : ApplicationException
			{
				public SerialWrongException() {}
			}

			public bool StayOnCell = false;

			public SerialState State = SerialState.Unknown;
			public string Message = String.Empty;
			
			public SerialStateTag() {}

			public SerialStateTag(SerialState State) 
			{
				this.State = State;
			}

			public SerialStateTag(SerialState State, string Message)
			{
				this.State = State;
				this.Message = Message;
			}

			public void SetState(SerialState State, string Message)
			{
				this.State = State;
				this.Message = Message;
			}

			/// <summary>
			/// Marks the tag Unallowed and always throws, so no later check in the caller runs.
			/// Message is passed through String.Format only when parameters are given, so a message
			/// with literal braces and no parameters is stored as is.
			/// </summary>
			public void MakeUnallowedAndThrow(string Message, params object[] Params)
			{
				this.State = SerialState.Unallowed;

				if (Params.Length > 0)
					this.Message = String.Format(Message, Params);
				else
					this.Message = Message;

				throw new SerialWrongException();
			}

			/// <summary>
			/// Builds a tag with the same formatting rule as MakeUnallowedAndThrow but without
			/// throwing.
			/// </summary>
			public static SerialStateTag GetStateTag(SerialState State, string Message, params object[] Params)
			{
				SerialStateTag tag = new SerialStateTag();

				if (Params.Length > 0)
					Message = String.Format(Message, Params);

				tag.SetState(State, Message);

				return tag;
			}
		}
		#endregion

		#region Properties
		private SerialScannerScreen screen;
		/// <summary>
		/// Pixel width of each visible serial column; ResizeScanner multiplies it by the visible
		/// column count, so 3 visible columns give a 675 px wide screen.
		/// </summary>
		private const int RowWidth = 225;

		private int quantity = 1;
		
		/// <summary>
		/// Set from the first OptionsDataResponse row in LoadProductProfile; stays 0 when the
		/// service returns no such row.
		/// </summary>
		private int availableQty = 0;

		protected enum DefaultableBool : short
		{
			False = 0,
			True = 1,
			Default = -1
		}

		/// <summary>
		/// The numeric values double as image indexes: Allowed 0, Unallowed 1, Extracted 2, and
		/// Unknown -1 for no image.
		/// </summary>
		protected enum SerialState : int
		{
			Unknown = -1,
			Allowed = 0,
			Unallowed = 1,
			Extracted = 2
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Stores the inputs, fixes the document type to TradeIn, resolves the store code from the
		/// store version ID, and locks the quantity box before Initialize hooks the screen events.
		/// The service is not called until the screen raises Load.
		/// </summary>
		public TradeInScannerDriver(SerialScannerScreen Screen,
			int ProductCode, 
			int StoreID, 
			string Desciption, 
			DataTable InProgressSerials, 
			object CustomObject = null)
		{
			this.screen = Screen;
			this.quantity = 1;
			
			this.productCode = ProductCode;
			storeVersionID = StoreID;
			this.description = Desciption;
			this.parentForm = ParentForm;
			
			documentType = DocumentTypes.TradeIn;

			this.isValidateSerials = IsValidateSerials;

			this.inProgressSerials = InProgressSerials;
			this.customObject = CustomObject;

			storeCode = Coordinator.GetStoreCodeForVersionID(StoreID);

			screen.txtQuantity.Enabled = false;
			screen.lblAvailable.Visible = false;
			

			Initialize();
		}
        #endregion
        #region Access
        public SerialScannerScreen Screen
		{
			get{ return screen; }
		}

		public int AvailableQty
		{
			get{ return availableQty; }
		}

		public DataTable Serials
		{
			get{ return serialsDataSource; }
		}

		public Form ParentForm
		{
			get{ return parentForm; }
		}

		public int ProductCode
		{
			get{ return productCode; }
		}

		#endregion

		#region Events
		public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
		public event OnCancelDelegate OnCancelEvent;
		#endregion

		#region Private Members
		private ArrayList cachedSerialsHashes = new ArrayList();

		private int storeCode = -1;
		private int productCode = -1;
		private int vendorCode = -1;
		private int storeVersionID = -1;
		private int vendorVersionID = -1;
		/// <summary>
		/// Starts at -1 and is set to TradeIn in the constructor; it is sent as an int in the
		/// ScannerSetUpRequest.
		/// </summary>
		private ValnoLia.Documents.Processes.DocumentTypes documentType = (DocumentTypes) (-1);

		private string description = String.Empty;

		private readonly List<ProductSerialInfo> serialsInfo = new List<ProductSerialInfo>();
		/// <summary>
		/// The grid's data source. LoadProductProfile adds its columns, rows come from typing in
		/// the grid and from StockViewer_OnSelectSerialItemEvent, and the finished table is passed
		/// to OnGetSerialNumbersEvent on OK.
		/// </summary>
		private readonly DataTable serialsDataSource = new DataTable("ProductSerialInfo");

		private const string InventoryTypeStringValue = "I";
		/// <summary>
		/// Column key for the linked SIM serial; LoadProductProfile adds this column beside the
		/// primary serial column.
		/// </summary>
		private const string SIMKey = "SIM";
		/// <summary>
		/// The unallowed cell whose deactivation was already cancelled once; a second attempt to
		/// leave the same cell is let through.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridCell lastWrongCell = null;

		private ProductLookupComponent lookupComponent = null;
		/// <summary>
		/// Nesting counter rather than a flag, so Begin/End pairs may nest; every Begin in this
		/// class is paired with an End in a finally block.
		/// </summary>
		private int lockEvents = 0;
		private Form parentForm = null;

		/// <summary>
		/// Serial rows already on the calling document; GetInProgressSerials and
		/// GetInProgressSerialsList read its "Serial" column.
		/// </summary>
		private DataTable inProgressSerials = null;
		object customObject = null;

		private bool isValidateSerials = true;
		private bool _isCheckSerials = true;

		/// <summary>
		/// Format text with {0} as items entered and {1} as items expected; Initialize replaces it
		/// with the resource text.
		/// </summary>
		private string ScannerHasEmptyItems = "You entered {0} items out of {1} expected. Would you like to accept this?";

		#endregion

		#region Methods
		/// <summary>
		/// Detaches the screen from any MDI parent and subscribes the handlers. Failures are
		/// swallowed, so the resource text assignment after the try still runs.
		/// </summary>
		protected virtual void Initialize()
		{
			try
			{
				screen.MdiParent = null;

				screen.Load += new EventHandler(this.OnLoad);
				screen.OKClick += new EventHandler(this.Screen_OKClick);
				screen.InitializeLayout
					+= new InitializeLayoutEventHandler(this.Screen_InitializeLayout);
				screen.BeforeCellUpdate
					+= new BeforeCellUpdateEventHandler(this.Screen_BeforeCellUpdate);
				screen.BeforeCellDeactivate
					+= new CancelEventHandler(this.Screen_BeforeCellDeactivate);
				screen.AfterCellUpdate
					+= new CellEventHandler(this.Screen_AfterCellUpdate);
				screen.CancelClick
					+= new EventHandler(this.Screen_CancelClick);
				screen.FormClosing += this.Screen_FormClosing;

				lookupComponent = new ProductLookupComponent();
			}
			catch 
			{
			}

			ScannerHasEmptyItems = Properties.Resources.YouAreEnteredOnlyItemsOutOfWords;
		}

		/// <summary>
		/// Removes the handlers added by Initialize by building new delegates, which works because
		/// delegates compare equal by target and method; FormClosing stays subscribed.
		/// </summary>
		protected virtual void Uninitialize()
		{
			try
			{
				screen.Load -= new EventHandler(this.OnLoad);
				screen.OKClick -= new EventHandler(this.Screen_OKClick);
				screen.InitializeLayout
					-= new InitializeLayoutEventHandler(this.Screen_InitializeLayout);
				screen.BeforeCellUpdate
					-= new BeforeCellUpdateEventHandler(this.Screen_BeforeCellUpdate);
				screen.BeforeCellDeactivate
					-= new CancelEventHandler(this.Screen_BeforeCellDeactivate);
				screen.AfterCellUpdate
					-= new CellEventHandler(this.Screen_AfterCellUpdate);
				screen.CancelClick
					-= new EventHandler(this.Screen_CancelClick);
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Makes one service call with product code, store code and document type, and merges the
		/// DataSet into the typed OptionsDataSchema. Each Products_SerialInfo row becomes a
		/// ProductSerialInfo in serialsInfo, and rows for this product add grid columns. The fixed
		/// columns are added without a Contains check, so this must run once per table, since
		/// DataColumnCollection.Add rejects a duplicate name.
		/// </summary>
		protected virtual void LoadProductProfile()
		{
			DataSet invDataSet = Service.ServiceOperation<DataSet>((o) =>
			{
				return o.GetScannerOptionsData(new ScannerSetUpRequest(productCode,
					storeCode, (int)documentType));
			}, null);

			OptionsDataSchema schema = new OptionsDataSchema();
			
			try
			{
				schema.Merge(invDataSet);
			}
			catch(Exception ex)
			{
				throw(ex);
			}

			if (schema.OptionsDataResponse.Count >0) 
			{
				OptionsDataSchema.OptionsDataResponseRow dataRespondRow = schema.OptionsDataResponse.Rows[0] 
					as OptionsDataSchema.OptionsDataResponseRow;
				availableQty = dataRespondRow.ProductQuantity;
			}

			if (schema.Products_SerialInfo.Count > 0)
			{
				foreach (OptionsDataSchema.Products_SerialInfoRow row in schema.Products_SerialInfo) 
				{
					ProductSerialInfo info = new ProductSerialInfo();
					info.ID = row.ID;
					info.MinLength = row.MinLength;
					info.MaxLength = row.MaxLength;
					info.Type = row.Type;
					info.IsUnique = row.IsUnique;
					info.IsRequired = row.IsRequired;
					info.Label = row.Label;
					info.IsPrimary = row.IsPrimary;
					info.Active = row.Active;
					info.Description = row.Description;
					info.Number = row.Number;
					info.ProductID = row.ProductID;
					info.SerialID = row.SerialID;

					serialsInfo.Add(info);

					if (info.ProductID == productCode)
					{
						// The primary serial gets "Serial"; any other gets its Number plus one, so
						// Number 1 gives "Serial2".
						string nameColumn = "Serial" + ((info.IsPrimary) ? String.Empty : Convert.ToString(info.Number + 1));

						if (!serialsDataSource.Columns.Contains(nameColumn)) serialsDataSource.Columns.Add(nameColumn, typeof(string));
						if (info.IsPrimary && !serialsDataSource.Columns.Contains(SIMKey)) serialsDataSource.Columns.Add(SIMKey, typeof(string));
					}
				}

				// These fixed columns are added only when at least one serial definition came
				// back.
				serialsDataSource.Columns.Add("SIMProductID", typeof(int));
				serialsDataSource.Columns.Add("ProductID", typeof(int));
				serialsDataSource.Columns.Add("UPC", typeof(string));
				serialsDataSource.Columns.Add("ShortDescription", typeof(string));
				serialsDataSource.Columns.Add("InventoryType", typeof(int));
				serialsDataSource.Columns.Add("Cost", typeof(decimal)); 
			}
		}
		/// <summary>
		/// Binds the table, then hides every column and removes it from the tab order, so only
		/// configured columns are shown. It walks serialsInfo in service order: serials of this
		/// product get a caption (Label, or Description when Label is empty), a length limit and
		/// their ProductSerialInfo as Tag, which MakeCellSerialStateTag later reads. A primary
		/// definition from another product configures the SIM column, which stays hidden.
		/// </summary>
		protected virtual void CreateGridColumns()
		{
			screen.SetDataSource(serialsDataSource);

			foreach (UltraGridColumn gridCol in screen.Grid.DisplayLayout.Bands[0].Columns)
			{
				gridCol.Hidden = true;
				gridCol.TabStop = false;
			}

			int index = 0;

			foreach (ProductSerialInfo info in serialsInfo)
			{
				UltraGridColumn col = null;

				if (info.ProductID == productCode)
				{
					var columnKey = ("Serial" + ((info.IsPrimary)
						? String.Empty : Convert.ToString(info.Number + 1)));

					string caption = (info.Label.Length > 0) ? info.Label : info.Description;
					
					col = screen.Grid.DisplayLayout.Bands[0].Columns[columnKey];
					col.Header.Caption = caption;
					col.MaxLength = info.MaxLength;
					col.Tag = info;
					col.Width = RowWidth;
					col.Hidden = !ShowColumn(columnKey);
				}
				else if (info.IsPrimary)
				{
					col = screen.Grid.DisplayLayout.Bands[0].Columns[SIMKey];
					col.Tag = info;
					col.MaxLength = info.MaxLength;
					col.Header.Caption = Properties.Resources.LinkedSIMWords;
					// A SIM definition without a positive maximum length gets a limit of 30
					// characters.
					if (col.MaxLength <= 0)
						col.MaxLength = 30;
					col.Width = RowWidth;
					col.Hidden = true;
				}

				// index carries across loop passes, so each column that gets a tab stop takes the
				// next TabIndex in order.
				if (col != null)
				{
					col.TabStop = true;
					col.TabIndex = index++;
				}
			}
		}

		/// <summary>
		/// Counts visible columns after CreateGridColumns has set them, then centres the screen on
		/// the main form; with a 1200 px main form and 450 px screen, Left becomes 600 - 225 = 375.
		/// </summary>
		protected virtual void ResizeScanner()
		{
			int numberColumns = 0;
			
			foreach (UltraGridColumn col in Screen.Grid.DisplayLayout.Bands[0].Columns)
				if (!col.Hidden) numberColumns++;

			Screen.Width = numberColumns * RowWidth;
			Screen.Left = WirelessClient.ApplicationClient._MainForm.Width / 2 - screen.Width / 2;
		}

		/// <summary>
		/// Null, DBNull and the empty string count as empty; a string of spaces does not.
		/// </summary>
		protected bool IsValueEmpty(object Value)
		{
			try
			{
				if (Value == null || Value is System.DBNull || (Value is string && Value as string == String.Empty))
					return true;
				return false;
			}
			catch {}
			return false;
		}
		/// <summary>
		/// Hidden columns are skipped, so the fixed columns such as ProductID do not make a row
		/// count as filled. An exception while reading cells also yields true.
		/// </summary>
		protected bool IsRowEmpty(UltraGridRow Row)
		{
			if (Row == null)
				throw new ArgumentNullException("Row should be valid");

			try
			{
				foreach (UltraGridCell cell in Row.Cells)
				{
					if (cell.Column.Hidden)
						continue;
					if (!IsValueEmpty(cell.Value))
						return false;
				}
				return true;
			}
			catch {}
			return true;
		}
		/// <summary>
		/// "Serial" maps to 0; any other key reads only its seventh character, so "Serial3" gives
		/// 2. Keys with no digit there give -1.
		/// </summary>
		protected int GetColumnIndex(string ColumnKey)
		{
			if (ColumnKey == null)
				throw new ArgumentNullException("ColumnKey should be valid");

			try
			{
				if (ColumnKey.Equals("Serial"))
					return 0;
				return Int32.Parse(ColumnKey[6].ToString()) - 1;
			}
			catch {}
			return -1;
		}
		/// <summary>
		/// Writes empty strings and removes tags on visible cells under the event lock, so cell
		/// handlers ignore these writes.
		/// </summary>
		protected void ClearRow(UltraGridRow Row)
		{
			if (Row == null)
				throw new ArgumentNullException("Row should be valid");

			try
			{
				BeginSerialsUpdate();
				foreach (UltraGridCell cell in Row.Cells)
				{
					if (cell.Column.Hidden)
						continue;

					cell.Value = String.Empty;
					this.ApplyCellStateTag(cell, null);
				}
			}
			catch 
			{
			}
			finally
			{
				EndSerialsUpdate();
			}
		}
		/// <summary>
		/// Commits the edited row, then puts the cursor back in edit mode on the first cell of the
		/// active row.
		/// </summary>
		protected void GotoNext()
		{
			screen.Grid.PerformAction(UltraGridAction.ExitEditMode);
			screen.Grid.PerformAction(UltraGridAction.CommitRow);
			screen.Grid.PerformAction(UltraGridAction.EnterEditMode);

			screen.Grid.PerformAction(UltraGridAction.FirstCellInRow);
			screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
		}
		protected void BeginSerialsUpdate()
		{
			lockEvents++;
		}
		protected void EndSerialsUpdate()
		{
			lockEvents--;
		}
		protected bool IsEventsLocked
		{
			get { return lockEvents != 0; }
		}

		#region Lost wrong cell

		private void SetLastWrongCell(UltraGridCell Cell)
		{
			this.lastWrongCell = Cell;
		}
		private UltraGridCell GetLastWrongCell()
		{
			return this.lastWrongCell;
		}
		private void ClearLastWrongCell()
		{
			this.lastWrongCell = null;
		}

		#endregion

		private delegate void OnResponseSerials(string Message);

		protected void ShowSerialErrorMessage(string Message)
		{
			MessageBox.Show(Message, WorkspaceCore.MessageBoxCaption,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		protected bool IsValidateSerials
		{
			get { return isValidateSerials; }
			set { isValidateSerials = value; }
		}

		/// <summary>
		/// Only the four serial keys and the SIM key are checked; any other key is refused. An
		/// empty serial is accepted. Otherwise the serial is compared case-insensitively with the
		/// same column of every GetInProgressSerials row, so "ab12" against "AB12" is refused. A
		/// key that table has no column for, such as SIM, is accepted.
		/// </summary>
		protected bool IsSerialAllowedByCallerDocument(string Key, string Serial)
		{
			if (!Key.Equals("Serial") && !Key.Equals("Serial2") && 
				!Key.Equals("Serial3") && !Key.Equals("Serial4")
				&& !Key.Equals(SIMKey))
				return false;

			if (Serial.Length == 0) return true;
			
			DataTable inProgressSerials = GetInProgressSerials();

			if (inProgressSerials != null && 
				inProgressSerials.Rows.Count > 0 && 
				inProgressSerials.Columns.Contains(Key))
			{
				foreach (DataRow row in inProgressSerials.Rows)
				{
					string serial = (row[Key] as string);

					if (serial.ToLower().Equals(Serial.ToLower())) return false;
				}
			}
			else return true;

			return true;
		}

		/// <summary>
		/// Returns null when the cell has no tag or the tag is of another type.
		/// </summary>
		protected SerialStateTag GetCellSerialStateTag(UltraGridCell Cell)
		{
			if (Cell.Tag == null) return null;
			return Cell.Tag as SerialStateTag;
		}
		/// <summary>
		/// Starts from Allowed and returns it unchanged when validation is off or the column is
		/// SIM. Otherwise it checks, in order: primary empty, required empty, required length out
		/// of range, and unique serial already present. The first failure marks the tag Unallowed
		/// and ends the checks. Value must not be null, because ToString runs before the try.
		/// </summary>
		protected SerialStateTag MakeCellSerialStateTag(UltraGridCell Cell, object Value)
		{
			if (Cell == null)
				throw new ArgumentNullException("Cell");

			ProductSerialInfo info = (ProductSerialInfo)Cell.Column.Tag;

			SerialStateTag state = new SerialStateTag(
				 SerialState.Allowed);
				 
			if (!IsValidateSerials) 
				return state;

			bool isValueEmpty = IsValueEmpty(Value);
			string value = Value.ToString();
			string key = Cell.Column.Key;

			try
			{
				if (key.Equals(SIMKey))
				{
					return state;
				}

				if ((info.IsPrimary && isValueEmpty))
					state.MakeUnallowedAndThrow(Properties.Resources.ThePrimarySerialCouldNotBeEmptyWords);

				if (info.IsRequired)
				{
					if (isValueEmpty)
						state.MakeUnallowedAndThrow(Properties.Resources.ThisSerialIsRequiredYouCanNotKeepItEmptyWords);
					// Length limits apply only to required serials; with MinLength 5 and MaxLength
					// 10, "1234" fails here.
					if (value.Length < info.MinLength || value.Length > info.MaxLength)
					{
						string mess;
						
						// A minimum of 0 or 1 is reported with the maximum-only message.
						if (info.MinLength <= 1)
							mess = String.Format(Properties.Resources.SerialLengthShouldBeShorterThanCharactersWords, info.MaxLength);
						else
							mess = String.Format(Properties.Resources.SerialLengthShouldBeMoreThanAndShorterThanCharactersWords, info.MinLength, info.MaxLength);

						state.MakeUnallowedAndThrow(mess);
					}
				}

				if (info.IsUnique && !IsSerialAllowedByCallerDocument(key, value))
				{
					state.MakeUnallowedAndThrow(Properties.Resources.SerialAlreadyExistedInTheDocumentWords);
				}
			}
			catch (SerialStateTag.SerialWrongException)
			{
				return state;
			}
			catch {}
			return state;
		}
		/// <summary>
		/// Disposed cells are skipped. A null tag or an Unknown state clears the image; the other
		/// states use their enum value as the image index.
		/// </summary>
		protected void ApplyCellStateTag(UltraGridCell Cell, SerialStateTag Tag)
		{
			if (Cell != null)
			{
				if(Cell.Disposed)
					return;

				try
				{
					Cell.Tag = Tag;
					if (Tag == null)
						Cell.Appearance.Image = -1;
					else
						Cell.Appearance.Image =
							Tag.State == SerialState.Unknown ? -1 : (int)Tag.State;
				}
				catch {}
			}
		}
		/// <summary>
		/// Merges the caller's primary serials with the non-empty primary serials in the grid. Any
		/// grid serial equal to the active row's primary text is left out, so it is not counted
		/// against itself.
		/// </summary>
		protected string[] GetInProgressSerialsList()
		{
			List<string> serials = new List<string>();

			foreach (DataRow row in inProgressSerials.Rows)
				serials.Add(Convert.ToString(row["Serial"]));

			string currentActiveSerial = screen.Grid.ActiveCell != null ? 
				Convert.ToString(screen.Grid.ActiveCell.Row.Cells["Serial"].Text) : String.Empty;

			foreach (DataRow rowSn in serialsDataSource.Rows)
			{
				string serialValue = Convert.ToString(rowSn["Serial"]);

				if (serialValue.Length > 0 && !serialValue.Equals(currentActiveSerial))
					serials.Add(serialValue);
			}

			return serials.ToArray();
		}
		/// <summary>
		/// Builds a four-column table: the caller's rows give only their primary serial, while
		/// other grid rows with a non-empty primary give all four, with empty text for absent
		/// columns. With no active cell, the ListObject line throws and the table holds only the
		/// caller's rows.
		/// </summary>
		protected DataTable GetInProgressSerials()
		{
			DataTable data = new DataTable("Serials");
			data.Columns.Add("Serial");
			data.Columns.Add("Serial2");
			data.Columns.Add("Serial3");
			data.Columns.Add("Serial4");
			
			try
			{
				foreach (DataRow row in inProgressSerials.Rows)
					data.Rows.Add(new object[]{Convert.ToString(row["Serial"]), 
												  String.Empty, 
												  String.Empty, 
												  String.Empty});

				DataRowView rowView = screen.Grid.ActiveCell.Row.ListObject as DataRowView;

				string activeSerialValue = screen.Grid.ActiveCell != null ? 
					Convert.ToString(screen.Grid.ActiveCell.Row.Cells["Serial"].Text) : String.Empty;

				foreach (DataRow row in serialsDataSource.Rows)
				{
					string serialValue = Convert.ToString(row["Serial"]);
					string serialValue2 = serialsDataSource.Columns.Contains("Serial2") ? 
											Convert.ToString(row["Serial2"]) : String.Empty;
					string serialValue3 = serialsDataSource.Columns.Contains("Serial3") ? 
											Convert.ToString(row["Serial3"]) : String.Empty;
					string serialValue4 = serialsDataSource.Columns.Contains("Serial4") ? 
											Convert.ToString(row["Serial4"]) : String.Empty;

					// The active row is left out by comparing its underlying DataRow, so the value
					// being edited is never checked against itself.
					if (!rowView.Row.Equals(row) && serialValue.Length > 0)
						data.Rows.Add(new object[]{serialValue, 
													   serialValue2, 
													   serialValue3,
													   serialValue4});
				}
			}
			catch {}
			
			return data;
		}

		#endregion

		#region Event hanlders

		/// <summary>
		/// The order matters: columns must exist before CreateGridColumns looks them up by key, and
		/// ResizeScanner needs their final Hidden flags. Any failure shows its message and skips
		/// the remaining steps.
		/// </summary>
		public virtual void OnLoad(object sender, EventArgs e)
		{
			try
			{
				LoadProductProfile();

				CreateGridColumns();

				ResizeScanner();

				screen.Product = this.productCode;
				screen.Store = this.storeCode;
				screen.SetAvailableCount(AvailableQty);
				screen.ProductShortDescription = description;
				screen.NumberItems = quantity;
			}
			catch (Exception ex)
			{
				ShowSerialErrorMessage(ex.Message);
			}
		}
		#region Screen handlers

		/// <summary>
		/// Fetched anew from the session manager on each access.
		/// </summary>
		protected DaldeNo.Api.WirelessSvcClient<ISerialScannerService> Service 
		{
			get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>(); }
		}
		/// <summary>
		/// UpdateData pushes pending cell edits into the table before the check. A row with an
		/// empty primary serial shows a warning and sets _errorValidating, which makes
		/// Screen_FormClosing cancel the close that setting DialogResult can trigger on a modal
		/// form. Only the primary column is checked here, and exceptions from the event subscriber
		/// are swallowed.
		/// </summary>
		protected void Screen_OKClick(object sender, EventArgs e)
		{
			screen.Grid.UpdateData();

			screen.DialogResult = DialogResult.OK;

			_errorValidating = false;

			foreach (UltraGridRow row in screen.Grid.Rows)
			{
				if (IsValueEmpty(row.Cells["Serial"].Value))
				{
					MessageBox.Show(Properties.Resources.YouNeedToEnterTheSerialWords, WorkspaceCore.MessageBoxCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);

					_errorValidating = true;
					return;
				}
			}

			serialsDataSource.AcceptChanges();

			try
			{
				screen.DialogResult = DialogResult.OK;

				if (OnGetSerialNumbersEvent != null)
					OnGetSerialNumbersEvent(null, serialsDataSource);
			}
			catch {}

			screen.Close();
		}
		private bool _errorValidating = false;
		/// <summary>
		/// Cancels one close attempt per failed validation, then resets the flag so the next close
		/// proceeds.
		/// </summary>
		private void Screen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = _errorValidating;
			_errorValidating = false;
		}
		protected void Screen_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}
		/// <summary>
		/// Clears the rows but keeps the columns, so Serials returns an empty table after a cancel.
		/// </summary>
		protected void Screen_CancelClick(object sender, EventArgs e)
		{
			this.Uninitialize();
			_errorValidating = false;

			serialsDataSource.Clear();

			screen.DialogResult = DialogResult.Cancel;
			screen.Close();
		}
		protected void Screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
		}
		/// <summary>
		/// The first attempt to leave an Unallowed cell is cancelled and the cell is put back in
		/// edit mode with its text selected; it is then recorded so a second attempt passes.
		/// Leaving any other cell clears the record.
		/// </summary>
		protected void Screen_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			if (IsEventsLocked)
				return;

			UltraGridCell cell = screen.Grid.ActiveCell;

			if (cell == null) return;

			try
			{
				var tag = this.GetCellSerialStateTag(cell);

				if (tag != null && tag.State == SerialState.Unallowed &&
					this.GetLastWrongCell() != cell)
				{
					e.Cancel = true;
					screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
					cell.SelectAll();
					this.SetLastWrongCell(cell);
				}
				else
					this.ClearLastWrongCell();
			}
			catch {}
		}
		protected void Screen_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (IsEventsLocked)
				return;
		}

		/// <summary>
		/// Fills the active row, then further rows, with one selected stock record each. The
		/// primary serial is tagged Allowed, while the extra serials and SIM are tagged Extracted,
		/// and the linked product and cost are copied too. With three records, the active row at
		/// index 0, an empty row 1 and no row 2, the rows at 0 and 1 are filled and a new row is
		/// added at 2.
		/// </summary>
		protected void StockViewer_OnSelectSerialItemEvent(DataRow[] Serials)
		{
			try
			{
				BeginSerialsUpdate();

				UltraGridRow row = screen.Grid.ActiveRow;

				int length = Serials.GetLength(0);

				for (int n = 0; n < length; n++)
				{
					DataRow dataRow = Serials[n];

					ClearRow(row);

					row.Cells["Serial"].Value = dataRow["Serial"];
					ApplyCellStateTag(row.Cells["Serial"],
									  SerialStateTag.GetStateTag(SerialState.Allowed, String.Empty));
					
					if (screen.Grid.Rows.Band.Columns.IndexOf("Serial2") != -1)
					{
						row.Cells["Serial2"].Value = dataRow["Serial2"];
						ApplyCellStateTag(row.Cells["Serial2"],
										  SerialStateTag.GetStateTag(SerialState.Extracted, String.Empty));
					}
					if (screen.Grid.Rows.Band.Columns.IndexOf("Serial3") != -1)
					{
						row.Cells["Serial3"].Value = dataRow["Serial3"];
						ApplyCellStateTag(row.Cells["Serial3"],
										  SerialStateTag.GetStateTag(SerialState.Extracted, String.Empty));
					}
					if (screen.Grid.Rows.Band.Columns.IndexOf("Serial4") != -1)
					{
						row.Cells["Serial4"].Value = dataRow["Serial4"];
						ApplyCellStateTag(row.Cells["Serial4"],
										  SerialStateTag.GetStateTag(SerialState.Extracted, String.Empty));
					}

					row.Cells["SIMProductID"].Value = dataRow["LinkedProduct_ID"];

					if (screen.Grid.Rows.Band.Columns.IndexOf(SIMKey) != -1)
					{
						row.Cells[SIMKey].Value = dataRow["LinkedSeria_l"];
						ApplyCellStateTag(row.Cells[SIMKey],
										  SerialStateTag.GetStateTag(SerialState.Extracted, String.Empty));
					}

					if (screen.Grid.Rows.Band.Columns.IndexOf("Cost") != -1)
					{
						row.Cells["Cost"].Value = dataRow["Cost"];
					}

					if (n != length - 1)
					{
						//find next empty row in the list:
						if (row.Index < screen.Grid.Rows.Count - 1 && IsRowEmpty(screen.Grid.Rows[row.Index + 1])) 
							row = screen.Grid.Rows[row.Index + 1];
						else
						{
							// A new row gets this product's code and the Regular inventory type,
							// and is moved to sit directly below the current row.
							var newRow = screen.Grid.DisplayLayout.Bands[0].AddNew();

							newRow.Cells["ProductID"].Value = productCode;
							newRow.Cells["InventoryType"].Value = InventoryTypes.Regular;

							screen.Grid.DisplayLayout.Rows.Move(newRow, row.Index + 1, true);
							row = newRow;
						}
					}
				}

				// Shows the total row count, which includes rows left empty.
				screen.Editor.Value = screen.Grid.Rows.Count;

				GotoNext();
			}
			catch {}
			finally {EndSerialsUpdate();}
		}

		#endregion

		#endregion 

		#region Column filter

		/// <summary>
		/// Hook for derived drivers to hide serial columns; the default shows every serial column
		/// of the product.
		/// </summary>
		protected virtual bool ShowColumn(string Key)
			{return true;}

		#endregion
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Media;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelper
{
    /// <summary>
    /// CellStyle - Represents a style settings for a specific cell
    /// </summary>
    [Serializable, System.ComponentModel.DesignerCategory("Appearance")]
    public class CellStyle : System.ComponentModel.MarshalByValueComponent {
        /// <summary>Private member for horizontal cell alignment</summary>
        private HorizontalAlignment horizontalAlignment = HorizontalAlignment.xlGeneral;
        /// <summary>Private member for vertical cell alignment</summary>
        private VerticalAlignment verticalAlignment = VerticalAlignment.xlBottom;
        /// <summary>Private member for cell background color</summary>
        private Color backColor = Color.Transparent;
        /// <summary>Constructor</summary>
        public CellStyle() {
        }

        /// <summary>Gets/Sets a value that represents a horizontal cell alignment</summary>
        [System.ComponentModel.DefaultValue(HorizontalAlignment.xlGeneral)]
        public HorizontalAlignment HorizontalAlignment {
            get {
                return horizontalAlignment;
            }
            set {
                horizontalAlignment = value;
            }
        }

        /// <summary>Gets/Sets a value that represents a vertical cell alignment</summary>
        [System.ComponentModel.DefaultValue(VerticalAlignment.xlBottom)]
        public VerticalAlignment VerticalAlignment {
            get {
                return verticalAlignment;
            }
            set {
                verticalAlignment = value;
            }
        }

        /// <summary>Gets/Sets a value that represents a backcolor of cell</summary>
        [System.ComponentModel.DefaultValue("Color.Transparent")]
        public Color BackColor {
            get {
                return backColor;
            }
            set {
                backColor = value;
            }
        }
    }

    /// <summary>
    /// ExportColumn - Represents a column that will be exported to excel
    /// </summary>
    [Serializable, System.ComponentModel.DesignTimeVisible(false)]
     public class ExportColumn : System.ComponentModel.MarshalByValueComponent {

        /// <summary>Private member for name column</summary>
        private string name;
        /// <summary>Private member for caption of column</summary>
        private string caption = string.Empty;
        /// <summary>Private member for format output</summary>
        private string format = GeneralFormat;
        /// <summary>Excel column Formula</summary>
        private string formula = string.Empty;
        /// <summary>Private member for cell properties</summary>
        private CellStyle cellStyle = new CellStyle();
        /// <summary>Private member for column width</summary>
        private int columnWidth = -1;

		const string GeneralFormat = "General";

        /// <summary>Constructor</summary>
        public ExportColumn() {
            name = string.Empty;
            caption = string.Empty;
        }

        /// <summary>Constructor</summary>
        /// <param name="name">Name of column</param>
        public ExportColumn(string name) {
            this.name = name;
            // With only a name given, the caption defaults to the name.
            caption = name;
        }

        /// <summary>Constructor</summary>
        /// <param name="name">Name of column</param>
        /// <param name="caption">Caption of column</param>
        public ExportColumn(string name, string caption) {
            this.name = name;
            this.caption = caption;
        }


        /// <summary>Get/Set a name of column</summary>
        public string ColumnName {
            get {
                return name;
            }
            
            set {
                name = value;
            }
        }

        /// <summary>Gets/Sets a caption of column</summary>
        public string Caption {
            get {
                return caption;
            }
            set {
                caption = value;
            }
        }
        /// <summary>
        /// Gets/Sets a string that defines a format of column. Base on <see cref="Excel.Range.NumberFormat">Range.NumberFormat</see>
        /// </summary>
        [System.ComponentModel.DefaultValue(GeneralFormat)]
        public string Format {
            get {
                return format;
            }
            set {
                format = value;
            }
        }

        /// <summary>
        /// Gets/Sets a Excel formula. 
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Formula {
            get {
                return formula;
            }
            set {
                formula = value;
            }
        }

        /// <summary>
        /// Overrided method ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return name;
        }

        /// <summary>
        /// Gets a CellStyle 
        /// </summary>
        public CellStyle CellStyle {
            get {
                return cellStyle;
            }
        }

        /// <summary>Gets/Sets a width of column or -1 for autosize</summary>
        [System.ComponentModel.DefaultValue(-1)]
        public int ColumnWidth {
            get {
                return columnWidth;
            }
            set {
                columnWidth = value;
            }
        }
    }
    
    /// <summary>
    /// Strongly typed collection of ExportColumn
    /// </summary>
    [Serializable]
    public class ExportColumnCollection : System.Collections.CollectionBase {
        
        /// <summary>Constructor</summary> 
        public ExportColumnCollection() {
          
        }

        /// <summary>Constructor</summary>
        /// <param name="value">Source collection</param>
        public ExportColumnCollection(ExportColumnCollection value) {
            AddRange(value);
        }

        /// <summary>Constructor</summary>
        /// <param name="value">Array of dependence properties</param>
        public ExportColumnCollection(ExportColumn[] value) {
            AddRange(value);
        }

        /// <summary>
        /// Gets/Sets a Column in collection
        /// </summary>
        public ExportColumn this[int index] {
            get { 
                try {
                    // An index out of range returns null instead of throwing, but the setter still
                    // throws.
                    return (ExportColumn)List[index];
                }
                catch (Exception ) {
                    return null;
                }
            }
            set { 
                List[index]=value;
            }
        }
        
        /// <summary>
        /// This method adds the ExportColumn to the list
        /// </summary>
        public int Add(ExportColumn value) {
            return(List.Add(value));
        }

        /// <summary>
        /// This method adds an Array of ExportColumn to the list
        /// </summary>
        public void AddRange(ExportColumn[] value) {
            if(value == null) {
                throw new ArgumentNullException("value");
            }
            for (int i = 0; i < value.Length; i++) {
                Add(value[i]);
            }
        }
        
        /// <summary>
        /// This method adds an Collection ExportColumn to the list
        /// </summary>
        public void AddRange(ExportColumnCollection value) {
            if(value == null) {
                throw new ArgumentNullException("value");
            }
            int cnt = value.Count;
            for(int i = 0; i < cnt; i++) {                
                Add(value[i]);
            }
        }

        /// <summary>
        /// Determine a ExportColumn in the collection
        /// </summary>
        public bool Contains(ExportColumn value) {
            return(List.Contains(value));
        }

        /// <summary>
        /// This method copies to Array of ExportColumn
        /// </summary>
        public void CopyTo(ExportColumn[] array, int index) {
            List.CopyTo(array, index);
        }
      
    /// <summary>
    /// This method returns the index of a ExportColumn in the list. If not available, returns -1.         
    /// </summary>
    public int IndexOf(ExportColumn value) {
        return(List.IndexOf(value));
    }
    
    /// <summary>
    /// This method inserts a ExportColumn to the list
    /// </summary>
    public  void Insert(int index, ExportColumn value) {
        List.Insert(index, value);
    }
    
    /// <summary>
    /// This method will remove the specified ExportColumn from the list.
    /// </summary>
    public void Remove(ExportColumn value) {
        List.Remove(value);
    }

    }

	/// <summary>
	/// The event is called before the cell is exporting
	/// and allows to make a change of cell settings
	/// </summary>
	public class CellFormatEventArgs {
	
		/// <summary>
		/// Current column
		/// </summary>
		public ExportColumn Column;
		/// <summary>
		/// Current cell
		/// </summary>
		public Excel.Range Cell;
		/// <summary>
		/// Current Data row
		/// </summary>
		public DataRow CurrentRow;

        /// <summary>
        /// True if handler of this event handles cell format otherwise
        /// false
        /// </summary>
        public bool Cancel;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cell">Cell Range</param>
		/// <param name="column">ExportColumn object</param>
		/// <param name="currentRow">Current data row</param>
		public CellFormatEventArgs(Excel.Range cell, ExportColumn column, DataRow currentRow){
			Column = column;
			Cell = cell;
			CurrentRow = currentRow;
            Cancel = false;
		}
	}

	///<summary>
    /// Provides data for the event that allows to insert custom totals.
	///</summary>
	public class ExportTotalsEventArgs {
		
		/// <summary>
		/// Current Row 
		/// </summary>
		public int StartRow;

        /// <summary>
        /// Current Cell
        /// </summary>
        public Excel.Range SheetRange;

        /// <summary>
        /// True if handler of this event handles total export otherwise
        /// false
        /// </summary>
        public bool Cancel;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="range">Cell Range</param>
		/// <param name="startRow">starting row</param>
		public ExportTotalsEventArgs(Excel.Range range, int startRow) {
			StartRow = startRow;
			SheetRange = range;
            Cancel = false;
		}
	}

    [System.ComponentModel.DesignerCategory("component")]
    [System.ComponentModel.ToolboxItem(true)]
    public class ExcelHelper : System.ComponentModel.Component {

        #region Private members

        private string reportCaption = "";
        private string reportName = "";
        private ExportColumnCollection exportColumns = new ExportColumnCollection();
        private ExportColumnCollection exportHeaderFields = new ExportColumnCollection();
        private string dataMemeber = "";
        private CellStyle cellStyle = new CellStyle(); 
        private static string waitMessage = "Exporting report to Excel. \n\nPlease wait...";        
        private bool m_bDoAsync = false;


        #endregion

        
        // Define an event using EventHandler
        public event EventHandler ExportFinished;

        #region Public members


        /// <summary>
        /// Gets or sets a Boolean value indicating whether to Export report Asynchroniously.
        /// </summary>
        [System.ComponentModel.Category("Report")]
        [System.ComponentModel.Description("Run export asynchronously")]
        [System.ComponentModel.DefaultValue("")]
        public bool DoAsyncronously {
            get { 
                return m_bDoAsync; 
            }
            set {
                m_bDoAsync = value;
            }
        }

        
        /// <summary>
        /// Gets or sets a caption of report
        /// </summary> 
        [System.ComponentModel.Category("Report")]
        [System.ComponentModel.Description("Caption Of Report")]
        [System.ComponentModel.DefaultValue(false)]
        public string ReportCaption {
            get {
                return reportCaption;
            }
            set {
                reportCaption = value;
            }
        }

        /// <summary>
        /// Gets/Sets a string that uses in progress message
        /// </summary>
        public static string WaitMessage {
            get {
                return waitMessage;
            }
        }

        /// <summary>
        /// Gets/sets a name of report
        /// </summary>
        [System.ComponentModel.Category("Report")]
        [System.ComponentModel.Description("Name of report")]
        [System.ComponentModel.DefaultValue("")]
        public string ReportName {
            get {
                return reportName;
            }
            set {
                // Asterisks are stripped because Excel does not allow "*" in sheet names. A null
                // value throws here.
                reportName = value.Replace("*", "");
            }
        }

        /// <summary>
        /// Gets a defenition of Columns that will be exported to excel
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Description("Columns Definition for exporting")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExportColumnCollection ExportColumns {
            get {
                return exportColumns;
            }
        }

        /// <summary>
        /// Gets a defenition of Header Fields that will be exported to excel
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Description("Header Fields Definition for exporting")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExportColumnCollection ExportHeaderFields {
            get {
                return exportHeaderFields;
            }
        }
      

        /// <summary>
        /// Gets/Sets a DataSource that holds an exported data
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Description("Data Source")]
        [System.ComponentModel.DefaultValue(null)]
        public DataSet DataSet {
            get {
                return dataSet;
            }
            set {
                dataSet = value;
            }
        }

        /// <summary>
        /// Gets/Sets a string that represents a name DataTable for exporting
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string DataMemeber {
            get {
                return dataMemeber;
            }
            set {
                dataMemeber = value;
            }
        }

        void EnsureCreateDataView() { 
            if ( dataView == null ) 
            { 
                dataView = new DataView(); 
            } 
        }

        /// <summary>
        /// Gets/Sets a DataView 
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataView DataView { 
            get { 
                    // The view is created lazily, so Table can be assigned before any data exists.
                    EnsureCreateDataView(); 
                    return dataView; 
            } 
        }

        /// <summary>
        /// Gets/Sets DataTable
        /// </summary>
        [System.ComponentModel.DefaultValue((string)null)]
        public DataTable Table { 
            get { 
                    EnsureCreateDataView(); 
                    return dataView.Table; 
            } 
            
            set { 
                    EnsureCreateDataView(); 
                    dataView.Table = value; 
            } 
        }

		/// <summary>
		/// Gets/Sets HeaderCellFormat
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public CellStyle HeaderCellFormat {
			get {
				return cellStyle;
			}
		}

		#endregion
								
        /// <summary>Export data</summary>
        public virtual void Export() {
            // In synchronous mode, ExportFinished is raised with a null sender and null args,
            // unlike the asynchronous path.
            if (m_bDoAsync == false) {
                StartExport();
                if (ExportFinished != null) {
                    ExportFinished(null, null);
                }
            }
            else { 
                StartExportDelegate del = new StartExportDelegate(StartExport);
                AsyncCallback callback = new AsyncCallback(OnExportFinished);
                // The delegate is passed as the state so the callback can call EndInvoke.
                // FormatCell and CustomTotalsExport then run on a thread-pool thread.
                del.BeginInvoke(callback, del);
            }
        }

        /// <summary>
        /// Callback to run when a exporting is complete.
        /// </summary>
        private void OnExportFinished(IAsyncResult result) {
            // The handler is raised before EndInvoke. An exception from StartExport therefore
            // surfaces only after ExportFinished has been raised, and is written to the console.
            EventHandler handler = ExportFinished;
            if (handler != null)
                handler(this, new EventArgs());

            StartExportDelegate del = (StartExportDelegate)result.AsyncState;
            try {
                del.EndInvoke(result);
            }
            catch (Exception ex) {
                System.Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private delegate void StartExportDelegate();

        private static string SheetName(string name) {
            foreach (char ch in new char[] { '\\', '/', '?', '*', '[', ']', ':' }) {
                name = name.Replace(ch.ToString(), "");
            }
            if (name.Length > 31) {
                name = name.Substring(0, 31);
            }
            if (name.Length == 0) {
                name = "Untitled";
            }
            return name;
        }

        #region Private Procedures

        private void StartExport() {
            // Table is read through the DataView, and an empty view is still exported with
            // captions only. DataSet and DataMemeber are not used to pick the table.
            if (Table != null) { //Check if the data source are not empty       
               Excel.Application app =null;
               try {                   
                 //Create instances of Excel and Other COM Components
                    app = new Excel.Application();
                    // From here on, numeric Cells indexers address cells as row, column.
                    app.ReferenceStyle = Excel.XlReferenceStyle.xlR1C1;
                    string excelVersion = app.Version;                
                    Excel._Workbook workBook = app.Workbooks.Add(Type.Missing); //Create instance of the workbook
                    Excel._Worksheet wSheet = (Excel._Worksheet)workBook.Sheets[1]; //and the sheet

                    //Give a default name of report
                    if (reportName.Length == 0) {
                        reportName = "Untitled";
                    }
                    wSheet.Name = SheetName(reportName);

                    //Cell Settings                
                    int currentRow = 1;
                    Excel.Range sheetRange = wSheet.Cells;

                    //Write Caption of Report
                    if (string.IsNullOrEmpty(reportCaption) == false)
					{
                        // The caption is merged across as many columns as there are export
                        // columns. One blank row is left below it, so the next content starts at
                        // row 3.
                        Excel.Range rReport = sheetRange.get_Range(sheetRange[1, 1], sheetRange[1, exportColumns.Count]);
                        rReport.Merge(Type.Missing);
                        rReport.Font.Bold = true;
                        rReport.Value2 = reportCaption;
                        currentRow += 2;
                    }

                    //Write Header Field Captions and Values
                    if ((ExportHeaderFields.Count > 0) && (dataView.Count > 0)) { 
                        DataRowView currentRw = dataView[0];
                        foreach (ExportColumn hField in exportHeaderFields) {
                            currentRow++;
                            Excel.Range r1 = (Excel.Range)sheetRange[currentRow, 1];
                            // Each header field puts its caption in column 1 and merges columns 3
                            // through the last export column for the value. Column 2 stays empty.
                            Excel.Range r2 = sheetRange.get_Range(sheetRange[currentRow, 3], sheetRange[currentRow, exportColumns.Count]);
                            r2.Merge(Type.Missing);
                            r1.Font.Bold = true;
                            r1.NumberFormat = "@";
                            r1.Value2 = hField.Caption; //Write a caption
                          
                            //Write a value
                            ExportSingleCell(ref r2, hField, currentRw);
                        }
                        // Leaves one blank row between the header fields and the column captions.
                        currentRow += 2;
                    }

                    // Write Column Headers
                    int currentColumn;
                    currentColumn = 1;
                    foreach (ExportColumn exCol in exportColumns) {
                        // Column captions go on the current row. Data rows start on the next row,
                        // because currentRow is incremented before each data row is written.
                        sheetRange[currentRow, currentColumn] = exCol.Caption;
                        currentColumn++;
                    }
                    //Header Style
                    sheetRange.get_Range(RangeName(1,currentRow, exportColumns.Count, currentRow)).Font.Bold = true;

                    // Write DataSource
                    foreach (DataRowView wRow in dataView) {
                        int cColumn = 1;
                        currentRow++;
                        foreach (ExportColumn exCol in exportColumns) {
                            Excel.Range cSheetRange = (Excel.Range)sheetRange[currentRow, cColumn];                            
                            ExportSingleCell(ref cSheetRange, exCol, wRow);                         
                            cColumn++;
                        }
                    }

                    //Write Custom Total Section if necessary
                    OnCustomTotalSectionExport(sheetRange, currentRow);

                    //Autofit Columns if necessary
                    currentColumn = 1;
                    foreach (ExportColumn exCol in exportColumns) {
                        // Width is set through row 3 of each column. AutoFit on EntireColumn
                        // measures the whole column, so the row chosen does not affect autosizing.
                        Excel.Range rColumn = wSheet.get_Range(CellName(currentColumn, 3));
                        // Only -1 means autosize. Any other value, including 0, is assigned
                        // directly as the width.
                        if (exCol.ColumnWidth == -1) {
                            rColumn.EntireColumn.AutoFit();
                        } else {
                            rColumn.ColumnWidth = exCol.ColumnWidth;
                        }
                        currentColumn++;
                    }
                
                }
                catch (System.Runtime.InteropServices.COMException ex) {
                   System.Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
                   // The "not installed" message appears only when creating the Application
                   // failed. COM errors after that are only written to the console.
                   if (app == null) {
                       System.Windows.Forms.MessageBox.Show("It appears that the supported version of MS Excel is not installed on this PC.", "");
                   }
                }
				finally {
					if (app != null) {
						try {
							// Excel is always shown and handed to the user, even after a failure,
							// so the application does not stay running hidden. Errors while doing
							// so are ignored.
							app.Visible=true;
							app.UserControl = true;
						}
						catch {
						}
					}
				}
            }

            // These forced collections, run twice around the finalizer wait, release the COM
            // wrappers so the Excel process is not held by this code once the user closes it.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        private void ExportSingleCell(ref Excel.Range cell, ExportColumn c, DataRowView rw) {	
			// The FormatCell handler runs before anything is written. If it sets Cancel to true,
			// this method skips the value, the formula, the number format and the alignment, so
			// the handler becomes fully responsible for the cell.
			if(OnFormatCell(cell, c, rw.Row) == false){
				string formula = c.Formula;
				// A non-empty Formula takes priority over the data row. In that case the column
				// value is never read, and the column name does not need to exist in the table.
				if(formula != null && formula.Length > 0) {
					try {
						cell.Formula = formula;
						if (c.Format != null && c.Format != GeneralFormat) {
							cell.NumberFormatLocal = c.Format;
						}
					}
					catch (System.Runtime.InteropServices.COMException ex) {
						// If Excel rejects the formula, the cell is switched to text. The error
						// message and the formula are then written as a visible string, so one bad
						// formula does not stop the whole export.
						cell.NumberFormat = "@";
					
						cell.NumberFormat = "@";
						cell.Value2 = "#Error: " + ex.Message + "  Formula=["+formula+"]";
					}
				} else {
					object cellValue = rw[c.ColumnName];
					try {
						if (c.Format != null && c.Format != GeneralFormat) {
                            // Formats containing "%" are not handed to Excel as number formats.
                            // The cell is set to text here, and the percent value is built as a
                            // string further down.
                            if (c.Format.IndexOf("%") != -1)
                            {
                                cell.NumberFormatLocal = "@";
                            }
                            else if (c.Format == "d")
                            { 
                                //replace the 'T' separator so the displayed date matches the stored day
                                if (cellValue is string) { cellValue = ((string)cellValue).Replace("T", " "); }

                                //client and server are not always available, so use the default culture info 
                                String cultureCode = "en-US";

                                //wireless.client.common may not be loaded yet, in that case the default culture info is used 
								try {
                                    // Each step of this reflection chain throws if the assembly, a
                                    // type or a property is missing. The empty catch then leaves
                                    // cultureCode at "en-US".
                                    var wirelessDomainType = System.Reflection.Assembly.Load("wireless.client.common").GetType("MelreVex.Wireless.Client.WirelessSystemDomain");
                                    var domainInstance = wirelessDomainType.GetProperty("CurrentWirelessDomain").GetGetMethod().Invoke(null, null);
                                    var sessionManager = domainInstance.GetType().GetProperty("SessionManager").GetGetMethod().Invoke(domainInstance, null);
                                    var localizationHelper = sessionManager.GetType().GetProperty("LocalizationHelper").GetGetMethod().Invoke(sessionManager, null);
                                    var currentLanguage = localizationHelper.GetType().GetProperty("CurrentLanguage").GetGetMethod().Invoke(localizationHelper, null);
                                    cultureCode = currentLanguage.GetType().GetProperty("Code").GetGetMethod().Invoke(currentLanguage, null).ToString();
                                }
								catch
								{
								}

                                //usually as "en-US" to have slash as devider
                                if (cultureCode == "en-US")
                                {
                                    cell.NumberFormatLocal = "mm/dd/yyyy";
                                }
                                else
                                {//others use the short date pattern of the culture
                                    // GetCultureInfo throws for an unknown culture code. It sits
                                    // inside the outer try, but only COMException is caught there,
                                    // so other exceptions propagate to the caller.
                                    System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(cultureCode);
                                    cell.NumberFormatLocal = culture.DateTimeFormat.ShortDatePattern.ToLower();
                                }
                            }
							else
							{
								cell.NumberFormatLocal = c.Format;
							}
                        }
                        // This runs even when the format is "General", but c.Format must not be
                        // null here. A null format would throw at IndexOf.
                        if (c.Format.IndexOf("%") != -1)
                        {
                            cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            // The "%" is removed from the format and appended after the number.
                            // For example, format "0.00 %" with value 12.5 produces the text
                            // "12.50 %", right-aligned.
                            cell.Value2 = string.Format("{0:" + c.Format.Replace("%", "").Trim() + "} %", cellValue);
                        }
                        else { 
						    cell.Value2 = cellValue;
					    }
                    }
					catch (System.Runtime.InteropServices.COMException) {
						string formatOutput;
						// In the fallback, "@" and "General" write the plain ToString of the
						// value. Any other format is used as a .NET composite format with "%"
						// removed. For example, "0.0" with 3.14159 gives "3.1".
						if(c.Format == "@" || c.Format == GeneralFormat) {
							formatOutput = "{0}";
						}
						else {
							formatOutput = "{0:" + c.Format.Replace("%", "") + "}";
						}
						
						// The fallback always stores text, so the cell keeps the formatted string
						// instead of Excel converting it back to a number.
						cell.NumberFormat = "@";
						cell.Value2 = String.Format(formatOutput, cellValue);
					}
				}
				
				//Set Alignment of all cells
				CellStyle cs = c.CellStyle; 
				// Alignment is applied only when it differs from the defaults, so cells keep
				// Excel's own alignment otherwise. The percent branch's right alignment can be
				// overridden here.
				if(cs.HorizontalAlignment != HorizontalAlignment.xlGeneral) {
					cell.HorizontalAlignment = cs.HorizontalAlignment;
				} 
				if(cs.VerticalAlignment != VerticalAlignment.xlGeneral) {
					cell.VerticalAlignment = cs.VerticalAlignment;
				} 
			}
        }

        private const string GeneralFormat = "General";
        #endregion
        
        #region Custom events
        
        /// <summary>
        /// An ExportCellValue event is raised before the cell is exporting 
        /// and allows to make a change of cell settings
        /// </summary>
        public event ExportCellValueEventHandler FormatCell;

        /// <summary>
        /// An ExportTotalSection event is raised after the data is exporting 
        /// and allows to insert some totals
        /// </summary>
        public event ExportTotalSectionEventHandler CustomTotalsExport;
        
        #endregion

        #region Private Properties
        private DataView dataView = null;
        private DataSet dataSet = null;
        #endregion
        
        #region Event dispatchers
        
        /// <summary>
        /// Raises the <see cref="FormatCell" /> event.
        /// </summary>
        protected virtual bool OnFormatCell (Excel.Range cell, ExportColumn column, DataRow currentRow) {
		    // Returns the handler's Cancel flag. With no subscribers, the cell is always formatted
		    // by this component.
		    if (FormatCell != null) {
                CellFormatEventArgs e = new CellFormatEventArgs(cell, column, currentRow);
    	        FormatCell(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Raises the <see cref="CustomTotalsExport" /> event.
        /// </summary>
        protected virtual void OnCustomTotalSectionExport (Excel.Range cell, int iRow) {
		    // The Cancel flag set by totals handlers is not read after the event.
		    if (CustomTotalsExport != null) {
                ExportTotalsEventArgs e = new ExportTotalsEventArgs(cell, iRow);
                CustomTotalsExport(this, e);
            }
        }
        #endregion
        #region Static members

        /// <summary>
        /// This procedure will return string that represent a full address name of cell
        /// </summary>
        /// <param name="column">Column index (first column has one index)</param>
        /// <param name="row">Row index (first row has one index)</param>
        /// <returns>string</returns>
        public static string CellName(int column, int row) {
            // Converts to a zero-based index first, so column 1 gives "A" and column 26 gives "Z".
            // The quotient picks an optional leading letter: column 27 gives h=1 and l=0, so the
            // result is "AA"; column 28 with row 5 gives "AB5".
            column--;
            int h = column/26;
            int l = column % 26;
            string res = string.Empty;
            // A leading letter is added only when the index is 26 or more, so single-letter
            // columns have no prefix.
            if (h>0) {
                res+=((char)('A'+h-1)).ToString();
            }
            res+=((char)('A'+l)).ToString() + row.ToString();
            return res;
        }

        /// <summary>
        /// This procedure will return string that represent a a full address name of the range cell by two cell
        /// </summary>
        /// <returns>string</returns>
        public static string RangeName(int c1, int r1, int c2, int r2) {
            // Joins two cell addresses with a colon. For example, RangeName(1, 4, 3, 4) gives
            // "A4:C4", which is used to bold the column caption row.
            return ExcelHelper.CellName(c1,r1) + ":" + ExcelHelper.CellName(c2,r2);
        }

        #endregion       
    }   

}

/*
 * Shows a document's printed report in an MDI child window, or writes it to a file without showing
 * it. ShowReport puts the document id in a static field, and the constructor takes it from there.
 * The constructor then opens the document and sets up the reconciliation filters. CheckCNCG
 * follows, and its callback OnIsUsedCNCG calls PrepareReport, whose response reaches
 * onSubmitDocument to load the report definition, data sources and parameters. A form built with
 * no pending id instead blocks in the constructor until the ww_DBInfo response arrives;
 * Export2File then sends the same document request and onSubmitExport renders to disk. Both
 * blocking waits pump messages until a callback sets the shared Ready flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Microsoft.Reporting.WinForms;
using wireless.contract.security;
using wscommon;
using ValnoLia.Documents.Client.Common.OpenDocument;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using System.Xml;
using WirelessClient;
using WW.Common.Data;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
	public partial class DocumentReport : global::WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Type id of the current document, used as the dcReports key. It comes from the opened
		/// document in the viewer path, or from the DocumentTypeId column of DocumentRS1 during
		/// export.
		/// </summary>
		private int vDocumentTypeID;
		
		/// <summary>
		/// Static handoff from ShowReport to the constructor, which resets it to Guid.Empty at
		/// once, so only the next form built sees the id.
		/// </summary>
		private static Guid vDocumentID2 = Guid.Empty;
		/// <summary>
		/// Guid.Empty here means export mode: OnIsUsedCNCG then sets Ready instead of calling
		/// PrepareReport.
		/// </summary>
		private Guid vDocumentID;
		/// <summary>
		/// Lets the print dialog open only after the viewer's Print event handler has returned.
		/// </summary>
		private Timer tPrint = new Timer();
		/// <summary>
		/// Maps document type id to report file name; filled once by LoadReportDict before anything
		/// reads ReportName.
		/// </summary>
		private Dictionary<int, string> dcReports = new Dictionary<int, string>();
		private string vFileName = String.Empty;
		private string vFormatType;
		private string reportCaption = string.Empty;
		/// <summary>
		/// Cleared by Export2File and set by every completion or failure branch of the callbacks;
		/// the DoEvents loops spin until it is true.
		/// </summary>
		private bool Ready;
		/// <summary>
		/// Taken from ww_DBInfo.IsUseCNCGFormat; for purchase orders it switches ReportName to the
		/// alternate layout.
		/// </summary>
		private bool IsCNCG;
		
		#region BuildExportReport
		
		/// <summary>
		/// Построить файл отчета в выбранном растре
		/// </summary>
		/// <param name="pDocumentID"></param>
		/// <param name="pFileName"></param>
		/// <param name="pFormatType"></param>
		public void Export2File(Guid pDocumentID, string pFileName, string pFormatType)
		{
			// Cleared before the request so the loop below waits for this export's callback.
			Ready = false;
			vFileName = pFileName; 
			vFormatType = pFormatType;
			// With the id empty, a late OnIsUsedCNCG response takes the branch that sets Ready and
			// does not load the viewer.
			vDocumentID = Guid.Empty;
			RequestMessage rm = new RequestMessage("sp_execute", "spOLRDocumentGetInfo");
			rm.addParameter("DocumentId", pDocumentID);
			rm.addParameter("pTZDiff", BaseReportViewer.GetTZDiff());
			rm.addParameter ("pDaylightChanges", BaseReportViewer.GetDaylightChanges());

			// These names must match the dataset tables cleared below and read by ExportDS2File.
			rm.addReturnTable("ww_MyCompany");
			rm.addReturnTable("DocumentRS1");
			rm.addReturnTable("DocumentRS2");

			// Constraints are off and the tables are emptied so the merged response replaces any
			// earlier rows.
			dataset.EnforceConstraints = false;
			dataset.ww_MyCompany.Clear();
			dataset.Tables["DocumentRS1"].Clear();
			dataset.Tables["DocumentRS2"].Clear();
			// The wait happens only when the request was sent; otherwise the method returns with
			// no file written.
			if (this.SendRequest(new onResponseFunctionPointer(onSubmitExport), rm.ToString()) == true)
			{
				while (!Ready)
				{
					// Processing messages lets onSubmitExport run on this thread and set Ready.
					Application.DoEvents();
				}
			}
		}
		
		/// <summary>
		/// Построить файл отчета в формате EXCEL
		/// </summary>
		/// <param name="pDocumentID"></param>
		/// <param name="pFileName"></param>
		public void Export2Excel(Guid pDocumentID, string pFileName)
		{
			// "Excel" is passed unchanged to LocalReport.Render as the format name.
			this.Export2File(pDocumentID, pFileName, "Excel");
		}
		
		/// <summary>
		/// Построить файл отчета в формате PDF
		/// </summary>
		/// <param name="pDocumentID"></param>
		/// <param name="pFileName"></param>
		public void Export2PDF(Guid pDocumentID, string pFileName)
		{
			// "PDF" is passed unchanged to LocalReport.Render as the format name.
			this.Export2File(pDocumentID, pFileName, "PDF");
		}
		
		/// <summary>
		/// Пpисылается запpос на получение 
		/// документа (OpenDocument).
		/// </summary>
		/// <param name="response"></param>
		
		protected void onSubmitExport(string response)
		{            
			// A rejected response still sets Ready, so the waiting export returns with no file.
			if (TryResponse(response))
			{
				try
				{
					ResponseMessage rm = ResponseMessage.RestoreObject(response);
					using (DataSet srcDataSet = new DataSet())
					{
						srcDataSet.ReadXml(new StringReader(rm.Data));
						// Merges the response into the typed dataset while keeping its column
						// types.
						CDataSetUtils.MergeColumnDataTypeAware(dataset, srcDataSet);
					}
					
					// With no document rows nothing is rendered or written.
					if (dataset.Tables["DocumentRS1"].Rows.Count > 0)
					{
						ExportDS2File();
					}
					else
					{
						Ready = true;
					}
				}
				catch(Exception ex)
				{
					// Any parse, lookup or render failure ends the wait and is logged.
					Ready = true;
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
			else
			{
				Ready = true;
			}
		}

		private void ExportDS2File()
		{
			Warning[] warnings;
			string[] streamids;
			string mimeType;
			string encoding;
			string extension;
			
			// Renders with a standalone LocalReport, so the export path uses no viewer control.
			LocalReport tmpReport = new LocalReport();
			// The type id must be read from the row before ReportName is used on the next line.
			// For example, a purchase order with IsCNCG false gives
			// "<namespace>.PURCHASE_ORDER.rdlc".
			vDocumentTypeID = Convert.ToInt32(dataset.Tables["DocumentRS1"].Rows[0]["DocumentTypeId"]);
			tmpReport.ReportEmbeddedResource = string.Format("{0}.{1}",this.GetType().Namespace,ReportName);
			// Only pPrintedDate is supplied on this path; none of the viewer path's other
			// parameters are set.
			tmpReport.SetParameters(new ReportParameter[] { new ReportParameter("pPrintedDate", DateTime.Now.ToString()) });
			tmpReport.DataSources.Add(new ReportDataSource("dsCompany", dataset.ww_MyCompany));
			tmpReport.DataSources.Add(new ReportDataSource("dsDetData1", dataset.Tables["DocumentRS1"]));
			tmpReport.DataSources.Add(new ReportDataSource("dsDataSet2", dataset.Tables["DocumentRS2"]));
			
			// Passing null device info renders the whole output as one byte array; the out values
			// are not used.
			byte[] bytes = tmpReport.Render(  vFormatType, null, out mimeType, out encoding, out extension, out streamids, out warnings);

			// FileMode.Create overwrites any existing file at vFileName.
			using (FileStream fs = new FileStream(vFileName, FileMode.Create))
			{
				fs.Write(bytes, 0, bytes.Length);
				fs.Close();
			}
			Ready = true;
		}
		#endregion
		
		/// <summary>
		/// Возвращает наименование текущего отчета
		/// </summary>
		private string ReportName
		{
			get
			{
				// Purchase orders with IsCNCG set use a fixed layout. Every other case uses the
				// dcReports indexer, which throws KeyNotFoundException for an unlisted type.
				if (vDocumentTypeID == (int) DocumentTypes.PurchaseOrder && IsCNCG)
				  return "PURCHASE_ORDER_ SNCG.rdlc";
				else
			  return dcReports [Convert.ToInt32(vDocumentTypeID)];
			}
		}


		/// <summary>
		/// Показать Отчет
		/// </summary>
		/// <param name="DocumentID"></param>
		public static void ShowReport(Guid DocumentID)
		{
			try
			{
				// Must be set before the constructor runs, because the constructor reads it and
				// clears it.
				vDocumentID2 = DocumentID;
				DocumentReport frm = new DocumentReport();
				// Shown non-modally; the report fills in later through the response callbacks.
				frm.Show();
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Конструктор формы
		/// </summary>
		public DocumentReport()
		{
			// Fills the dictionary first, since ReportName reads it.
			LoadReportDict();
			reportCaption = GetLocalizedString("/");
			// Falls back to a fixed caption when the localized string is null or empty.
			reportCaption = reportCaption == null || reportCaption == string.Empty ? "Report Document" : reportCaption; 
		
			if (vDocumentID2 != Guid.Empty)
			{
				vDocumentID = vDocumentID2;
				// Clearing the id means a form built later without ShowReport takes the export
				// branch.
				vDocumentID2 = Guid.Empty;
				InitializeComponent();
				if (!DesignMode)
				{
					this.applicationClient = ApplicationClient.Instance;
					this.MdiParent = ApplicationClient.Instance;
					tPrint.Tick += new EventHandler(tPrintTick);
					// The cast to CancelEventArgs selects the repViwer_Print overload that cancels
					// printing and starts tPrint.
					repViwer.Print += new ReportPrintEventHandler(delegate(object s, ReportPrintEventArgs a) { repViwer_Print(s, (CancelEventArgs) a); });
					
					WirelessDocument doc = OpenDocumentManager.OpenDocument(vDocumentID);
					vDocumentTypeID = doc.DocumentTypeID;
					// For reconciliation, every status is checked and product type index 0
					// ("Both") is selected. The handlers are attached only after that, so these
					// initial settings don't trigger them. The panel stays disabled until
					// onSubmitDocument's finally enables it.
					if (doc.DocumentTypeID == (int) DocumentTypes.InventoryReconciliation)
					{
						for (int i = 0; i < clbStatus.Items.Count; i++)
						{
							clbStatus.SetItemChecked(i, true);
						}
						cbxProductType.SelectedIndex = 0;
						clbStatus.ItemCheck += new ItemCheckEventHandler(clbStatus_ItemCheck);
						clbStatus.MouseDown += new MouseEventHandler(clbStatus_MouseClick);
						clbStatus.SelectedValueChanged += new EventHandler(clbStatus_SelectedValueChanged);
						KeyDown += new KeyEventHandler(DocumentReport_KeyDown);

						pnlParameters.Visible = true;
						pnlParameters.Enabled = false;
					}
						// Runs for every type; PrepareReport is called only from its callback, so
						// the report always loads after IsCNCG is known.
						CheckCNCG();
					
				}
			}
			else
			{
				// Export mode: the constructor blocks until the ww_DBInfo response sets Ready, so
				// IsCNCG is set before Export2File runs.
				CheckCNCG();
				while (!Ready)
				{
					Application.DoEvents();
				}
			}
		}
		
		/// <summary>
		/// Подготовка словарей DocumentType - Отчет dcReport
		/// </summary>
		private void LoadReportDict ()
		{
			// Dictionary.Add throws on a duplicate key, so each DocumentTypes value may appear
			// only once; several types share one layout file.
			dcReports.Add ((int) DocumentTypes.PurchaseOrder, "PURCHASE_ORDER.rdlc");
			dcReports.Add ((int) DocumentTypes.PurchaseApproval, "PURCHASE_APPROVAL.rdlc");
			dcReports.Add ((int) DocumentTypes.PurchaseReceiving, "PURCHASE_RECEIVING.rdlc");
			dcReports.Add ((int) DocumentTypes.PurchaseBilling, "PURCHASE_BILLING.rdlc");
			dcReports.Add ((int) DocumentTypes.CustomerReturn, "Customer Return");
			dcReports.Add ((int) DocumentTypes.InventoryAdjustmentAdd, "INVENTORY_ADJUSTMENT.rdlc");
			dcReports.Add ((int) DocumentTypes.InventoryAdjustmentRemove, "INVENTORY_ADJUSTMENT.rdlc");
			dcReports.Add ((int) DocumentTypes.ReturnToVendorRequest, "RTV_REQUEST.rdlc");
			dcReports.Add ((int) DocumentTypes.ReturnToVendorApproval, "RTV_APPROVAL.rdlc");
			dcReports.Add ((int) DocumentTypes.ReturnToVendorShipping, "RTV_SHIPPING.rdlc");
			dcReports.Add ((int) DocumentTypes.VendorCredit, "Vendor Credit");
			dcReports.Add ((int) DocumentTypes.VendorInvoice, "Vendor Invoice");
			dcReports.Add ((int) DocumentTypes.RSRReceiving, "Receive for Shiping Return");
			dcReports.Add ((int) DocumentTypes.InventoryCount, "Inventory Count");
			dcReports.Add ((int) DocumentTypes.InventoryReconciliation, "Inventory_Reconciliation.rdlc");
			dcReports.Add ((int) DocumentTypes.StockMaintenance, "Stock_Maintenance.rdlc");
			dcReports.Add ((int) DocumentTypes.SaleShipping, "Sale Shippment");
			dcReports.Add ((int) DocumentTypes.StoreTransferRequest, "Store_Transfer_Request.rdlc");
			dcReports.Add ((int) DocumentTypes.StoreTransferApproval, "Store_Transfer_Approval.rdlc");
			dcReports.Add ((int) DocumentTypes.StoreTransferShipment, "Store_Transfer_Shipment.rdlc");
			dcReports.Add ((int) DocumentTypes.StoreTransferReceiving, "Store_Transfer_Receiving.rdlc");
			
			dcReports.Add ((int) DocumentTypes.ReturnToVendorShippingReconcil, "RTV_Reconciliation.rdlc");
			
			dcReports.Add ((int) DocumentTypes.ServiceReturnReceiving, "RTV_Reconciliation.rdlc");
			dcReports.Add ((int) DocumentTypes.ServiceReturnApproval, "RTV_Reconciliation.rdlc");
			dcReports.Add ((int) DocumentTypes.ServiceReturnShipping, "RTV_Reconciliation.rdlc");
			dcReports.Add ((int) DocumentTypes.ServiceReturnRequest, "RTV_Reconciliation.rdlc");
						
		}
		
		/// <summary>
		/// Загрузка данных и подготовка Отчета
		/// </summary>
		private void PrepareReport()
		{
			Cursor = Cursors.WaitCursor;
			RequestMessage rm = new RequestMessage("sp_execute", "spOLRDocumentGetInfo");
			rm.addParameter("DocumentId", vDocumentID);
			rm.addParameter("pTZDiff", BaseReportViewer.GetTZDiff());
			rm.addParameter("pDaylightChanges", BaseReportViewer.GetDaylightChanges());
			
			if (vDocumentTypeID == (int) DocumentTypes.InventoryReconciliation)
			{
				// Reconciliation filters: the "|"-joined status string and the product type index,
				// 0 to 2 in combo order.
				rm.addParameter("pRowsStatus", GetStatus());
				rm.addParameter("pProductType", cbxProductType.SelectedIndex);
			}
			rm.addReturnTable("ww_MyCompany");
			rm.addReturnTable("DocumentRS1");
			rm.addReturnTable("DocumentRS2");

			dataset.EnforceConstraints = false;
			// The reply goes to onSubmitDocument; btnGetReport_Click clears the tables before a
			// refresh.
			SendRequest(new onResponseFunctionPointer(onSubmitDocument), rm.ToString());
		}
		
		/// <summary>
		/// Проверяет использование формата CNCG
		/// </summary>
		private void CheckCNCG()
		{
			RequestMessage rm = new RequestMessage("select", "ww_DBInfo");
			rm.addReturnTable("ww_DBInfo");
			SendRequest(new onResponseFunctionPointer(OnIsUsedCNCG), rm.ToString());

		}
		/// <summary>
		/// Считывает значение поля IsUseCNCGFormat  формы CNCG
		/// </summary>
		public void OnIsUsedCNCG(string response)
		{
			try
			{
				if (TryResponse(response))
				{
					ResponseMessage rm = ResponseMessage.RestoreObject(response);
					
					using (DataSet ds = new DataSet())
					{
						ds.ReadXml(new StringReader(rm.Data));
						// Reads the first row of the first table. If the column is missing,
						// IndexOf returns -1 and GetValue throws; the catch below then sets Ready.
						int index = ds.Tables[0].Rows[0].Table.Columns.IndexOf("IsUseCNCGFormat");
						object value = ds.Tables[0].Rows[0].ItemArray.GetValue(index);
						
						// IsCNCG changes only when the value is a boxed sbyte, and any positive
						// value means true; any other type leaves it as it was.
						if (value is sbyte)
						{
							IsCNCG = (sbyte) value > 0 ? true : false;
						}
					}

					// A pending document id means viewer mode, so the report loads; otherwise the
					// export wait is released.
					if (vDocumentID != Guid.Empty)
					{
						PrepareReport();
					}
					else
					{
						Ready = true;
					}
					
				}
				else
				{
					Ready = true;
				}
			}
			catch (Exception ex)
			{
				Ready = true;
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		
		/// <summary>
		/// Заменяет Язык и Подписи в макете
		/// </summary>
		/// <param name="ReportFullName"></param>
		/// <returns></returns>
		private XmlDocument LocalateReport(string ReportFullName)
		{
			// Loads the embedded report XML by its full resource name and sets its Language
			// element to the selected culture. It then replaces textbox values in the header, body
			// and footer from the ReportLocalizer labels. It returns null when there are no
			// labels. After an exception it returns whatever was built so far: null if loading
			// failed, otherwise the partly changed document.
			XmlDocument result = null;
			
			try{
				using (Stream rptXml = this.GetType().Assembly.GetManifestResourceStream(ReportFullName))
				{
					result = new XmlDocument();
					result.Load(rptXml);
				}
				
				// The localizer key is the resource name without ".rdlc", e.g.
				// "<namespace>.PURCHASE_ORDER".
				ReportLocalizer rptLoc = new ReportLocalizer(ReportFullName.Replace(".rdlc",String.Empty), this.GetType());
				Dictionary<string, string> LabelsList = rptLoc.LabelsList;
				
				result.DocumentElement.GetElementsByTagName("Language")[0].InnerText = rptLoc.GetSelectedCultureInfo().Name;
				
				if(LabelsList!=null && LabelsList.Count>0)
				{
					XmlElement rptBody = (XmlElement) result.DocumentElement.GetElementsByTagName("Body")[0];
					XmlElement rptPageHeader = (XmlElement) result.DocumentElement.GetElementsByTagName("PageHeader")[0];
					XmlElement rptPageFooter = (XmlElement) result.DocumentElement.GetElementsByTagName("PageFooter")[0];
					
					if(rptPageHeader!=null){
						ReplaceReportCaptions(rptPageHeader, LabelsList);
					}
					
					if(rptBody!=null){
						ReplaceReportCaptions(rptBody, LabelsList);
					}
					
					if(rptPageFooter!=null){
						ReplaceReportCaptions(rptPageFooter, LabelsList);
					}
				}else{
					//There is no LabelList to replace in Report
					return null;
				}
			}catch(Exception ex){
				ApplicationClient.WriteExceptionToLog(ex);
			}
			
			return result;
		}
		
		/// <summary>
		/// Заменяет в XML Report по указанному элементу Label на текст из словаря
		///  в соответсвии с заданным языком. 
		/// </summary>
		/// <param name="StartElement">Стартовый отдет Xml</param>
		/// <param name="ReportCaptions">Словарь с переводами</param>
		private void ReplaceReportCaptions(XmlElement StartElement, Dictionary<string, string> ReportCaptions)
		{
			// Searches only the first ReportItems element of the section, but takes every Textbox
			// below it, nested ones included. A textbox whose Name attribute is a dictionary key
			// has its first Value element replaced by the translation.
			foreach(XmlNode node in ((XmlElement) StartElement.GetElementsByTagName("ReportItems")[0]).GetElementsByTagName("Textbox"))
			{
				string currentNodeName = ((XmlElement) node).GetAttribute("Name");
				if(ReportCaptions.ContainsKey(currentNodeName)){
					((XmlElement) node).GetElementsByTagName("Value")[0].InnerText = ReportCaptions[currentNodeName];
				}
			}
		}
		
		/// <summary>
		/// Пpисылается запpос на получение 
		/// документа (OpenDocument).
		/// </summary>
		/// <param name="response"></param>
		protected void onSubmitDocument(string response)
		{            
			if (TryResponse(response))
			{
				try
				{
					ResponseMessage rm = ResponseMessage.RestoreObject(response);
					using (DataSet srcDataSet = new DataSet())
					{
						srcDataSet.ReadXml(new StringReader(rm.Data));
						CDataSetUtils.MergeColumnDataTypeAware(dataset, srcDataSet);
					}
					
					if (dataset.Tables["DocumentRS1"].Rows.Count > 0)
					{
						
						// Built the same way as in ExportDS2File, so both paths use the same
						// layout.
						string strReportWSFilePath = string.Format("{0}.{1}", this.GetType().Namespace, ReportName);

						XmlDocument localizedReport = LocalateReport(strReportWSFilePath);

						// Reset drops the previous definition so a repeated Submit can load a
						// fresh one.
						repViwer.Reset();
						// With no localized XML, the unmodified embedded resource is loaded by
						// name.
						if(localizedReport==null || localizedReport.OuterXml.Length==0){
							repViwer.LocalReport.ReportEmbeddedResource = strReportWSFilePath;
						}else{
							TextReader xmlTextReader = new StringReader(localizedReport.OuterXml);
							
							repViwer.LocalReport.LoadReportDefinition(xmlTextReader);
						}
						 
						// These names must match the data set names declared in the rdlc.
						SetMainDataSource("dsCompany", dataset.ww_MyCompany);
						SetMainDataSource("dsDetData1", dataset.Tables["DocumentRS1"]);
						SetMainDataSource("dsDataSet2", dataset.Tables["DocumentRS2"]);
						
						// Header
						this.Text = string.Format("{0} {1} #{2}", DictionarySource.LookupName("DocumentTypes", vDocumentTypeID), reportCaption, dataset.Tables["DocumentRS1"].Rows[0]["DocNumber"]);
						// Type ids 5 and 6 get pInv_type set to the localized "Add" or "Subtract"
						// text, with the English word as fallback.
						if (vDocumentTypeID.ToString() == "5") 
						{
							string strAdd = GetLocalizedString("Add");
							strAdd = string.IsNullOrEmpty(strAdd) ? "Add" : strAdd;
							SetMainParam("pInv_type", strAdd);
						}
						if (vDocumentTypeID.ToString() == "6") 
						{
							string strSubtract = GetLocalizedString("Subtract");
							strSubtract = string.IsNullOrEmpty(strSubtract) ? "Subtract" : strSubtract;
							SetMainParam("pInv_type", strSubtract);
						}
						
						if (vDocumentTypeID == (int) DocumentTypes.InventoryReconciliation)
						{
							// The report shows the same status string that was sent with the
							// request.
							SetMainParam("pRowsStatus", GetStatus());
						}
						
						//Printed
						SetMainParam ("pPrintedDate", DateTime.Now);
						
						// HideCost is set only when the report declares it; the value is true when
						// isAccessAllowed returns any nonzero result.
						if(repViwer.LocalReport.GetParameters()["HideCost"] != null) {
							SetMainParam ("HideCost", this.isAccessAllowed("M026A002S001F001", false, false) != 0 );
						}

						
						repViwer.SetDisplayMode(DisplayMode.PrintLayout);
						repViwer.SetDisplayMode(DisplayMode.Normal);
						repViwer.ZoomMode = ZoomMode.PageWidth;    
						repViwer.ZoomMode = ZoomMode.Percent;
						repViwer.RefreshReport();
					}
					else
					{
						Text = "Unknown Document";
						MessageBox.Show(this, ResManager.GetString(ResourceMessage.NoPrintData), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// A reconciliation form stays open after the message so the filters can be
						// changed and resubmitted; any other type closes.
						if (vDocumentTypeID != (int) DocumentTypes.InventoryReconciliation)
							Close();
					}
				}
				catch (Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
				finally
				{
					Cursor = Cursors.Default;
					// Runs on success and on failure, so Submit always becomes usable again after
					// a response.
					pnlParameters.Enabled = true;
				}

			}
			else
			{
				Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Проверка на наличие требуемого датасексурса
		/// </summary>
		/// <param name="pName"></param>
		/// <returns></returns>
		protected bool DataSourceContains(string pName)
		{
			// Linear search by name; returns false when the report has no data sources.
			foreach (ReportDataSource dataSource in repViwer.LocalReport.DataSources)
			{
				if (dataSource.Name == pName)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Формирует Главный Датасоурс
		/// </summary>
		/// <param name="pName"></param>
		/// <param name="dataSource"></param>
		private void SetMainDataSource(string pName, DataTable dataSource)
		{
			// Adds only when the name is absent, so an existing source with that name keeps its
			// table.
			if (!DataSourceContains(pName))
			{
				repViwer.LocalReport.DataSources.Add(new ReportDataSource(pName, dataSource));
			}
		}

		/// <summary>
		/// Формирует параметр отчета
		/// </summary>
		/// <param name="pName"></param>
		/// <param name="Value"></param>
		protected void SetMainParam(string pName, Object Value)
		{
			// Null becomes an empty string; other values go through ToString, e.g. DateTime.Now in
			// current-culture format, or a bool as "True"/"False".
			string v = string.Empty;
			if (Value != null)
			{
				v = Value.ToString();
			}
			repViwer.LocalReport.SetParameters(new[] { new ReportParameter(pName, v) });
		}

		private void tPrintTick(object sender, EventArgs e)
		{
			// Stopped first so one Print event opens exactly one dialog.
			tPrint.Stop();
			repViwer.PrintDialog();
		}

		private void repViwer_Print(object sender, CancelEventArgs e)
		{
			// Cancels the viewer's own printing and opens the dialog from the timer tick instead,
			// at the WinForms Timer default of 100 ms unless Interval is changed.
			e.Cancel = true;
			tPrint.Start();
		}

		private void btnGetReport_Click(object sender, EventArgs e)
		{
			// Disabled until onSubmitDocument's finally enables it again, so the request can't be
			// repeated while one is pending.
			pnlParameters.Enabled = false;
			// The tables are cleared before the request, so the merged response replaces
			// the earlier rows instead of adding to them.
			dataset.ww_MyCompany.Clear();
			dataset.Tables["DocumentRS1"].Clear();
			dataset.Tables["DocumentRS2"].Clear();
			PrepareReport();
		}

		/// <summary>
		/// Joins the checked item texts, each followed by "|": Matched and Deficit checked give
		/// "Matched|Deficit|". None checked gives an empty string, which the handlers use to
		/// disable Submit.
		/// </summary>
		private string GetStatus()
		{
			string ss = string.Empty;
			foreach (object o in clbStatus.CheckedItems)
			{
				ss = ss + (o != null ? o.ToString() : null) + "|";
			}
			return ss;
		}

		private void clbStatus_SelectedValueChanged(object sender, EventArgs e)
		{
			btnGetReport.Enabled = GetStatus().Length > 0;
		}

		private void clbStatus_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the check state changes, so CheckedItems still shows the old
			// state here; the mouse and selection handlers check again afterwards.
			btnGetReport.Enabled = GetStatus().Length > 0;
		}

		private void clbStatus_MouseClick(object sender, MouseEventArgs e)
		{
			btnGetReport.Enabled = GetStatus().Length > 0;
		}

		private void DocumentReport_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter clicks Submit only while it is enabled and visible; an event marked
				// handled here isn't passed on.
				if (btnGetReport.Enabled == true && btnGetReport.Visible == true)
				{
					e.Handled = true;
					btnGetReport.PerformClick();
				}
			}
		}

		/// <summary>
		/// Not the handler wired in the constructor: the cast there calls the CancelEventArgs
		/// overload instead.
		/// </summary>
		private void repViwer_Print(object sender, ReportPrintEventArgs e)
		{
		}
	}
}

/*
 * Imports a data file into a receiving document. DoParse picks a template, reads its format, asks
 * the user for a file, builds an engine and hands it to a progress dialog; the engine's Parse then
 * runs ImportData. ImportData parses the file through a Template subclass, sends every parsed SKU
 * and serial to the product catalog service, and turns the returned rows into document details and
 * serials, adding a linked detail when a row carries a SIM. Progress goes out through the stage
 * event at 0, 30, 60, 90 and 100, and per-product problems go out through the error event. The
 * cancellation flag is checked between steps.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Threading;
using ValnoLia.Documents;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Contract.ImportSlip;
using System.ComponentModel;
using System.Windows.Forms;
using WirelessClient;
using MelreVex.Wireless.Client;
using ValnoLia.ProductCatalogService.Contract;

namespace ValnoLia.Client.ImportSlip
{
    public sealed class ParserEngine : IParserEngine
    {
        #region ParserEngine

        #region fields

        #region const

        /// <summary>
        /// Format keys compared exactly and case-sensitively with the inner text of the template's
        /// format node; both "xls" and "csv" are handled as Excel.
        /// </summary>
        private const string _excelKey = "xls";
        private const string _excelCsvKey = "csv";
        private const string _plainTextKey = "txt";

        #endregion

        private Form _parentForm;
        /// <summary>
        /// Set by ImportData to the parser chosen for the format; its products, Error and Message
        /// drive the rest of the import.
        /// </summary>
        private Template _templateParser;

        /// <summary>
        /// Both are fixed at construction: the template XML text and the full path of the chosen
        /// data file.
        /// </summary>
        private readonly string _templateContent = string.Empty;
        private readonly string _dataPath = string.Empty;

        #endregion

        /// <summary>
        /// Rejects a null form and empty strings, then runs Init, so a malformed template or an
        /// unreadable data file makes construction throw before any import starts.
        /// </summary>
        internal ParserEngine(Form parentForm, string template, string dataPath)
        {
            if (null == parentForm)
                throw new ArgumentNullException("parentForm", "Parent form doesn't specified.");
            if (string.Empty == template)
                throw new ArgumentException("Please specify template.", "template");
            if (string.Empty == dataPath)
                throw new ArgumentException("Please specify path for file with data.", "dataPath");

            _parentForm = parentForm;
            _templateContent = template;
            _dataPath = dataPath;

            Init();
        }

        #region Public API

        /// <summary>
        /// Returns false when the user cancels the chooser or the file dialog, when the template
        /// has no usable format, or when the engine cannot be built or the dialog fails. Returns
        /// true once the progress dialog closes without an exception, even if the import itself
        /// reported errors.
        /// </summary>
        public static bool DoParse(Form parentForm, TemplateSchema templates, WirelessDocument document)
        {
            if (null == templates)
                throw new ArgumentNullException("templates", "Please specify data for operations over template.");
            if (templates.Template.Count == 0)
                throw new ArgumentException("You must specify at least one template.", "templates");
            if (null == document)
                throw new ArgumentNullException("document", "Please specify document.");
            // Only documents whose type id is 2 are accepted; ImportData later casts the document
            // to PurchaseOrderReceiving.
            if (document.DocumentTypeID != 2)
                throw new ArgumentException("You must specify only PO Receiving document.", "document");

            TemplateSchema.TemplateRow selectedTemplate = null;
            // The chooser is shown only when there is more than one template; with exactly one
            // template it is used directly.
            if (templates.Template.Count > 1)
            {
                selectedTemplate = TempateChooserForm.ChooseTemplate(parentForm, templates);
                if (null == selectedTemplate)
                    return false;
            }
            else selectedTemplate = templates.Template[0];

            string appType = string.Empty;
            string extension = string.Empty;
            // An unrecognised format value leaves both strings empty, which leads to the
            // bad-template message below. A missing format node makes getFormatInfo throw instead.
            getFormatInfo(selectedTemplate.XML, ref appType, ref extension);
            if ((string.Empty == appType) ||
                (string.Empty == extension))
            {
                MessageBox.Show(parentForm, Properties.Resources.BadTemplate,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            // An empty result means the user cancelled the file dialog.
            string dataFile = GetFileName(appType, extension);
            if (string.Empty == dataFile)
                return false;

            ParserEngine instance = null;
            try
            {
                // Construction parses the template and opens the data file. A failure here is
                // shown in the error report form and ends the import with false.
                instance = new ParserEngine(parentForm,
                    selectedTemplate.XML, dataFile);
            }
            catch (Exception exp)
            {
                ErrorReportForm.ShowErrorReport(parentForm, exp.Message);
                return false;
            }

            try
            {
                // The document must be set before the progress dialog is shown, because ImportData
                // reads _document.
                instance.SetDocument(document);
                ImportProgressForm progressForm = new ImportProgressForm(instance);
                progressForm.ShowDialog(parentForm);
            }
            catch (Exception exp)
            {
                MessageBox.Show(parentForm, exp.Message, ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For appType "Microsoft Excel" and extension "xls", the filter becomes "Microsoft Excel
        /// (*.xls)|*.xls|All files (*.*)|*.*". The user can still switch to all files.
        /// </summary>
        private static string GetFileName(string appType, string extension)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = string.Format(@"{0} (*.{1})|*.{1}|All files (*.*)|*.*", appType, extension);
            openFile.CheckFileExists = true;
            openFile.CheckPathExists = true;
            openFile.Multiselect = false;
            openFile.RestoreDirectory = true;
            if (DialogResult.Cancel == openFile.ShowDialog())
                return string.Empty;
            return openFile.FileName;
        }

        /// <summary>
        /// Loads the template XML and takes the first format element at any depth. Both xls and csv
        /// map to "Microsoft Excel", and txt maps to "Plain Text", with the extension equal to the
        /// key. Any other value leaves the ref arguments unchanged.
        /// </summary>
        private static void getFormatInfo(string template, ref string appType, ref string extension)
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(template);
            System.Xml.XmlNode xmlNode =
                xmldoc.SelectSingleNode(@"//format");
            if (null == xmlNode)
                throw new ArgumentException("We can't find format type. Please provide correct template.");
            if (_excelKey == xmlNode.InnerText ||
                _excelCsvKey == xmlNode.InnerText)
            {
                appType = "Microsoft Excel";
                extension = xmlNode.InnerText;
            }
            else if (_plainTextKey == xmlNode.InnerText)
            {
                appType = "Plain Text";
                extension = xmlNode.InnerText;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs the whole import. It chooses a parser from the template format, parses the file,
        /// stops on an error or a cancellation, builds one catalog lookup request, calls the
        /// service, and then fills the document in bulk-load mode. Each early exit raises the stage
        /// event at 100 with the reason.
        /// </summary>
        private void ImportData()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(_templateContent);
            System.Xml.XmlNode xmlNode =
                xmldoc.SelectSingleNode(@"//format");
            if (null == xmlNode)
                throw new ArgumentException("We can't find format type. Please provide correct template.");
            // The format is read again from the stored template content, so the constructor and
            // DoParse do not need to pass the format along.
            if (_excelKey == xmlNode.InnerText ||
                _excelCsvKey == xmlNode.InnerText)
            {   // Import data from Microsoft Excel 
                _templateParser = new ExcelTemplate(_templateContent, _dataPath);
                if (null != _stage)
                {
                    _stage(this, new ProgressChangedEventArgs(0, Properties.Resources.StartExcel));
                    Application.DoEvents();
                }
            }
            else if (_plainTextKey == xmlNode.InnerText)
            {   // Import data from Plain text file
                _templateParser = new PlainTextTemplate();
                if (null != _stage)
                {
                    _stage(this, new ProgressChangedEventArgs(0, Properties.Resources.StartText));
                    Application.DoEvents();
                }
            }
            else throw new Exception("Unknown data file format");

            // Parse data file
            try
            {
                // If Parse throws, the parser's Error text is shown in a message box and the
                // import stops at 100 with the error message.
                _templateParser.Parse();
            }
            catch
            {
                MessageBox.Show(_templateParser.Error, ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ErrorOccurred));
                return;
            }

            // A non-empty Message is only shown and does not stop the import. A non-empty Error is
            // shown and ends the import.
            if (string.Empty != _templateParser.Message)
                ErrorReportForm.ShowErrorReport(_parentForm, _templateParser.Message);
            if (string.Empty != _templateParser.Error)
            {
                ErrorReportForm.ShowErrorReport(_parentForm, _templateParser.Error);
                _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ErrorOccurred));
                return;
            }

            // The cancellation flag set through CancellationPending is tested only at these points
            // and at the start of each product in the fill loop.
            if (cancellation)
            {
                _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessCanceled));
                return;
            }

            if (null != _stage)
            {
                _stage(this, new ProgressChangedEventArgs(30, Properties.Resources.PrepareInfo));
                Application.DoEvents();
            }

            // The request holds one Common row with the receiver code and the sender code as a
            // string. It also holds one SKU row per parsed serial, made of the vendor SKU and the
            // trimmed ESN and SIM. Two serials under one product therefore produce two SKU rows
            // with the same SKU.
            ProductLookupRequest products = new ProductLookupRequest();
            ProductLookupRequest.CommonDataTable common = products.Common;
            common.AddCommonRow(_document.ReceiverCode,
                _document.SenderCode.ToString());
            foreach (Product prod in _templateParser.GetProducts())
            {
                foreach (Serial  serial in prod.GetSerials())
                    products.SKUs.AddSKUsRow(prod.VendorSKU, serial.ESN.Trim(), serial.SIM.Trim());
            }

            if (cancellation)
            {
                _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessCanceled));
                return;
            }

            if (null != _stage)
            {
                _stage(this, new ProgressChangedEventArgs(60, Properties.Resources.DownloadProductInfo));
                Application.DoEvents();
            }

            // A single service call returns the product rows and linked-product rows used by the
            // whole fill loop.
            ProductCatalogResponse response = ImportManager.TemplateManager.ServiceOperation<ProductCatalogResponse>(o =>
            {
                return o.ProductLookup(products);
            });

            PurchaseOrderReceiving document = _document as PurchaseOrderReceiving;
            if (cancellation)
            {
                _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessCanceled));
                return;
            }

            if (null != _stage)
            {
                _stage(this, new ProgressChangedEventArgs(90, Properties.Resources.FillingDocument));
                Application.DoEvents();
            }

            // Returns inside the try still run the finally block, so every BeginBulkLoad is
            // matched by EndBulkLoad, including on cancellation.
            document.BeginBulkLoad();
            try
            {
                foreach (Product inDocument in _templateParser.GetProducts())
                {
                    if (cancellation)
                    {
                        _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessCanceled));
                        return;
                    }

                    // Single quotes are doubled for the filter expression, so the SKU O'Neil
                    // becomes the filter SKU = 'O''Neil'. A product with no matching response row
                    // raises the error event and is skipped.
                    response.Product.DefaultView.RowFilter = string.Format(@"SKU = '{0}'", inDocument.VendorSKU.Replace("'", "''"));
                    if (response.Product.DefaultView.Count == 0)
                    {
                        if (null != _onError)
                        {
                            _onError(this, new StringEventArgs(
                                string.Format(Properties.Resources.ProductNotFound, inDocument.VendorSKU)));
                            Application.DoEvents();
                        }
                        continue;
                    }
                    else response.Product.DefaultView.RowFilter = string.Empty;

                    // Each matching response row yields one serial for the document, taken from
                    // that row's ESN and SIM.
                    foreach (ProductCatalogResponse.ProductRow row in response.Product)
                    {
                        if (!inDocument.VendorSKU.Equals(row.SKU))
                            continue;

                        ProductCatalogResponse.ProductRow linkedProduct = null;
                        // Rows with a VersionID of -1 or a non-empty Error are reported through
                        // the error event and get no detail or serial.
                        if (-1 == row.VersionID)
                        {
                            if (null != _onError)
                            {
                                _onError(this, new StringEventArgs(row.Error));
                                Application.DoEvents();
                            }
                            continue;
                        }
                        if (string.Empty != row.Error)
                        {
                            if (null != _onError)
                            {
                                _onError(this, new StringEventArgs(row.Error));
                                Application.DoEvents();
                            }
                            continue;
                        }

                        CommodityWirelessDetail detail = null;
                        // Details are shared per product: the first detail whose ProductID equals
                        // the row's Code parsed as an int is reused. A new receiving detail is
                        // added only if none exists, and int.Parse throws on a non-numeric code.
                        foreach (CommodityWirelessDetail currentDetail in document.Details)
                            if (currentDetail.ProductID == int.Parse(row.Code))
                            {
                                detail = currentDetail;
                                break;
                            }

                        if (null == detail)
                        {
                            detail = ReceivingDetail.NewReceivingDetail();
                            detail.ProductID = int.Parse(row.Code);
                            detail.InventoryType = row.InventoryTypeID;
                            document.Details.Add(detail);
                        }

                        // Check for linked device
                        string linkedCode = getLinkedProductCode(row.Code, response);
                        // The linked detail is looked up or created only when the catalog lists a
                        // linked product code and the row has a non-empty SIM. A new linked detail
                        // also records its ID in the main detail's LinkRecord.
                        CommodityWirelessDetail linkedDetail = null;
                        if (!string.IsNullOrEmpty(linkedCode))
                        {
                            foreach (CommodityWirelessDetail currentDetail in document.Details)
                                if (currentDetail.ProductID == int.Parse(linkedCode) && row.SIM != string.Empty)
                                {
                                    linkedDetail = currentDetail;
                                    break;
                                }

                            // The linked code is located through a Code filter on the default
                            // view, and the first matching row supplies the linked product's
                            // inventory type and, later, its detail fields.
                            response.Product.DefaultView.RowFilter = string.Format(@"Code = '{0}'", linkedCode);
                            if (response.Product.DefaultView.Count != 0)
                            {
                                linkedProduct = (response.Product.DefaultView[0].Row) as ProductCatalogResponse.ProductRow;
                                if (null == linkedDetail)
                                {
                                    linkedDetail = linkedCode != string.Empty && row.SIM != string.Empty ? ReceivingDetail.NewReceivingDetail() : null;
                                    if (null != linkedDetail)
                                    {
                                        linkedDetail.ProductID = int.Parse(linkedCode);
                                        linkedDetail.InventoryType = linkedProduct.InventoryTypeID;
                                        document.Details.Add(linkedDetail);

                                        detail.LinkRecord = linkedDetail.ID;
                                    }
                                }
                            }
                        }
                        // Create serial
                        SerialProduct serialProduct = DocumentFactory.NewSerial(detail);
                        // Each row adds one serial holding the ESN to the main detail. When there
                        // is a linked detail, it also adds a SIM serial there and stores that
                        // serial's ID in the ESN serial's LinkSerial.
                        serialProduct.Serial1 = row.ESN;
                        detail.SerialList.Add(serialProduct);
                        // After the serials are added, each detail is rebuilt with Quantity set to
                        // its current serial count, so the third serial added to a detail leaves
                        // its Quantity at 3.
                        if (null != linkedDetail)
                        {
                            SerialProduct linkedSerial = DocumentFactory.NewSerial(linkedDetail);
                            linkedSerial.Serial1 = row.SIM;
                            linkedDetail.SerialList.Add(linkedSerial);

                            serialProduct.LinkSerial = linkedSerial.ID;
                        }

                        // Build detail
                        BuildDetailByProduct(detail, row, detail.SerialList.Count);
                        if (null != linkedDetail)
                            BuildDetailByProduct(linkedDetail, linkedProduct, linkedDetail.SerialList.Count);
                    }
                }

                if (null != _stage)
                {
                    _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessComplete));
                    Application.DoEvents();
                }
            }
            catch
            {
                if (null != _stage)
                {
                    _stage(this, new ProgressChangedEventArgs(100, Properties.Resources.ProcessComplete));
                    Application.DoEvents();
                }
            }
            finally
            {
                document.EndBulkLoad();
            }
        }

        /// <summary>
        /// Looks up the linked-product rows whose first code equals the given code and returns the
        /// second code of the first row. For example, a link row from 100 to 200 makes code 100
        /// return "200". It returns an empty string when there is no link.
        /// </summary>
        private string getLinkedProductCode(string productCode, ProductCatalogResponse response)
        {
            ProductCatalogResponse.LinkedProductRow[] rows =
                response.LinkedProduct.Select(
                string.Format(@"FirstSerialProductCode = '{0}'", productCode)) as
                ProductCatalogResponse.LinkedProductRow[];
            if (rows.Length == 0)
                return string.Empty;
            return rows[0].SecondSerialProductCode;
        }

        /// <summary>
        /// Stores the document that ImportData fills. DoParse calls this before the progress dialog
        /// opens.
        /// </summary>
        private void SetDocument(WirelessDocument document)
        {
            _document = document;
        }

        /// <summary>
        /// Parses the template and opens and closes the data file, so XML errors or a missing or
        /// locked file surface as exceptions from the constructor.
        /// </summary>
        private void Init()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(_templateContent);

            using (Stream dataStream = File.OpenRead(_dataPath))
            {
            }
        }

        /// <summary>
        /// Copies the catalog fields and the given quantity onto the detail. Any exception is
        /// logged and swallowed, so the fields set before the failure remain.
        /// </summary>
        private void BuildDetailByProduct(CommodityWirelessDetail Detail,
            ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.UPC = Product.UPC;
                Detail.FullDescription = Product.FullName;
                Detail.ShortDescription = Product.ShortName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.RetailPrice = Product.Price;
                Detail.SystemCategory = Product.SystemCategoryID;
            }
            catch (Exception exp)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exp);        
            }
        }

        #endregion

        #region IParserEngine Members

        /// <summary>
        /// Sets the thread's culture and UI culture to the session language before importing, so
        /// number parsing and the resource messages use that culture.
        /// </summary>
        void IParserEngine.Parse()
        {
            Thread.CurrentThread.CurrentCulture =
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo;
            Thread.CurrentThread.CurrentUICulture =
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo;

            ImportData();
        }

        /// <summary>
        /// The events are implemented explicitly, so subscribers reach them only through
        /// IParserEngine. The handlers are stored in these delegates, which ImportData invokes.
        /// </summary>
        private ProgressChangedEventHandler _stage;
        event ProgressChangedEventHandler IParserEngine.OnParseStage
        {
            add { _stage += value; }
            remove { _stage -= value; }
        }

        private EventHandler<StringEventArgs> _onError;
        event EventHandler<StringEventArgs> IParserEngine.OnErrorOccured
        {
            add { _onError += value; }
            remove { _onError -= value; }
        }

        /// <summary>
        /// Write-only through the interface. ImportData reads the flag between stages and before
        /// each product.
        /// </summary>
        private bool cancellation = false;
        bool IParserEngine.CancellationPending
        {
            set
            {
                cancellation = value;
            }
        }
        #endregion

        #endregion

        #region Companion Class
        /// <summary>
        /// Set by SetDocument and cast to PurchaseOrderReceiving in ImportData.
        /// </summary>
        private ValnoLia.Documents.WirelessDocument _document = null;
        #endregion
    }
}

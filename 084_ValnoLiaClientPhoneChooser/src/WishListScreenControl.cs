/*
 * Shows a customer's wish list as a local report: each CurrentItem is flattened into rows of a
 * typed dataset (phone bundle, plan options, accessories, company header) that feed the report
 * viewer. The report definition is loaded once as XML; its page header is removed for on-screen
 * display and put back only while printing, and subreports are cached by name and reloaded
 * alongside it. Setting WishItems refills the tables and refreshes the report, and the
 * constructors load the report definition before any items are set. Report hyperlinks of the
 * DeleteBundle form remove an item and rebuild the view, and Continue moves to the next tab or
 * closes the host form.
 */
using System;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using ValnoLia.Client.PhoneChooser.PageControls;
using Microsoft.Reporting.WinForms;
using System.Linq;
using Documents = ValnoLia.Documents.UI.Components.Document;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.Collections.Generic;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class WishListScreenControl : UserControl
    {
        /// <summary>
        /// Runs HideReportHeader right after InitializeComponent, so the viewer holds the edited
        /// report definition, without its page header, before any data is bound.
        /// </summary>
        public WishListScreenControl()
        {
            InitializeComponent();
            HideReportHeader();

            
        }

        /// <summary>
        /// Chaining to this() loads the report first; the WishItems setter then fills the tables
        /// and refreshes the view.
        /// </summary>
        public WishListScreenControl(List<CurrentItem> WishItems)
            : this()
        {
            this.WishItems = WishItems;
        }

        /// <summary>
        /// Holds the caller's list by reference, so the Clear and RemoveAt calls below change the
        /// caller's list as well.
        /// </summary>
        List<CurrentItem> wishItems;
        public List<CurrentItem> WishItems
        {
            get
            {
                return wishItems;
            }
            // Each assignment rebuilds all report rows and redraws; changing the list in place
            // does neither, which is why the delete handler calls FillTables and RefreshReport
            // itself.
            set
            {
                wishItems = value;
                FillTables();
                RefreshReport();
            }
        }

        DataTable phones;
        DataTable planOptions;
        DataTable accessories;

        /// <summary>
        /// Sums of every item's BundleTotal and BundleTotalMSRP, added to on each pass of
        /// FillTables.
        /// </summary>
        decimal wishListTotal;
        decimal wishListTotalMSRP;

        /// <summary>
        /// Report XML loaded once from the embedded resource, edited in memory (header removed or
        /// restored, body colour) and passed back to the viewer as text.
        /// </summary>
        XmlDocument rptDocument;
        /// <summary>
        /// The PageHeader element detached and reattached by HideReportHeader and
        /// UnHideReportHeader; it is kept so the same node can be put back.
        /// </summary>
        XmlElement rptPageHeader;
        /// <summary>
        /// Subreport documents keyed by the Name attribute of each Subreport element, filled on the
        /// first HideReportHeader call.
        /// </summary>
        Dictionary<string, XmlDocument> subreports;

        /// <summary>
        /// Tab selected by Continue; when it is null, Continue closes the parent form instead.
        /// </summary>
        internal UltraTab Next { get; set; }

        /// <summary>
        /// Reads or writes the text of BackgroundColor elements whose grandparent is named Body,
        /// searched inside the first Body element. It changes only the cached XML, so a new value
        /// reaches the viewer at the next LoadReportDefinition.
        /// </summary>
        private string ReportBodyBackColor
        {
            get
            {
                // Default when no element matches; with several matches the getter returns the
                // last one's text.
                string res = "White";
                try
                {
                        XmlElement undo =(XmlElement)rptDocument.DocumentElement.GetElementsByTagName("Body")[0];
                      
                        foreach (XmlElement child in undo.GetElementsByTagName("BackgroundColor"))
                        {
                            if (child.ParentNode.ParentNode.Name == "Body")
                            {
                                res = child.InnerText;

                            }
                        }
                 
                }
                catch (Exception ex)
                {
                    // A failure, such as rptDocument being null, is shown and logged rather than
                    // thrown, and the getter then returns the value found so far.
                    MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                return res;
            }
            set
            {
                try
                {
                    XmlElement undo = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("Body")[0];

                    foreach (XmlElement child in undo.GetElementsByTagName("BackgroundColor"))
                    {
                        if (child.ParentNode.ParentNode.Name == "Body")
                        {
                            child.InnerText = value;

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }


        /// <summary>
        /// Rebuilds the dataset from WishItems and binds it to the report. The four tables are
        /// cleared first so repeated calls do not stack rows.
        /// </summary>
        private void FillTables()
        {
            try
            {
                
                this.wishListScreenDataSet.Phones.Clear();
                this.wishListScreenDataSet.PlanOptions.Clear();
                this.wishListScreenDataSet.Accessories.Clear();
                this.wishListScreenDataSet.ww_MyCompany.Clear();

                // Copies the first company row, then overwrites its address, name, phone and fax
                // fields with the logged-in store's values and FullName with the current user.
                if (WirelessClient.ApplicationClient.dataset != null && WirelessClient.ApplicationClient.dataset.ww_MyCompany != null && WirelessClient.ApplicationClient.dataset.ww_MyCompany.Rows.Count > 0)
                {
                    wishListScreenDataSet.ww_MyCompany.Rows.Add(WirelessClient.ApplicationClient.dataset.ww_MyCompany.Rows[0].ItemArray);
                    WishListScreenDataSet.ww_MyCompanyRow c = (WishListScreenDataSet.ww_MyCompanyRow)wishListScreenDataSet.ww_MyCompany.Rows[0];
                    var store = WirelessClient.ApplicationClient.GetLoginedStore();
                    c.AddressStreetOne = store.AddressStreetOne;
                    c.AddressStreetTwo = store.AddressStreetTwo;
                    c.AddressCity = store.AddressCity;
                    c.AddressState = store.AddressState;
                    c.AddressZip = store.AddressZip;
                    c.CompanyLegalName = store.Nick;
                    c.PrimaryPhone = store.PrimaryPhone;
                    c.Fax = store.Fax;
                    wishListScreenDataSet.ww_MyCompany.Rows[0]["FullName"] = WirelessClient.ApplicationClient.GetCurrentLoggedUser();
                }
                // With no items only the company row is filled; the finally block still binds the
                // data sources, so the report renders with empty lists.
                if (WishItems == null || WishItems.Count == 0)
                {
                    return;
                }
                
                // The single character that byte 149 gives in code page 1252, put in front of each
                // feature, plan option and accessory line.
                byte[] asci = new byte[] { 149 };
                string symbol = Encoding.GetEncoding(1252).GetString(asci);

                foreach (CurrentItem ci in WishItems)
                {
                    WishListScreenDataSet.PhonesRow phone = (WishListScreenDataSet.PhonesRow)wishListScreenDataSet.Phones.NewRow();
                   
                    phone.Mode = ci.Mode.GetHashCode();
                    // IndexOf gives the position of the first occurrence of ci; plan option and
                    // accessory rows use this value to join to their phone, and DeleteBundle links
                    // send it back to remove the item.
                    phone.ItemIndex = WishItems.IndexOf(ci);
                    phone.MRCPrice = ci.MRCPrice;
                    // Items without a phone row get zero ID and prices and an empty name, but
                    // their plan options and accessories are still added.
                    if (ci.PhoneRow == null)
                    {
                        phone.ID = 0;
                        phone.Name = "";
                        phone.Cost = 0;
                        phone.RetailPrice = 0;
                    }
                    else
                    {
                        phone.ID = ci.PhoneRow.ProductID;
                        // FullDescription is split on '~': the first piece is the name and each
                        // later piece becomes one feature line. For "X~A~B", Name is "X" and
                        // Features holds two lines, each made of the symbol, a space, the text and
                        // the character byte 10 gives.
                        var lines = ci.FullDescription.Split('~').Select(i => i);
                        phone.Name = lines.FirstOrDefault();
                        phone.Features = "";
                        foreach (var str in lines.Skip(1))
                        {
                            phone.Features += string.Format("{0} {1}{2}", symbol, str, Encoding.GetEncoding(1252).GetString(new byte[] { 10 }));
                        }
                        phone.Cost = ci.ServicePlanPrice;
                        phone.RetailPrice = ci.RetailPrice;
                        phone.SPName = ci.ServicePlan;
                        phone.ContractTerm = ci.Term;
                        phone.ContractType = ci.ContractType;

                        // The image is stored as JPEG bytes so the report can show it from the
                        // data row.
                        if (ci.PhoneImage != null)
                        {
                            MemoryStream memoryStream = new MemoryStream();
                            ci.PhoneImage.Save(memoryStream, ImageFormat.Jpeg);
                            phone.Image = memoryStream.ToArray();
                        }
                    }
                    // An accessories-only item's bundle starts at zero, any other at Cost (the
                    // item's ServicePlanPrice) and RetailPrice; accessory prices are added below.
                    // With Cost 100 and accessories priced 20 and 30, BundleTotal ends at 150.
                    if (ci.Mode == ChooserMode.Accessories)
                    {
                        phone.BundleTotal = 0;
                        phone.BundleTotalMSRP = 0;
                    }
                    else
                    {
                        phone.BundleTotal = phone.Cost;
                        phone.BundleTotalMSRP = phone.RetailPrice;
                    }

                    // The row is added before its accessories are summed; the later += on
                    // BundleTotal writes to the row already in the table.
                    wishListScreenDataSet.Phones.Rows.Add(phone);

                    if (ci.PlanOptions != null)
                    {
                        foreach (PlanOption planOpt in ci.PlanOptions)
                        {
                            WishListScreenDataSet.PlanOptionsRow planOptRow =
                                (WishListScreenDataSet.PlanOptionsRow)wishListScreenDataSet.PlanOptions.NewRow();
                            planOptRow.ItemIndex = phone.ItemIndex;
                            planOptRow.Name = string.Format("{0} {1}", symbol, planOpt.Name);
                            wishListScreenDataSet.PlanOptions.Rows.Add(planOptRow);
                        }
                    }
                    if (ci.Accessories != null)
                    {
                        foreach (Accessory access in ci.Accessories)
                        {
                            WishListScreenDataSet.AccessoriesRow accessRow =
                                (WishListScreenDataSet.AccessoriesRow)wishListScreenDataSet.Accessories.NewRow();
                            // UniqueID is the table's row count plus one, giving 1, 2, 3 and so on
                            // across all items, because the table was cleared at the start.
                            accessRow.UniqueID = wishListScreenDataSet.Accessories.Count+1;
                            accessRow.ID = access.ID;
                            accessRow.ItemIndex = phone.ItemIndex;
                            accessRow.Name = string.Format("{0} {1}", symbol, access.Name);
                            accessRow.Cost = access.Price;
                            phone.BundleTotal += access.Price;
                            accessRow.MSRP = access.MSRP;
                            phone.BundleTotalMSRP += access.MSRP;
                            wishListScreenDataSet.Accessories.Rows.Add(accessRow);
                        }
                    }
                    wishListTotal += phone.BundleTotal;
                    wishListTotalMSRP += phone.BundleTotalMSRP;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                // Runs after an error or the early return too, so the viewer has all four sources;
                // these names must match the dataset names used by the report and subreports.
                this.reportViewer.LocalReport.DataSources.Clear();
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Phones", wishListScreenDataSet.Tables["Phones"]));
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Accessories", wishListScreenDataSet.Tables["Accessories"]));
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("PlanOptions", wishListScreenDataSet.Tables["PlanOptions"]));
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("dsCompany", wishListScreenDataSet.Tables["ww_MyCompany"]));
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription however many times
        /// the report is refreshed.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                this.reportViewer.LocalReport.SubreportProcessing -= new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                this.reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                this.reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Hands every main data source to each subreport, so the tables bound by FillTables reach
        /// the subreports too.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            foreach (ReportDataSource rd in this.reportViewer.LocalReport.DataSources)
            {
                e.DataSources.Add(rd);
            }
        }

        /// <summary>
        /// Loads the report with its page header removed. The first call reads the main report XML
        /// from the embedded resource path and each subreport beside it, caching them; every call
        /// then removes the header, loads the XML into the viewer and loads each cached subreport
        /// under its ReportName.
        /// </summary>
        private void HideReportHeader()
        {
            // Saved here and written back once the definitions are reloaded, so the designer's
            // hyperlink setting is kept.
            bool enableHyperlinks = reportViewer.LocalReport.EnableHyperlinks;

            try
            {
                if (rptDocument == null)
                {
                    string path = reportViewer.LocalReport.ReportEmbeddedResource;
                    reportViewer.Reset();
                    rptDocument = ValnoLia.Documents.UI.Components.Document.BaseReportViewer.LocalateReport(path, this);
                    // The header node is kept so UnHideReportHeader can append this same element
                    // back later.
                    rptPageHeader = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("PageHeader")[0];

                    subreports = new Dictionary<string, XmlDocument>();
                    foreach (XmlNode subReportNode in
                        rptDocument.GetElementsByTagName("Subreport"))
                    {
                        string subReportName = subReportNode.Attributes["Name"].Value;
                        string reportName = string.Empty;
                        // If several ReportName children exist the last one is used; with none the
                        // name stays empty.
                        foreach (XmlNode childNode in subReportNode.ChildNodes)
                        {
                            if (childNode.Name == "ReportName")
                            {
                                reportName = childNode.InnerText;
                            }
                        }
                        // The subreport is looked up beside the main report. For the designer path
                        // "ValnoLia.Client.PhoneChooser.PageControls.WishListScreen.rdlc" and
                        // ReportName "R", ".rdlc" is dropped, the text is cut at its last '.', and
                        // the result is "ValnoLia.Client.PhoneChooser.PageControls.R.rdlc".
                        XmlDocument xmlDoc =
                            ValnoLia.Documents.UI.Components.Document.BaseReportViewer.LocalateReport(path.Replace(".rdlc", "").Substring(0, path.Replace(".rdlc", "").LastIndexOf('.')) + "." + reportName + ".rdlc", this);
                        subreports.Add(subReportName, xmlDoc);
                    }
                }
                // The header must currently be a child of the first Page element, as after the
                // first load or after UnHideReportHeader; otherwise RemoveChild throws and the
                // catch shows the error.
                rptDocument.DocumentElement.GetElementsByTagName("Page")[0].RemoveChild(rptPageHeader);

                // The viewer takes the edited definition as text, so the document is serialised
                // with OuterXml.
                TextReader tr = new StringReader(rptDocument.OuterXml);
                reportViewer.LocalReport.LoadReportDefinition(tr);

                if (subreports != null && subreports.Count > 0)
                {
                    foreach (XmlNode subReportNode in
                        rptDocument.GetElementsByTagName("Subreport"))
                    {
                        string subReportName = subReportNode.Attributes["Name"].Value;
                        string reportName = string.Empty;
                        foreach (XmlNode childNode in subReportNode.ChildNodes)
                        {
                            if (childNode.Name == "ReportName")
                            {
                                reportName = childNode.InnerText;
                            }
                        }
                        // Cached documents are looked up by the Subreport's Name but loaded under
                        // its ReportName.
                        XmlDocument xmlDoc = subreports[subReportName];
                        if (xmlDoc != null && xmlDoc.OuterXml.Length > 0)
                        {
                            TextReader tr2 = new StringReader(xmlDoc.OuterXml);
                            reportViewer
                                .LocalReport.LoadSubreportDefinition(reportName, tr2);
                        }
                    }
                }
                reportViewer.LocalReport.EnableHyperlinks = enableHyperlinks;

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Puts the cached header back as the last child of the first Page element and reloads the
        /// main and subreport definitions the same way HideReportHeader does; it is called only
        /// around printing.
        /// </summary>
        private void UnHideReportHeader()
        {
            bool enableHyperlinks = reportViewer.LocalReport.EnableHyperlinks;

            try
            {
                rptDocument.DocumentElement.GetElementsByTagName("Page")[0].AppendChild(rptPageHeader);

                TextReader tr = new StringReader(rptDocument.OuterXml);
                reportViewer.LocalReport.LoadReportDefinition(tr);

                if (subreports != null && subreports.Count > 0)
                {
                    foreach (XmlNode subReportNode in
                        rptDocument.GetElementsByTagName("Subreport"))
                    {
                        string subReportName = subReportNode.Attributes["Name"].Value;
                        string reportName = string.Empty;
                        foreach (XmlNode childNode in subReportNode.ChildNodes)
                        {
                            if (childNode.Name == "ReportName")
                            {
                                reportName = childNode.InnerText;
                            }
                        }
                        XmlDocument xmlDoc = subreports[subReportName];
                        if (xmlDoc != null && xmlDoc.OuterXml.Length > 0)
                        {
                            TextReader tr2 = new StringReader(xmlDoc.OuterXml);
                            reportViewer
                                .LocalReport.LoadSubreportDefinition(reportName, tr2);
                        }
                    }
                }
                reportViewer.LocalReport.EnableHyperlinks = enableHyperlinks;

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                // Restores the hyperlink setting even when the reload fails.
                reportViewer.LocalReport.EnableHyperlinks = enableHyperlinks;
            }
        }

        /// <summary>
        /// Moves to the Next tab if one is set, otherwise closes the hosting form; nothing happens
        /// when neither exists.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (Next != null)
            {
                Next.Selected = true;
                
            }
            else
            {
                if(this.ParentForm!=null)
                {
                    this.ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// Prints with the body background forced to White and the header restored, both taking
        /// effect through the reload in UnHideReportHeader. After the dialog the old colour is
        /// written back before HideReportHeader reloads, so the screen view returns to its original
        /// colour without the header.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string oldColor = ReportBodyBackColor;
            ReportBodyBackColor = "White";
            UnHideReportHeader();
            reportViewer.PrintDialog();
            ReportBodyBackColor = oldColor;
            HideReportHeader();
        }


        private void btnClearList_Click(object sender, EventArgs e)
        {
            // On Yes the shared list is emptied in place and the screen is left through the
            // Continue logic; the tables are not refilled here.
            if (MessageBox.Show(this, "Clear Wish List?", ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                if (WishItems != null)
                {
                    WishItems.Clear();
                    
                }
                btnContinue_Click(sender, e);
            }
        }

        private void reportViewer_ReportError(object sender, Microsoft.Reporting.WinForms.ReportErrorEventArgs e)
        {
            WirelessClient.ApplicationClient.WriteExceptionToLog(e.Exception);
        }

        /// <summary>
        /// Report links act as commands, not navigation. Once the fixed prefix is stripped, text
        /// such as DeleteBundle/ItemIndex=2 gives action DeleteBundle and arguments split on
        /// '&amp;', so item 2 is removed.
        /// </summary>
        private void reportViewer_Hyperlink(object sender, Microsoft.Reporting.WinForms.HyperlinkEventArgs e)
        {
            // Cancel stops the viewer from following the link itself.
            e.Cancel = true;
            Cursor.Current = Cursors.WaitCursor;
            bool IsNeedToRefresh = false;


            try
            {
                string hyperlinkVal = e.Hyperlink.Replace("http://localhost/Reports/", "");
                int index = hyperlinkVal.IndexOf("/");
                string action = hyperlinkVal.Substring(0, index);
                // Each argument is split on '=' and only ItemIndex is read.
                string[] args = hyperlinkVal.Replace(action + "/", "").Split('&');

              
                int itemIndex = -1;

                if (action == "DeleteBundle")
                {
                    IsNeedToRefresh = true;
                    foreach (string s in args)
                    {
                        string[] param = s.Split('=');
                        if (param[0] == "ItemIndex")
                        {
                            int.TryParse(param[1], out itemIndex);
                        }
                    }

                    // After removal the tables are rebuilt so each row's ItemIndex matches the new
                    // list positions; an emptied list leaves the screen through Continue.
                    if (itemIndex != -1)
                    {
                        WishItems.RemoveAt(itemIndex);
                        FillTables();
                        if (WishItems.Count == 0)
                        {
                            btnContinue_Click(sender, e);
                        }
                    }

                                    

                }

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                // The refresh runs for any DeleteBundle link, including when nothing was removed
                // or an error occurred.
                if (IsNeedToRefresh)
                {
                    RefreshReport();

                }
            }
        }

        private void reportViewer_ReportExport(object sender, Microsoft.Reporting.WinForms.ReportExportEventArgs e)
        {

        }

        /// <summary>
        /// Continue is hidden when the control sits on a form that is not an MDI child; the check
        /// runs each time the parent changes.
        /// </summary>
        private void WishListScreenControl_ParentChanged(object sender, EventArgs e)
        {
            if (this.ParentForm != null && !this.ParentForm.IsMdiChild)
            {
                btnContinue.Visible = false;
            }
        }

    }
}

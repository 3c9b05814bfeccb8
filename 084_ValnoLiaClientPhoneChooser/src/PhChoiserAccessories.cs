/*
 * Fetches the accessory list for the current phone from the server and shows it one page at a time
 * as PhChoicerAccessorie tiles in the table grid, with a "0 items found" label when nothing comes
 * back. refreshData sends a stored-procedure request, and the reply goes to onResponse. onResponse
 * checks it with TryResponse, reads the XML into MainData, sets the pager's page count and loads
 * the current page. Pager page and sort events also call LoadPage, which sorts MainData, builds
 * the page's tiles and replaces the old ones. CurrentItem is read by both refreshData and
 * LoadPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using wscommon;
using WirelessClient;
namespace ValnoLia.Client.PhoneChooser
{
    public partial class PhChoiserAccessories : UserControl
    {

        /// <summary>
        /// Number of tiles per page, fixed in the constructor; if it is 0, LoadPage does nothing.
        /// </summary>
        int AccessoriesOnPage;
        /// <summary>
        /// Images decoded for the page now shown, kept so they can be disposed when the next page
        /// replaces them.
        /// </summary>
        List<Image> pageImages = new List<Image>();
        #region Events
        #endregion

        #region Fields
        public CurrentItem CurrentItem;
        /// <summary>
        /// Sent to the server as 0 or 1.
        /// </summary>
        public bool IsCustomerPhone = false;
        
        /// <summary>
        /// Not raised here; it is handed to every tile that LoadPage creates.
        /// </summary>
        [Browsable(true)]
        public event OnDataChanged OnAccessorieSelected;
        #endregion

        #region Constructor
        public PhChoiserAccessories()
        {
            InitializeComponent();
            // With the designer's 3 columns and 2 rows this gives 6 tiles per page.
            AccessoriesOnPage = TLPanel.ColumnCount * TLPanel.RowCount;
        } 
        #endregion

        #region Methods

        void LoadPage(int PageNum)
        {
            // Skips loading until a response has filled MainData, and avoids an empty page loop
            // when the page size is 0.
            if (MainData == null || MainData.Tables.Count == 0 || AccessoriesOnPage == 0)
                return;

            // For example, page 2 with 6 per page starts at view row 12.
            int FirstProductIndex = PageNum * AccessoriesOnPage;
            DataView dv = new DataView(MainData.Tables[0]);

            // Sorting values 0 to 3 pick an order; any other value leaves rows in table order.
            if (pager.Sorting == 0)
                dv.Sort = "ProductPrice, ShortDescription";
            else if (1 == pager.Sorting)
                dv.Sort = "ProductPrice Desc, ShortDescription";
            else if (2 == pager.Sorting)
                dv.Sort = "ManufacturerName, ShortDescription";
            else if (3 == pager.Sorting)
                dv.Sort = "ShortDescription";

            List<PhChoicerAccessorie> controls = new List<PhChoicerAccessorie>();
            List<Image> images = new List<Image>();
            // On the last page, indexes past the end of the view make dv[i] throw, and the outer
            // catch skips them, so that page shows fewer tiles; any other failure drops only that
            // row.
            for (int i = FirstProductIndex; i < FirstProductIndex + AccessoriesOnPage; i++)
            {
                try
                {
                    DataRowView dr = dv[i];
                    int ProductID = Convert.ToInt32(dr.Row["ProductID"]);
                    string ShortDescription = dr.Row["ShortDescription"].ToString();
                    // A DBNull or unconvertible price makes Convert throw, leaving the price at 0.
                    decimal ProductPrice = 0;
                    try
                    {
                        ProductPrice = Convert.ToDecimal(dr.Row["ProductPrice"]);
                    }
                    catch { }
                    decimal ProductEditorRetailPrice = 0;
                    try
                    {
                        ProductEditorRetailPrice = Convert.ToDecimal(dr.Row["ProductEditorRetailPrice"]);
                    }
                    catch { }
                    Image img = null;
                    // The image column is converted through ImageConverter only when it is not
                    // DBNull.
                    if (dr.Row["ProductImage"].GetType() != typeof(DBNull))
                    {
                        ImageConverter ic = new ImageConverter();
                        img = (Image)ic.ConvertFrom(dr.Row["ProductImage"]);
                        if (img != null)
                            images.Add(img);
                    }

                    bool Selected = false;

                    // The tile starts selected when its ProductID matches an accessory already on
                    // CurrentItem.
                    if (this.CurrentItem.Accessories != null)
                        foreach (Accessory accessory in this.CurrentItem.Accessories)
                        {
                            if (ProductID == accessory.ID)
                            {
                                Selected = true;
                                break;
                            }
                        }

                    PhChoicerAccessorie pca = new PhChoicerAccessorie(ProductID, ShortDescription, img, ProductPrice, ProductEditorRetailPrice, this.OnAccessorieSelected, this.CurrentItem, Selected);
                    pca.Dock = DockStyle.Fill;
                    controls.Add(pca);
                }
                catch { }
            }
            // The new tiles are built before the old ones are removed, and removed controls are
            // disposed explicitly. Their images are disposed only after the tiles that showed them
            // are gone.
            TLPanel.SuspendLayout();
            Control[] oldControls = new Control[TLPanel.Controls.Count];
            TLPanel.Controls.CopyTo(oldControls, 0);
            TLPanel.Controls.Clear();
            foreach (Control oldControl in oldControls)
                oldControl.Dispose();
            foreach (Image oldImage in pageImages)
                oldImage.Dispose();
            // The new page's images now belong to this control until the next load.
            pageImages = images;
            TLPanel.Controls.AddRange(controls.ToArray());
            TLPanel.ResumeLayout();
        }

        #endregion

        #region Menu Bar

        #endregion

        internal void PageChanged(int page)
        {
            LoadPage(page);
        }

        /// <summary>
        /// A sort change reloads the current page index so the new order shows at once.
        /// </summary>
        private void SortChanged(int sort)
        {
            LoadPage(pager.PageIndex);
        }

        private void TLPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle r = e.CellBounds;
            using (Pen p = new Pen(Color.CornflowerBlue, 0f))
            {
                p.Alignment = PenAlignment.Center;
                p.DashStyle = DashStyle.Solid;
                p.Color = Color.FromArgb(230, 230, 230);

                // DrawRectangle draws one pixel past width and height, so the last row and column
                // shrink by one to keep the outer border inside the panel.
                if (e.Row == TLPanel.RowCount - 1)
                    r.Height -= 1;

                if (e.Column == TLPanel.ColumnCount - 1)
                    r.Width -= 1;

                e.Graphics.DrawRectangle(p, r);
            }
        }

        /// <summary>
        /// Reused across refreshes: onResponse clears its rows and reads the new XML into it.
        /// </summary>
        DataSet MainData;

        public void refreshData()
        {

            RequestMessage rm = new RequestMessage("sp_execute", "spProduct_ChooserAccessories");
            rm.addParameter("ProductID", (long)this.CurrentItem.PhoneRow.ProductID);
            rm.addParameter("StoreID", (long)ApplicationClient.Instance.UserDefaultStore);
            rm.addParameter("IsCustomerPhone", (long)Convert.ToInt16(IsCustomerPhone));

            // ServicePlanID is sent only in SalesOrder mode.
            if (CurrentItem.Mode == ChooserMode.SalesOrder)
                rm.addParameter("ServicePlanID", (long)Convert.ToInt32(this.CurrentItem.ServicePlanID));

            rm.addParameter("RETURN_TABLE", "Accessories");

            ApplicationClient.Instance.cltCommunicationManager.Request(
                new PhChoiserAccessories.onResponseFunctionPointer(onResponse), rm.ToString());
        }

        internal delegate void onResponseFunctionPointer(String message);
        private void onResponse(String response)
        {
            // ignoreErrorCode 0 means only status 0 is accepted.
            if (TryResponse(response, 0))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);

                    if (MainData == null)
                        MainData = new DataSet();
                    else
                        MainData.Clear();

                    MainData.ReadXml(new StringReader(rm.Data));

                    if (MainData != null && MainData.Tables.Count > 0 && MainData.Tables[0].Rows.Count > 0)
                    {
                        lUnavailable.Visible = false;
                        if (pager != null)
                        {
                            // For example, 13 rows at 6 per page gives ceiling(2.17) = 3 pages.
                            pager.PageCount = (int)Math.Ceiling((double)MainData.Tables[0].Rows.Count / AccessoriesOnPage);
                            PageChanged(pager.PageIndex);
                        }

                        TLPanel.Visible = true;
                        lUnavailable.Visible = false;
                    }
                    else
                    {
                        // With no rows, the grid is hidden and the label fills the control
                        // instead.
                        TLPanel.Visible = false;
                        lUnavailable.Visible = true;
                        lUnavailable.Dock = DockStyle.Fill;
                    }
                }
                catch (Exception ex2)
                {
                    // A parse failure is only logged, and the grid and label stay as they were.
                    ApplicationClient.WriteExceptionToLog(ex2);
                }
            }

        }
        /// <summary>
        /// Rejects the two connection-loss strings, then accepts a response whose status is 0 or
        /// equals a nonzero ignoreErrorCode. A response that fails to parse is logged and counts as
        /// a failure.
        /// </summary>
        private static bool TryResponse(String response, int ignoreErrorCode)
        {
            if (response.Equals("SILENT_CONNECTION_LOST"))
                return false;

            if (response.Equals("CONNECTION_LOST"))
                return false;



            try
            {
                ResponseMessage Response = ResponseMessage.RestoreObject(response);
                if (Response.Status == 0 || (Response.Status == ignoreErrorCode && ignoreErrorCode != 0))
                    return true;

            }
            catch (System.Xml.XmlException xex)
            {
                ApplicationClient.WriteExceptionToLog(xex);
            }
            catch (Exception ex2)
            {
                ApplicationClient.WriteExceptionToLog(ex2);
            }

            return false;

        }
    }
}

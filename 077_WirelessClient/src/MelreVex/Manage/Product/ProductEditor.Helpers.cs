/*
 * Adds logo image handling, commission amount loading and saving, and owner-drawn department and
 * category drop-downs to the product editor form, plus helper classes for HTTP downloads and XML
 * serialization. The image load and the commission save go out through SendRequest as serialized
 * messages, and their XML replies come back to named callbacks that parse them into a DataSet. The
 * commission load instead calls the product manager facade directly and assigns the result. The
 * logo picture box is always sized to its image and centered in pnlLogoMaxSize, and
 * CurrentProduct.ProductImage holds the bytes loaded from the server until delete clears them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Business;
using wscommon;
using System.Linq;
using System.IO;
using System.Text;
using WirelessClient;
using System.Drawing;
using WW.Controls;

using static MelreVex.Wireless.Windows.Controls.ImageChooser;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        /// <summary>
        /// Pairs an integer ID with a display name; ToString returns Name, so a combo box that has
        /// no DisplayMember shows the name.
        /// </summary>
        public class ComboboxItem
        {
            private int m_ID;
            private string m_Name;

            public ComboboxItem(int id, string name)
            {
                m_ID = id;
                m_Name = name;
            }

            public override string ToString()
            {
                return this.Name;
            }

            public int ID
            {
                get { return m_ID; }
                set { m_ID = value; }
            }

            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }
        }

        /// <summary>
        /// Each member is a distinct bit, so pages combine with a bitwise OR, for example Detail |
        /// Photos gives 0x4001.
        /// </summary>
        [Flags]
        public enum PageType
        {
            Detail = 0x0001,
            SalePricingShort = 0x0002,
            SalePricingFull = 0x0004,
            InventoryLevel = 0x0008,
            SerialItemOption = 0x0010,
            ESNSIMLink = 0x0020,
            SuggestItems = 0x0040,
            UPCAliases = 0x0080,
            Vendors = 0x0100,
            Features = 0x0200,
            ReturnPolicy = 0x0400,
            Accounting = 0x0800,
            MultilingualSupport = 0x1000,
            Commissions = 0x2000,
            Photos = 0x4000,
            Symmary = 0x8000   
        }

        /// <summary>
        /// Asks the server to run spGetProductImage for the current product and to name the result
        /// table ProductLogo, which is the name onGetLocationData looks up; CurrentProduct must be
        /// set before this is called.
        /// </summary>
        private void ImageLoad()
        {
            RequestMessage msg = new RequestMessage("sp_execute", "spGetProductImage");
            msg.addParameter("ProductID", (long)this.CurrentProduct.ID);
            msg.addParameter("RETURN_TABLE", "ProductLogo");

            SendRequest(new onResponseFunctionPointer(this.onGetLocationData), msg.ToString());
        }

        public void onGetLocationData(string response)
        {
            // Nothing is parsed unless TryResponse accepts the reply.
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage res = wscommon.ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(res.Data));
                        var dt = ds.Tables["ProductLogo"];
                        // A missing row, a DBNull value or an empty byte array leaves the current
                        // picture and the stored bytes unchanged.
                        if (dt.Rows.Count > 0 && dt.Rows[0]["ProductImage"] != DBNull.Value)
                        {
                            var imgBytes = (byte[])dt.Rows[0]["ProductImage"];
                            if (imgBytes.Length > 0)
                            {
                                CurrentProduct.ProductImage = imgBytes;
                                MemoryStream ms = new MemoryStream(imgBytes);
                                // The stream must stay open for as long as an image from
                                // FromStream lives, so a Bitmap copy is kept and the source image
                                // is disposed, which lets the stream be closed below.
                                using (Image tmp = Image.FromStream(ms))
                                {
                                    this.pbxLogo.Image = new Bitmap(tmp);
                                }
  
                                ms.Close();
                                this.pbxLogo.Size = this.pbxLogo.Image.Size;
                                // Centers the box in the panel: a 500 by 400 panel with a 300 by
                                // 200 image puts the box at (100, 100).
                                this.pbxLogo.Location = new Point((this.pnlLogoMaxSize.Width - this.pbxLogo.Width) / 2,
                                   (this.pnlLogoMaxSize.Height - this.pbxLogo.Height) / 2);
                            }
                        }

                        // These labels are set whenever the reply parses, whether or not an image
                        // was found.
                        labelPoint1.Text = $"{string.Empty}{'●'}";
                        labelPoint2.Text = $"{string.Empty}{'●'}";
                    }
                }
                catch (Exception ex)
                {
                    // Parse or decode failures are logged and not rethrown, so the form keeps its
                    // previous picture.
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        private void btnBrowseForLogo_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Filter = "Image Files(*.BMP;*.JPG;*.PNG;*.TIFF)|*.BMP;*.JPG;*.PNG;*.TIFF";
                // The file dialog can change the process current directory, so it is saved here
                // and put back after the dialog closes.
                string oldPath = System.Environment.CurrentDirectory;
                openFileDialog1.InitialDirectory = System.Environment.CurrentDirectory;
                if (openFileDialog1.ShowDialog(ApplicationClient.ApplicationMainForm) == DialogResult.OK)
                {
                    var fileInfo = new FileInfo(openFileDialog1.FileName);
                    // The limit is 100 × 1024 = 102400 bytes: a 102400-byte file passes and a
                    // 102401-byte file is refused.
                    if (fileInfo.Length > 102400)
                    {
                        MessageBox.Show("The maximum allowed file size is 100KB", ResManager.GetString(ResourceMessage.WarningTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // The path is shown before the dimension check, so it stays in the box
                        // even when the image is then refused.
                        txtLogoFilePath.Text = openFileDialog1.FileName;
                        Image img = Image.FromFile(openFileDialog1.FileName);
                        // The image may be at most 500 pixels wide and 640 high: 500 by 640 is
                        // accepted, and 501 by 100 is refused.
                        if (img.Height > 640 || img.Width > 500)
                        {
                            MessageBox.Show("Decrease horizontal or/and vertical size of picture to insert it."
                                            , ResManager.GetString(ResourceMessage.WarningTitle));
                            img.Dispose();
                        }
                        else
                        {
                            // Unlike a server load, this does not copy the file's bytes into
                            // CurrentProduct.ProductImage.
                            this.pbxLogo.Image = img;
                            this.pbxLogo.Size = this.pbxLogo.Image.Size;
                            this.pbxLogo.Location = new Point((this.pnlLogoMaxSize.Width - this.pbxLogo.Width) / 2,
                                                             (this.pnlLogoMaxSize.Height - this.pbxLogo.Height) / 2);
                        }
                    }
                }
                System.Environment.CurrentDirectory = oldPath;
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Clears the stored bytes, the displayed picture and the path together, so all three
            // agree after a delete.
            CurrentProduct.ProductImage = null;
            pbxLogo.Image = null;
            txtLogoFilePath.Text = string.Empty;
        }

        private void LoadCommissionAmount(int productId)
        {
            // Blocks on the facade call and writes its result straight into the commission box.
            crbCommissionAmmount.Value = TransportFacade.GetProductManager().ServiceOperation(o => o.GetProductCommission(productId), null);
        }

        public void OnCommissionAmount_Load(string response)
        {
            try
            {
                if (TryResponse(response))
                {
                    wscommon.ResponseMessage res = wscommon.ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(res.Data));
                        // Reads the ProductCommission column of the first row of the first table;
                        // a missing table or row throws and is swallowed below.
                        object commissionValue = ds.Tables[0].Rows[0]["ProductCommission"];
                        decimal result;
                        // The value is parsed from its text, so numeric and string columns both
                        // work; DBNull gives empty text, the parse fails, and the box keeps its
                        // value.
                        if (commissionValue != null && decimal.TryParse(commissionValue.ToString(), out result))
                        {
                            crbCommissionAmmount.Value = result;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void SaveCommissionAmmount(int productId)
        {
            // Updates ps_Products, setting ProductCommission to the box value where the row
            // matches the product, for example "ID = 42" for product 42.
            UpdateMessage msg = new UpdateMessage("ps_Products");
            msg.setParameter("ProductCommission", crbCommissionAmmount.Value);
            msg.Where = "ID = " + Convert.ToString(productId);
            // The reply goes to onCommissionAmount_Save, which takes no action on it.
            SendRequest(new onResponseFunctionPointer(this.onCommissionAmount_Save), msg.ToString());
        }

        private void onCommissionAmount_Save(string response)
        {
        }

        private void cbxDepartments_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when there is no item to draw, such as an empty edit area.
            if (e.Index < 0) return;
            // Every item in this combo must be a Ps_DepartmentsItem, or the cast throws.
            var item = (MelreVex.Business.Ps_DepartmentsItem)cbxDepartments.Items[e.Index];

            DrawDropDownItem(e, item.IsLocked, item.DepartmentName, cbxDepartments.Enabled);
        }

        private void cbxCategories_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var item = (MelreVex.Business.Ps_CategoriesItem)cbxCategories.Items[e.Index];
            // A category takes its locked state from its owning department; the cast throws if the
            // owner is not a Ps_DepartmentsItem.
            var isLocked = ((Ps_DepartmentsItem)item.OwnerCollection.Owner).IsLocked;

            DrawDropDownItem(e, isLocked, item.CategoryName, cbxCategories.Enabled);
        }

        private enum CarrierRowLevel
        {
           Carrier = 0,
           Group = 1,
           Plan = 2
        }

        /// <summary>
        /// Draws in a fixed order: the background first, then a gray fill when the combo is
        /// disabled, then the text, then the focus rectangle, so each layer covers the one before
        /// it.
        /// </summary>
        private void DrawDropDownItem(DrawItemEventArgs e, bool isLocked, string itemName, bool enabled)
        {
            Brush textColor = null;
            // Draw background
            e.DrawBackground();

            // Draw highlighted background if combo box is disabled
            if (!enabled)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            }

            // Draw the label
            if (isLocked)
            {
                textColor = Brushes.Red;
            }
            else
            {
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    textColor = Brushes.White;
                }
                else
                {
                    textColor = Brushes.Black;
                }
            }
            // The _locked text is appended to the name only for locked items.
            e.Graphics.DrawString($"{itemName}{(isLocked ? _locked : string.Empty)}", e.Font, textColor, e.Bounds);

            // If the item has focus, draw the focus rectangle around it.
            e.DrawFocusRectangle();

        }
    }

    internal static class Util
    {
        public static byte[] Download(Uri uri, System.Net.Cache.RequestCacheLevel requestCacheLevel = System.Net.Cache.RequestCacheLevel.Default)
        {
            // These ServicePointManager settings are process-wide, so they also apply to every
            // later request in the process, and TLS 1.2 becomes the only protocol allowed.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var wc = new WebClient();
            try
            {
                wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(requestCacheLevel);
                return wc.DownloadData(uri);
            }
            catch
            {
                // Any failure returns null instead of throwing, so callers must check for null.
                return null;
            }
            finally
            {
                // The WebClient is disposed on both the success and the failure path.
                wc.Dispose();
            }
        }
    }

    internal static class XmlUtil
    {
        public static T Deserialize<T>(string xml)
        {
            // Null or empty text gives default(T), which is null for reference types.
            if (string.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            var sr = new StringReader(xml);
            var s = new XmlSerializer(typeof(T));
            try
            {
                return (T)s.Deserialize(sr);
            }
            catch (Exception exc)
            {
                // Wraps the serializer error in a new exception that names the target type and
                // keeps the original as its inner exception.
                throw new Exception("Cannot deserialize to type: " + typeof(T).FullName, exc);
            }
        }

        public static string Serialize(object data)
        {
            // A null data argument throws here, at GetType.
            var ser = new XmlSerializer(data.GetType());
            var stringWriter = new StringWriter();
            // Only an empty List<ImageDescriptor> gives null; other empty collections are still
            // serialized, and Deserialize turns that null back into null, not into an empty list.
            if ((data as List<ImageDescriptor>)?.Count == 0)
            {
                return null;
            }
            // A namespace table holding only the empty name stops the serializer from writing
            // xmlns:xsi and xmlns:xsd on the root element.
            ser.Serialize(stringWriter, data, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
            return stringWriter.ToString();
        }
    }
}

/*
 * Shows thumbnails of local and remote images in an owner-drawn large-icon list, lets the user
 * browse for local files, remove images and mark one as the default, and records the pending
 * changes. Each list item carries an ImageDescriptor in its Tag and a GUID key into imageList,
 * where a padded 100x100 thumbnail is stored; drawing, validation and command state all read back
 * through that Tag. Adding a local file puts it in AddedImages and drops any matching entry from
 * RemovedImages, while removing it drops it from AddedImages; removed remote images go to
 * RemovedImages. ValidateData can set IsDefault itself when exactly one image is listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

using MelreVex.Wireless.Client;

namespace MelreVex.Wireless.Windows.Controls {
    public partial class ImageChooser : UserControl {


        public ImageChooser() {


            // InitializeComponent has to run first, because every following line configures
            // controls that it creates.
            InitializeComponent();

            // Owner drawing is turned on so that listView_DrawItem paints each thumbnail and the
            // default-image marker.
            listView.DrawItem += listView_DrawItem;

            listView.OwnerDraw = true;

            listView.MultiSelect = true;

            listView.HideSelection = false;

            // These replace the designer's 8-bit 16x16 settings; AddImage pads thumbnails to this
            // 100x100 cell and SetIconSpacing reads it.
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(100, 100);


            listView.LargeImageList = imageList;

            listView.View = View.LargeIcon;

            // This has to follow the LargeImageList assignment, because SetIconSpacing reads
            // LargeImageList.ImageSize; with 100x100 images it requests 115x115 spacing.
            SetIconSpacing(listView, 15, 15);

            // Nothing is selected yet, so this disables Remove and Set As Default.
            SetAvailabilityOfCommands();

            MaxImages = 10;
            // The limit is in bytes and only the Browse handler checks it; 512000 appears to the
            // user as 500kb.
            MaxFileSize = 512000;

            AddedImages = new List<ImageDescriptor>();
            RemovedImages = new List<ImageDescriptor>();

        }

        public int MaxImages { get; set; }
        public int MaxFileSize { get; set; }

        /// <summary>
        /// Holds local-file descriptors added since construction, minus any that were removed
        /// again; removed remote images build up in RemovedImages.
        /// </summary>
        public List<ImageDescriptor> AddedImages { get; private set; }
        public List<ImageDescriptor> RemovedImages { get; private set; }


        /// <summary>
        /// Returns true for an empty list, for exactly one image (which is marked default as a side
        /// effect), or when any item is already default; otherwise it sets errorMessage and returns
        /// false.
        /// </summary>
        public bool ValidateData(out string errorMessage) {
            errorMessage = null;

            if (listView.Items.Count == 0) {
                return true;
            }


            if (listView.Items.Count == 1) {
                // set the default image automatically

                ImageDescriptorFromItem(listView.Items[0]).IsDefault = true;
                return true;
            }

            foreach (ListViewItem item in listView.Items) {
                ImageDescriptor tag = (ImageDescriptor)item.Tag;
                if (tag.IsDefault) {

                    return true;
                }
            }

            errorMessage = "Please select a default image.";
            return false;
        }




        /// <summary>
        /// Paints the background, then the thumbnail centred in the item bounds, then a disabled
        /// checked checkbox at offset (4, 10) for the default image, and finally a focus rectangle
        /// when the item is selected. For bounds 115 wide and a 100-wide thumbnail, integer
        /// division gives x = 57 - 50 = 7.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e) {

            e.DrawBackground();

            Image image = imageList.Images[e.Item.ImageKey];

            int x = e.Bounds.Width / 2 - image.Width / 2;
            int y = e.Bounds.Height / 2 - image.Height / 2;
            e.Graphics.DrawImage(image, e.Bounds.Left + x, e.Bounds.Top + y);
            image.Dispose();

            if (ImageDescriptorFromItem(e.Item).IsDefault) {

                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + 10),
                    System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
            }

            if ((e.State & ListViewItemStates.Selected) != 0) {
                e.DrawFocusRectangle();
            }
        }


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Adds the image size to each margin and packs the results into one value, vertical in the
        /// high 16 bits and horizontal in the low 16, which is sent to the list view's native
        /// handle. For margins of 15 and 100x100 images: (115 &lt;&lt; 16) + 115 = 7536755.
        /// </summary>
        private void SetIconSpacing(ListView listView, int hor, int ver) {
            hor += listView.LargeImageList.ImageSize.Width;
            ver += listView.LargeImageList.ImageSize.Height;
            int value = (ver << 16) + hor;
            SendMessage(listView.Handle, 4149, IntPtr.Zero, (IntPtr)value);
        }

        private ImageDescriptor ImageDescriptorFromItem(ListViewItem item) {

            return item.Tag as ImageDescriptor;

        }

        /// <summary>
        /// Returns the descriptor of the first selected item, or null when nothing is selected;
        /// with multiselect, any further selected items are ignored.
        /// </summary>
        private ImageDescriptor SelectedItemData {

            get {

                if (listView.SelectedItems.Count == 0) {
                    return null;
                }

                return listView.SelectedItems[0].Tag as ImageDescriptor;

            }

        }

        /// <summary>
        /// Enables Remove and Set As Default only when at least one item is selected and no
        /// selected item has IsImageProductCatalog equal to "true" in any letter case; every other
        /// path disables both.
        /// </summary>
        private void SetAvailabilityOfCommands() {

            if (listView.SelectedItems.Count > 0) {


                bool isSelectionContainProductCatalog = false;

                foreach (ListViewItem item in listView.SelectedItems) {
                    ImageDescriptor itemData = ImageDescriptorFromItem(item);

                    // A null or empty flag counts as not from the catalog.
                    if (!string.IsNullOrEmpty(itemData.IsImageProductCatalog) && itemData.IsImageProductCatalog.ToUpper() == "TRUE") {
                        isSelectionContainProductCatalog = true;
                        break;

                    }
                }

                if (!isSelectionContainProductCatalog) {
                    btnRemove.Enabled = true;
                    btnSetAsDefault.Enabled = true;
                    return;
                }

            }
            btnRemove.Enabled = false;
            btnSetAsDefault.Enabled = false;
        }






        /// <summary>
        /// For each selected item, a local file is removed from AddedImages by matching its Uri,
        /// while any other Uri is recorded in RemovedImages; after that the item's thumbnail and
        /// list entry are removed.
        /// </summary>
        private void RemoveImages() {
            foreach (ListViewItem item in listView.SelectedItems) {
                ImageDescriptor itemData = ImageDescriptorFromItem(item);

                if (itemData.Uri.IsFile) {
                    ImageDescriptor exists = AddedImages.FirstOrDefault(obj => obj.Uri == itemData.Uri);
                    if (exists != null) {

                        AddedImages.Remove(exists);
                    }
                } else {
                    RemovedImages.Add(itemData);
                }

                imageList.Images.RemoveByKey(item.ImageKey);

                listView.Items.Remove(item);

            }
        }


        /// <summary>
        /// Builds a new list in the current display order on every call, so callers can change the
        /// list without affecting the control, but the descriptor objects are the same ones held in
        /// the item Tags.
        /// </summary>
        public List<ImageDescriptor> Images {
            get {

                List<ImageDescriptor> ret = new List<ImageDescriptor>();
                foreach (ListViewItem item in listView.Items) {
                    ret.Add(ImageDescriptorFromItem(item));
                }


                return ret;

            }

        }

        public void AddImages(List<ImageDescriptor> imageDescriptors) {
            foreach (ImageDescriptor imageDescriptor in imageDescriptors) {
                AddImage(imageDescriptor);
            }

        }

        /// <summary>
        /// A local Uri is read from disk, cancels any pending removal of the same Uri, and is
        /// recorded in AddedImages; any other Uri is downloaded. The bytes are then decoded, scaled
        /// to fit the image list size, centred on a blank cell of that size, stored under a fresh
        /// GUID key, and linked to a new list item whose Tag is the descriptor. Neither MaxImages
        /// nor MaxFileSize is checked here.
        /// </summary>
        public void AddImage(ImageDescriptor imageDescriptor) {



            byte[] buffer = null;
            if (imageDescriptor.Uri.IsFile) {
                ImageDescriptor exists = RemovedImages.FirstOrDefault(obj => obj.Uri == imageDescriptor.Uri);
                if (exists != null) {
                    RemovedImages.Remove(exists);
                }

                buffer = File.ReadAllBytes(imageDescriptor.Uri.LocalPath);
                AddedImages.Add(imageDescriptor);
            } else {

                buffer = DownloadImage(imageDescriptor.Uri);
            }

            string key = Guid.NewGuid().ToString();

            using (var originalImage = Image.FromStream(new MemoryStream(buffer))) {
                using (var image = ScaleImage(originalImage, imageList.ImageSize)) {

                    using (Bitmap b = new Bitmap(imageList.ImageSize.Width, imageList.ImageSize.Height))
                    using (Graphics g = Graphics.FromImage(b)) {
                        // For example, a 400x200 source is scaled to 100x50 and drawn at (0, 25),
                        // which leaves the rest of the 100x100 cell blank.
                        g.DrawImage(image, b.Width / 2 - image.Width / 2, b.Height / 2 - image.Height / 2);

                        imageList.Images.Add(key, b);
                    }
                }
            }


            ListViewItem viewItem = new ListViewItem();
            viewItem.Tag = imageDescriptor;
            viewItem.ImageKey = key;
            listView.Items.Add(viewItem);




        }

        /// <summary>
        /// Uses the smaller of the width and height ratios, so the result fits within size and
        /// keeps its aspect ratio; it can enlarge as well as shrink. A 400x200 image into 100x100
        /// gives ratio 0.25 and 100x50, and a 50x25 image gives ratio 2 and also 100x50. The caller
        /// owns the returned bitmap.
        /// </summary>
        private Image ScaleImage(Image image, Size size) {



            var ratioX = (double)size.Width / image.Width;
            var ratioY = (double)size.Height / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);

            using (var graphics = Graphics.FromImage(newImage)) {
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return newImage;
        }


        private void listView_SelectedIndexChanged(object sender, EventArgs e) {
            SetAvailabilityOfCommands();


        }

        /// <summary>
        /// Checks the whole selection in three passes (the count limit, then size and decodability
        /// for each file, then duplicates among the current items) and adds nothing unless every
        /// check passes; the first failure shows a message and returns.
        /// </summary>
        private void btnAddImage_Click(object sender, EventArgs e) {
            using (OpenFileDialog f = new OpenFileDialog()) {
            f.Multiselect = true;
            f.Filter = "Image Files (*.png, *.jpg, *.bmp, *.tif)|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.tiff";
            if (f.ShowDialog() == DialogResult.OK) {


                // For example, 8 listed images plus 3 chosen files makes 11, which is over the
                // default limit of 10, so the whole batch is rejected.
                if (listView.Items.Count + f.FileNames.Count() > MaxImages) {
                    MessageBox.Show(string.Format("Maximum {0} Images allowed.", MaxImages), ResManager.DefaultMessageCaption);
                    return;
                }



                // validate files

                foreach (string fileName in f.FileNames) {
                    FileInfo fileInfo = new FileInfo(fileName);
                    if (fileInfo.Length > MaxFileSize) {
                        MessageBox.Show(string.Format("File '{0}' cannot be added because maximum size of file should be less {1}kb.", fileName, MaxFileSize / 1024), ResManager.DefaultMessageCaption);
                        return;
                    }

                    byte[] buffer = File.ReadAllBytes(fileName);
                    try {
                        // Decoding the bytes once only proves the file is a readable image, and
                        // the result is disposed at once.
                        using (Image image = Image.FromStream(new MemoryStream(buffer))) { }
                    } catch (Exception) {
                        MessageBox.Show(string.Format("File '{0}' is not a image or corrupted.", fileName), ResManager.DefaultMessageCaption);

                        return;
                    }

                }



                foreach (string fileName in f.FileNames) {
                    Uri fileNameAsUri = new Uri(fileName);
                    // Uri equality compares values, so a file that is already in the list is
                    // caught here even though a new Uri object was built for it.
                    bool alreadyAdded = Images.Any(obj => obj.Uri == fileNameAsUri);
                    if (alreadyAdded) {
                        MessageBox.Show(string.Format("File '{0}' already added.", fileName), ResManager.DefaultMessageCaption);
                        return;
                    }
                }


                Cursor.Current = Cursors.WaitCursor;
                foreach (string fileName in f.FileNames) {
                    ImageDescriptor imageDescriptor = new ImageDescriptor();
                    imageDescriptor.Uri = new Uri(fileName);
                    imageDescriptor.IsDefault = false;

                    AddImage(imageDescriptor);

                }

                Cursor.Current = Cursors.Default;

            }
            }
        }

        /// <summary>
        /// Clears the flag on every item, then sets it on the first selected item; the button is
        /// enabled only while items are selected. Refresh repaints the owner-drawn checkbox
        /// markers.
        /// </summary>
        private void btnSetAsDefault_Click(object sender, EventArgs e) {

            foreach (ListViewItem item in listView.Items) {
                ImageDescriptorFromItem(item).IsDefault = false;
            }

            SelectedItemData.IsDefault = true;

            listView.Refresh();


        }

        private void btnRemove_Click(object sender, EventArgs e) {
            RemoveImages();
        }

        /// <summary>
        /// Sets process-wide ServicePointManager options (Expect100Continue and TLS 1.2 only) that
        /// also apply to later requests elsewhere in the process, then fetches the bytes while
        /// bypassing caches. A WebException is rethrown to the caller, and the client is disposed
        /// in either case.
        /// </summary>
        private byte[] DownloadImage(Uri uri) {
            // Set Expect100Continue to true.
            ServicePointManager.Expect100Continue = true;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            WebClient client = new WebClient();
            try {


                client.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                return client.DownloadData(uri);
            } catch (WebException e) {

                var resp = e.Response as HttpWebResponse;

                // Any WebException is passed on to the caller.
                throw;
            } finally {
                client.Dispose();
            }
        }

        /// <summary>
        /// Per-image record stored in each list item's Tag. For XML serialization the Uri is
        /// written as the string element "Uri"; setting UriAsString parses the text into a new Uri,
        /// and its getter returns null when no Uri is set.
        /// </summary>
        public class ImageDescriptor {

            private Uri _uri;

            [XmlIgnore()]
            public Uri Uri {
                get { return _uri; }
                set { _uri = value; }
            }

            [XmlElement("Uri")]
            public string UriAsString {

                get { return _uri == null ? null : _uri.AbsoluteUri; }
                set { _uri = new Uri(value); }

            }

            public bool IsDefault { get; set; }

            /// <summary>
            /// Stored as text; SetAvailabilityOfCommands treats it as set only when it reads "true"
            /// in any case, and a set flag on a selected item disables Remove and Set As Default.
            /// </summary>
            public string IsImageProductCatalog { get; set; }
        }

    }
}

/*
 * One selectable accessory tile. Ticking its check box, or clicking the image or either label,
 * adds or removes an Accessory with this tile's ID in the shared CurrentItem.Accessories list,
 * then posts the OnDataChanged callback to the UI message queue. The tile also listens for Removed
 * on that list, so removing its ID elsewhere unticks the box, which reruns the same handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.PhoneChooser
{
    using ValnoLia.Contract.PhoneChooser;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    public partial class PhChoicerAccessorie : UserControl
    {
        private OnDataChanged DataChangedEvent;
        private Int32 ProductID;
        private decimal Price;
        private decimal MSRP;

        private CurrentItem CurrentItem { get; set; }

        public PhChoicerAccessorie(Int32 id, string AccName, Image AccImage, decimal AccPrice, decimal msrp,
            OnDataChanged DataChanged, CurrentItem CurItem, Boolean isChecked)
        {
            this.InitializeComponent();            
            // The box is set before CurrentItem is assigned, so any CheckedChanged this raises
            // returns at its null check and neither adds to the list nor posts the callback.
            this.chSelect.Checked = isChecked;
            this.DataChangedEvent = DataChanged;
            this.ProductID = id;
            this.Price = AccPrice;
            this.lPrice.Text = AccPrice.ToString("C", CultureInfo.CurrentCulture);
            this.MSRP = msrp;
            this.lName.Text = AccName;
            this.pbImage.Image = AccImage;
            this.CurrentItem = CurItem;
            if (this.CurrentItem.Accessories == null)
            {
                this.CurrentItem.Accessories = new ArrayListWithChangedEvent();
            }

            // From here on, every removal from the shared list calls this tile's
            // OnAccessoryRemoved, as it does for each other tile built on the same item.
            this.CurrentItem.Accessories.Removed += new RemovedEventHandler(OnAccessoryRemoved);
        }

        private void OnAccessoryRemoved(Int32 id)
        {
            // Negative ids are ignored, and so is a tile that a page reload has disposed: it can no
            // longer post the change.
            if (id < 0 || this.IsDisposed)
            {
                return;
            }

            if (id == this.ProductID)
            {
                // Unticking raises chSelect_CheckedChanged; if that removal took the only entry
                // with this ID, its search finds nothing, but it still posts the callback.
                this.chSelect.Checked = false;
            }
        }        

        private void chSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CurrentItem == null)
            {
                return;
            }

            if (this.CurrentItem.Accessories == null)
            {
                this.CurrentItem.Accessories = new ArrayListWithChangedEvent();
            }

            if (this.chSelect.Checked)
            {
                this.CurrentItem.Accessories.Add(
                    new Accessory
                    {
                        ID = this.ProductID,
                        Name = this.lName.Text,
                        Price = this.Price,
                        MSRP = this.MSRP
                    });
            }
            else
            {
                // j is incremented before a match is recorded, so i and j both hold the matched
                // index plus one: a match at index 2 leaves j at 3 and removes entry [2]. Only the
                // first entry with this ID is removed.
                Int32 i = -1;
                Int32 j = 0;
                while (j < this.CurrentItem.Accessories.Count)
                {
                    if (((Accessory)this.CurrentItem.Accessories[j++]).ID == this.ProductID)
                    {
                        i = j;
                        break;
                    }
                }

                if (i != -1)
                {
                    this.CurrentItem.Accessories.Remove(
                        this.CurrentItem.Accessories[j - 1]);
                }
            }

            if (this.DataChangedEvent != null)
            {               
                // BeginInvoke queues the callback on the control's UI thread and returns at once,
                // so the callback runs after this handler and any list events it raised have
                // finished.
                this.BeginInvoke(new ThreadStart(this.DataChangedEvent));
            }
        }

        private void pbImage_Click(object sender, EventArgs e)
        {
            // The image and both labels share this handler, so a click anywhere on the tile
            // toggles the box.
            this.chSelect.Checked = !this.chSelect.Checked;
        }
    }
}

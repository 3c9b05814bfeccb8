// Stand-in for the MenuExtender component (not the original library): draws classic menu items
// (System.Windows.Forms.MenuItem) with an image from an ImageList beside their text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuExtender
{
    /// <summary>
    /// A component that owner-draws the menu items it is enabled for: the item's image from
    /// ImageList (none for index -1) in a left margin, then its text and shortcut, in Font or, when
    /// SystemFont is set, the system menu font. A checked item without an image shows its check mark
    /// (a bullet for RadioCheck) there instead.
    /// </summary>
    public class MenuExtender : Component
    {
        private const int TextMargin = 4;

        private readonly Dictionary<MenuItem, int> _imageIndexes = new Dictionary<MenuItem, int>();
        private readonly HashSet<MenuItem> _enabled = new HashSet<MenuItem>();

        public MenuExtender(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The font of the items, unless SystemFont is set.</summary>
        public Font Font { get; set; }

        /// <summary>The images the items show.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Whether the items use the system menu font rather than Font.</summary>
        public bool SystemFont { get; set; }

        /// <summary>Whether the extender draws the item.</summary>
        public void SetExtEnable(MenuItem menuItem, bool enable)
        {
            if (menuItem == null)
                return;

            if (enable && _enabled.Add(menuItem))
            {
                menuItem.OwnerDraw = true;
                menuItem.MeasureItem += MenuItem_MeasureItem;
                menuItem.DrawItem += MenuItem_DrawItem;
            }
            else if (!enable && _enabled.Remove(menuItem))
            {
                menuItem.OwnerDraw = false;
                menuItem.MeasureItem -= MenuItem_MeasureItem;
                menuItem.DrawItem -= MenuItem_DrawItem;
            }
        }

        /// <summary>The index in ImageList of the item's image; -1 for none.</summary>
        public void SetImageIndex(MenuItem menuItem, int imageIndex)
        {
            if (menuItem == null)
                return;

            _imageIndexes[menuItem] = imageIndex;
        }

        private Font ItemFont
        {
            get { return SystemFont || Font == null ? SystemInformation.MenuFont : Font; }
        }

        private Size ImageSize
        {
            get { return ImageList != null ? ImageList.ImageSize : new Size(16, 16); }
        }

        private Image GetImage(MenuItem menuItem)
        {
            int index;
            if (ImageList == null || !_imageIndexes.TryGetValue(menuItem, out index))
                return null;
            return index >= 0 && index < ImageList.Images.Count ? ImageList.Images[index] : null;
        }

        private static string GetText(MenuItem menuItem)
        {
            string text = menuItem.Text;
            if (menuItem.ShowShortcut && menuItem.Shortcut != Shortcut.None)
                text += "\t" + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)menuItem.Shortcut);
            return text;
        }

        private void MenuItem_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            var menuItem = (MenuItem)sender;
            Size textSize = TextRenderer.MeasureText(e.Graphics, GetText(menuItem), ItemFont);
            Size imageSize = ImageSize;
            e.ItemWidth = imageSize.Width + 2 * TextMargin + textSize.Width;
            e.ItemHeight = Math.Max(imageSize.Height + 2, textSize.Height + 2);
        }

        private void MenuItem_DrawItem(object sender, DrawItemEventArgs e)
        {
            var menuItem = (MenuItem)sender;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);

            Size imageSize = ImageSize;
            Image image = GetImage(menuItem);
            if (image != null)
            {
                int top = e.Bounds.Top + (e.Bounds.Height - imageSize.Height) / 2;
                e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 1, top, imageSize.Width, imageSize.Height));
            }
            else if (menuItem.Checked)
            {
                int top = e.Bounds.Top + (e.Bounds.Height - imageSize.Height) / 2;
                ControlPaint.DrawMenuGlyph(e.Graphics, new Rectangle(e.Bounds.Left + 1, top, imageSize.Width, imageSize.Height),
                    menuItem.RadioCheck ? MenuGlyph.Bullet : MenuGlyph.Checkmark);
            }

            Color textColor = !menuItem.Enabled ? SystemColors.GrayText
                : selected ? SystemColors.HighlightText : SystemColors.MenuText;
            var textBounds = new Rectangle(e.Bounds.Left + imageSize.Width + TextMargin, e.Bounds.Top,
                e.Bounds.Width - imageSize.Width - TextMargin, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetText(menuItem).Replace("\t", "    "), ItemFont, textBounds, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}

/*
 * Draws a category icon in each top-level row selector of an Infragistics grid, plus an arrow for
 * the active row. The constructor fills a map from system category to a 16-pixel bitmap. The
 * filter asks only for the before-image phase of row selector elements. On that phase it reads the
 * row's SystemCategory cell, looks up the bitmap and draws it in place of the default selector
 * image. Exceptions in lookup or drawing are swallowed, so grid painting continues.
 */
#region Using Directives

using ValnoLia.Documents.UI.Core;

using ValnoLia.Documents.UI.Dictionaries;

#endregion

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    using ValnoLia.Documents.UI.Dictionaries;

    class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Several categories share the "Empty" image, and the two product categories share
        /// "StandardProduct". Looking up a category with no entry throws, and GetImageForRow turns
        /// that into null.
        /// </summary>
        private Dictionary<DictionarySource.SystemCategory, Image> _imagesHash = new Dictionary<DictionarySource.SystemCategory, Image>();

        public ProductInventoryTypeIconDrawFilter()
        {
            // The Add calls run in order, so if any one throws, the later entries are never added
            // and the map stays partly filled.
            try
            {
                _imagesHash.Add(DictionarySource.SystemCategory.Unknown, ImageHelper.GetImage16("Empty").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.Handset, ImageHelper.GetImage16("Empty").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.SPECIAL, ImageHelper.GetImage16("Empty").ToBitmap());

                _imagesHash.Add(DictionarySource.SystemCategory.Terminal, ImageHelper.GetImage16("CellPhone").ToBitmap());

                _imagesHash.Add(DictionarySource.SystemCategory.OtherDevice, ImageHelper.GetImage16("Empty").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.POSDevice, ImageHelper.GetImage16("Empty").ToBitmap());

                _imagesHash.Add(DictionarySource.SystemCategory.EPins, ImageHelper.GetImage16("EPins").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.StandardProduct, ImageHelper.GetImage16("StandardProduct").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.SIM, ImageHelper.GetImage16("SIM").ToBitmap());
                _imagesHash.Add(DictionarySource.SystemCategory.CustomProduct, ImageHelper.GetImage16("StandardProduct").ToBitmap());
            }
            catch
            {

            }
        }

        private Image GetImageForRow(UltraGridRow row)
        {
            if (row == null) return null;
            try
            {
                if (row.Cells["SystemCategory"] == null || row.Cells["SystemCategory"].Value == null) return null;
                // The cell value is unboxed straight to int, so it must hold a boxed int; a value
                // of 3, for example, is cast to the enum member numbered 3 and looked up. Any
                // other value type throws and yields null.
                int key = (int)row.Cells["SystemCategory"].Value;
                return _imagesHash[(DictionarySource.SystemCategory)key];
            }
            catch
            {
                return null;
            }
        }

        #region IUIElementDrawFilter Members

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Other element types get None, so DrawElement is never called for them.
            if (drawParams.Element is RowSelectorUIElement)
            {
                return DrawPhase.BeforeDrawImage;
            }
            return DrawPhase.None;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawPhase == DrawPhase.BeforeDrawImage && drawParams.Element is RowSelectorUIElement)
                {
                    UltraGridRow row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));
                    // Returning true with no row context stops the default selector image from
                    // being drawn.
                    if (row == null) return true;
                    // Only rows of the first band get an icon; child-band rows get the arrow alone
                    // when active.
                    if (row.Band.Index == 0)
                    {
                        drawParams.DrawImage(this.GetImageForRow(row),
                          drawParams.Element.Rect,
                            false,
                            null);
                    }
                    if (row.IsActiveRow)
                    {
                        if (row.Band.Index == 0)
                        {
                            drawParams.Element.Rect.Inflate(new Size(10, 10));
                            // The arrow area keeps the element's size but is shifted 6 pixels to
                            // the right.
                            Rectangle rect = new Rectangle(drawParams.Element.Rect.X + 6, drawParams.Element.Rect.Y, drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(ScrollButton.Right,
                                rect, UIElementButtonState.HotTrackEnabled);
                        }
                        else
                        {
                            Rectangle rect1 = drawParams.Element.Rect;
                            // Inflating the copy by 10 on each side makes the arrow area 20 pixels
                            // wider and taller than the selector.
                            rect1.Inflate(new Size(10, 10));
                            drawParams.DrawArrowIndicator(ScrollButton.Right,
                                rect1, UIElementButtonState.HotTrackEnabled);
                        }
                        // True tells the grid the image phase is handled, so its own selector
                        // image is not drawn.
                        return true;
                    }
                    return true;
                }
                return false;
            }
            catch
            {
            }
            // An exception falls through to false, letting the grid draw the element normally.
            return false;
        }

        #endregion

    }
}

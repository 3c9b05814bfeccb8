/*
 * Paints icons on the row selectors of an Infragistics grid. After a row selector has drawn its
 * image, a 16-pixel icon is drawn for any root-band row, chosen from that row's SystemCategory
 * cell. The active row also gets a disabled right-pointing arrow. The constructor builds the
 * category-to-bitmap map once, GetPhasesToFilter asks only for the AfterDrawImage phase of row
 * selector elements, and DrawElement gets the row from the element's context and picks the icon
 * through GetImageForRow.
 */
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace ValnoLia.Client.BinTransferTool
{
	/// <summary>
	/// Draws ProductInventoryType version icon, if row is initialized
	/// </summary>
	internal class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
	{
		/// <summary>
		/// Holds nine categories; several share the "Empty" image name, yet each entry gets its own
		/// bitmap.
		/// </summary>
		Dictionary<DictionarySource.SystemCategory, Image> imagesHash = 
			new Dictionary<DictionarySource.SystemCategory, Image>();

		public ProductInventoryTypeIconDrawFilter()
		{
			imagesHash.Add(DictionarySource.SystemCategory.Unknown, ImageHelper.GetImage16("Empty").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.Carrier, ImageHelper.GetImage16("Empty").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.EBay, ImageHelper.GetImage16("Empty").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.Handset, ImageHelper.GetImage16("CellPhone").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.PackageType, ImageHelper.GetImage16("Empty").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.POReference, ImageHelper.GetImage16("Empty").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.ScratchOff, ImageHelper.GetImage16("EPins").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.Standard, ImageHelper.GetImage16("StandardProduct").ToBitmap());
			imagesHash.Add(DictionarySource.SystemCategory.SIM, ImageHelper.GetImage16("SIM").ToBitmap());
		}

		/// <summary>
		/// Returns null when the row, its SystemCategory column, or that cell's value is missing.
		/// </summary>
		private Image GetImageForRow(UltraGridRow Row)
		{
			if (Row == null)
				return null;

			if (!Row.Cells.HasCell("SystemCategory"))
				return null;

			if (Row.Cells["SystemCategory"].Value == null)
			{
				return null;
			}
			else
			{
				// Unboxing throws if the value is not a boxed int, and a category with no map
				// entry throws KeyNotFoundException; either way painting gets null instead of an
				// exception.
				try
				{
					int i = (int)Row.Cells["SystemCategory"].Value;
					return imagesHash[(DictionarySource.SystemCategory)i];
				}
				catch
				{
					return null;
				}
			}
		}

		#region IUIElementDrawFilter Members

		/// <summary>
		/// Returning None for other elements keeps DrawElement from being called for them.
		/// </summary>
		DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element is RowSelectorUIElement)
			{
				return DrawPhase.AfterDrawImage;
			}
			return DrawPhase.None;
		}

		bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			if (drawPhase == DrawPhase.AfterDrawImage && drawParams.Element is RowSelectorUIElement)
			{
				var row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));
                // Returning true reports this phase as handled for the element.
                if (row == null)
                    return true;

                // Only band 0 gets the category icon; child-band selectors draw no icon.
                if (row.Band.Index == 0)
					drawParams.DrawImage(GetImageForRow(row), drawParams.Element.Rect, false, null);

                if (row.IsActiveRow)
                {
                    if (row.Band.Index == 0)
                    {
						drawParams.Element.Rect.Inflate(new Size(10,10));
						// The arrow keeps the selector's size but is moved 6 pixels right of its
						// X.
						Rectangle rect = 
							new Rectangle(drawParams.Element.Rect.X+6, drawParams.Element.Rect.Y, 
							drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
						drawParams.DrawArrowIndicator(ScrollButton.Right,
												rect,
											UIElementButtonState.Disabled);

                    }
                    else
                    {
                        // Rectangle is a struct, so this local is grown on its own: a 20x18 rect
                        // at (0,0) becomes 40x38 at (-10,-10).
                        var rect = drawParams.Element.Rect;
                        rect.Inflate(new Size(10, 10));
                        drawParams.DrawArrowIndicator(ScrollButton.Right,
                            rect,
                            UIElementButtonState.Disabled);

                    }
					return true;
                }
                else
                    return true;
            }
            // Returning false leaves other phases and elements to the grid's own drawing.
            return false;
		}
		#endregion
	}
}

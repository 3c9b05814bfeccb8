/*
 * Builds an Infragistics toolbar button from a WirelessToolBarButton and adds it to the toolbar
 * manager. The button ID becomes the tool key and the title its caption. The action's large
 * pictogram, when there is one, becomes the large image. The action ID is kept in the tag.
 */
namespace MelreVex.Wireless.Client
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// Трансформирует <see cref="WirelessToolBarButton"/> в элементы интерфейса
    /// </summary>
    public class ToolBarItemConverter
    {
        public static ButtonTool CreateFromWirelessToolBarButton(UltraToolbarsManager toolBarManager, WirelessToolBarButton toolBarButton)
        {
            var buttonTool = new ButtonTool(toolBarButton.ToolBarButtonID);

            buttonTool.SharedProps.Caption = toolBarButton.Title;

            ActionInfo actionInfo = ActionManager.Instance.FindAction(toolBarButton.ActionID);
            // The image is set only when the action is found and names a large image; otherwise
            // the tool keeps its default appearance.
            if (actionInfo != null && actionInfo.LargeImageName.Length > 0)
            {
                var appearance = new Infragistics.Win.Appearance();
                object objPictogram = Config.Pictograms.GetPictogram(actionInfo.LargeImageName);
                if (objPictogram is System.Drawing.Icon)
                {
                    // An icon becomes a 64x64 bitmap, and the temporary resized icon is disposed
                    // once ToBitmap has made the new bitmap.
                    using (var resizedIcon = new System.Drawing.Icon((System.Drawing.Icon)objPictogram, 64, 64))
                    {
                        objPictogram = resizedIcon.ToBitmap();
                    }
                }

                appearance.Image = objPictogram;
                buttonTool.SharedProps.AppearancesLarge.Appearance = appearance;
            }

            // The tag carries the action ID, not the button ID.
            buttonTool.SharedProps.Tag = toolBarButton.ActionID;

            toolBarManager.Tools.Add(buttonTool);

            return buttonTool;
        }
    }
}

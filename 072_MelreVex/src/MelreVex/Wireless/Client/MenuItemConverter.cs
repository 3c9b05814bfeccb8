/*
 * Turns a tree of wireless menu items into Infragistics toolbar tools that are registered with one
 * UltraToolbarsManager. CreateFromWirelessMenuItem picks a builder from the item's type and shape.
 * CreatePopupMenu calls it again for each child and adds every child tool to its parent popup by
 * key. Dynamic and favorites tools keep the menu item itself in their Tag, which lets
 * popup_BeforeToolDropdown find them when their parent opens and hand them to a component that
 * fills them. The static dropDownOpen flag is shared by all menus: the other dropdown handlers set
 * it, and the About handler reads and clears it.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Client.ReportFavorites;
using Infragistics.Shared;
using Infragistics.Win.Misc;

namespace MelreVex.Wireless.Client
{
    public class MenuItemConverter
    {
        /// <summary>
        /// Set to true by popup_BeforeToolDropdown and popupsimple_BeforeToolDropdown and cleared
        /// by popupAbout_BeforeToolDropdown. Because it is static, one value serves every menu
        /// built here.
        /// </summary>
        private static bool dropDownOpen;

        /// <summary>
        /// The checks run in order. A dynamic or favorites item never reaches the title test. An
        /// item titled exactly "About" (case-sensitive) becomes the About popup even if it has
        /// children, and those children are not built. Only an item with no children and no special
        /// type becomes a plain button.
        /// </summary>
        public static ToolBase CreateFromWirelessMenuItem(UltraToolbarsManager toolBarManager, WirelessMenuItem menuItem)
        {
            if (menuItem is DinamicWirelessMenuItem)
            {
                return CreateDinamicMenu(toolBarManager, (DinamicWirelessMenuItem)menuItem);
            }

            if (menuItem is FavoritesMenuItem)
            {
                return CreateFavoritesMenu(toolBarManager, (FavoritesMenuItem)menuItem);
            }
            
            if (menuItem.Title == "About")
            {
                return CreatePopupButtonAboutMenu(toolBarManager, menuItem);
            }


            if (menuItem.MenuItems.Count > 0)
            {
                return CreatePopupMenu(toolBarManager, menuItem);
            }

            return CreateButtonMenu(toolBarManager, menuItem);
        }

        public static PopupMenuTool CreatePopupButtonAboutMenu(UltraToolbarsManager toolBarManager, WirelessMenuItem menuItem)
        {
            PopupMenuTool popupAbout = new PopupMenuTool(menuItem.MenuItemID);
            SetSharedProperties(popupAbout, menuItem);
            toolBarManager.Tools.Add(popupAbout);
            // This handler cancels every dropdown of this popup, so the popup acts as a button
            // that fires the about action instead of showing a list.
            popupAbout.BeforeToolDropdown += new BeforeToolDropdownEventHandler(popupAbout_BeforeToolDropdown);

            return popupAbout;
        }

        private static PopupMenuTool CreatePopupMenu(UltraToolbarsManager toolBarManager, WirelessMenuItem menuItem)
        {
            PopupMenuTool popupMenu = new PopupMenuTool(menuItem.MenuItemID);
            toolBarManager.Tools.Add(popupMenu);
            SetSharedProperties(popupMenu, menuItem);

            // The handler attached depends on each child's type. Dynamic and favorites children
            // get popup_BeforeToolDropdown, which fills them on opening. Any child that is not a
            // favorites item gets popupsimple_BeforeToolDropdown, which only sets dropDownOpen.
            foreach (MenuItem item in menuItem.MenuItems)
            {
                //Dynamic
                if (item is DinamicWirelessMenuItem)
                {
                    popupMenu.BeforeToolDropdown += new BeforeToolDropdownEventHandler(popup_BeforeToolDropdown);
                }

                if (item is FavoritesMenuItem)
                {
                    popupMenu.BeforeToolDropdown += new BeforeToolDropdownEventHandler(popup_BeforeToolDropdown);
                }
                else
                {
                    popupMenu.BeforeToolDropdown += new BeforeToolDropdownEventHandler(popupsimple_BeforeToolDropdown);
                }


                // The recursive call registers the child with the manager before it is added here
                // by key. Each child must be a WirelessMenuItem, or this cast throws
                // InvalidCastException.
                ToolBase tool = CreateFromWirelessMenuItem(toolBarManager, (WirelessMenuItem)item);
                // A tool keyed "miDummyNode" is still registered with the manager but is left out
                // of this popup.
                if (tool.Key != "miDummyNode")
                {
                    popupMenu.Tools.AddTool(tool.Key);
                }
            }
            return popupMenu;
        }

        private static ButtonTool CreateButtonMenu(UltraToolbarsManager toolBarManager, WirelessMenuItem menuItem)
        {
            ButtonTool smiItem = new ButtonTool(menuItem.MenuItemID);
            // When a tool with this ID is already registered, the new instance is not added. A
            // parent popup that adds the returned Key then gets the tool that was registered
            // earlier.
            if (!toolBarManager.Tools.Exists(menuItem.MenuItemID))
            {
                toolBarManager.Tools.Add(smiItem);
            }
            SetSharedProperties(smiItem, menuItem);
            return smiItem;
        }

        /// <summary>
        /// Builds a button for an item marked IsButton, otherwise an empty popup with a new GUID
        /// key, so each call registers a distinct popup even for the same item. When the parent
        /// popup opens, this tool is passed to IMenuCreator.OnPopupMenu.
        /// </summary>
        private static ToolBase CreateFavoritesMenu(UltraToolbarsManager toolBarManager, FavoritesMenuItem menuItem)
        {
            ToolBase result = null;
            if (menuItem.IsButton)
            {
                ButtonTool simp = new ButtonTool(menuItem.MenuItemID);
                simp.SharedProps.Caption = menuItem.Title;
                simp.SharedProps.Tag = menuItem;
                toolBarManager.Tools.Add(simp);
                result = simp;
            }
            else
            {
                PopupMenuTool smiItem = new PopupMenuTool(Guid.NewGuid().ToString());
                smiItem.SharedProps.Caption = menuItem.Title;
                smiItem.SharedProps.Tag = menuItem;
                toolBarManager.Tools.Add(smiItem);
                result = smiItem;
            }
            return result;
        }

        /// <summary>
        /// Works like CreateFavoritesMenu, except that the popup's caption is the item's
        /// ControlComponentType rather than its Title.
        /// </summary>
        private static ToolBase CreateDinamicMenu(UltraToolbarsManager toolBarManager, DinamicWirelessMenuItem menuItem)
        {
            ToolBase result = null;            
            if (menuItem.IsButton)
            {
                ButtonTool simp = new ButtonTool(menuItem.MenuItemID);
                simp.SharedProps.Caption = menuItem.Title;
                // Tag holds the item itself rather than an action ID; popup_BeforeToolDropdown
                // recognises the tool by this Tag's type.
                simp.SharedProps.Tag = menuItem;
                toolBarManager.Tools.Add(simp);
                result = simp;
            }
            else
            {
                PopupMenuTool colection = new PopupMenuTool(Guid.NewGuid().ToString());
                colection.SharedProps.Caption = menuItem.ControlComponentType;
                colection.SharedProps.Tag = menuItem;
                toolBarManager.Tools.Add(colection);
                result = colection;
            }
            return result;
        }

        /// <summary>
        /// Caption comes from the title. A small image is set only when the action is found and
        /// names a small image. Tag ends up as the ActionID string.
        /// </summary>
        private static void SetSharedProperties(ToolBase toolBase, WirelessMenuItem menuItem)
        {
            toolBase.SharedProps.Caption = menuItem.Title;
            ActionInfo actionInfo = ActionManager.Instance.FindAction(menuItem.ActionID);
            if (actionInfo != null)
            {
                if (actionInfo.SmallImageName.Length > 0)
                {
                    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                    object image = Config.Pictograms.GetPictogram(actionInfo.SmallImageName);
                    // An icon is redrawn at 16x16 and converted to a bitmap, and the resized icon
                    // is disposed once ToBitmap has run. Any other object, including null for an
                    // unknown pictogram, is assigned as it is.
                    if (image is System.Drawing.Icon)
                    {
                        using (System.Drawing.Icon smallIcon = new System.Drawing.Icon(image as System.Drawing.Icon, 16, 16))
                        {
                            image = smallIcon.ToBitmap();
                        }
                    }
                    appearance.Image = image;
                    toolBase.SharedProps.AppearancesSmall.Appearance = appearance;
                }
            }
            toolBase.SharedProps.Tag = menuItem.ActionID;
        }

        private static void popupsimple_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            dropDownOpen = true;
        }

        /// <summary>
        /// If no other dropdown handler has run since the last call, the About action fires;
        /// otherwise it is skipped. Either way the dropdown is cancelled and the flag cleared, so
        /// the next attempt fires the action. Example: opening a simple popup sets dropDownOpen to
        /// true, and the next About dropdown only resets it.
        /// </summary>
        private static void popupAbout_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            if(!dropDownOpen)
            {
                e.Tool.IsActiveTool = false;
                ActionManager.Instance.FireAction("ShowAboutWirelessWork");
            }

            try
            {
                
                e.Cancel = true;
                dropDownOpen = false;
            }
            catch
            {
                
            }        
        }
                
        /// <summary>
        /// Runs each time a popup with dynamic or favorites children opens. For each such child, it
        /// loads the type named by ControlComponentType, ignoring case, and creates a new instance.
        /// If that instance implements IMenuCreator, it is given the child tool.
        /// </summary>
        private static void popup_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            dropDownOpen = true;
         
            PopupMenuTool menu = (PopupMenuTool)e.Tool;          
            foreach (var item in menu.Tools)
            {
                if (item.SharedProps.Tag is DinamicWirelessMenuItem)
                {
                    // A child with no component type is skipped, and the children after it are
                    // still filled on this opening.
                    if((item.SharedProps.Tag as DinamicWirelessMenuItem).ControlComponentType == null)
                        continue;
                    // With throwOnError set to true, an unknown type name throws TypeLoadException
                    // out of this handler instead of returning null.
                    Type type = Type.GetType((item.SharedProps.Tag as DinamicWirelessMenuItem).ControlComponentType, true, true);
                    if (type != null)
                    {
                        // A new instance is made on every opening. The type needs a public
                        // parameterless constructor, or Activator throws MissingMethodException.
                        object instance = Activator.CreateInstance(type);

                        IMenuCreator componentControl = instance as IMenuCreator;
                        if (componentControl != null)
                        {
                            componentControl.OnPopupMenu(item);
                        }
                    }
                }

                if(item.SharedProps.Tag is FavoritesMenuItem)
                {
                    FavoritesMenuItem selectedItem = item.SharedProps.Tag as FavoritesMenuItem;
                    
                    // Unlike the dynamic branch, an empty string is also skipped here.
                    if(String.IsNullOrEmpty(selectedItem.ControlComponentType))
                        continue;

                    Type type = Type.GetType(selectedItem.ControlComponentType, true, true);
                    if (type != null)
                    {
                        IMenuCreator componentControl = Activator.CreateInstance(type) as IMenuCreator;
                        if (componentControl != null)
                        {
                            componentControl.OnPopupMenu(item);
                        }
                    }
                }
            }                       
        }

    }
}

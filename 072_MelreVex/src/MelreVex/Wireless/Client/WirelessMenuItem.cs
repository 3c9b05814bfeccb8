/*
 * Builds a menu tree from XML. CreateFromXml turns a node into a WirelessMenuItem from its id,
 * actionId, title and module attributes, or hands a node named after FavoritesMenuItem to that
 * type. LoadChildItems recurses through MenuItem children and filters each one through the
 * caller's canAdding predicate. DinamicMenuItem and FavoritesMenuItem child nodes become items
 * without that filter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MelreVex.Wireless.Client.ReportFavorites;

namespace MelreVex.Wireless.Client
{
    public class WirelessMenuItem : MenuItem
    {
        public const string Separator = "separator";

        private string _id;
        private string _actionId;
        private string _controlComponentType;

        public WirelessMenuItem()
        { }

        /// <summary>
        /// canAdding is applied only to children, and the item returned here is never filtered, so
        /// the caller decides about the root.
        /// </summary>
        public static WirelessMenuItem CreateFromXml(XmlNode xmlNode, Func<WirelessMenuItem, bool> canAdding)
        {
            if (xmlNode.Name == typeof(FavoritesMenuItem).Name)
            {
                return FavoritesMenuItem.CreateFavoritesMenuItemFromXml(xmlNode);
            }

            string id = XmlHelper.GetXmlAttribute(xmlNode, "id");
            string actionId = XmlHelper.GetXmlAttribute(xmlNode, "actionId");
            string title = XmlHelper.GetXmlAttribute(xmlNode, "title");

            string module = XmlHelper.GetXmlAttribute(xmlNode, "module");
            WirelessMenuItem menuItem = new WirelessMenuItem();

            menuItem.MenuItemID = id;
            menuItem.Title = title;
            menuItem.ActionID = actionId;
            menuItem.Module = module;

            LoadChildItems(xmlNode, menuItem, canAdding);

            return menuItem;
        }

        /// <summary>
        /// Items are added by kind, not in document order: all MenuItem children first, then all
        /// DinamicMenuItem children, then all favorites.
        /// </summary>
        private static void LoadChildItems(XmlNode node, WirelessMenuItem parentItem, Func<WirelessMenuItem, bool> canAdding)
        {
            // Each child subtree is fully built before canAdding sees it, so a rejected item is
            // dropped together with its already built descendants.
            foreach (XmlNode childNode in node.SelectNodes("./MenuItem"))
            {
                WirelessMenuItem loadedmenuItem = CreateFromXml(childNode, canAdding);
                if (canAdding(loadedmenuItem))
                {
                    parentItem.MenuItems.Add(loadedmenuItem);
                }
            }

            // 동적으로 메뉴아이템 구성을 추가함
            foreach (XmlNode childNode in node.SelectNodes("./DinamicMenuItem"))
            {
                parentItem.MenuItems.Add(DinamicWirelessMenuItem.CreateDinamicMenuFromXml(childNode));
            }

            foreach (XmlNode childNode in node.SelectNodes("./" + typeof(FavoritesMenuItem).Name))
            {
                parentItem.MenuItems.Add(FavoritesMenuItem.CreateFavoritesMenuItemFromXml(childNode));
            }
        }

        public string MenuItemID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ActionID
        {
            get { return _actionId; }
            set { _actionId = value; }
        }

        public string Title
        {
            // Title is stored in the base MenuItem's Text, so it is what the menu displays.
            get { return Text; }
            set { Text = value; }
        }

        public string Module { get; set; }
    }

    /// <summary>
    /// 다이나믹하게 컨트롤을 생성할 수 있는 메뉴아이템
    /// </summary>
    public class DinamicWirelessMenuItem : WirelessMenuItem
    {
        private string _controlComponentType;
        private object _tag;
        private bool _isButton;

        public DinamicWirelessMenuItem()
        { }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public bool IsButton
        {
            get { return _isButton; }
            set { _isButton = value; }
        }

        /// <summary>
        /// Reads only id, controlComponentType, isButton and title, so actionId and module stay
        /// null and no child items are loaded.
        /// </summary>
        public static DinamicWirelessMenuItem CreateDinamicMenuFromXml(XmlNode xmlNode)
        {
            string id = XmlHelper.GetXmlAttribute(xmlNode, "id");
            string controlComponentType = XmlHelper.GetXmlAttribute(xmlNode, "controlComponentType");
            string isButton = XmlHelper.GetXmlAttribute(xmlNode, "isButton");

            string title = XmlHelper.GetXmlAttribute(xmlNode, "title");
            bool isButtonAsBool = false;
            // isButton is compared to "true" without regard to case, so "True" or "TRUE" gives
            // true and any other value gives false.
            if (isButton.ToLower() == bool.TrueString.ToLower())
            {
                isButtonAsBool = true;
            }

            return new DinamicWirelessMenuItem() { MenuItemID = id, ControlComponentType = controlComponentType, IsButton = isButtonAsBool, Title = title };
        }

        public string ControlComponentType
        {
            get { return _controlComponentType; }
            set { _controlComponentType = value; }
        }
    }
}

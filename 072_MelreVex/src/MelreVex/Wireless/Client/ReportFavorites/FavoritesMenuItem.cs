/*
 * Menu item for a report favorite, adding a tag, a control component type name and a button flag
 * to WirelessMenuItem. CreateFavoritesMenuItemFromXml builds one from an XML element's attributes.
 * It reads them through XmlHelper, so an attribute that is missing becomes an empty string and
 * never null.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MelreVex.Wireless.Client.ReportFavorites
{
    public class FavoritesMenuItem : WirelessMenuItem
    {
        private object _tag = null;
        private string _controlComponentType;
        private bool _isButton;

        #region Constructor
        public FavoritesMenuItem()
        {
        }

        #endregion

        #region implement
        public object Tag
        {
            get { return this._tag; }
            set { this._tag = value; }
        }

        public string ControlComponentType
        {
            get { return this._controlComponentType; }
            set { this._controlComponentType = value; }
        }

        public bool IsButton
        {
            get { return _isButton; }
            set { _isButton = value; }
        }
        #endregion

        #region static method

        /// <summary>
        /// Reads the id, controlComponentType, isButton and title attributes; id and title go into
        /// the MenuItemID and Title properties, which come from the base class.
        /// </summary>
        public static FavoritesMenuItem CreateFavoritesMenuItemFromXml(XmlNode xmlNode)
        {
            string id = XmlHelper.GetXmlAttribute(xmlNode, "id");
            string controlComponentType = XmlHelper.GetXmlAttribute(xmlNode, "controlComponentType");
            string isButtonS = XmlHelper.GetXmlAttribute(xmlNode, "isButton");
            string title = XmlHelper.GetXmlAttribute(xmlNode, "title");

            bool isButton = false;
            // Compares in lower case with "true", so "True" and "TRUE" give true, while "yes", "1"
            // or a missing attribute ("") give false.
            if (isButtonS.ToLower() == bool.TrueString.ToLower())
            {
                isButton = true;
            }

            return new FavoritesMenuItem() { MenuItemID = id, ControlComponentType = controlComponentType, IsButton = isButton, Title = title };
        }

        #endregion
    }
}

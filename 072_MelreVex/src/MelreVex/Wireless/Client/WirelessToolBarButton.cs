namespace MelreVex.Wireless.Client
{
    using System.Xml;

    /// <summary>
    /// Класс описывает функциональный элемент панели инструментов - один из зарегистрированных пользователю документов
    /// </summary>
    public class WirelessToolBarButton
    {
        /// <summary>
        /// Название документа
        /// </summary>
		private string _Title;
        
        /// <summary>
        /// Идентификатор действия
        /// </summary>
        private string _ActionID;

        /// <summary>
        /// Идентификатор функциональной кнопки
        /// </summary>
		private string _ID;

        /// <summary>
        /// Кэтор класса
        /// </summary>
		public WirelessToolBarButton()
		{
			// Fields start as empty strings, so a button built by this constructor reads back no
			// nulls until a setter is given one.
			_Title = string.Empty;
			_ActionID = string.Empty;
			_ID = string.Empty;
		}

        /// <summary>
        /// Создает объект класса из XML
        /// </summary>
        /// <param name="xmlNode">Узел XML</param>
        /// <returns>Созданный обьект класса <see cref="WirelessToolBarButton"/></returns>
		public static WirelessToolBarButton CreateFromXml(XmlNode xmlNode)
		{
			// Each attribute value is kept as XmlHelper returns it; nothing here checks for empty
			// values or repeated ids.
			string id = XmlHelper.GetXmlAttribute(xmlNode, "id");
			string actionId = XmlHelper.GetXmlAttribute(xmlNode, "actionId");
			string title = XmlHelper.GetXmlAttribute(xmlNode, "title");

			// The id becomes ToolBarButtonID, which the converter uses as the tool key.
			WirelessToolBarButton retval = new WirelessToolBarButton();
			retval.ToolBarButtonID = id;
			retval.Title = title;
			retval.ActionID = actionId;

			return retval;
		}

        /// <summary>
        /// Название документа
        /// </summary>
		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}

        /// <summary>
        /// Идентификатор действия
        /// </summary>
        public string ActionID
        {
            get { return _ActionID; }
            set { _ActionID = value; }
        }

        /// <summary>
        /// Идентификатор функциональной кнопки
        /// </summary>
		public string ToolBarButtonID
		{
			get { return _ID; }
			set { _ID = value; }
		}
	}
}

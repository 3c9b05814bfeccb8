/*
 * Declares settings objects stored as XML strings by XmlSerializer; the empty base type lets
 * WidgetManager save and load any subclass by its runtime type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace ValnoLia.Client.Widgets.Core
{
    [XmlRoot("UserSettings")]
    public class UserSettings { }

    /// <summary>
    /// The field initializers apply when an element is absent from the stored XML: a 600 by 300
    /// area, both colors 0, no styles and no hatch.
    /// </summary>
    [XmlRoot("UserSettings")]
    public class WidgetContainerSettings: UserSettings
    {
        [XmlElement("width")]
        public int width = 600;
        [XmlElement("height")]
        public int height = 300;
        [XmlElement("color1")]
        public int color1 = 0;
        [XmlElement("color2")]
        public int color2 = 0;
        [XmlElement("BackGradientStyle")]
        public string BackGradientStyle = string.Empty;
        [XmlElement("BackHatchStyle")]
        public string BackHatchStyle = string.Empty;
        [XmlElement("IsHatch")]
        public bool IsHatch = false;
    }

    [XmlRoot("ManagerSettings")]
    public class ManagerSettings : UserSettings
    {
        [XmlElement("LastLoginTime")]
        public DateTime LastLoginTime = DateTime.Now;
    }
}

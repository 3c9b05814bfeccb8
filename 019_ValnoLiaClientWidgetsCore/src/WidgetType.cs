/*
 * Describes one widget kind from a provider row and builds descriptors of its concrete class. A
 * descriptor is either created fresh with the type's defaults or deserialized from stored XML and
 * then overlaid with the row's columns. The class is found by Type.GetType on
 * "className,assemblyName", which returns null when it cannot be resolved.
 */
using System;
using ValnoLia.Contract.Widgets;
using ValnoLia.Client.Widgets.Core.Controls;
using System.Xml.Serialization;
using System.IO;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetType
    {
        internal int id;
        internal string name;
        internal string className;
        internal string assembleName;
        internal string signature;
        internal bool isSystem;
        /// <summary>
        /// Holds 100 only until the constructor overwrites it with the row's SortOrder.
        /// </summary>
        internal int sortOderId = 100;

        internal WidgetManager manager;
        internal Type widgetClassType;

        public WidgetType(WidgetsSchema.WidgetTypeRow rowWidgetType)
        {
            id = rowWidgetType.ID;
            name = rowWidgetType.Name;
            className = rowWidgetType.ClassName;
            assembleName = rowWidgetType.AssemblyName;
            isSystem = rowWidgetType.IsSystem;
            // A null Signature column becomes an empty string.
            signature = rowWidgetType.IsSignatureNull() ? "" : rowWidgetType.Signature;
            sortOderId = rowWidgetType.SortOrder;

            widgetClassType = Type.GetType(className + "," + assembleName);
        }

        /// <summary>
        /// Creates the class by reflection, so it needs a public parameterless constructor and must
        /// derive from WidgetDescriptor; the type's name becomes the default caption.
        /// </summary>
        public WidgetDescriptor CreateWidget()
        {
            WidgetDescriptor wd = Activator.CreateInstance(Type.GetType(className + "," + assembleName)) as WidgetDescriptor;
            
            wd.caption = name;
            wd.widgetTypeID = id;
            wd.SortOrderId = sortOderId;
            wd.isSystem = isSystem;
            return wd;
        }

        public WidgetDescriptor CreateWidget(WidgetsSchema.WidgetRow row)
        {
            // An empty WidgetData starts from a default descriptor for the type.
            WidgetDescriptor wd;
            if (String.IsNullOrEmpty(row.WidgetData))
                wd = CreateWidget();
            else
            {
                XmlSerializer ser = new XmlSerializer(Type.GetType(className + "," + assembleName));
                StringReader sr = new StringReader(row.WidgetData);
                wd = ser.Deserialize(sr) as WidgetDescriptor;
            }

            // Row columns override the stored XML for ids, active, published, parent, order and
            // user. The caption keeps its serialized value and falls back to the row's caption
            // only when empty.
            wd.widgetTypeID = id;
            wd.isSystem = isSystem;
            wd.widgetID = row.ID;
            wd.IsActive = row.IsActive;
            wd.isPublished = row.IsPublished;
            wd.ParentID = row.ParentID;
            wd.SortOrderId = row.SortOrder;
            wd.userId = row.UserID;
            if (String.IsNullOrEmpty(wd.caption))
                wd.caption = row.WidgetCaption;

            return wd;
        }
    }
}

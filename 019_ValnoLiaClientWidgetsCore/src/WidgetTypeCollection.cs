/*
 * A list of widget types with linear lookups by id and by class type, and a filter that copies
 * matching entries into a new collection. Rows added through Add are wrapped in a WidgetType and
 * given this collection's manager, so the manager should be set before rows are added.
 */
using System;
using System.Collections.Generic;
using static ValnoLia.Contract.Widgets.WidgetsSchema;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetTypeCollection : List<WidgetType>
    {
        internal WidgetManager manager;

        /// <summary>
        /// Scans in list order and returns the first type whose id matches, or null when none does.
        /// </summary>
        public WidgetType GetById(int ID)
        {
            foreach (WidgetType widget in this)
            {
                if (widget.id == ID)
                {
                    return widget;
                }
            }
            return null;
        }

        public void Add(WidgetTypeRow rowWidgetType)
        {
            WidgetType wt = new WidgetType(rowWidgetType);
            wt.manager = this.manager;
            base.Add(wt);
        }

        /// <summary>
        /// The returned collection is new and its manager field is left unset; it holds the same
        /// WidgetType objects as this one.
        /// </summary>
        public WidgetTypeCollection GetWidgets(bool isSystem)
        {
            WidgetTypeCollection coll = new WidgetTypeCollection();
            foreach (WidgetType wt in this)
            {
                if (wt.isSystem == isSystem)
                {
                    coll.Add(wt);
                }
            }
            return coll;
        }


        /// <summary>
        /// Compares by Type equality and returns the first match, or null.
        /// </summary>
        public WidgetType GetWidgetTypeByClassType(Type widgetClassType)
        {
            foreach (WidgetType wt in this)
            {
                if (wt.widgetClassType == widgetClassType)
                {
                    return wt;
                }
            }
            return null;
        }
    }
}

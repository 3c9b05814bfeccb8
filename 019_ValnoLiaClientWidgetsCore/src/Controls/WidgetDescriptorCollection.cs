/*
 * Keeps widget descriptors in list order and also indexes them by widgetID and by widgetTypeID, so
 * ID lookups and type checks need no scan. The hash tables are filled only by this Add. Parent
 * lookups, modification checks and sorting walk the list itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public class WidgetDescriptorCollection : List<WidgetDescriptor>
    {
        Hashtable hWidgetTypes = new Hashtable();
        /// <summary>
        /// A missing key yields null from the Hashtable, so GetById returns null for an unknown
        /// widgetID.
        /// </summary>
        Hashtable hWidgets = new Hashtable();
        internal WidgetManager manager;

        public WidgetDescriptor GetById(int widgetID)
        {
            return hWidgets[widgetID] as WidgetDescriptor;
        }

        /// <summary>
        /// Hides List.Add, so calls made through a List&lt;WidgetDescriptor&gt; reference skip the
        /// indexing.
        /// </summary>
        new public void Add(WidgetDescriptor widgetDescriptor)
        {
            widgetDescriptor.manager = manager;
            // IDs of zero or below, such as the default -1, are rejected, though manager has
            // already been set.
            if (widgetDescriptor.widgetID <= 0)
            {
                throw new ArgumentException("Widget Descriptor must have real widgetID. Please save widget first.", "widgetDescriptor.widgetID");
            }
            // Only the first descriptor of each type is stored.
            if (!hWidgetTypes.ContainsKey(widgetDescriptor.widgetTypeID))
            {
                hWidgetTypes.Add(widgetDescriptor.widgetTypeID        , widgetDescriptor);
            }
            // Hashtable.Add throws on a duplicate widgetID, so the descriptor is then not added to
            // the list.
            hWidgets.Add(widgetDescriptor.widgetID, widgetDescriptor);
            base.Add(widgetDescriptor);
        }

        public bool IsWidgetTypeExists(int widgetTypeId)
        {
            return hWidgetTypes.ContainsKey(widgetTypeId);
        }

        public bool IsParentIdExists(int parentId)
        {
            foreach (WidgetDescriptor widget in this)
            {
                if (widget.ParentID == parentId) return true;
            }
            return false;
        }

        /// <summary>
        /// The first match in current list order wins, so sorting changes the result when several
        /// share a parent.
        /// </summary>
        public WidgetDescriptor GetByParentId(int parentId)
        {
            foreach (WidgetDescriptor widget in this)
            {
                if (widget.ParentID == parentId) return widget;
            }
            return null;
        }

        public bool IsModifiedExists()
        {
            foreach (WidgetDescriptor widget in this)
            {
                if (widget.isPositionModified)
                {
                    return true;
                }
            }
            return false;
        }

        private int CompareBySortId(WidgetDescriptor wd1, WidgetDescriptor wd2)
        {
            if (wd1 == null || wd2 == null) return 0;
            return wd1.SortOrderId.CompareTo(wd2.SortOrderId);
        }

        public void SortByOrderId()
        {
            Sort(CompareBySortId);
        }
    }
}

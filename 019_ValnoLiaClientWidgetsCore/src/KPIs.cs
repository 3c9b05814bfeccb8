/*
 * Holds key performance indicators as named lists of loosely typed values, and lets a caller step
 * through them in a ring. A KPI starts with no values. KPICollection's next and previous lookups
 * ask the assigned WidgetManager to fill a KPI when its values are missing or were loaded for a
 * store other than the manager's current one.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Contract.Widgets;

namespace ValnoLia.Client.Widgets.Core
{
    /// <summary>
    /// Pairs a value name, normally one of the KPI.KPIValue_ constants, with its boxed value as
    /// read from the data provider.
    /// </summary>
    public class KPIValue
    {
        string name;
        object value;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public KPIValue(string name, object value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class KPI
    {

        public const string KPIValue_YesterdayFact = "YesterdayFact";
        public const string KPIValue_MTDFact = "MTDFact";
        public const string KPIValue_TargetValue = "TargetValue";
        public const string KPIValue_PaceValue = "PaceValue";
        public const string KPIValue_TargetPercent = "TargetPercent";
        public const string KPIValue_IsOnTarget = "IsOnTarget";

        /// <summary>
        /// Stays -1 until LoadKPI stamps the store the values belong to; the collection compares it
        /// with the manager's current store to decide whether to reload.
        /// </summary>
        private int storeid = -1;
        public int Storeid
        {
            get { return storeid; }
            set { storeid = value; }
        }
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        List<KPIValue> values;
        public List<KPIValue> Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// Setting false drops the values so that the next navigation reloads them; setting true
        /// throws a WidgetException.
        /// </summary>
        public bool IsLoaded
        {
            get { return this.values != null; }
            set
            {
                if (value == false)
                {
                    this.values = null;
                }
                else
                    throw new WidgetException("Invalid property value: KPI.IsLoaded");

            }
        }
        public KPI(int id, string name)
        {
            this.id = id;
            this.name = name;
            this.values = null;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; returns null when the KPI is unloaded or no
        /// value matches, and the first match if names repeat.
        /// </summary>
        public KPIValue this[string valueName]
        {
            get
            {
                if (values == null)
                    return null;
                foreach (KPIValue v in values)
                    if (v.Name == valueName)
                        return v;
                return null;
            }
        }
    }

    public class KPICollection : List<KPI>
    {
        public WidgetManager manager;
        /// <summary>
        /// Wraps from the last item to the first; a KPI not in the list gives IndexOf -1, so the
        /// first item is returned. manager must be set before any call.
        /// </summary>
        public KPI GetNextGroup(KPI kpi)
        {
            if (this.Count == 0) return null;

            int index = this.IndexOf(kpi);
            KPI value = null;
            if (index == this.Count - 1)
            {
                value = this[0];
            }
            else
            {
                value = this[index + 1];
            }
            if (value.IsLoaded == false || manager.CurrentStoreId != value.Storeid)
            {
                manager.LoadKPI(value);
            }
            return value;
        }
        /// <summary>
        /// Wraps from the first item, or from a KPI not in the list, to the last one. With three
        /// items, index 0 gives item 2 and index 2 gives item 1.
        /// </summary>
        public KPI GetPrevGroup(KPI kpi)
        {
            if (this.Count == 0) return null;

            int index = this.IndexOf(kpi);
            KPI value = null;
            if (index <= 0)
            {
                value = this[this.Count - 1];
            }
            else
            {
                value = this[index - 1];
            }
            if (value.IsLoaded == false || manager.CurrentStoreId != value.Storeid)
            {
                manager.LoadKPI(value);
            }
            return value;
        }

    }
}

// Stand-in for the Infragistics WinForms grid (not the original library): the column filters of a band;
// a row whose cells do not meet its columns' filter conditions is filtered out (not shown).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class ColumnFiltersCollection : IEnumerable<ColumnFilter>, IEnumerable
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<UltraGridColumn, ColumnFilter> filters = new Dictionary<UltraGridColumn, ColumnFilter>();

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count => band.Columns.Count;
        public ColumnFilter this[int index] => this[band.Columns[index]];
        public ColumnFilter this[string key] => this[band.Columns[key]];

        public ColumnFilter this[UltraGridColumn column]
        {
            get
            {
                if (!filters.TryGetValue(column, out var filter))
                {
                    filter = new ColumnFilter(column);
                    filters[column] = filter;
                }
                return filter;
            }
        }

        public void ClearAllFilters()
        {
            foreach (var filter in filters.Values)
                filter.FilterConditions.ClearSilently();
            band.Layout?.Grid?.RowsChanged();
        }

        /// <summary>True when every filtered column of the row meets its conditions.</summary>
        internal bool Accepts(UltraGridRow row)
        {
            foreach (var filter in filters.Values)
                if (filter.FilterConditions.Count > 0 && !filter.Accepts(row))
                    return false;
            return true;
        }

        public IEnumerator<ColumnFilter> GetEnumerator() => band.Columns.Select(c => this[c]).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The filter conditions of one column; a row passes when it meets any of them.</summary>
    public partial class ColumnFilter
    {
        internal ColumnFilter(UltraGridColumn column)
        {
            Column = column;
            FilterConditions = new FilterConditionsCollection(this);
        }

        public UltraGridColumn Column { get; }
        public FilterConditionsCollection FilterConditions { get; }

        internal bool Accepts(UltraGridRow row)
        {
            var cell = row.Cells[Column];
            return FilterConditions.Any(c => c.MeetsCriteria(cell));
        }
    }

    public partial class FilterConditionsCollection : IEnumerable<FilterCondition>, IEnumerable
    {
        private readonly List<FilterCondition> items = new List<FilterCondition>();
        private readonly ColumnFilter filter;

        internal FilterConditionsCollection(ColumnFilter filter)
        {
            this.filter = filter;
        }

        public int Count => items.Count;
        public FilterCondition this[int index] => items[index];

        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            var condition = new FilterCondition(comparisionOperator, compareValue);
            items.Add(condition);
            filter.Column.Band?.Layout?.Grid?.RowsChanged();
            return condition;
        }

        public void Clear()
        {
            items.Clear();
            filter.Column.Band?.Layout?.Grid?.RowsChanged();
        }

        internal void ClearSilently() => items.Clear();

        public IEnumerator<FilterCondition> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public partial class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }

        internal FilterComparisionOperator ComparisionOperator { get; }
        internal object CompareValue { get; }

        /// <summary>Equals: the cell's value, or its shown text, equals the compare value.</summary>
        internal bool MeetsCriteria(UltraGridCell cell)
        {
            var value = cell.Value;
            if (CompareValue == null || CompareValue is DBNull)
                return value == null || value is DBNull;
            if (Equals(value, CompareValue))
                return true;
            var text = Convert.ToString(CompareValue);
            return string.Equals(cell.Text, text, StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(Convert.ToString(value), text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

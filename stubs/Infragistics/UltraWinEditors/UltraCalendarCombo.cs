// Stand-in for the Infragistics WinForms controls (not the original library): UltraCalendarCombo, a
// WinForms DateTimePicker with an object Value and "date buttons" (Today ...) kept as a collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        private bool readOnly;
        private bool setting;
        private DateTime lastValue;

        public UltraCalendarCombo()
        {
            lastValue = base.Value;
        }

        /// <summary>The selected date.</summary>
        [Bindable(true)]
        public new object Value
        {
            get => base.Value;
            set
            {
                if (value == null || value is DBNull)
                    return;
                setting = true;
                try
                {
                    base.Value = Convert.ToDateTime(value);
                    lastValue = base.Value;
                }
                finally
                {
                    setting = false;
                }
            }
        }

        /// <summary>The buttons under the calendar (a "Today" button ...).</summary>
        public CalendarCombo.DateButtonsCollection DateButtons { get; } = new CalendarCombo.DateButtonsCollection();

        /// <summary>When true the user cannot change the date.</summary>
        public bool ReadOnly
        {
            get => readOnly;
            set => readOnly = value;
        }

        public int NonAutoSizeHeight
        {
            get => Height;
            set => Height = value;
        }

        public bool SupportThemes { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (readOnly && !setting)
            {
                setting = true;
                try
                {
                    base.Value = lastValue;
                }
                finally
                {
                    setting = false;
                }
                return;
            }
            lastValue = base.Value;
            base.OnValueChanged(eventargs);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>A button under the drop-down calendar.</summary>
    public partial class DateButton
    {
        public string Caption { get; set; }
    }

    public partial class DateButtonsCollection : IEnumerable
    {
        private readonly List<DateButton> buttons = new List<DateButton>();

        public void Add(DateButton button)
        {
            buttons.Add(button);
        }

        public IEnumerator GetEnumerator()
        {
            return buttons.GetEnumerator();
        }
    }
}

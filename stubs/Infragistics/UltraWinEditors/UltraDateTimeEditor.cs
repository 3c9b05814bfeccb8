// Stand-in for the Infragistics WinForms controls (not the original library): UltraDateTimeEditor, a
// WinForms DateTimePicker with an object Value that may be null (shown blank), a format string,
// read-only mode and the drop-down / edit-mode events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraDateTimeEditor : DateTimePicker, ISupportInitialize, IProvidesEmbeddableEditor
    {
        private readonly AppearanceHolder appearance;
        private bool isNull;
        private bool nullable = true;
        private bool readOnly;
        private bool setting;
        private DateTime lastValue;
        private string formatString;

        public UltraDateTimeEditor()
        {
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            base.Value = DateTime.Today;
            lastValue = base.Value;
            ApplyFormat();
        }

        /// <summary>The date, or null when the editor is empty.</summary>
        [Bindable(true)]
        public new object Value
        {
            get => isNull ? null : (object)base.Value;
            set
            {
                if (value == null || value is DBNull || (value is string s && s.Trim().Length == 0))
                {
                    bool changed = !isNull;
                    isNull = true;
                    ApplyFormat();
                    if (changed)
                        base.OnValueChanged(EventArgs.Empty);
                    return;
                }
                DateTime date = value is DateTime d ? d : Convert.ToDateTime(value);
                SetDate(date);
            }
        }

        /// <summary>Setting the text sets the date it names (a blank text empties the editor), as Value does.</summary>
        public override string Text
        {
            get => base.Text;
            set => Value = value;
        }

        /// <summary>The date shown (today's date when the editor is empty).</summary>
        public DateTime DateTime
        {
            get => isNull ? DateTime.Today : base.Value;
            set => SetDate(value);
        }

        private void SetDate(DateTime date)
        {
            if (date < MinDate)
                date = MinDate;
            if (date > MaxDate)
                date = MaxDate;
            bool wasNull = isNull;
            isNull = false;
            setting = true;
            try
            {
                ApplyFormat();
                if (base.Value != date)
                    base.Value = date;
                else if (wasNull)
                    base.OnValueChanged(EventArgs.Empty);
                lastValue = date;
            }
            finally
            {
                setting = false;
            }
        }

        public bool Nullable
        {
            get => nullable;
            set => nullable = value;
        }

        public bool ReadOnly
        {
            get => readOnly;
            set => readOnly = value;
        }

        /// <summary>A .NET date format string ("MM/dd/yyyy", "t" ...) the date is shown with.</summary>
        public string FormatString
        {
            get => formatString;
            set { formatString = value; ApplyFormat(); }
        }

        private void ApplyFormat()
        {
            if (isNull)
            {
                Format = DateTimePickerFormat.Custom;
                CustomFormat = " ";
                return;
            }
            string format = formatString;
            if (string.IsNullOrEmpty(format))
            {
                Format = DateTimePickerFormat.Short;
                return;
            }
            if (format.Length == 1)
                format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0])[0];
            Format = DateTimePickerFormat.Custom;
            CustomFormat = format;
        }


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
            if (isNull && !setting)
            {
                isNull = false;
                ApplyFormat();
            }
            lastValue = base.Value;
            base.OnValueChanged(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!readOnly && nullable && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = null;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            var cancel = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, cancel);
            base.OnDropDown(eventargs);
            AfterDropDown?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            var cancel = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, cancel);
            base.OnEnter(e);
            if (!cancel.Cancel)
                AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool SupportThemes { get; set; }

        public bool FlatMode { get; set; }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        /// <summary>Selects the editor's text (focuses the picker).</summary>
        public void SelectAll()
        {
            Focus();
        }

        private DateTimeEditor editor;

        /// <summary>The embeddable editor a grid column that edits with this control uses.</summary>
        EmbeddableEditorBase IProvidesEmbeddableEditor.Editor => editor ?? (editor = new DateTimeEditor());

        /// <summary>Opens the calendar, as Alt+Down on the focused control does.</summary>
        public void DropDown()
        {
            Focus();
            SendKeys.Send("%{DOWN}");
        }

        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterDropDown;
        public event EventHandler AfterCloseUp;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterExitEditMode;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

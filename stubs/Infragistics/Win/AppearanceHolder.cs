// Stand-in for the Infragistics WinForms controls (not the original library): keeps a control's
// Appearance and tells the control when it is replaced or one of its values changes.
using System;

namespace Infragistics.Win
{
    internal sealed class AppearanceHolder
    {
        private readonly Action changed;
        private Appearance value;

        public AppearanceHolder(Action changed)
        {
            this.changed = changed;
        }

        public bool HasValue => value != null;

        public Appearance Value
        {
            get
            {
                if (value == null)
                {
                    value = new Appearance();
                    value.Changed += OnChanged;
                }
                return value;
            }
            set
            {
                if (ReferenceEquals(this.value, value))
                    return;
                if (this.value != null)
                    this.value.Changed -= OnChanged;
                this.value = value;
                if (value != null)
                    value.Changed += OnChanged;
                changed?.Invoke();
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            changed?.Invoke();
        }
    }
}

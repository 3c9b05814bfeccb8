// Stand-in for the Infragistics WinForms controls (not the original library): UltraCheckEditor, a
// WinForms CheckBox with an Infragistics Appearance (and checked / hot-tracking appearances).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private readonly AppearanceHolder checkedAppearance;
        private readonly AppearanceHolder hotTrackingAppearance;
        private EditCheckStyle style;
        private CheckState reportedState;

        public UltraCheckEditor()
        {
            appearance = new AppearanceHolder(ApplyLook);
            checkedAppearance = new AppearanceHolder(ApplyLook);
            hotTrackingAppearance = new AppearanceHolder(ApplyLook);
        }

        public new Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>The look while the box is checked.</summary>
        public Appearance CheckedAppearance
        {
            get => checkedAppearance.Value;
            set => checkedAppearance.Value = value;
        }

        /// <summary>The look while the mouse is over the box (kept; the check box draws its own hot state).</summary>
        public Appearance HotTrackingAppearance
        {
            get => hotTrackingAppearance.Value;
            set => hotTrackingAppearance.Value = value;
        }

        public EditCheckStyle Style
        {
            get => style;
            set => style = value;
        }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public event CheckEditor.AfterCheckStateChangedHandler AfterCheckStateChanged;

        /// <summary>Raised when Checked changes.</summary>
        public event EventHandler CheckedValueChanged;

        private void ApplyLook()
        {
            if (appearance.HasValue)
                EditorLook.Apply(this, appearance.Value);
            if (Checked && checkedAppearance.HasValue)
                EditorLook.Apply(this, checkedAppearance.Value);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            RaiseIfChanged();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            RaiseIfChanged();
        }

        /// <summary>Raises AfterCheckStateChanged once per change (WinForms and Mono report a change through different hooks).</summary>
        private void RaiseIfChanged()
        {
            if (CheckState == reportedState)
                return;
            reportedState = CheckState;
            ApplyLook();
            AfterCheckStateChanged?.Invoke(this, EventArgs.Empty);
            CheckedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

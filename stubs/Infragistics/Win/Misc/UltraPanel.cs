// Stand-in for the Infragistics WinForms controls (not the original library): UltraPanel, a WinForms
// Panel whose child controls sit in its ClientArea.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.Misc
{
    public partial class UltraPanel : Panel, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private readonly Panel clientArea = new Panel { Dock = DockStyle.Fill };
        private UIElementBorderStyle borderStyle;

        public UltraPanel()
        {
            appearance = new AppearanceHolder(ApplyAppearance);
            clientArea.DoubleClick += (s, e) => DoubleClickClient?.Invoke(this, e);
            clientArea.Paint += (s, e) =>
            {
                if (appearance.HasValue)
                    AppearancePainter.PaintBackground(e.Graphics, clientArea.ClientRectangle, appearance.Value, Enabled);
            };
            Controls.Add(clientArea);
        }

        /// <summary>Controls added to the panel itself go into its client area.</summary>
        protected override ControlCollection CreateControlsInstance()
        {
            return new ClientAreaRedirect(this);
        }

        /// <summary>The panel that holds the child controls.</summary>
        public Panel ClientArea => clientArea;

        /// <summary>
        /// The client area takes the panel's size at once, not only at the panel's next layout: the designer sizes
        /// the panel after adding the area's children, and Mono measures the right and bottom anchors of the area's
        /// children when the area's layout resumes (so a right-anchored label of a 200-wide area would stretch).
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (clientArea.Dock == DockStyle.Fill)
                clientArea.Size = DisplayRectangle.Size;
            base.OnSizeChanged(e);
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = UltraLabel.ToBorderStyle(value);
            }
        }

        /// <summary>An auto-sized panel grows to hold its client area's controls (the area, filling it, sizes with them).</summary>
        public override bool AutoSize
        {
            get => base.AutoSize;
            set => base.AutoSize = clientArea.AutoSize = value;
        }

        public override bool AutoScroll
        {
            get => clientArea.AutoScroll;
            set => clientArea.AutoScroll = value;
        }

        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();

        public bool UseAppStyling { get; set; } = true;

        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public string StyleSetName { get; set; }

        /// <summary>Raised when the client area is double-clicked.</summary>
        public event EventHandler DoubleClickClient;

        /// <summary>The designer brackets its settings with these; the panel needs nothing done.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout(true);
        }

        private void ApplyAppearance()
        {
            Appearance a = appearance.Value;
            a.ApplyTo(this);
            Invalidate(true);
        }

        private sealed class ClientAreaRedirect : ControlCollection
        {
            private readonly UltraPanel panel;

            public ClientAreaRedirect(UltraPanel panel) : base(panel)
            {
                this.panel = panel;
            }

            public override void Add(Control value)
            {
                if (panel.clientArea == null || value == panel.clientArea)
                    base.Add(value);
                else
                    panel.clientArea.Controls.Add(value);
            }
        }
    }
}

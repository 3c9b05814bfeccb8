// Stand-in for the Infragistics WinForms controls (not the original library): UltraGroupBox and
// UltraExpandableGroupBox, shown by a WinForms GroupBox; the expandable one folds to its header
// when its header is clicked or Expanded is set to false (a header down the side folds it sideways).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private readonly AppearanceHolder headerAppearance;

        public UltraGroupBox()
        {
            appearance = new AppearanceHolder(() => ApplyAppearance(appearance.Value));
            headerAppearance = new AppearanceHolder(() => Invalidate());
        }

        /// <summary>The designer brackets its settings with these; the box needs nothing done.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public Appearance HeaderAppearance
        {
            get => headerAppearance.Value;
            set => headerAppearance.Value = value;
        }

        public GroupBoxBorderStyle BorderStyle { get; set; }

        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }

        public UIElementBorderStyle HeaderBorderStyle { get; set; }

        public GroupBoxViewStyle ViewStyle { get; set; }

        public bool SupportThemes { get; set; } = true;

        public bool UseAppStyling { get; set; } = true;

        public DefaultableBoolean UseOsThemes { get; set; }

        public Color BackColorInternal
        {
            get => BackColor;
            set => BackColor = value;
        }

        /// <summary>The header height: the room the caption takes at the top.</summary>
        internal int HeaderHeight => Font.Height + 6;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (appearance.HasValue)
                AppearancePainter.PaintBackground(e.Graphics, ClientRectangle, appearance.Value, Enabled);
        }

        private void ApplyAppearance(Appearance a)
        {
            a.ApplyTo(this);
            Invalidate();
        }
    }

    public partial class UltraExpandableGroupBox : UltraGroupBox
    {
        private bool expanded = true;
        private Size expandedSize;

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value)
                    return;
                var args = new CancelEventArgs();
                ExpandedStateChanging?.Invoke(this, args);
                if (args.Cancel)
                    return;
                if (!value)
                    expandedSize = Size;
                expanded = value;
                foreach (Control child in Controls)
                    child.Visible = value;
                if (value)
                {
                    if (!expandedSize.IsEmpty)
                        Size = expandedSize;
                }
                else if (VerticalHeader)
                {
                    Width = HeaderHeight + 2;
                }
                else
                {
                    Height = HeaderHeight;
                }
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The size the group box takes when expanded.</summary>
        public Size ExpandedSize
        {
            get => expanded ? Size : expandedSize;
            set
            {
                expandedSize = value;
                if (expanded)
                    Size = value;
            }
        }

        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }

        public Image ExpansionIndicatorCollapsed { get; set; }

        public Image ExpansionIndicatorExpanded { get; set; }

        public GroupBoxHeaderClickAction HeaderClickAction { get; set; }

        public GroupBoxHeaderPosition HeaderPosition { get; set; }

        public GroupBoxVerticalTextOrientation VerticalTextOrientation { get; set; }

        public bool ShowFocus { get; set; } = true;

        public event EventHandler ExpandedStateChanged;

        public event CancelEventHandler ExpandedStateChanging;

        /// <summary>A header down the side (its panel starts past it, as the designers lay it), the caption turned.</summary>
        private bool VerticalHeader => HeaderPosition == GroupBoxHeaderPosition.RightBottom;

        public override Rectangle DisplayRectangle => VerticalHeader
            ? new Rectangle(HeaderHeight, 2, Math.Max(0, Width - HeaderHeight - 2), Math.Max(0, Height - 4))
            : base.DisplayRectangle;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!VerticalHeader)
            {
                base.OnPaint(e);
                return;
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var state = e.Graphics.Save();
            e.Graphics.TranslateTransform(0, Height);
            e.Graphics.RotateTransform(-90);
            using (var format = new StringFormat { HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, new PointF(6, 3), format);
            e.Graphics.Restore(state);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (HeaderClickAction != GroupBoxHeaderClickAction.None && (VerticalHeader ? e.X < HeaderHeight : e.Y < HeaderHeight))
                Expanded = !Expanded;
        }
    }

    /// <summary>The panel inside an expandable group box that holds its child controls.</summary>
    public partial class UltraExpandableGroupBoxPanel : Panel
    {
    }
}

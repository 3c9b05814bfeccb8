// Stand-in for the Infragistics WinForms controls (not the original library): UltraButton and
// UltraDropDownButton, shown by a WinForms Button with their Appearance applied.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Base of the Misc buttons.</summary>
    public abstract partial class UltraButtonBase : Button
    {
        private readonly AppearanceHolder appearance;
        private UIElementButtonStyle buttonStyle;
        private bool acceptsFocus = true;

        protected UltraButtonBase()
        {
            appearance = new AppearanceHolder(ApplyAppearance);
            // Mono draws an overlaid text only inside a 4-pixel inset, which leaves no line for it on
            // a button 21 pixels high or less; laid out above no image it shows, centred.
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UIElementButtonStyle ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                FlatStyle = value == UIElementButtonStyle.Flat || value == UIElementButtonStyle.FlatBorderless
                    ? FlatStyle.Flat : FlatStyle.Standard;
                if (value == UIElementButtonStyle.FlatBorderless)
                    FlatAppearance.BorderSize = 0;
            }
        }

        /// <summary>False keeps the button from taking the focus when clicked or tabbed to.</summary>
        public bool AcceptsFocus
        {
            get => acceptsFocus;
            set
            {
                acceptsFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        public bool ShowFocusRect { get; set; } = true;

        public bool AutoRepeat { get; set; }

        public Size ImageSize { get; set; }

        public bool UseAppStyling { get; set; } = true;

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool SupportThemes { get; set; } = true;

        public DefaultableBoolean UseFlatMode { get; set; }

        public DefaultableBoolean UseHotTracking { get; set; }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        /// <summary>The space around the content, as a width (left and right) and height (top and bottom).</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height);
        }

        /// <summary>The colour drawn transparent in the button's images.</summary>
        public Color ImageTransparentColor { get; set; }

        public string StyleSetName { get; set; }

        public Color BackColorInternal
        {
            get => BackColor;
            set => BackColor = value;
        }

        protected override bool ShowFocusCues => ShowFocusRect && base.ShowFocusCues;

        private bool hideText;

        public override string Text
        {
            get => hideText ? string.Empty : base.Text;
            set => base.Text = value;
        }

        /// <summary>A disabled button's text is drawn greyed (the appearance's ForeColorDisabled, else GrayText), as the real
        /// control does; Mono would draw it in shades of the back colour (blue on a bluish white).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            hideText = !Enabled;
            base.OnPaint(e);
            hideText = false;
            if (Enabled)
                return;
            int a = (int)TextAlign;
            TextFormatFlags flags = ((a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : 0) |
                (a >= 0x100 ? TextFormatFlags.Bottom : a >= 0x10 ? TextFormatFlags.VerticalCenter : 0) | TextFormatFlags.WordBreak;
            Color color = Appearance.ForeColorDisabled.IsEmpty ? SystemColors.GrayText : Appearance.ForeColorDisabled;
            TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(ClientRectangle, -4 - Padding.Width, -4 - Padding.Height), color, flags);
        }

        private void ApplyAppearance()
        {
            Appearance a = appearance.Value;
            a.ApplyTo(this);
            if (!a.BackColor.IsEmpty)
                UseVisualStyleBackColor = false;
            TextAlign = a.GetTextAlign(TextAlign);
            Image image = a.GetImage(ImageList);
            if (image != null || a.Image == null)
                Image = image;
            TextImageRelation = Image == null ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            ImageAlign = a.GetImageAlign(ImageAlign);
            Invalidate();
        }
    }

    public partial class UltraButton : UltraButtonBase
    {
    }

    /// <summary>A button that opens a popup (a toolbars manager's popup menu named by PopupItemKey).</summary>
    public partial class UltraDropDownButton : UltraButtonBase
    {
        public string PopupItemKey { get; set; }

        public IPopupItemProvider PopupItemProvider { get; set; }

        /// <summary>A click opens the popup below the button.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (PopupItemProvider != null && !string.IsNullOrEmpty(PopupItemKey))
                PopupItemProvider.ShowPopup(PopupItemKey, this, PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>Base of Infragistics controls drawn by the stand-in.</summary>
    public partial class ControlBase : Control
    {
    }
}

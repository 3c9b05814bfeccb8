// Stand-in for the Infragistics WinForms controls (not the original library): UltraPictureBox, a
// WinForms PictureBox whose Image may be any object holding an image, with a default image and scaling.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraPictureBox : PictureBox, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private object image;
        private Image defaultImage;
        private ScaleImage scaleImage;
        private Color imageTransparentColor = Color.Empty;
        private UIElementBorderStyle borderStyle;

        public UltraPictureBox()
        {
            appearance = new AppearanceHolder(() => { EditorLook.Apply(this, appearance.Value); ShowImage(); });
        }

        /// <summary>The image: an Image (or a value that is one); DefaultImage shows when it is null.</summary>
        public new object Image
        {
            get => image;
            set { image = value; ShowImage(); }
        }

        public Image DefaultImage
        {
            get => defaultImage;
            set { defaultImage = value; ShowImage(); }
        }

        public ScaleImage ScaleImage
        {
            get => scaleImage;
            set { scaleImage = value; ShowImage(); }
        }

        /// <summary>The colour drawn transparent in the image.</summary>
        public Color ImageTransparentColor
        {
            get => imageTransparentColor;
            set { imageTransparentColor = value; ShowImage(); }
        }

        public Color BorderShadowColor { get; set; }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public bool UseAppStyling { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        private void ShowImage()
        {
            Image shown = image as Image ?? (appearance.HasValue ? appearance.Value.GetImage(null) : null) ?? defaultImage;
            if (shown != null && !imageTransparentColor.IsEmpty && shown is Bitmap bitmap)
            {
                var copy = new Bitmap(bitmap);
                copy.MakeTransparent(imageTransparentColor);
                shown = copy;
            }
            base.Image = shown;
            UpdateSizeMode();
        }

        /// <summary>Always: fit the image to the box; Never: show it at its size, centred; default: shrink only when too big.</summary>
        private void UpdateSizeMode()
        {
            Image shown = base.Image;
            bool fits = shown == null || (shown.Width <= ClientSize.Width && shown.Height <= ClientSize.Height);
            if (scaleImage == ScaleImage.Always || (scaleImage == ScaleImage.Default && !fits))
                SizeMode = PictureBoxSizeMode.Zoom;
            else
                SizeMode = PictureBoxSizeMode.CenterImage;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateSizeMode();
        }
    }
}

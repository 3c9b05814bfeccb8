using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// A picture that acts as a button: it shows NormalImage, HoverImage while the mouse is over
    /// it and DownImage while it is pressed, writes its Text over the picture, and sets its form's
    /// DialogResult when clicked.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// True while the left mouse button is held down on the control; derived buttons move
        /// their drawing by a pixel then.
        /// </summary>
        protected bool _isdown;
        protected bool _ishover;

        private Image _normalImage;
        private Image _hoverImage;
        private Image _downImage;
        private DialogResult _dialogResult = DialogResult.None;
        private bool _isDefault;

        public ImageButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image NormalImage
        {
            get { return _normalImage; }
            set
            {
                _normalImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Shown while the mouse is over the button; NormalImage when not set.
        /// </summary>
        public Image HoverImage
        {
            get { return _hoverImage; }
            set
            {
                _hoverImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Shown while the button is pressed; HoverImage, then NormalImage when not set.
        /// </summary>
        public Image DownImage
        {
            get { return _downImage; }
            set
            {
                _downImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// The caption written over the picture.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                Invalidate();
            }
        }

        #region IButtonControl
        public DialogResult DialogResult
        {
            get { return _dialogResult; }
            set { _dialogResult = value; }
        }

        /// <summary>
        /// Whether the form made this its default (accept) button.
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
        }

        public void NotifyDefault(bool value)
        {
            _isDefault = value;
        }

        public void PerformClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }
        #endregion

        private void UpdateImage()
        {
            Image image = _normalImage;
            if (_isdown)
                image = _downImage ?? _hoverImage ?? _normalImage;
            else if (_ishover)
                image = _hoverImage ?? _normalImage;

            if (!ReferenceEquals(Image, image))
                Image = image;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _ishover = true;
            UpdateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _ishover = false;
            _isdown = false;
            UpdateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isdown = true;
                UpdateImage();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isdown = false;
                UpdateImage();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A click with a DialogResult other than None closes a modal form with that result.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_dialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null)
                    form.DialogResult = _dialogResult;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (string.IsNullOrEmpty(Text))
                return;

            Rectangle bounds = ClientRectangle;
            if (_isdown)
                bounds.Offset(1, 1);
            TextRenderer.DrawText(pe.Graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

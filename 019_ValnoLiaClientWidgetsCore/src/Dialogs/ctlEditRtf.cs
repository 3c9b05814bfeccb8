/*
 * A rich-text editor control: a toolbar of formatting buttons over a RichTextBox. Callers load and
 * read content as RTF or plain text through the Get/Set methods. Each button handler acts on the
 * box's current selection or caret position, except the background button, which recolours the
 * whole box. Image insertion goes through the system clipboard and a paste.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    public partial class ctlEditRtf : UserControl
    {
        public ctlEditRtf()
        {
            // The designer creates the buttons with fixed English captions, so the localized
            // captions can only be assigned after this call.
            InitializeComponent();

            this.mnLeft.Text = Messages.mnLeft;
            this.mnCenter.Text = Messages.mnCenter;
            this.mnRight.Text = Messages.mnRight;
            this.mnJustify.Text = Messages.mnJustify;
            this.mnBold.Text = Messages.mnBold;
            this.mnItalic.Text = Messages.mnItalic;
            this.mnUnderline.Text = Messages.mnUnderline;
            this.mnColor.Text = Messages.mnColor;
            this.mnFont.Text = Messages.mnFont;
            this.mnBGrnd.Text = Messages.mnBGrnd;
            this.mnImage.Text = Messages.mnImage;
        }

        /// <summary>
        /// Returns the full RTF markup, formatting included, which SetRtf can load again.
        /// </summary>
        public string GetRtf()
        {
            return rtf.Rtf;
        }

        /// <summary>
        /// Returns the plain text only; fonts, colours, alignment and images are dropped.
        /// </summary>
        public string GetText()
        {
            return rtf.Text;
        }

        /// <summary>
        /// Replaces the content with unformatted text, so any earlier formatting is lost.
        /// </summary>
        public void SetText(string text)
        {
            rtf.Text = text;
        }

        /// <summary>
        /// RichTextBox throws ArgumentException when the string is not valid RTF.
        /// </summary>
        public void SetRtf(string rtfText)
        {
            rtf.Rtf = rtfText;
        }

        /// <summary>
        /// This is the background of the whole box, not the highlight behind selected text;
        /// mnBGrnd_Click changes the same value.
        /// </summary>
        public System.Drawing.Color GetBackColor()
        {
            return rtf.BackColor;
        }

        public void SetBackColor(System.Drawing.Color value)
        {
            rtf.BackColor = value;
        }

        private void mnLeft_Click(object sender, EventArgs e)
        {
            // Alignment applies to every paragraph the selection touches, or to the caret's
            // paragraph when nothing is selected.
            rtf.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void mnCenter_Click(object sender, EventArgs e)
        {
            rtf.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void mnRight_Click(object sender, EventArgs e)
        {
            rtf.SelectionAlignment = HorizontalAlignment.Right;
        }

        private void mnBold_Click(object sender, EventArgs e)
        {
            // SelectionFont is null when the selection mixes fonts, so the button then does
            // nothing.
            if (rtf.SelectionFont == null)
                return;
            // XOR flips only the bold bit and keeps the other styles: Bold|Italic becomes Italic,
            // and Regular becomes Bold.
            rtf.SelectionFont = new System.Drawing.Font(rtf.SelectionFont, rtf.SelectionFont.Style ^ System.Drawing.FontStyle.Bold);
        }

        private void mnItalic_Click(object sender, EventArgs e)
        {
            if (rtf.SelectionFont == null)
                return;
            rtf.SelectionFont = new System.Drawing.Font(rtf.SelectionFont, rtf.SelectionFont.Style ^ System.Drawing.FontStyle.Italic);
        }

        private void mnUnderline_Click(object sender, EventArgs e)
        {
            if (rtf.SelectionFont == null)
                return;
            rtf.SelectionFont = new System.Drawing.Font(rtf.SelectionFont, rtf.SelectionFont.Style ^ System.Drawing.FontStyle.Underline);
        }

        private void mnImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // The picture goes in through the clipboard, so this replaces whatever the user
                // had copied. A file that is not a valid image makes the Bitmap constructor throw.
                // The file's bitmap is released at once so the file stays unlocked; the clipboard
                // gets a copy of its own, which it keeps until the clipboard is replaced.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(openFileDialog1.FileName))
                {
                    Clipboard.SetDataObject(new System.Drawing.Bitmap(bitmap), true);
                }
                
                // The clipboard now holds a bitmap, so the paste asks for the Bitmap format.
                DataFormats.Format format = DataFormats.GetFormat(DataFormats.Bitmap);

                if (rtf.CanPaste(format))
                {
                    rtf.Paste(format);
                }
                else
                {
                    // The clipboard content could not be pasted as a bitmap, so the user gets a
                    // message and the text is left unchanged.
                    MessageBox.Show(Messages.WRTF_FormatWrong);
                }
            }
        }

        private void mnColor_Click(object sender, EventArgs e)
        {
            // Preloading the current selection colour makes the dialog open on it.
            colorDialog1.Color = rtf.SelectionColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                rtf.SelectionColor = colorDialog1.Color;
            }
        }

        private void mnFont_Click(object sender, EventArgs e)
        {
            // Preloading the selection's font makes the dialog open on it.
            fontDialog1.Font = rtf.SelectionFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                rtf.SelectionFont = fontDialog1.Font;
            }
        }

        private void mnBGrnd_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = rtf.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Recolours the whole box rather than the selection.
                rtf.BackColor = colorDialog1.Color;
            }
        }
    }
}

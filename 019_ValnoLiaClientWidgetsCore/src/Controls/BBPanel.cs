/*
 * Draws a message-board entry on a panel: a wrapped, upper-cased title, the wrapped content and a
 * gray author-and-date line, all painted directly in OnPaint. The text is laid out by
 * RecalculateTextRectangle, which caches a title and content rectangle that DrawPanel and Autosize
 * both read. Every resize runs Autosize, which re-measures the text, places the delete link below
 * it, and grows or shrinks the panel to fit. The designer labels stay hidden and only lend their
 * fonts; the delete link raises DeleteClick.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ValnoLia.Client.Widgets.Core.Resources;

#endregion

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class BBPanel : Infragistics.Win.Misc.UltraPanel
    {
        /// <summary>
        /// Left and right margin; the text width used for layout is Width - 30, that is, this
        /// margin on both sides.
        /// </summary>
        private const int sideSpacing = 15;
        private const int topSpacing = 5;
        private const int titleHeight = 23;
        /// <summary>
        /// Height reserved for the author line when Autosize computes the panel height.
        /// </summary>
        private const int autorHeight = 14;

        private string title = "";
        private string content = String.Empty;
        private string author = "";
        private DateTime created = DateTime.Now;
        /// <summary>
        /// Cached author line text, rebuilt by both the Author and Created setters so it matches
        /// whichever was set last.
        /// </summary>
        private String authorDT = "";
        /// <summary>
        /// Cached layout rectangles; a content width of 0 means they have not been computed yet.
        /// </summary>
        Rectangle contentRect;
        Rectangle titleRect;
        private Boolean deleteVisible = true;

        internal BBMessage message; 
       
        public WidgetEventHandler DeleteClick;

        Brush blkBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Same gray as the author and date label colors set in the message constructor.
        /// </summary>
        Brush grayBrush = new SolidBrush(Color.FromArgb(66, 66, 66));

        public BBPanel()
        {
            InitializeComponent();

            Appearance.BackColor = Color.Transparent;
            lbTitle.Appearance.BackColor = Color.Transparent;
            lbAuthor.Appearance.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Copies the message fields through the property setters, so the title is upper-cased and
        /// the author line is built here.
        /// </summary>
        public BBPanel(BBMessage message)
        {
            InitializeComponent();

            Appearance.BackColor = Color.Transparent;
            
            lbTitle.Appearance.BackColor = Color.Transparent;
            lbTitle.Appearance.ForeColor = Color.Black;

            lbAuthor.Appearance.BackColor = Color.Transparent;
            lbAuthor.Appearance.ForeColor = Color.FromArgb(66, 66, 66);
            lbAuthor.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            lbDateTime.Appearance.BackColor = Color.Transparent;
            lbDateTime.Appearance.ForeColor = Color.FromArgb(66, 66, 66);
            lbDateTime.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            this.message = message;

            this.Title = message.Title;            
            this.Content = message.Content;
            this.Author = message.UserFullName;
            this.Created = message.Created;

            btDelete.Text = Messages.WBB_Delete;
        }

        /// <summary>
        /// Gets or sets the Message board message's title.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Title
        {
            get { return title; }
            // Stores the title in upper case; a null value throws here.
            set { title = value.ToUpper(); }
        }

        /// <summary>
        /// Gets or sets the Message board message's content.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Gets or sets the Message board author.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Author
        {
            get { return author; }
            // Uses the "g" format, which is the culture's short date plus short time.
            set { author = value; authorDT = author + "  " + created.ToString("g"); }

        }

        /// <summary>
        /// Gets or sets the Message board message's creation time.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime Created
        {
            get { return created; }
            set { created = value; authorDT = author + "  " + created.ToString("g");}
        }

        /// <summary>
        /// Gets or sets the Message board message's deletion button visibitily.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Boolean DeleteVisible
        {
            get { return deleteVisible; }
            // Takes effect only at the next Autosize, which shows or hides the delete link.
            set { deleteVisible = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Re-lays out the text for the new width and sets Height; the resize that causes runs
            // Autosize again, and with the width unchanged it yields the same height.
            Autosize();
        }

        /// <summary>
        /// Draws a label with the default font and color.
        /// </summary>
        public void DrawLabel(Graphics g, string text, int x, int y, out int width, out int height)
        {
            // Reports the measured size of the text through the out parameters before drawing it
            // in black with the control's font.
            var size = g.MeasureString(text, Font).ToSize();
            width = size.Width;
            height = size.Height;

            using (Brush brush = new SolidBrush(Color.Black))
                g.DrawString(text, Font, brush, x, y);
        }

        /// <summary>
        /// Draws a label with the provided font and brush.
        /// </summary>
        public void DrawLabel(Graphics g, string text, int x, int y, Font font, Brush brush)
        {            
            g.DrawString(text, font, brush, x, y);
        }

        private void DrawPanel(Graphics g)
        {
            StringFormat fmt = new StringFormat(StringFormat.GenericDefault);
            fmt.Trimming = StringTrimming.None;

            // Computes the layout on first paint if no resize has done it yet.
            if (contentRect.Width == 0)
            {
                RecalculateTextRectangle(g);
            }

            //title
            g.DrawString(this.Title, this.lbTitle.Font, blkBrush, titleRect, fmt);

            //content
            g.DrawString(content, this.Font, blkBrush, contentRect, fmt);

            //author
            var textY = contentRect.Top + contentRect.Height + 10;

            // Placed 10 pixels below the bottom of the content rectangle, matching the gap
            // Autosize reserves.
            g.DrawString(authorDT, this.lbAuthor.Font, grayBrush, sideSpacing, textY);
            fmt.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var g = pe.Graphics;
            DrawPanel(g);
        }

        private void RecalculateTextRectangle(Graphics gr)
        {
            StringFormat fmt = new StringFormat(StringFormat.GenericDefault);
            fmt.Trimming = StringTrimming.None;
            
            // Measures with the width capped at Width - 30 so the title wraps onto extra lines
            // instead of widening.
            var size = gr.MeasureString(this.title, this.lbTitle.Font, (this.Width - 30), fmt).ToSize();
            titleRect = new Rectangle(sideSpacing, topSpacing, size.Width, size.Height);
            // Widens narrow text to the full layout width, so short titles still span the panel.
            if (titleRect.Width < (this.Width - 30))
            {
                titleRect.Width = (this.Width - 30);
            }

            size = gr.MeasureString(this.content, this.Font, (this.Width - 30), fmt).ToSize();
            // Content starts directly below the title's measured height, which grows when the
            // title wraps.
            contentRect = new Rectangle(sideSpacing, topSpacing + titleRect.Height, size.Width, size.Height);

            if (contentRect.Width < (this.Width - 30))
            {
                contentRect.Width = (this.Width - 30);
            }
            fmt.Dispose();
        }

        public void Autosize()
        {
            var gr = this.CreateGraphics();

            RecalculateTextRectangle(gr);
            gr.Dispose();

            // Example: content top 24 and height 40 gives 24 + 40 + 10 + 14 + 5 = 93; a visible
            // 14-pixel delete link brings it to 107, and the panel becomes 117 high.
            var height = contentRect.Top + contentRect.Height + 10 + autorHeight +  topSpacing;

            if (deleteVisible)
            {
                this.btDelete.Location = new Point(sideSpacing, height);
                this.btDelete.Visible = true;
                height += this.btDelete.Height;
            }
            else
            {
                this.btDelete.Visible = false;
            }
            this.Height = height + 10;

            Invalidate();
        }
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (DeleteClick != null)
            {
                // Raised with null event arguments; listeners get only the panel as sender.
                DeleteClick(this, null);
            }
        }
    }
}

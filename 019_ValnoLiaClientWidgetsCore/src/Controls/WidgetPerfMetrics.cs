/*
 * Shows one performance indicator at a time: its name, the current user's name, three figures, a
 * target, a percentage bar and an off-target marker, with the names of the previous and next
 * indicators as clickable links. LoadDataFromDescriptor gets the indicator collection from the
 * descriptor's manager, starts at the first indicator, loads it if needed and draws it. The
 * previous and next images and labels move currentKPI through the collection and redraw. Drawing
 * shrinks one bold font, shared by all three figure labels, until every figure fits its label, and
 * disposes each font it replaces except the designer's original.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling;

using ValnoLia.Client.Widgets.Core.Resources;
using ValnoLia.Contract.Widgets;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// Provides PerfMetrics widget implementation.
    /// </summary>
    public class WidgetPerfMetrics : WidgetBase
    {
        #region Private Fields
        /// <summary>
        /// The indicator being drawn; LoadDataFromDescriptor and the previous and next click
        /// handlers set it.
        /// </summary>
        private KPI currentKPI;
        /// <summary>
        /// Collection from the manager; its GetPrevGroup and GetNextGroup supply the neighbours
        /// used for navigation and for the link labels.
        /// </summary>
        private KPICollection kpi;
        /// <summary>
        /// The designer's font for the first figure label (Arial 20 bold). It is the starting size
        /// for shrinking, and SetKPIFont never disposes it.
        /// </summary>
        private Font baseKPIFont;
        /// <summary>
        /// A required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lbUserName; 
        private Infragistics.Win.Misc.UltraLabel lbKPI1Value;
        private Infragistics.Win.Misc.UltraLabel lbKPI2Value;
        private Infragistics.Win.Misc.UltraLabel lbKPI3Value;
        private Infragistics.Win.Misc.UltraLabel lbKPI1;
        private Infragistics.Win.Misc.UltraLabel lbKPI2;
        private Infragistics.Win.Misc.UltraLabel lbKPI3;
        private Infragistics.Win.Misc.UltraGroupBox grpPanel;
        private Infragistics.Win.Misc.UltraLabel lbPercent;
        private Infragistics.Win.Misc.UltraLabel lbTarget;
        private Infragistics.Win.Misc.UltraLabel lbCurrentKPI;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox imgNextKPI;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox imgPrevKPI;
        private Infragistics.Win.Misc.UltraLabel lbNextKPI;
        private Infragistics.Win.Misc.UltraLabel lbPrevKPI;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WidgetPerfMetrics"/> class.
        /// </summary>
        public WidgetPerfMetrics()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Captured right after InitializeComponent, before any shrinking has replaced the
            // label font.
            baseKPIFont = lbKPI1Value.Font;

            this.Size = new System.Drawing.Size(322, 264);

            PanelColor = Color.LightGray;

            // The minimum equals the fixed size, and the resize mode is None, because the bar
            // positions in SetPercentage are fixed pixel offsets.
            this.minWidth = 322;
            this.minHeight = 264;

            this.mResizeMode = WidgetBase.ResizeModeEn.None;

            InitGDICash();

            lbKPI1.Text = Messages.WPM_lbKPI1;
            lbKPI2.Text = Messages.WPM_lbKPI2;
            lbKPI3.Text = Messages.WPM_lbKPI3;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The getter always returns None and the setter discards its value, so callers cannot make
        /// this widget resizable.
        /// </summary>
        public override WidgetBase.ResizeModeEn ResizeMode
        {
            get
            {
                return WidgetBase.ResizeModeEn.None;
            }
            set
            {
            }
        }


        /// <summary>
        /// The getter reads only the first figure label. The setter gives the same Font instance to
        /// all three labels, so that one object is shared and is disposed only after it has been
        /// replaced.
        /// </summary>
        Font KPIFont
        {
            get
            {
                return lbKPI1Value.Font;
            }
            set
            {
                lbKPI1Value.Font = value;
                lbKPI2Value.Font = value;
                lbKPI3Value.Font = value;
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// A value longer than 9 characters keeps its first 9 and gains "...", so "1234567890"
        /// becomes "123456789...". A new tooltip info with no settings is attached to the label on
        /// every call.
        /// </summary>
        private void FormatKPI(Infragistics.Win.Misc.UltraLabel label, string value)
        {
            string s = value;
            if (value.Length > 9)
            {
                s = s.Substring(0, 9) + "...";
            }
            label.Text = s;

            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
            this.ultraToolTipManager1.SetUltraToolTip(label, ultraToolTipInfo1);
        }
        /// <summary>
        /// Returns a Font 
        /// </summary>
        private Font GetFont(Graphics gr, string text, int width, Font startFont, float minSize)
        {
            // NoWrap keeps the measured text on one line, so its width shows whether the text fits
            // horizontally.
            StringFormat trimflag = new StringFormat(StringFormat.GenericDefault);
            trimflag.Trimming = StringTrimming.None;
            trimflag.FormatFlags = StringFormatFlags.NoWrap;

            float fontSize = startFont.Size;
            Font fontToUse = startFont;
            // Tries sizes downward from startFont.Size in 0.25 steps and stops at the first size
            // whose measured width is strictly below width. From 20 with minSize 5 that is at most
            // 61 sizes. If none fits, the font at 5 is returned. If startFont is already smaller
            // than minSize, startFont itself is returned.
            while (fontSize >= minSize)
            {
                // Fonts that were tried and rejected are disposed here. startFont belongs to the
                // caller and is left alone.
                if (fontToUse != startFont)
                {
                    fontToUse.Dispose();
                }
                fontToUse = new Font(startFont.FontFamily, fontSize, FontStyle.Bold);
                Size textSize = gr.MeasureString(text, fontToUse, width, trimflag).ToSize();
                if (textSize.Width < width)
                {
                    break;
                }
                fontSize -= 0.25f;
            }
            trimflag.Dispose();
            return fontToUse;

        }
        /// <summary>
        /// Every GetFont call creates a new Font, so the font it replaces is disposed here. The
        /// labels switch to the new font first, so they never hold a disposed one. The designer
        /// base font and an unchanged font are skipped.
        /// </summary>
        private void SetKPIFont(Font font)
        {
            Font old = this.KPIFont;
            this.KPIFont = font;
            if (old != font && old != baseKPIFont)
            {
                old.Dispose();
            }
        }
        /// <summary>
        /// For example, 1234.56 gives "1235", and a null value gives an empty string.
        /// </summary>
        private string GetKPIAsString(object value)
        {
            // The figures come as decimals, shown rounded to a whole number.
            return string.Format("{0:0}", value);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Any exception raised while drawing is swallowed. Drawing stops at that step, and the
        /// labels after it keep what they showed before.
        /// </summary>
        public void DrawCurrentKPI()
        {
            try
            {
                lbCurrentKPI.Text = currentKPI.Name;
                lbUserName.Text = widgetDescriptor.manager.CurrentUserFullName;


                string sLastNight = GetKPIAsString(currentKPI["YesterdayFact"].Value);
                string sMTD = GetKPIAsString(currentKPI["MTDFact"].Value);
                string sPace = GetKPIAsString(currentKPI["PaceValue"].Value);

                // A temporary Graphics is used only for measuring text and is disposed when
                // measuring ends.
                using (var g = this.CreateGraphics())
                {
                    // Each call starts from the font the previous call chose, so the final font fits
                    // all three values. The first call starts from the original size, so a later
                    // indicator with shorter values gets a larger font again.
                    SetKPIFont(GetFont(g, sLastNight, lbKPI1Value.Width, baseKPIFont, 5f));
                    SetKPIFont(GetFont(g, sMTD, lbKPI2Value.Width, this.KPIFont, 5f));
                    SetKPIFont(GetFont(g, sPace, lbKPI3Value.Width, this.KPIFont, 5f));
                }

                // The font is measured on the full string; truncation is applied only afterwards,
                // when the label text is set.
                FormatKPI(lbKPI1Value, sLastNight);
                FormatKPI(lbKPI2Value, sMTD);
                FormatKPI(lbKPI3Value, sPace);

                // The neighbours' names appear in the link labels, whose clicks run the same
                // handlers as the arrow images.
                lbPrevKPI.Text = kpi.GetPrevGroup(currentKPI).Name;
                lbNextKPI.Text = kpi.GetNextGroup(currentKPI).Name;

                lbTarget.Text = currentKPI["TargetValue"].Value.ToString();
                lbPercent.Text = currentKPI["TargetPercent"].Value.ToString() + "%";
                // Convert.ToInt32 on a decimal rounds half to even, so 76.5 becomes 76 and 77.5
                // becomes 78.
                SetPercentage(Convert.ToInt32(Convert.ToDecimal(currentKPI["TargetPercent"].Value)));

                // The marker is hidden only when IsOnTarget reads "true", ignoring case.
                ultraPictureBox3.Visible = currentKPI["IsOnTarget"].Value.ToString().ToLower() != "true";
            }
            catch (Exception e)
            {
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The bar track is 48 px wide and starts at x 173. The 5 px head (ultraPictureBox1) sits
        /// at 173 + fill, and the remainder strip starts 5 px after it. With 77 the fill is
        /// 77*48/100 = 36, so the head is at 209 and the strip at 214, 12 px wide, ending at 226.
        /// Integer division truncates, so 50 gives 24.
        /// </summary>
        private void SetPercentage(int percent)
        {
            // Exactly 100 hides both pieces, leaving the track's background showing on its own.
            if (percent == 100)
            {
                ultraPictureBox1.Visible = false;
                ultraPictureBox2.Visible = false;
            }
            else
            {
                ultraPictureBox1.Visible = true;
                ultraPictureBox2.Visible = true;
                
                int newWidth = percent * 48 / 100;
                ultraPictureBox1.Left = 173 + newWidth;
                ultraPictureBox2.Left = 178 + newWidth;
                ultraPictureBox2.Width = 48 - newWidth;
            }
        }
        #endregion



        #region WidgetBase Members
        /// <summary>
        /// Loads configuration data from widget descriptor.
        /// </summary>
        public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
        {
            // The base class handles the descriptor first, and the code below reads the manager
            // through widgetDescriptor.
            base.LoadDataFromDescriptor(descriptor);
            // Only the first indicator is loaded here, and only when it is not loaded yet or was
            // loaded for a different store. Stepping to another indicator loads it the same way
            // before drawing it.
            kpi = widgetDescriptor.manager.GetKPIs();
            currentKPI = kpi[0];

            // An indicator is reloaded when it has never been loaded or when the manager's current
            // store differs from the store it was loaded for.
            if ((!currentKPI.IsLoaded) || (this.widgetDescriptor.manager.CurrentStoreId != currentKPI.Storeid))
            {
                this.widgetDescriptor.manager.LoadKPI(currentKPI);
            }
            DrawCurrentKPI();
        }
        /// <summary>
        /// Saves positionable widget setup.
        /// </summary>
        public override void SavePositionToDescriptor(WidgetDescriptor descriptor)
        {
            // A null descriptor or one of another type raises ArgumentException before the base
            // class saves anything.
            WidgetPerfMetricsDescriptor descr = descriptor as WidgetPerfMetricsDescriptor;

            if (descr == null)
            {
                throw new System.ArgumentException("Invalid type or null parameter, Expected WidgetRtfDescriptor.", "descriptor");
            }
            base.SavePositionToDescriptor(descr);
        }
        /// <summary>
        /// Loads positionable widget setup.
        /// </summary>
        public override void LoadPositionFromDescriptor(WidgetDescriptor descriptor)
        {
            // The field is assigned before the type check, so it is replaced even when the
            // descriptor is then rejected.
            widgetDescriptor = descriptor;

            WidgetPerfMetricsDescriptor descr = descriptor as WidgetPerfMetricsDescriptor;

            if (descr == null)
            {
                throw new System.ArgumentException("Invalid type or null parameter, Expected WidgetRtfDescriptor.", "descriptor");
            }
            base.LoadPositionFromDescriptor(descr);
        }
        /// <summary>
        /// Covers each control added directly to the widget, plus the indicator name inside the
        /// group panel.
        /// </summary>
        private void SetControlsVisible(bool value)
        {
            lbUserName.Visible = value;
            lbPrevKPI.Visible = value;
            lbCurrentKPI.Visible = value;
            lbNextKPI.Visible = value;
            grpPanel.Visible = value;
            imgNextKPI.Visible = value;
            imgPrevKPI.Visible = value;
        }

        /// <summary>
        /// The content is hidden while the widget is being dragged and shown again in OnEndMove.
        /// </summary>
        public override void OnStartMove()
        {
            base.OnStartMove();
            SetControlsVisible(false);
        }

        public override void OnEndMove()
        {
            base.OnEndMove();
            SetControlsVisible(true);
        }
        #endregion

        private void WidgetPerfMetrics_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Steps to the previous indicator and redraws it; nothing is loaded first. The
        /// previous-name label is wired to this handler too.
        /// </summary>
        private void imgPrevKPI_Click(object sender, EventArgs e)
        {
            currentKPI = kpi.GetPrevGroup(currentKPI);
            DrawCurrentKPI();
        }

        /// <summary>
        /// Steps to the next indicator and redraws it. The next-name label is wired to this handler
        /// too.
        /// </summary>
        private void imgNextKPI_Click(object sender, EventArgs e)
        {
            currentKPI = kpi.GetNextGroup(currentKPI);
            DrawCurrentKPI();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip manager, so disposing it disposes that manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetPerfMetrics));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lbPrevKPI = new Infragistics.Win.Misc.UltraLabel();
            this.lbNextKPI = new Infragistics.Win.Misc.UltraLabel();
            this.imgPrevKPI = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.imgNextKPI = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.grpPanel = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbCurrentKPI = new Infragistics.Win.Misc.UltraLabel();
            this.lbPercent = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbTarget = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI1Value = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI2Value = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI3Value = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbKPI2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpPanel)).BeginInit();
            this.grpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPrevKPI
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.SizeInPoints = 9F;
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            appearance12.TextHAlignAsString = "Right";
            this.lbPrevKPI.Appearance = appearance12;
            this.lbPrevKPI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPrevKPI.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPrevKPI.Location = new System.Drawing.Point(23, 58);
            this.lbPrevKPI.Name = "lbPrevKPI";
            this.lbPrevKPI.Size = new System.Drawing.Size(266, 18);
            this.lbPrevKPI.TabIndex = 13;
            this.lbPrevKPI.Text = "Total Activations";
            this.lbPrevKPI.Click += new System.EventHandler(this.imgPrevKPI_Click);
            // 
            // lbNextKPI
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.FontData.BoldAsString = "True";
            appearance11.FontData.SizeInPoints = 9F;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            appearance11.TextHAlignAsString = "Right";
            this.lbNextKPI.Appearance = appearance11;
            this.lbNextKPI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNextKPI.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbNextKPI.Location = new System.Drawing.Point(23, 209);
            this.lbNextKPI.Name = "lbNextKPI";
            this.lbNextKPI.Size = new System.Drawing.Size(266, 23);
            this.lbNextKPI.TabIndex = 12;
            this.lbNextKPI.Text = "Accessories";
            this.lbNextKPI.Click += new System.EventHandler(this.imgNextKPI_Click);
            // 
            // imgPrevKPI
            // 
            this.imgPrevKPI.BackColor = System.Drawing.Color.Transparent;
            this.imgPrevKPI.BorderShadowColor = System.Drawing.Color.Empty;
            this.imgPrevKPI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgPrevKPI.Image = ((object)(resources.GetObject("imgPrevKPI.Image")));
            this.imgPrevKPI.Location = new System.Drawing.Point(300, 58);
            this.imgPrevKPI.Name = "imgPrevKPI";
            this.imgPrevKPI.Size = new System.Drawing.Size(12, 11);
            this.imgPrevKPI.TabIndex = 11;
            this.imgPrevKPI.Click += new System.EventHandler(this.imgPrevKPI_Click);
            // 
            // imgNextKPI
            // 
            this.imgNextKPI.BackColor = System.Drawing.Color.Transparent;
            this.imgNextKPI.BorderShadowColor = System.Drawing.Color.Empty;
            this.imgNextKPI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgNextKPI.Image = ((object)(resources.GetObject("imgNextKPI.Image")));
            this.imgNextKPI.Location = new System.Drawing.Point(300, 214);
            this.imgNextKPI.Name = "imgNextKPI";
            this.imgNextKPI.Size = new System.Drawing.Size(12, 10);
            this.imgNextKPI.TabIndex = 10;
            this.imgNextKPI.Click += new System.EventHandler(this.imgNextKPI_Click);
            // 
            // grpPanel
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
            this.grpPanel.Appearance = appearance4;
            this.grpPanel.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftLight;
            this.grpPanel.Controls.Add(this.ultraPictureBox3);
            this.grpPanel.Controls.Add(this.ultraPictureBox2);
            this.grpPanel.Controls.Add(this.ultraPictureBox1);
            this.grpPanel.Controls.Add(this.lbCurrentKPI);
            this.grpPanel.Controls.Add(this.lbPercent);
            this.grpPanel.Controls.Add(this.lbKPI1);
            this.grpPanel.Controls.Add(this.lbTarget);
            this.grpPanel.Controls.Add(this.lbKPI1Value);
            this.grpPanel.Controls.Add(this.lbKPI2Value);
            this.grpPanel.Controls.Add(this.lbKPI3Value);
            this.grpPanel.Controls.Add(this.lbKPI3);
            this.grpPanel.Controls.Add(this.lbKPI2);
            this.grpPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPanel.Location = new System.Drawing.Point(11, 68);
            this.grpPanel.Name = "grpPanel";
            this.grpPanel.Size = new System.Drawing.Size(305, 149);
            this.grpPanel.TabIndex = 9;
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Image = ((object)(resources.GetObject("ultraPictureBox3.Image")));
            this.ultraPictureBox3.Location = new System.Drawing.Point(262, 72);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.Size = new System.Drawing.Size(10, 10);
            this.ultraPictureBox3.TabIndex = 14;
            this.ultraPictureBox3.UseAppStyling = false;
            this.ultraPictureBox3.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraPictureBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraPictureBox2
            // 
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraPictureBox2.Appearance = appearance14;
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Location = new System.Drawing.Point(226, 106);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox2.Size = new System.Drawing.Size(1, 14);
            this.ultraPictureBox2.TabIndex = 13;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(173, 106);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBox1.Size = new System.Drawing.Size(5, 14);
            this.ultraPictureBox1.TabIndex = 12;
            // 
            // lbCurrentKPI
            // 
            this.lbCurrentKPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.FontData.BoldAsString = "True";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Bottom";
            this.lbCurrentKPI.Appearance = appearance9;
            this.lbCurrentKPI.Location = new System.Drawing.Point(22, 21);
            this.lbCurrentKPI.Name = "lbCurrentKPI";
            this.lbCurrentKPI.Size = new System.Drawing.Size(240, 17);
            this.lbCurrentKPI.TabIndex = 11;
            this.lbCurrentKPI.Text = "Upgrades";
            // 
            // lbPercent
            // 
            appearance6.ForeColor = System.Drawing.Color.White;
            this.lbPercent.Appearance = appearance6;
            this.lbPercent.Location = new System.Drawing.Point(224, 105);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(31, 15);
            this.lbPercent.TabIndex = 10;
            this.lbPercent.Text = "77%";
            // 
            // lbKPI1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = "True";
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Bottom";
            this.lbKPI1.Appearance = appearance5;
            this.lbKPI1.Location = new System.Drawing.Point(21, 40);
            this.lbKPI1.Name = "lbKPI1";
            this.lbKPI1.Size = new System.Drawing.Size(85, 16);
            this.lbKPI1.TabIndex = 6;
            this.lbKPI1.Text = "Yesterday";
            // 
            // lbTarget
            // 
            this.lbTarget.Location = new System.Drawing.Point(73, 106);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(31, 15);
            this.lbTarget.TabIndex = 9;
            this.lbTarget.Text = "55";
            // 
            // lbKPI1Value
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.lbKPI1Value.Appearance = appearance3;
            this.lbKPI1Value.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbKPI1Value.Location = new System.Drawing.Point(22, 58);
            this.lbKPI1Value.Name = "lbKPI1Value";
            this.lbKPI1Value.Size = new System.Drawing.Size(78, 41);
            this.lbKPI1Value.TabIndex = 0;
            this.lbKPI1Value.Text = "0";
            // 
            // lbKPI2Value
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.lbKPI2Value.Appearance = appearance7;
            this.lbKPI2Value.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbKPI2Value.Location = new System.Drawing.Point(105, 58);
            this.lbKPI2Value.Name = "lbKPI2Value";
            this.lbKPI2Value.Size = new System.Drawing.Size(78, 41);
            this.lbKPI2Value.TabIndex = 1;
            this.lbKPI2Value.Text = "0";
            // 
            // lbKPI3Value
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            this.lbKPI3Value.Appearance = appearance8;
            this.lbKPI3Value.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbKPI3Value.Location = new System.Drawing.Point(184, 58);
            this.lbKPI3Value.Name = "lbKPI3Value";
            this.lbKPI3Value.Size = new System.Drawing.Size(78, 41);
            this.lbKPI3Value.TabIndex = 1;
            this.lbKPI3Value.Text = "0";
            this.lbKPI3Value.WrapText = false;
            // 
            // lbKPI3
            // 
            this.lbKPI3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.FontData.BoldAsString = "True";
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Bottom";
            this.lbKPI3.Appearance = appearance10;
            this.lbKPI3.Location = new System.Drawing.Point(185, 40);
            this.lbKPI3.Name = "lbKPI3";
            this.lbKPI3.Size = new System.Drawing.Size(77, 16);
            this.lbKPI3.TabIndex = 8;
            this.lbKPI3.Text = "Pace";
            // 
            // lbKPI2
            // 
            this.lbKPI2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "True";
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Bottom";
            this.lbKPI2.Appearance = appearance1;
            this.lbKPI2.Location = new System.Drawing.Point(105, 40);
            this.lbKPI2.Name = "lbKPI2";
            this.lbKPI2.Size = new System.Drawing.Size(77, 16);
            this.lbKPI2.TabIndex = 7;
            this.lbKPI2.Text = "MTD";
            // 
            // lbUserName
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.SizeInPoints = 12F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            appearance2.TextHAlignAsString = "Left";
            this.lbUserName.Appearance = appearance2;
            this.lbUserName.Font = new System.Drawing.Font("Arial", 14F);
            this.lbUserName.Location = new System.Drawing.Point(11, 38);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(301, 20);
            this.lbUserName.TabIndex = 5;
            this.lbUserName.Text = "Jane Doe";
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // WidgetPerfMetrics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.lbPrevKPI);
            this.Controls.Add(this.lbNextKPI);
            this.Controls.Add(this.imgPrevKPI);
            this.Controls.Add(this.imgNextKPI);
            this.Controls.Add(this.grpPanel);
            this.Name = "WidgetPerfMetrics";
            this.Size = new System.Drawing.Size(322, 264);
            this.Load += new System.EventHandler(this.WidgetPerfMetrics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpPanel)).EndInit();
            this.grpPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Shows a count as text such as "3 records" in a docked label, choosing a singular or plural word
 * and using the NoWord resource for zero. The count can be set directly through Count. After the
 * grid overload of SetupCounter runs, a 300 ms timer instead recounts the grid's visible,
 * unfiltered rows on each tick and assigns Count. The record words default to localized strings in
 * the constructor, and either SetupCounter overload can replace them. New words appear only at the
 * next Count assignment.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Localization;
using ValnoLia.Documents.UI.Core.Properties;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Resources = ValnoLia.Documents.UI.Core.Properties.Resources;

namespace ValnoLia.Documents.UI.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(UltraLabel))]
    public class CounterLabelControl : LocalizationUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private UltraLabel labelCaption;
        private int counter;
        private string singularRecordName = "record";
        private string pluralRecordName = "records";
        private UltraGrid grid;
        /// <summary>
        /// The timer is not added to components, so Dispose disposes it separately. It runs only
        /// after the grid overload of SetupCounter starts it.
        /// </summary>
        Timer timer = new Timer();

        public CounterLabelControl()
            : base()
        {
            InitializeComponent();

            this.timer.Tick += new EventHandler(Timer_Tick);

            this.singularRecordName = GetLocalizedString("RecordWord");
            this.pluralRecordName = GetLocalizedString("RecordsWord");
        }

        public void SetupCounter(string SingularRecordName, string PluralRecordName)
        {
            this.singularRecordName = SingularRecordName;
            this.pluralRecordName = PluralRecordName;
        }

        /// <summary>
        /// Calling this again replaces the grid and calls Start with the same interval. If Grid is
        /// null, the timer keeps ticking but each tick does nothing.
        /// </summary>
        public void SetupCounter(string SingularRecordName, string PluralRecordName, UltraGrid Grid)
        {
            this.singularRecordName = SingularRecordName;
            this.pluralRecordName = PluralRecordName;
            this.grid = Grid;

            this.timer.Interval = 300;
            this.timer.Start();
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Counter value")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int Count
        {
            get
            {
                return this.counter;
            }
            set
            {
                // Each assignment reformats the text with the current words and makes the label
                // visible, even when the number is unchanged.
                this.counter = value;
                labelCaption.Visible = true;
                labelCaption.Text = GetFormattedString(this.counter, this.singularRecordName, this.pluralRecordName);
            }
        }

        public void SetCounterColor(System.Drawing.Color color)
        {
            this.labelCaption.Appearance.ForeColor = color;
        }

        public static string GetFormattedString(int Counter, string SingularRecordName, string PluralRecordName)
        {
            // Examples: 0 gives the NoWord text followed by the plural word, 1 gives "1 record",
            // and 5 gives "5 records". A negative value such as -1 falls to the last branch and
            // also takes the plural word.
            if (Counter == 0)
                return string.Format("{0} {1}", Resources.NoWord, PluralRecordName);
            else if (Counter == 1)
                return string.Format("{0} {1}", Counter.ToString(), SingularRecordName);
            else
                return string.Format("{0} {1}", Counter.ToString(), PluralRecordName);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (this.grid != null && this.grid.Rows != null)
            {
                try
                {
                    // Each row in grid.Rows is counted unless it is hidden or filtered out, and
                    // the total replaces Count on every tick.
                    int counter = 0;

                    foreach (UltraGridRow row in this.grid.Rows)
                        if (!row.Hidden && !row.IsFilteredOut)
                            counter++;

                    // If enumeration throws, the catch below swallows the exception. Count keeps
                    // its previous value until a later tick succeeds.
                    Count = counter;
                }
                catch
                {
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                this.timer.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            SuspendLayout();
            // 
            // labelCaption
            // 
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            labelCaption.Appearance = appearance1;
            labelCaption.Dock = DockStyle.Fill;
            labelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelCaption.Location = new System.Drawing.Point(0, 0);
            labelCaption.Name = "labelCaption";
            labelCaption.Size = new System.Drawing.Size(149, 21);
            labelCaption.TabIndex = 0;
            // 
            // CounterLabelControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.labelCaption);
            Name = "CounterLabelControl";
            Size = new System.Drawing.Size(149, 21);
            ResumeLayout(false);

        }
        #endregion
    }
}

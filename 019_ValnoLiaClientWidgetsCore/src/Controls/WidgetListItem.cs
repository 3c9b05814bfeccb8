/*
 * Shows one widget descriptor as a row with a caption checkbox and edit and delete buttons, and
 * keeps the checkbox and the descriptor's active state in step in both directions. Ticking the box
 * marks the descriptor as changed and tells its manager, while DataChanged pushes the descriptor's
 * caption and state back into the row. Edit refreshes the descriptor from the manager before
 * showing its dialog, and saves only on OK. Delete removes the row through its parent WidgetList,
 * which must be assigned for it to do anything. The handlers read widgetDescriptor, which only the
 * descriptor constructor sets.
 */
using ValnoLia.Client.Widgets.Core.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetListItem : System.Windows.Forms.UserControl
    {
        WidgetDescriptor widgetDescriptor;

        public WidgetDescriptor WidgetDescriptor
        {
            get { return widgetDescriptor; }
            set { widgetDescriptor = value; }
        }


        string caption = "Widget Caption";
        bool selected;
        int widgetId = -1;
        int itemHeight = 24;

        public WidgetListItem()
        {
            InitializeComponent();
        }

        /// <param name="widgetDescriptor"></param>
        public WidgetListItem(WidgetDescriptor widgetDescriptor)
        {
            InitializeComponent();
            this.widgetDescriptor = widgetDescriptor;
            // Goes through the Caption setter so both the field and the checkbox text get the
            // descriptor's caption.
            Caption = widgetDescriptor.caption;
            // Sets the row to 24 pixels, overriding the 25 set at design time.
            this.Height = ItemHeight;

            // System widgets keep only the checkbox, so they can be toggled but not edited or
            // deleted.
            if(widgetDescriptor.isSystem)
            {
                btDelete.Visible = false;
                btEdit.Visible = false;
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                chWidgetCaption.Text = caption;
            }
        }
        WidgetScreen screen;

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                // A changed Checked value raises CheckedChanged, so this setter re-enters
                // chWidgetCaption_CheckedChanged_1.
                chWidgetCaption.Checked = selected;
            }
        }

        public int WidgetId
        {
            get { return widgetId; }
            set { widgetId = value; }
        }

        public int ItemHeight
        {
            get { return itemHeight; }
        }

        public WidgetScreen Screen
        {
            get { return screen; }
            set { screen = value; }
        }

        protected virtual void InitializeStyles()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #region IDataChanged Members

        /// <summary>
        /// Events must conform to this delegate signature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataChanged(object sender, WidgetEventArg e)
        {
            chWidgetCaption.Text = widgetDescriptor.caption;

            // Selected now matches IsActive, so the re-entered CheckedChanged handler finds no
            // difference and does not notify the manager again.
            if (widgetDescriptor.IsActive != Selected)
            {
                Selected = widgetDescriptor.IsActive;
            }
        }

        #endregion

        private void chWidgetCaption_CheckedChanged_1(object sender, EventArgs e)
        {
            Selected = chWidgetCaption.Checked;

            // Example: the user ticks an inactive widget, so Selected is true and IsActive is
            // false. The descriptor is flagged and activated, and the manager is told once.
            if (widgetDescriptor.IsActive != Selected)
            {
                widgetDescriptor.isStateChanged = true;
                widgetDescriptor.IsActive = Selected;
                widgetDescriptor.manager.OnWidgetStateChanged(widgetDescriptor);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // get the current widget from the manager
            WidgetDescriptor descriptor = widgetDescriptor.manager.GetWidget(widgetDescriptor.widgetID);

            // If we are widgets in a different  mode now, we must ensure that we save current arrangements
            widgetDescriptor.AssignPosAndDataFrom(descriptor);
            
            // On OK, listeners are told of the change before the descriptor is saved. On cancel,
            // nothing is reported.
            if(widgetDescriptor.ShowEditDialog() == DialogResult.OK)
            {
                widgetDescriptor.manager.OnWidgetDataChanged(widgetDescriptor);
                widgetDescriptor.manager.SaveWidget(widgetDescriptor);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // The && stops the confirmation prompt from appearing when no parent list is assigned.
            if (WidgetList != null && WidgetUIHelper.AskYN("Are you sure you want to delete this custom widget?"))
            {
                WidgetList.RemoveWidgetItem(this);
            }
        }
        private WidgetList widgetlist;

        /// <summary>
        /// gets or sets the parent widget list
        /// </summary>
        public WidgetList WidgetList
        {
            get { return widgetlist; }
            set { widgetlist = value; }
        }

        #region PaintEvent Handler

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #endregion PaintEvent Handler
    }
}

/*
 * Shows one list item per enabled widget descriptor from a WidgetManager, stacked top to bottom in
 * the scrolling pnWidgets panel, and keeps those items in step with the manager's events. Init has
 * to run first: it stores the manager and screen that every handler and button click here relies
 * on, builds the items and subscribes five manager events, which Dispose detaches. Every position,
 * size, state, data or deletion event enables Save, which applies the screen layout and saves the
 * widgets. New widgets are created from the toolbar popup or the hidden add button: a fresh
 * descriptor is edited in a dialog, inserted through the manager, added to the screen, appended as
 * an item below the lowest one, and announced through the manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetList : UserControl, IWidgetContainer
    {
        /// <summary>
        /// Set by Init and null until then; the Save, add and background handlers call into it
        /// without a null check.
        /// </summary>
        private WidgetScreen screen;
        private WidgetManager manager;
        /// <summary>
        /// Built in InitCash from the control's size at construction, which is the designer size,
        /// so it does not follow later resizes; DisposeCash releases it.
        /// </summary>
        internal LinearGradientBrush cacheItemBrush;
        /// <summary>
        /// Hatch brush that OnPaint spreads over the whole client rectangle.
        /// </summary>
        internal HatchBrush cashHatchBrush;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string title = "";

        public WidgetList()
        {
            InitializeComponent();

            // Runs after InitializeComponent so Width and Height already hold the designer size
            // used by the gradient brush.
            InitCash();

            WidgetUIHelper.FormatStdButton(btAddNewWidget, Messages.BT_SelectCustomWidget);
            WidgetUIHelper.FormatStdButton(btSave, Messages.BT_SaveLayout);
            WidgetUIHelper.FormatStdButton(btSelectCustomWidget, Messages.BT_SelectCustomWidget);
            WidgetUIHelper.FormatStdButton(btChangeBG, Messages.BT_ChangeBG);
        }

        /// <summary>
        /// The components container is disposed first; any exception from the base Dispose is
        /// swallowed, so the finally block still releases the brushes and detaches the manager
        /// handlers on both the disposing and the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
            finally
            {
                DisposeCash();

                // Null when Init never ran, in which case no handlers were attached.
                if (manager != null)
                {
                    manager.WidgetDataChanged -= WidgetDataChanged;
                    manager.WidgetStateChanged -= WidgetStateChanged;
                    manager.WidgetDeleted -= WidgetDeleted;
                    manager.WidgetPosChanged -= WidgetPosChanged;
                    manager.WidgetSizeChanged -= WidgetSizeChanged;
                }
            }
        }

        private void InitCash()
        {
            cacheItemBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height),
                Color.Black,
                Color.Gray,
                LinearGradientMode.ForwardDiagonal);
            cashHatchBrush = new HatchBrush(HatchStyle.Percent05, Color.FromArgb(0x58, 0x58, 0x58),
                Color.FromArgb(0x42, 0x42, 0x42));
        }

        private void DisposeCash()
        {
            if (cacheItemBrush != null)
            {
                cacheItemBrush.Dispose();
            }

            if (cashHatchBrush != null)
            {
                cashHatchBrush.Dispose();
            }
        }
        #region IWidgetContainer Members

        /// <summary>
        /// manager is stored before screen is checked, so a null screen throws after the manager
        /// field is already set. Items are laid out from top 0 and each one pushes the offset down
        /// by its ItemHeight; with heights of 40 the tops are 0, 40 and 80. Disabled descriptors
        /// get no item.
        /// </summary>
        public void Init(WidgetManager manager, WidgetScreen screen)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");

            this.manager = manager;

            if (screen == null)
                throw new ArgumentNullException("screen");

            this.screen = screen;

            int startTop = 0;

            foreach (WidgetDescriptor wd in manager.Widgets)
            {
                if (wd.IsEnabled)
                    AddWidgetItem(wd, ref startTop);
            }

            manager.WidgetDataChanged += new WidgetEventHandler(WidgetDataChanged);
            manager.WidgetStateChanged += new WidgetEventHandler(WidgetStateChanged);
            manager.WidgetDeleted += new WidgetEventHandler(WidgetDeleted);
            manager.WidgetPosChanged += new WidgetEventHandler(WidgetPosChanged);
            manager.WidgetSizeChanged += new WidgetEventHandler(WidgetSizeChanged);
            // The list now matches what was loaded, so Save starts disabled until the manager
            // reports a change.
            btSave.Enabled = false;
        }

        public void WidgetPosChanged(object sender, WidgetEventArg e)
        {
            this.btSave.Enabled = true;
        }
        public void WidgetSizeChanged(object sender, WidgetEventArg e)
        {
            this.btSave.Enabled = true;
        }
        
        /// <summary>
        /// Selection follows IsActive. A descriptor without an item, such as a disabled one,
        /// changes nothing in the list but still enables Save.
        /// </summary>
        public void WidgetStateChanged(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;

            WidgetListItem wli = GetListItemByDescriptor(wd);

            if (wli != null)
            {
                wli.Selected = wd.IsActive;
                wli.Caption = wd.caption;
            }
            btSave.Enabled = true;
        }

        public void WidgetDataChanged(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;

            WidgetListItem wli = GetListItemByDescriptor(wd);

            if (wli != null)
            {
                wli.Caption = wd.caption;
            }
            btSave.Enabled = true;
        }

        public void WidgetDeleted(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;
            WidgetListItem wli = GetListItemByDescriptor(wd);

            if (wli != null)
            {
                RemoveWidgetItemInternal(wli);
            }

            btSave.Enabled = true;
        }

        #endregion IWidgetContainer Members


        #region Controls calls

        /// <summary>
        /// Linear scan that compares descriptors with ==, returns the first matching item, and
        /// returns null when nothing matches.
        /// </summary>
        public WidgetListItem GetListItemByDescriptor(WidgetDescriptor wd)
        {
            foreach (Control control in this.pnWidgets.ClientArea.Controls)
            {
                WidgetListItem wli = control as WidgetListItem;

                if ( (wli != null) && (wli.WidgetDescriptor == wd))
                {
                    return wli;
                }
            }

            return null;
        }

        /// <summary>
        /// startTop is passed by ref so the caller's running offset ends up below the new item. The
        /// item is as wide as the client area and anchored left and right, so it stretches when the
        /// panel is resized.
        /// </summary>
        public void AddWidgetItem(WidgetDescriptor wd, ref int startTop)
        {
            WidgetListItem li = new WidgetListItem(wd);
            li.Caption = wd.caption;
            li.Top = startTop;
            li.Width = this.pnWidgets.ClientArea.Width;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            li.Screen = this.screen;
            li.Selected = wd.IsActive;
            li.WidgetList = this;

            startTop += li.ItemHeight;

            this.pnWidgets.ClientArea.Controls.Add(li);
        }

        /// <summary>
        /// Only asks the manager to delete by widgetID; the control itself is taken out in
        /// WidgetDeleted when the manager raises its deletion event.
        /// </summary>
        public void RemoveWidgetItem(WidgetListItem li)
        {
            manager.DeleteWidget(li.WidgetDescriptor.widgetID);
        }

        /// <summary>
        /// The item is removed before the loop, so only the remaining items are shifted. Each one
        /// whose top is at or below the removed top moves up by the removed Height: with tops 0, 40
        /// and 80 and height 40, removing the item at 40 moves the item at 80 to 40.
        /// </summary>
        private void RemoveWidgetItemInternal(WidgetListItem li)
        {
            this.pnWidgets.ClientArea.Controls.Remove(li);

            int deletedItemTop = li.Top;

            foreach (Control control in this.pnWidgets.ClientArea.Controls)
            {
                WidgetListItem wli = control as WidgetListItem;

                if (wli != null)
                {
                    if (wli.Top >= deletedItemTop)
                    {
                        wli.Top -= li.Height;
                    }
                }
            }
        }
        #endregion Controls calls


        /// <summary>
        /// Returns the bottom edge of the last item in control order whose top is at least the
        /// running maximum, or 0 for an empty panel. With tops 0 and 40 and height 40: 0&lt;=0
        /// gives 40, then 40&lt;=40 gives 80.
        /// </summary>
        private int GetStartTop()
        {
            int maxTop = 0;
            foreach (Control control in pnWidgets.ClientArea.Controls)
            {
                WidgetListItem wli = control as WidgetListItem;

                if (wli != null&& maxTop<=wli.Top)
                {
                    maxTop = wli.Top+wli.Height;
                }
            }
            return maxTop;
        }
        /// <summary>
        /// Base painting runs first, and the hatch is then filled over the entire client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.FillRectangle(cashHatchBrush, ClientRectangle);
        }

        /// <summary>
        /// The screen layout is applied before the manager saves. Save stays enabled afterwards.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            screen.ApplyWidgetLayout();
            manager.SaveCommonWidgets();
            WidgetUIHelper.ShowMessage(Messages.WL_WelcomeScreenSaved);
        }

        /// <summary>
        /// Acts only when GetWidgets(false) yields exactly one type whose created widget is an RTF
        /// descriptor; in every other case the click does nothing.
        /// </summary>
        private void btAddNewWidget_Click(object sender, EventArgs e)
        {
            WidgetTypeCollection widgetsTypes = manager.WidgetTypes.GetWidgets(false);

            if (widgetsTypes.Count == 1)
            {
                WidgetRtfDescriptor wd = widgetsTypes[0].CreateWidget() as WidgetRtfDescriptor;
                if (wd != null)
                {
                    if (wd.ShowEditDialog() == DialogResult.OK)
                    {
                        // InsertWidget supplies the id before the descriptor joins the manager's
                        // list and the screen. This path uses screen.AddWidget, while the toolbar
                        // paths use AddWidget2. OnWidgetAdded is raised last, once the list item
                        // exists.
                        wd.IsActive = true;
                        wd.isStateChanged = true;
                        wd.widgetID = manager.InsertWidget(wd);
                        manager.Widgets.Add(wd);
                        screen.AddWidget(wd);
                        int startTop = GetStartTop();
                        AddWidgetItem(wd, ref startTop);
                        manager.OnWidgetAdded(wd);
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches on the tool key set in the designer. When the widget type is not registered
        /// the handler returns quietly, and cancelling the edit dialog leaves nothing inserted.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "btRTF")
            {
                var wt = manager.WidgetTypes.GetWidgetTypeByClassType(typeof(WidgetRtfDescriptor));
                if (wt == null) return;

                var wd = wt.CreateWidget() as WidgetRtfDescriptor;
                if (wd != null)
                {
                    if (wd.ShowEditDialog() == DialogResult.OK)
                    {
                        wd.IsActive = true;
                        wd.isStateChanged = true;
                        wd.widgetID = manager.InsertWidget(wd);
                        manager.Widgets.Add(wd);
                        screen.AddWidget2(wd);
                        int startTop = GetStartTop();
                        AddWidgetItem(wd, ref startTop);
                        manager.OnWidgetAdded(wd);
                    }
                }
            }
            else if (e.Tool.Key == "btWeb")
            {
                var wt = manager.WidgetTypes.GetWidgetTypeByClassType(typeof(WidgetWebDescriptor));
                if (wt == null) return;

                var wd = wt.CreateWidget() as WidgetWebDescriptor;
                if (wd != null)
                {
                    // The web and reporting descriptors receive the manager before their edit
                    // dialog opens; the RTF descriptor does not.
                    wd.manager = manager;
                    
                    if (wd.ShowEditDialog() == DialogResult.OK)
                    {
                        wd.IsActive = true;
                        wd.isStateChanged = true;
                        wd.widgetID = manager.InsertWidget(wd);
                        manager.Widgets.Add(wd);
                        screen.AddWidget2(wd);
                        int startTop = GetStartTop();
                        AddWidgetItem(wd, ref startTop);
                        manager.OnWidgetAdded(wd);
                    }
                }
            }
            else if (e.Tool.Key == "btReporting")
            {
                var wt = manager.WidgetTypes.GetWidgetTypeByClassType(typeof(WidgetReportingDescriptor));
                if (wt == null) return;

                var wd = wt.CreateWidget() as WidgetReportingDescriptor;
                if (wd != null)
                {
                    wd.manager = manager;

                    if (wd.ShowEditDialog() == DialogResult.OK)
                    {
                        wd.IsActive = true;
                        wd.isStateChanged = true;
                        wd.widgetID = manager.InsertWidget(wd);
                        manager.Widgets.Add(wd);
                        screen.AddWidget2(wd);
                        int startTop = GetStartTop();
                        AddWidgetItem(wd, ref startTop);
                        manager.OnWidgetAdded(wd);
                    }
                }
            }
                
        }

        private void btChangeBG_Click(object sender, EventArgs e)
        {
            // Reuses the screen's double-click handler, passing null for both the sender and the
            // event arguments.
            screen.WidgetScreen_DoubleClick(null, null);
        }

    }
}

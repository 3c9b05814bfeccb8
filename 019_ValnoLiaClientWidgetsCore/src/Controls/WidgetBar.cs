/*
 * Hosts a vertical stack of widget controls for the current user inside pnWidgetList. A context
 * menu lists the shared (common) widget descriptors as check items. Init must run first: it loads
 * common and user descriptors from the WidgetManager, builds controls for active user widgets and
 * their menu items, and subscribes to the manager's events, which Dispose later detaches. Checking
 * or unchecking items and dragging widgets only change controls and descriptor flags in memory;
 * SaveUserLayout writes sort order and active state back through the manager. Scrolling moves
 * every widget by shifting TopSide and calling LayoutWidgets, and the background is painted with a
 * hatch or gradient brush that ApplySettings rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using ValnoLia.Contract.Widgets;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Properties;
using ValnoLia.Client.Widgets.Core.Resources;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinScrollBar;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public  class WidgetBar : UserControl, IWidgetContainer
    {

        /// <summary>
        /// Set only by Init; every handler that calls the manager relies on Init having run.
        /// </summary>
        private WidgetManager manager;
       
        internal HatchBrush cashHatchBrush;
        public WidgetEventHandler CallWelcomeScreen;

        /// <summary>
        /// Template descriptors shared by all users; user descriptors point at them through
        /// ParentID and receive their display info via CopyParentInfo.
        /// </summary>
        private WidgetDescriptorCollection commonWidgets;
        /// <summary>
        /// Descriptors owned by the current user; item_CheckStateChanged appends newly created ones
        /// so SaveUserLayout also writes them.
        /// </summary>
        private WidgetDescriptorCollection userWidgets;




        private bool isHatch = false;
      
        private LinearGradientBrush gradientBrush=null;
        private HatchBrush hatchBrush = null;
        /// <summary>
        /// Gap in pixels: the horizontal inset of each widget in AddWidget2, the vertical gap in
        /// LayoutWidgets, and the extra space GetNextTop leaves below the lowest widget.
        /// </summary>
        private const int padding = 5;

        /// <summary>
        /// Y position LayoutWidgets gives the first widget; scrolling down makes it negative to
        /// lift the stack, and both scroll handlers cap it at 0.
        /// </summary>
        public int TopSide=0;

        private string title="";
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private Color color1 = Color.FromArgb(22, 135, 193);
        /// <summary>
        /// Changing the colours, modes or IsHatch has no visible effect until ApplySettings
        /// rebuilds the brush.
        /// </summary>
        public Color Color1
        {
            get { return color1; }
            set { color1 = value; }
        }

        private Color color2 = Color.FromArgb(0,10,22);
        public Color Color2
        {
            get { return color2; }
            set { color2 = value; }
        }

        private LinearGradientMode gradientMode= LinearGradientMode.ForwardDiagonal;
        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; }
        }

        private HatchStyle hatchMode = HatchStyle.DiagonalBrick; 
        public HatchStyle HatchMode
        {
            get { return hatchMode; }
            set { hatchMode = value; }
        }

        public bool IsHatch
        {
            get { return isHatch; }
            set { isHatch = value; }
        }

     

        /// <summary>
        /// Rebuilds the brush for the current mode and forces a repaint; LoadScreenSettings ends
        /// with this call after reading stored values.
        /// </summary>
        public void ApplySettings()
        {
            RecreateBrush();
            this.Invalidate();
        }

        /// <summary>
        /// Replaces only the brush for the active mode, disposing its predecessor first. The
        /// gradient rectangle uses the current width but the primary screen's working-area height,
        /// so the gradient does not stretch when the control's height changes. Width is read only
        /// here, so a later width change keeps the old span until the next call.
        /// </summary>
        private void RecreateBrush()
        {
            int width = Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;

            if (isHatch)
            {
                    if (hatchBrush != null) hatchBrush.Dispose();
                    hatchBrush = new HatchBrush(hatchMode, color1, color2);
            }
            else
            {
                    if (gradientBrush != null) gradientBrush.Dispose();
                    gradientBrush = new LinearGradientBrush(new Rectangle(0, 0, width, height), color1, color2, gradientMode);
            }
           
        }

        /// <summary>
        /// Reads the WelcomeScreen container settings. Nothing happens when none exist or
        /// BackGradientStyle is empty. If a parse fails partway, fields already assigned keep their
        /// new values and the rest keep their old ones. The finally block still rebuilds the brush
        /// and repaints.
        /// </summary>
        public void LoadScreenSettings()
        {
            WidgetContainerSettings screenSettings = manager.GetGlobalSettings(typeof(WidgetContainerSettings), UserSettingType.WelcomeScreen) as WidgetContainerSettings;
            if (screenSettings != null)
            {
                if (screenSettings.BackGradientStyle.Length > 0)
                {
                    try
                    {
                        this.color1 = Color.FromArgb(screenSettings.color1);
                        this.color2 = Color.FromArgb(screenSettings.color2);
                        this.HatchMode = (HatchStyle)Enum.Parse(typeof(HatchStyle), screenSettings.BackHatchStyle);
                        this.GradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), screenSettings.BackGradientStyle);
                        this.IsHatch = screenSettings.IsHatch;
                    }
                    catch (Exception ex)
                    {
                        
                        // just ignore


                    }
                    finally
                    {
                        ApplySettings();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a gradient brush from the default colours so OnPaint has a brush before any
        /// settings are loaded.
        /// </summary>
        public WidgetBar()
        {
            this.InitializeComponent();
            this.RecreateBrush();
        }

        /// <summary>
        /// Exceptions from base.Dispose are swallowed so the brushes are still released and the
        /// manager handlers detached. Unsubscribing with new delegate instances works because
        /// delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();

            try
            {
                base.Dispose( disposing );
            }
            catch
            {
                
            }
            DisposeCash();
            if (hatchBrush != null) hatchBrush.Dispose();
            if (gradientBrush != null) gradientBrush.Dispose();
            if (manager != null)
            {
                manager.WidgetDataChanged -= new WidgetEventHandler(WidgetDataChanged);
                manager.WidgetStateChanged -= new WidgetEventHandler(WidgetStateChanged);
                manager.WidgetDeleted -= new WidgetEventHandler(WidgetDeleted);
                manager.WidgetAdded -= new WidgetEventHandler(WidgetAdded);
                manager.WidgetPosChanged -= new WidgetEventHandler(WidgetPosChanged);
            }
        }
     


        private void InitCash()
        {
            cashHatchBrush = new HatchBrush(HatchStyle.Percent05, Color.FromArgb(88, 88, 88), Color.FromArgb(66, 66, 66));
        }

        private void DisposeCash()
        {
            if (cashHatchBrush != null)
            {
                cashHatchBrush.Dispose();
            }
        }


        /// <summary>
        /// Must be called once the control sits on a form, because FindForm() is dereferenced to
        /// hook the mouse wheel. User descriptors whose parent is missing from commonWidgets are
        /// skipped; inactive ones are deleted through the manager rather than shown. top
        /// accumulates widget heights, e.g. heights 120 and 90 give 210, and the scroll buttons
        /// appear only when this exceeds the control height.
        /// </summary>
        public void Init(WidgetManager manager)
        { 
            this.manager = manager;
            this.pnWidgetList.ContextMenuStrip = this.mnWidgetList;  
            // clear lists
            ClearLists();
            // init layout vars
            int top = 0;

            commonWidgets = manager.GetCommonWidgets(false);
            userWidgets = manager.GetWidgetsForUser(manager.CurrentUserID);

            try
            {
                // The try/finally guarantees EndUpdate runs, so painting resumes even if building
                // a widget throws.
                pnWidgetList.BeginUpdate();
                foreach (WidgetDescriptor wd in userWidgets)
                {
                    WidgetDescriptor common = commonWidgets.GetById(wd.ParentID);
                    if (common != null)
                    {
                        common.CopyParentInfo(wd);
                        // load active widgets   
                        if (wd.IsActive)
                            AddWidget2(wd, ref top);
                        else
                        {
                            manager.DeleteWidget(wd.widgetID);
                        }
                    }
                }
            }
            finally
            {
                pnWidgetList.EndUpdate();
            }

            btScrollDown.Visible = btScrollUp.Visible = top > Height;
            // Descriptors of type welcomeScreenWidgetType and disabled ones get no menu item;
            // WidgetAdded applies the same filter.
            int welcomeScreenWidgetType = 5;
            foreach (var widgetDescriptor in commonWidgets)
            {
                if (widgetDescriptor.widgetTypeID != welcomeScreenWidgetType && widgetDescriptor.IsEnabled)
                {
                    this.AddMenuItem(widgetDescriptor);
                }
            }

            WidgetUIHelper.FormatStdButton(btRefresh, Messages.BT_Refresh);
            WidgetUIHelper.FormatStdButton(btSave, Messages.BT_SaveLayout);

            // These are attached after the load loop, so nothing the manager raises during the
            // DeleteWidget calls above reaches these handlers.
            manager.WidgetDataChanged += new WidgetEventHandler(WidgetDataChanged);
            manager.WidgetStateChanged += new WidgetEventHandler(WidgetStateChanged);
            manager.WidgetDeleted += new WidgetEventHandler(WidgetDeleted);
            manager.WidgetAdded += new WidgetEventHandler(WidgetAdded);
            manager.WidgetPosChanged += new WidgetEventHandler(WidgetPosChanged);

            this.FindForm().MouseWheel += new MouseEventHandler(frm_MouseWheel);

            this.LoadScreenSettings();

            // Save starts disabled; only user edits (check, uncheck, drag drop) enable it.
            btSave.Enabled = false;
        }

        /// <summary>
        /// The check mark shows whether the current user has an active child of this template. Tag
        /// holds the template itself, which GetMenuItem, RemoveMenuItemInternal and
        /// UpdateMenuItemInternal match by reference.
        /// </summary>
        private void AddMenuItem(WidgetDescriptor wd)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(wd.caption);
            item.CheckOnClick = true;
            WidgetDescriptor ud = userWidgets.GetByParentId(wd.widgetID);
            // set check value
            item.Checked = ud != null && ud.IsActive;
            item.Tag = wd;
            // The handler is attached after Checked is set, so the initial value does not trigger
            // item_CheckStateChanged and add a widget.
            item.CheckStateChanged += new EventHandler(item_CheckStateChanged);

            this.mnWidgetList.Items.Add(item);
        }

        /// <summary>
        /// The item is removed after the loop exits rather than during enumeration of Items.
        /// </summary>
        private void RemoveMenuItemInternal(WidgetDescriptor wd)
        {
            ToolStripMenuItem itemToRemove = null;
            foreach (ToolStripMenuItem item in mnWidgetList.Items)
            {
                if (item.Tag == wd)
                {
                    itemToRemove = item; 
                    break;
                }
            }
            if (itemToRemove != null)
            {
                mnWidgetList.Items.Remove(itemToRemove);
            }
        }

        private void UpdateMenuItemInternal(WidgetDescriptor wd)
        {
            foreach (ToolStripMenuItem item in mnWidgetList.Items)
            {
                if (item.Tag == wd)
                {
                    item.Text = wd.caption;
                    break;
                }
            }
        }


        /// <summary>
        /// Receives a template descriptor. Every on-screen widget whose ParentID equals its
        /// widgetID takes the new info and reloads, then the menu caption is renamed.
        /// </summary>
        public void WidgetDataChanged(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;
   
            foreach (WidgetBase w in GetWidgetsOnScreen())
            {
                if (w.widgetDescriptor.ParentID == e.WidgetDescriptor.widgetID)
                {
                    e.WidgetDescriptor.CopyParentInfo(w.widgetDescriptor);
                    w.RefreshData();
                }
            }
            UpdateMenuItemInternal(e.WidgetDescriptor);
        }

        /// <summary>
        /// Receives a user descriptor and finds the menu item through its parent. Setting Checked
        /// raises CheckStateChanged when the value differs, so item_CheckStateChanged then adds or
        /// hides the widget as if the user had clicked.
        /// </summary>
        public void WidgetStateChanged(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;
            WidgetDescriptor parentDescriptor = manager.Widgets.GetById(wd.ParentID);
            ToolStripMenuItem item = GetMenuItem(parentDescriptor);
            if (item != null)
            {
                item.Checked = wd.IsActive;
            }
        }
          

        /// <summary>
        /// Receives a template descriptor. GetWidgetsOnScreen returns a copy, so removing controls
        /// inside the loop is allowed. The remaining widgets close the gap through LayoutWidgets.
        /// </summary>
        public void WidgetDeleted(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;

            // find widget control with this id
            foreach (WidgetBase w in GetWidgetsOnScreen())
            {
                if (w.widgetDescriptor.ParentID == e.WidgetDescriptor.widgetID)
                {
                    RemoveWidgetInternal(w);
                    LayoutWidgets(this.TopSide);
                    btSave.Enabled = false;
                }
            }
            RemoveMenuItemInternal(e.WidgetDescriptor);
        }


        public void WidgetAdded(object sender, WidgetEventArg e)
        {
            WidgetDescriptor wd = e.WidgetDescriptor;
            int welcomeScreenWidgetType = 5;
            if (wd.widgetTypeID != welcomeScreenWidgetType && wd.IsEnabled)
                this.AddMenuItem(wd);
        }

        public void WidgetPosChanged(object sender, WidgetEventArg e)
        {
        }

        /// <summary>
        /// Docked-top, bottom-resizable variant: the widget takes the panel's full width, and top
        /// is advanced before the control is docked.
        /// </summary>
        private void AddWidget(WidgetDescriptor wd, ref int top)
        {
            WidgetBase w = wd.CreateControl();
            w.DrawMode = WidgetBase.WidgetMode.RoundedWindow;
            w.ResizeMode = WidgetBase.ResizeModeEn.BottomSide;
            w.Movable = false;
            w.ShowCloseButton = true;
            w.ShowHeaderGlare = true;
            w.FooterHeight = 7;
            w.Left = 0;
            w.Width = pnWidgetList.Width;
            w.Top = top;
            top += w.Height;
            w.Dock = DockStyle.Top;
            w.Name = "Widget" + wd.ParentID.ToString();
            w.WidgetContainer = EnWidgetContainer.WorkSpace;

            pnWidgetList.ClientArea.Controls.Add(w);
            w.RefreshData();
        }

        /// <summary>
        /// Places the widget at (padding, top) with a width of the panel width minus twice the
        /// padding (224 gives 214) and a height of WidgetBarHeight. The control is added and
        /// refreshed before sizing, inside SuspendLayout/ResumeLayout. top grows by the height
        /// only; the padding gap is added later by LayoutWidgets or GetNextTop.
        /// </summary>
        private void AddWidget2(WidgetDescriptor wd, ref int top)
        {
       
            WidgetBase w = wd.CreateControl();
            w.SuspendLayout();
            w.DrawMode = WidgetBase.WidgetMode.RoundedWindow;
            w.ResizeMode = WidgetBase.ResizeModeEn.None;
            w.Movable = false;
            w.Dragable = true; // enable drag ndrop
            w.ShowCloseButton = true;
            w.ShowHeaderGlare = true;
            w.FooterHeight = 7;
            w.Dock = DockStyle.None;
            w.Name = "Widget" + wd.ParentID.ToString();
            w.WidgetContainer = EnWidgetContainer.WorkSpace;

            // Widgets refuse drops on themselves, so a drop only lands on the bare panel area,
            // where pnWidgetList_DragOver allows Move.
            w.DragOver += new DragEventHandler(w_DragOver);

            pnWidgetList.ClientArea.Controls.Add(w);
            w.RefreshData();

            w.Location = new Point(WidgetBar.padding, top);
            w.Size = new Size(pnWidgetList.Width - WidgetBar.padding * 2, w.WidgetBarHeight);
            w.ResumeLayout();
            top += w.Height;
        }

        private void w_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
       }

        /// <summary>
        /// Deletes through the manager each on-screen widget whose descriptor is wd by reference;
        /// the controls themselves are not removed here.
        /// </summary>
        private void RemoveWidget(WidgetDescriptor wd)
        {
            foreach (WidgetBase w in GetWidgetsOnScreen())
            {
                if (w.widgetDescriptor == wd)
                {
                    manager.DeleteWidget(w.widgetDescriptor.widgetID);
                }
            }
        }

        private void RemoveWidgetInternal(WidgetBase wctl)
        {
            pnWidgetList.ClientArea.Controls.Remove(wctl);
        }

        /// <summary>
        /// Matches by descriptor reference; iterating the copy from GetWidgetsOnScreen lets
        /// controls be removed inside the loop.
        /// </summary>
        private void RemoveWidgetInternal(WidgetDescriptor wd)
        {
            foreach (WidgetBase w in GetWidgetsOnScreen())
            {
                if (w.widgetDescriptor == wd)
                {
                    pnWidgetList.ClientArea.Controls.Remove(w);
                }
            }
        }

        /// <summary>
        /// Returns a snapshot of the widget children, skipping other controls, so callers may
        /// change the panel's Controls while iterating.
        /// </summary>
        private List<WidgetBase> GetWidgetsOnScreen()
        {
            List<WidgetBase> res = new List<WidgetBase>();
            foreach (var ctl in pnWidgetList.ClientArea.Controls)
            {
                WidgetBase w = ctl as WidgetBase;
                if (w != null) res.Add(w);
            }
            return res;
        }

        /// <summary>
        /// Numbers widgets in Controls order from 1001 upward, so the first widget child gets 1001
        /// and the next 1002. Only descriptors whose SortOrderId changes are flagged, which limits
        /// what SaveUserLayout writes.
        /// </summary>
        private void UpdateWidgetsOrder()
        {
            int id = 1000;
            for (int i = 0; i < pnWidgetList.ClientArea.Controls.Count; i++ )
            {
                WidgetBase w = pnWidgetList.ClientArea.Controls[i] as WidgetBase;
                if(w != null)
                {
                    id++;
                    if (w.widgetDescriptor.SortOrderId != id)
                    {
                        w.widgetDescriptor.isPositionModified = true;
                        w.widgetDescriptor.SortOrderId = id;
                    }
                }
            }
        }



        /// <summary>
        /// Widgets are collected first and removed afterwards, because removing from Controls
        /// during its own enumeration would fail.
        /// </summary>
        public void ClearLists()
        {
            // clear menu
            mnWidgetList.Items.Clear();
            // clear screen
            List<WidgetBase> controlsToRemove = new List<WidgetBase>();
            foreach (var ctl in pnWidgetList.ClientArea.Controls)
            {
                WidgetBase w = ctl as WidgetBase;
                if (w != null) controlsToRemove.Add(w);
            }
            foreach (WidgetBase wb in controlsToRemove)
            {
                pnWidgetList.ClientArea.Controls.Remove(wb);
            }
        }

        /// <summary>
        /// A null wd returns null, which covers WidgetStateChanged when the parent is not found;
        /// non-menu items are skipped.
        /// </summary>
        public ToolStripMenuItem GetMenuItem(WidgetDescriptor wd)
        {
            // invalid case
            if (wd == null)
                return null;
            foreach (var item in mnWidgetList.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    if (menuItem.Tag == wd)
                        return menuItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the bottom of the lowest widget plus padding. A widget counts only if its Top is
        /// at or below the running maximum, so Controls order matters. Tops 0 and 105 with heights
        /// 100 and 80 give 100, then 185, and the result is 190.
        /// </summary>
        public int GetNextTop()
        {
            int maxtop = 0;
            foreach (var ctl in pnWidgetList.ClientArea.Controls)
            {
                WidgetBase w = ctl as WidgetBase;
                if (w != null)
                {
                    if (w.Top >= maxtop)
                        maxtop = w.Top + w.Height;
                }
            }
            return maxtop + padding;
        }

        /// <summary>
        /// Ordering runs first so moved widgets are flagged. Each flagged user descriptor then
        /// pushes its data to its template via MoveParentInfo, is updated if active or deleted if
        /// not, and the template is updated too. Unflagged descriptors are not written.
        /// </summary>
        public void SaveUserLayout()
        {
            UpdateWidgetsOrder();
            // save layout
            foreach (WidgetDescriptor wd in userWidgets)
            {
                if (wd.isPositionModified)
                {
                    WidgetDescriptor common = commonWidgets.GetById(wd.ParentID);
                    wd.MoveParentInfo(common);
                   
                    if (wd.IsActive)
                    {
                        manager.UpdateWidget(wd);
                    }
                    else
                    {
                        manager.DeleteWidget(wd.widgetID);
                    }
                    manager.UpdateWidget(common);
                }
            }
            WidgetUIHelper.ShowMessage(Messages.WW_Saved);
        }

        /// <summary>
        /// Unchecking hides the control and marks the descriptor inactive and modified; deletion
        /// waits for SaveUserLayout. Checking requires the template to exist in the manager. The
        /// first time, it creates a user child and inserts it with IsActive false, so the stored
        /// record stays inactive until a save updates it. The widget is then appended below the
        /// lowest one.
        /// </summary>
        private void item_CheckStateChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            WidgetDescriptor templWd = menuItem.Tag as WidgetDescriptor;

            if (menuItem == null || templWd == null) return;

            if (menuItem.Checked)
            {
                // find descriptor for user level
                WidgetDescriptor wd = userWidgets.GetByParentId(templWd.widgetID);
                // first time this item is opened for this user
                if (manager.GetWidget(templWd.widgetID) == null)
                {
                    WidgetUIHelper.ShowWarning(Messages.WW_CannotSave);
                    return;
                }
                if (wd == null)
                {
                    wd = templWd.GetChild(manager.CurrentUserID);
   
                    wd.IsActive = false;
                    wd.widgetID = manager.InsertWidget(wd);
 
                    // add to user list
                    userWidgets.Add(wd);
                }
                templWd.CopyParentInfo(wd);
                wd.IsActive = true;
                // mark position modified to save acceptable location
                wd.isPositionModified = true;
                // add control to the workspace
                int top = GetNextTop();
                AddWidget2(wd, ref top);
                // show layout widgets
                btScrollDown.Visible = btScrollUp.Visible = top > Height;
                btSave.Enabled = true;
               
               
            }
            else
            {
                WidgetDescriptor wd = userWidgets.GetByParentId(templWd.widgetID);
                wd.IsActive = false;
                wd.isPositionModified = true;
                RemoveWidgetInternal(wd);
                LayoutWidgets(TopSide);
                btSave.Enabled = true;
            }
        }

        /// <summary>
        /// Fills only the invalidated clip area. The brush is anchored to the control's origin, so
        /// partial repaints line up with the rest of the background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics gr = pe.Graphics;
            if (isHatch)
            {
                gr.FillRectangle(hatchBrush, pe.ClipRectangle);   
            }
            else
            {
                gr.FillRectangle(gradientBrush, pe.ClipRectangle);
            }

        }

   

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void mnWidgetList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveUserLayout();
            btSave.Enabled = false;
        }

        /// <summary>
        /// Uses the last child in Controls, which is the bottom-most in LayoutWidgets order;
        /// returns 0 when the panel is empty.
        /// </summary>
        private int GetLastWidgetBottom()
        {
            int cnt = pnWidgetList.ClientArea.Controls.Count;
            if (cnt == 0) return 0;
            Control c = pnWidgetList.ClientArea.Controls[cnt-1];
            return c.Top + c.Height;
        }

        /// <summary>
        /// Returns the first child in Controls order whose Top lies below y, or -1.
        /// </summary>
        private int GetControlIndexBelow(int y)
        {
            int cnt = pnWidgetList.ClientArea.Controls.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (pnWidgetList.ClientArea.Controls[i].Top > y)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Scans from the end for the last child whose Top lies above y; returns -1 when the panel
        /// is empty or no child qualifies.
        /// </summary>
        private int GetControlIndexAbove(int y)
        {
            int cnt = pnWidgetList.ClientArea.Controls.Count;
            if (cnt == 0) return -1;
            
            for(int i=cnt-1; i >=0; i--)
            {
                if (pnWidgetList.ClientArea.Controls[i].Top < y)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Stacks children in Controls order from top, each followed by padding, ignoring their
        /// current positions. top -20 with heights 100 and 80 places them at -20 and 85 and returns
        /// 170.
        /// </summary>
        private int LayoutWidgets(int top)
        {
            for (int i = 0; i < pnWidgetList.ClientArea.Controls.Count; i++)
            {
                Control c = pnWidgetList.ClientArea.Controls[i];
                c.Top = top;
                top += c.Height + WidgetBar.padding;
            }
            return top;
        }


        /// <summary>
        /// Scroll step in pixels. Clicks less than a second apart grow it by 5 each time, a longer
        /// pause resets it to 5, and the mouse wheel sets it to 10 before stepping.
        /// </summary>
        public int ScrollOffset = 5;
        public DateTime lastClickTS = DateTime.MinValue;

        /// <summary>
        /// Moves the stack up by the current step. gBottom estimates where the last widget's bottom
        /// lands after this step. Once it is inside the control, TopSide is recomputed from the
        /// saved value so the stack does not run past its end, capped at 0, and the step resets.
        /// Example: Height 200, bottom 190, TopSide 0 and step 5 give gBottom 185 and TopSide 0 - 5
        /// + 15 - 25 = -15.
        /// </summary>
        private void btScrollDown_Click(object sender, EventArgs e)
        {
            int layoutTopSave = TopSide;
            TopSide -= ScrollOffset;

            int gBottom = GetLastWidgetBottom() - ScrollOffset;
            TimeSpan dt = DateTime.Now - lastClickTS;
            lastClickTS = DateTime.Now;
            ScrollOffset = dt.TotalMilliseconds > 1000 ? 5 : ScrollOffset += 5;
            if (gBottom <= Height)
            {
                TopSide = layoutTopSave - ScrollOffset + (Height - gBottom) - WidgetBar.padding*5;
                if (TopSide > 0)
                    TopSide = 0;
                this.ScrollOffset = 5;
            }
            try
            {
                pnWidgetList.BeginUpdate();
                LayoutWidgets(TopSide);
            }
            finally
            {
                pnWidgetList.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the stack down by the current step and caps TopSide at 0, so the first widget
        /// never starts below the top edge.
        /// </summary>
        private void btScrollUp_Click(object sender, EventArgs e)
        {
            TopSide += ScrollOffset;
            TimeSpan dt = DateTime.Now - lastClickTS;
            lastClickTS = DateTime.Now;
            ScrollOffset = dt.TotalMilliseconds > 1000 ? 5 : ScrollOffset += 5;
            if (TopSide > 0)
                TopSide = 0;

            try
            {
                pnWidgetList.BeginUpdate();
                LayoutWidgets(TopSide);
            }
            finally
            {
                pnWidgetList.EndUpdate();
            }
        }



        /// <summary>
        /// Resets KPIs in the manager, copies each template's current info into the matching
        /// on-screen widget and reloads it, then reapplies the stored background settings.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            manager.ResetKPIs(); // currently there is no way to refresh this control by itself so done that way
            foreach (var ctl in pnWidgetList.ClientArea.Controls)
            {
                WidgetBase wb = ctl as WidgetBase;
                if (wb != null)
                {
                    WidgetDescriptor wd = wb.widgetDescriptor;
                    commonWidgets.GetById(wd.ParentID).CopyParentInfo(wd);
                    wb.RefreshData();
                }
            }
            this.LoadScreenSettings();
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates, converted here to this control's client space. The
        /// dragged control moves to the first widget below the drop point, or to the last one above
        /// it when none is below; with no match the drop is ignored. SetChildIndex changes Controls
        /// order, which LayoutWidgets, UpdateWidgetsOrder and GetLastWidgetBottom rely on.
        /// </summary>
        private void pnWidgetList_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
            int indexDrop = GetControlIndexBelow(clientPoint.Y);
            if (indexDrop == -1)
            {
                indexDrop = GetControlIndexAbove(clientPoint.Y);
                if (indexDrop == -1) return;
            }
            DragDropInfo info = e.Data.GetData(typeof(DragDropInfo)) as DragDropInfo;
            if (info == null)
                return;

            // set order for control
            pnWidgetList.ClientArea.Controls.SetChildIndex(info.Control, indexDrop);
            LayoutWidgets(TopSide);

            btSave.Enabled = true;
        }

  

        /// <summary>
        /// Attached to the parent form in Init. A negative Delta scrolls down. The step is 10
        /// because each handler moves TopSide before recomputing ScrollOffset.
        /// </summary>
        private void frm_MouseWheel(object sender, MouseEventArgs e)
        {
            ScrollOffset = 10;
            if (e.Delta < 0)
            {
                btScrollDown_Click(null, null);
            }
            else
            {
                btScrollUp_Click(null, null);
            }
        }

        private void pnWidgetList_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Recomputes scroll button visibility from GetNextTop, which includes the trailing
        /// padding, unlike the plain height sum used in Init.
        /// </summary>
        private void pnWidgetList_Resize(object sender, EventArgs e)
        {
            int top = GetNextTop();
            btScrollDown.Visible = btScrollUp.Visible = top > Height;
        }

        private IContainer components;
        private ContextMenuStrip mnWidgetList;
        private UltraPanel ultraPanel2;
        private UltraButton btSave;
        private Panel panel2;
        private UltraButton btScrollDown;
        private UltraButton btScrollUp;
        private UltraPanel pnWidgetList;
        private UltraButton btRefresh;

        /// <summary>
        /// Builds the layout: a bottom-docked strip with Save, Refresh and the auto-repeating
        /// scroll buttons, a hidden top panel, and pnWidgetList filling the rest with AllowDrop and
        /// the drag and resize handlers wired. mnWidgetList serves as the context menu of the
        /// control, and Init also assigns it to the widget panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WidgetBar));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ScrollBarLook scrollBarLook1 = new ScrollBarLook();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.mnWidgetList = new ContextMenuStrip(this.components);
            this.ultraPanel2 = new UltraPanel();
            this.btRefresh = new UltraButton();
            this.btSave = new UltraButton();
            this.btScrollUp = new UltraButton();
            this.btScrollDown = new UltraButton();
            this.panel2 = new Panel();
            this.pnWidgetList = new UltraPanel();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.pnWidgetList.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnWidgetList
            // 
            this.mnWidgetList.Name = "mnWidgetList";
            this.mnWidgetList.Size = new Size(61, 4);
            this.mnWidgetList.ItemClicked += new ToolStripItemClickedEventHandler(this.mnWidgetList_ItemClicked);
            // 
            // ultraPanel2
            // 
            appearance1.BackColor = Color.FromArgb(33, 33, 33);
            appearance1.BorderColor = Color.Black;
            this.ultraPanel2.Appearance = appearance1;
            this.ultraPanel2.BorderStyle = UIElementBorderStyle.None;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btRefresh);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.ClientArea.Controls.Add(this.btScrollUp);
            this.ultraPanel2.ClientArea.Controls.Add(this.btScrollDown);
            this.ultraPanel2.Dock = DockStyle.Bottom;
            this.ultraPanel2.Location = new Point(0, 171);
            this.ultraPanel2.Margin = new Padding(0, 3, 0, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(224, 29);
            this.ultraPanel2.TabIndex = 5;
            this.ultraPanel2.UseAppStyling = false;
            this.ultraPanel2.UseOsThemes = DefaultableBoolean.False;
            // 
            // btRefresh
            // 
            this.btRefresh.AcceptsFocus = false;
            appearance3.BackColor = Color.FromArgb(11, 11, 11);
            appearance3.FontData.BoldAsString = "False";
            appearance3.ForeColor = Color.White;
            this.btRefresh.Appearance = appearance3;
            this.btRefresh.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btRefresh.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btRefresh.Location = new Point(94, 3);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new Size(84, 23);
            this.btRefresh.TabIndex = 2;
            this.btRefresh.TabStop = false;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseAppStyling = false;
            this.btRefresh.UseFlatMode = DefaultableBoolean.False;
            this.btRefresh.UseOsThemes = DefaultableBoolean.False;
            this.btRefresh.Click += new EventHandler(this.btRefresh_Click);
            // 
            // btSave
            // 
            this.btSave.AcceptsFocus = false;
            appearance4.BackColor = Color.FromArgb(11, 11, 11);
            appearance4.FontData.BoldAsString = "False";
            appearance4.ForeColor = Color.White;
            this.btSave.Appearance = appearance4;
            this.btSave.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btSave.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btSave.Location = new Point(3, 3);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(89, 23);
            this.btSave.TabIndex = 1;
            this.btSave.TabStop = false;
            this.btSave.Text = "Save Layout";
            this.btSave.UseAppStyling = false;
            this.btSave.UseFlatMode = DefaultableBoolean.False;
            this.btSave.UseOsThemes = DefaultableBoolean.False;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // btScrollUp
            // 
            this.btScrollUp.AcceptsFocus = false;
            this.btScrollUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance5.BackColor = Color.Black;
            appearance5.Image = Properties.Resources.ArrowUpSmall;
            this.btScrollUp.Appearance = appearance5;
            this.btScrollUp.AutoRepeat = true;
            this.btScrollUp.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btScrollUp.ImageSize = new Size(12, 12);
            this.btScrollUp.Location = new Point(200, 3);
            this.btScrollUp.Margin = new Padding(0);
            this.btScrollUp.Name = "btScrollUp";
            this.btScrollUp.Size = new Size(18, 22);
            this.btScrollUp.TabIndex = 1;
            this.btScrollUp.TabStop = false;
            this.btScrollUp.UseAppStyling = false;
            this.btScrollUp.UseOsThemes = DefaultableBoolean.False;
            this.btScrollUp.Click += new EventHandler(this.btScrollUp_Click);
            // 
            // btScrollDown
            // 
            this.btScrollDown.AcceptsFocus = false;
            this.btScrollDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance2.BackColor = Color.Black;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.btScrollDown.Appearance = appearance2;
            this.btScrollDown.AutoRepeat = true;
            this.btScrollDown.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btScrollDown.ImageSize = new Size(12, 12);
            this.btScrollDown.Location = new Point(181, 3);
            this.btScrollDown.Margin = new Padding(0);
            this.btScrollDown.Name = "btScrollDown";
            this.btScrollDown.Size = new Size(19, 22);
            this.btScrollDown.TabIndex = 0;
            this.btScrollDown.TabStop = false;
            this.btScrollDown.UseAppStyling = false;
            this.btScrollDown.UseOsThemes = DefaultableBoolean.False;
            this.btScrollDown.Click += new EventHandler(this.btScrollDown_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(224, 28);
            this.panel2.TabIndex = 6;
            this.panel2.Visible = false;
            // 
            // pnWidgetList
            // 
            this.pnWidgetList.AllowDrop = true;
            appearance6.BackColor = Color.Transparent;
            this.pnWidgetList.Appearance = appearance6;
            this.pnWidgetList.Dock = DockStyle.Fill;
            this.pnWidgetList.Location = new Point(0, 28);
            this.pnWidgetList.Name = "pnWidgetList";
            scrollBarLook1.MinimumThumbHeight = 1;
            scrollBarLook1.ShowMinMaxButtons = DefaultableBoolean.False;
            appearance7.BackColor = Color.Transparent;
            scrollBarLook1.ThumbAppearance = appearance7;
            appearance8.BackColor = Color.Transparent;
            scrollBarLook1.TrackAppearance = appearance8;
            scrollBarLook1.ViewStyle = ScrollBarViewStyle.Office2010;
            this.pnWidgetList.ScrollBarLook = scrollBarLook1;
            this.pnWidgetList.Size = new Size(224, 143);
            this.pnWidgetList.TabIndex = 7;
            this.pnWidgetList.UseAppStyling = false;
            this.pnWidgetList.UseFlatMode = DefaultableBoolean.True;
            this.pnWidgetList.UseOsThemes = DefaultableBoolean.False;
            this.pnWidgetList.DragDrop += new DragEventHandler(this.pnWidgetList_DragDrop);
            this.pnWidgetList.DragOver += new DragEventHandler(this.pnWidgetList_DragOver);
            this.pnWidgetList.Resize += new EventHandler(this.pnWidgetList_Resize);
            // 
            // WidgetBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.mnWidgetList;
            this.Controls.Add(this.pnWidgetList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "WidgetBar";
            this.Size = new Size(224, 200);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.pnWidgetList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

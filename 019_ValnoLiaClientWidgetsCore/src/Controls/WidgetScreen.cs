/*
 * A WinForms user control that lays out, refreshes and removes widget controls built from a
 * WidgetManager's descriptors, and paints its own hatched or gradient background. Init stores the
 * manager, builds the widgets through DrawWidgets, subscribes to the manager's data, state and
 * delete events, and then loads saved background settings. ScreenMode should be set before Init,
 * because AddWidget and DrawWidgets read it. Widgets created by DrawWidgets are kept in _wCol
 * keyed by widgetID, while the event handlers and lookups search the Controls collection.
 * Background fields are edited through the IWidgetScreen properties, turned into a brush by
 * ApplySettings and persisted by SaveScreenSettings under UserSettingType.WelcomeScreen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Dialogs;
using ValnoLia.Client.Widgets.Core.Resources;
using static ValnoLia.Contract.Widgets.WidgetsSchema;
using Infragistics.Win.Misc;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// Контейнер виджетов общего пользования 
    /// </summary>
    public partial class WidgetScreen : UserControl, IWidgetContainer, IWidgetScreen
    {
        /// <summary>
        /// Set by Init. DrawWidgets, RefreshScreen, AreScreenWidgetsModified and the settings
        /// methods all dereference it, so Init must run before any of them.
        /// </summary>
        private WidgetManager _manager;

        /// <summary>
        /// Возможные состояния виджет-бара
        /// </summary>
        public enum WidgetScreenMode
        {
            /// <summary>
            /// Режим программы управления виджетами. В этом режиме доступно редактирование, удаление, добавление виджетов
            /// Также доступна функция сохранения их расположения+ размеров
            /// </summary>
            AdminMode = 0,

            /// <summary>
            /// Обычный, отображающий виджеты 
            /// </summary>
            UserMode
        }

        private WidgetScreenMode screenMode;

        /// <summary>
        /// Passed to GetCommonWidgets in DrawWidgets; Init sets it from loadInActive.
        /// </summary>
        public bool AllWidgets { get; set; }

        /// <summary>
        /// Выбор режима работы VB (WidgetScreenMode.AdminMode, WidgetScreenMode.UserMode). В режиме AdminMode доступны функции:
        /// 1. Виджеты перетаскиваются и ресайзятся.
        /// 2. Доступно контексное меню при щелчке на заголовке
        /// </summary>
        public WidgetScreenMode ScreenMode
        {
            get { return screenMode; }
            // The setter only stores the mode and hides pnScreen; widgets already created keep the
            // flags AddWidget gave them under the previous mode.
            set
            {
                screenMode = value;
                pnScreen.Visible = false;
            }
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public WidgetScreen()
        {
            InitializeComponent();
            // Builds the first brush from the default fields; isHatch starts false, so this
            // creates gradientBrush, which OnPaint uses until the settings change.
            this.RecreateBrush(); 
        }

        /// <summary>
        /// Перегруженный деструктор для событий производителя
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // Both brushes are created by RecreateBrush and owned by this control, so they are
            // released here along with the designer components.
            if (disposing)
            {
                hatchBrush?.Dispose();
                gradientBrush?.Dispose();
            }
            base.Dispose(disposing);
            // Detaches the handlers that Init attached, so the manager stops calling into a
            // disposed control.
            if (_manager != null)
            {
                _manager.WidgetDataChanged -= WidgetDataChanged;
                _manager.WidgetStateChanged -= WidgetStateChanged;            
                _manager.WidgetDeleted -= WidgetDeleted;            
            }
        }

        /// <summary>
        /// инициалицация контейнера для KPI
        /// </summary>
        public void Init(WidgetManager manager, bool loadInActive = false)
        {
            // Must come before DrawWidgets, which reads AllWidgets when it asks the manager for
            // widgets.
            AllWidgets = loadInActive; 

            // A null manager throws here, before any widget is built or any event is attached.
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));

            DrawWidgets();

            manager.WidgetDataChanged += WidgetDataChanged;
            manager.WidgetStateChanged += WidgetStateChanged;
            manager.WidgetDeleted += WidgetDeleted;

            // Runs after the widgets are drawn. If no settings exist, or they fail to parse, the
            // default gradient from the constructor stays.
            LoadScreenSettings();

            // The refresh label is shown only outside AdminMode; SendToBack places it beneath the
            // widgets.
            ultraLabel1.Visible = screenMode != WidgetScreenMode.AdminMode;
            ultraLabel1.Text = Messages.WS_F5ToRefresh;
            ultraLabel1.SendToBack();
        }

        /// <summary>
        /// Размещаем виджеты на поверхности
        /// </summary>
        public void DrawWidgets()
        {
            // These track the furthest right and bottom edges of any active widget, which
            // RecalculateWidgetsPosition uses to fit the layout to this control.
            int maxWidthCol = 0;
            int maxHeightCol = 0;
            //1. Загружаем (или создаем) все объекты каждого виджета.
            foreach (var wd in _manager.GetCommonWidgets(AllWidgets))
            {
                if (wd.IsActive)
                {
                    var widget = AddWidget(wd);
                    if (!_wCol.ContainsKey(wd.widgetID))
                        _wCol.Add(wd.widgetID, AddWidget(wd));
                    else
                    {
                        widget = _wCol[wd.widgetID];
                    }

                    // The right edge is Left plus the client width: a widget at X 500 with width
                    // 300 raises maxWidthCol to 800 if it was lower.
                    int widgetWidth = widget.Location.X + widget.ClientSize.Width;
                    maxWidthCol = widgetWidth > maxWidthCol ? widgetWidth : maxWidthCol;

                    int widgetHeight = widget.Location.Y + widget.ClientSize.Height;
                    maxHeightCol = widgetHeight > maxHeightCol ? widgetHeight : maxHeightCol;

                }
                else //is not active
                {
                    // For an inactive descriptor, any widget already tracked for it is removed
                    // from Controls, disposed and dropped from _wCol.
                    if (_wCol.ContainsKey(wd.widgetID))
                    {
                        var w = _wCol[wd.widgetID];
                        this.Controls.Remove(w);
                        w.Dispose();
                        _wCol.Remove(wd.widgetID);
                    }
                }
            }

            // In AdminMode the stored positions are kept as they are so they can be edited;
            // otherwise the layout is shrunk to fit.
            if (screenMode != WidgetScreenMode.AdminMode)
            {
                RecalculateWidgetsPosition(maxWidthCol, maxHeightCol, _wCol.Values.ToList());
            }

            
            //2. Добавляем виджеты к контейнеру.
            var newWidgets = new List<WidgetBase>();
            // Only widgets not already on the surface are added, so repeated calls such as those
            // from RefreshScreen do not add a control twice.
            foreach (var wb in _wCol)
            {
                if (!this.Controls.Contains(wb.Value))
                    newWidgets.Add(wb.Value);
            }
            this.Controls.AddRange(newWidgets.ToArray());
            
            // Every tracked widget reloads its data, including widgets that were already shown.
            foreach (var wb in _wCol)
            {
                wb.Value.RefreshData();
            }
        }

        /// <summary>
        /// Holds the widgets created by DrawWidgets, keyed by widgetID. AddWidget2 does not add to
        /// it, while RemoveWidget and DrawWidgets remove entries from it.
        /// </summary>
        private readonly Dictionary<int, WidgetBase> _wCol = new Dictionary<int, WidgetBase>();

        /// <summary>
        /// Each ratio is clamped to at least 1, so widgets are only shrunk and moved toward the
        /// origin, never enlarged. Example: with maxWidth 1200 and an owner width of 600,
        /// deltaWidth is 2. A widget at Left 800 with Width 400 moves to Left 400 and gets Width
        /// 200 if 200 exceeds its minWidth.
        /// </summary>
        private void RecalculateWidgetsPosition(int maxWidth, int maxHeight, List<WidgetBase> wcol)
        {
            float deltaWidth = (float) maxWidth/Controls.Owner.Width;
            deltaWidth = 1 > deltaWidth ? 1 : deltaWidth;

            float deltaHeight = (float) maxHeight/Controls.Owner.Height;
            deltaHeight = 1 > deltaHeight ? 1 : deltaHeight;

            foreach (var wb in wcol)
            {
                int widgetWidth = (int) (wb.Width/deltaWidth);
                wb.Left = (int) (wb.Left/deltaWidth);

                // When the scaled width is not above minWidth, the original width is kept, and the
                // widget is shifted left only if it would overflow. Example: owner width 600 and
                // Width 300 at a new Left of 400 give Left 300.
                if (widgetWidth > wb.minWidth)
                    wb.Width = widgetWidth;
                else if (wb.Left + wb.Width > Controls.Owner.Width)
                {

                    wb.Left = Controls.Owner.Width - wb.Width;
                }

                int widgetHeight = (int) (wb.Height/deltaHeight);
                wb.Top = (int) (wb.Top/deltaHeight);

                // Height uses the same rule, with minHeight and the owner's height.
                if (widgetHeight > wb.minHeight)
                    wb.Height = widgetHeight;
                else if (wb.Top + wb.Height > Controls.Owner.Height)
                {
                    wb.Top = Controls.Owner.Height - wb.Height;
                }
            }
        }

        /// <summary>
        /// Обработка сообщения об изменениях состояния виджета (InActive, Active..)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void WidgetStateChanged(object sender, WidgetEventArg e)
        {
            // State changes are applied here only in AdminMode; in UserMode this handler does
            // nothing.
            if (screenMode != WidgetScreenMode.AdminMode)
                return;
            var wd = e.WidgetDescriptor;
            if (wd.IsActive)
                AddWidget2(wd);
            else
                RemoveWidget(wd);
        }

        /// <summary>
        /// Обработчик сообщения об изменениях в данных, переданные от виджета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void WidgetDataChanged(object sender, WidgetEventArg e)
        {
            // Compares descriptors with ==, so only widgets built from this descriptor are
            // refreshed; widgets that are not children of this control are never visited.
            foreach (var w in GetWidgetsOnScreen())
            {
                if (w.widgetDescriptor == e.WidgetDescriptor)
                    w.RefreshData();
            }
        }

        /// <summary>
        /// Обработчик сообщения об удалении виджета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void WidgetDeleted(object sender, WidgetEventArg e)
        {
            // Runs in every mode, unlike WidgetStateChanged.
            RemoveWidget(e.WidgetDescriptor);
        }

        /// <summary>
        /// Создание виджета для размещения на поверхности формы
        /// </summary>
        /// <param name="wd"></param>
        /// <returns></returns>
        public WidgetBase AddWidget(WidgetDescriptor wd)
        {
            // The descriptor builds the control, and the flags below depend on screenMode at call
            // time. AdminMode gives a close button, dragging, full resizing and the AdminScreen
            // container; UserMode gives a static, fixed widget marked WelcomeScreen. The result is
            // not added to Controls or _wCol here.
            WidgetBase result = wd.CreateControl();

            result.DrawMode = WidgetBase.WidgetMode.RoundedWindow;
            result.ShowCloseButton = (screenMode == WidgetScreenMode.AdminMode);
            result.ShowContextMenu = false;
            result.ShowHeaderGlare = true;
            result.Movable = (screenMode == WidgetScreenMode.AdminMode);
            result.WidgetContainer = screenMode == WidgetScreenMode.UserMode
                ? EnWidgetContainer.WelcomeScreen
                : EnWidgetContainer.AdminScreen;
            result.ResizeMode = (screenMode == WidgetScreenMode.UserMode)
                ? WidgetBase.ResizeModeEn.Static
                : WidgetBase.ResizeModeEn.FullSize;
            result.RefreshData();
            return result;
        }

        /// <summary>
        /// Добавление виджета на поверхность формы
        /// </summary>
        /// <param name="wd"></param>
        public void AddWidget2(WidgetDescriptor wd)
        {
            // Used for widgets activated in AdminMode; BringToFront places the new widget above
            // the existing ones.
            var result = AddWidget(wd);
            this.Controls.Add(result);
            result.BringToFront();
        }

        /// <summary>
        /// Удаление виджета с формы
        /// </summary>
        /// <param name="wd"></param>
        public void RemoveWidget(WidgetDescriptor wd)
        {
            // If no widget on the screen matches, w is null and nothing is removed. Otherwise the
            // control is disposed and dropped from _wCol.
            WidgetBase w = GetWidgetByDescriptor(wd);
            this.Controls.Remove(w);
            if (w != null)
            {
                _wCol.Remove(wd.widgetID);
                w.Dispose();
            }
        }

        /// <summary>
        /// Collects only WidgetBase children, skipping ultraLabel1 and pnScreen.
        /// </summary>
        private List<WidgetBase> GetWidgetsOnScreen()
        {
            var res = new List<WidgetBase>();
            foreach (var ctl in this.Controls)
            {
                var w = ctl as WidgetBase;
                if (w != null)
                    res.Add(w);
            }
            return res;
        }

        /// <summary>
        /// Обновление данных
        /// </summary>
        public void RefreshData()
        {
            foreach (var ctl in GetWidgetsOnScreen())
            {
                // Calls RefreshWidget, whereas DrawWidgets and WidgetDataChanged call RefreshData.
                ctl.RefreshWidget();
            }
        }


        public void RefreshScreen()
        {
            // The manager's KPIs are reset before DrawWidgets, whose RefreshData calls then run
            // against the reset manager.
            _manager.ResetKPIs();
            DrawWidgets();
            this.ultraLabel1.SendToBack();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the refresh label 5 pixels in from the bottom-right corner after every resize.
            this.ultraLabel1.Top = this.Height - this.ultraLabel1.Height - 5;
            this.ultraLabel1.Left = this.Width - this.ultraLabel1.Width - 5;
        }

        /// <summary>
        /// Returns the first WidgetBase child whose descriptor equals wd by ==, or null when none
        /// matches.
        /// </summary>
        public WidgetBase GetWidgetByDescriptor(WidgetDescriptor wd)
        {
            foreach (var ctl in this.Controls)
            {
                var w = ctl as WidgetBase;
                if (w != null)
                {
                    if (w.widgetDescriptor == wd)
                    {
                        return w;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true if any widget on screen was moved or resized, or if any of the manager's
        /// descriptors has isStateChanged set; otherwise it returns false.
        /// </summary>
        public bool AreScreenWidgetsModified()
        {
            foreach (var w in GetWidgetsOnScreen())
            {
                if (w.IsControlPositionChanged || w.IsControlSizeChanged)
                    return true;
            }
            foreach (var wd in _manager.Widgets)
            {
                if (wd.isStateChanged)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Calls SavePositionToDescriptor only for widgets flagged as moved or resized, writing
        /// into each widget's own descriptor.
        /// </summary>
        public void ApplyWidgetLayout()
        {
            foreach (var w in GetWidgetsOnScreen())
            {
                if (w.IsControlPositionChanged || w.IsControlSizeChanged)
                {
                    w.SavePositionToDescriptor(w.widgetDescriptor);
                }
            }
        }

        /// <summary>
        /// Default background colours, used until LoadScreenSettings or the background dialog
        /// changes them.
        /// </summary>
        private Color color1 = Color.FromArgb(22, 135, 193);
        private Color color2 = Color.FromArgb(0, 10, 22);
        private LinearGradientMode gradientMode = LinearGradientMode.ForwardDiagonal;
        
        /// <summary>
        /// RecreateBrush rebuilds only the brush matching the current isHatch value; the other
        /// brush keeps its previous value, which may be null.
        /// </summary>
        private LinearGradientBrush gradientBrush;
        private HatchStyle hatchMode = HatchStyle.DiagonalBrick;
        
        private HatchBrush hatchBrush;

        private bool isHatch;

        /// <summary>
        /// These setters only store values; ApplySettings must be called to rebuild the brush and
        /// repaint.
        /// </summary>
        public Color Color1
        {
            get { return color1; }
            set { color1 = value; }
        }

        public Color Color2
        {
            get { return color2; }
            set { color2 = value; }
        }

        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; }
        }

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

        public void ApplySettings()
        {
            this.RecreateBrush();
            this.Invalidate();
        }

        /// <summary>
        /// The gradient spans the primary screen's working area rather than this control's bounds,
        /// so its colours do not stretch with the control's size. The old brush of the chosen kind
        /// is disposed before it is replaced.
        /// </summary>
        private void RecreateBrush()
        {
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            
            if (isHatch)
            {
                hatchBrush?.Dispose();
                hatchBrush = new HatchBrush(hatchMode, color1, color2);
            }
            else
            {
                gradientBrush?.Dispose();
                gradientBrush = new LinearGradientBrush(
                    new Rectangle(0, 0, screenWidth, screenHeight), color1, color2, gradientMode);
            }
        }


        public void SaveScreenSettings()
        {  
            // Colours are stored as ARGB integers and both modes by their enum names, which
            // LoadScreenSettings parses back.
            WidgetContainerSettings settings = new WidgetContainerSettings();
            settings.color1 = color1.ToArgb();
            settings.color2 = color2.ToArgb();
            settings.BackHatchStyle = hatchMode.ToString();
            settings.BackGradientStyle = gradientMode.ToString();
            settings.IsHatch = isHatch;
            _manager.SaveGlobalSettings(settings, UserSettingType.WelcomeScreen);
        }

        public void LoadScreenSettings()
        {
            WidgetContainerSettings settings = _manager.GetGlobalSettings(typeof(WidgetContainerSettings), UserSettingType.WelcomeScreen) as WidgetContainerSettings;

            if (settings != null)
            {
                // An empty BackGradientStyle is treated as having no saved settings.
                if (settings.BackGradientStyle.Length > 0)
                {
                    // A parse failure is swallowed. The colours may already be updated, but the
                    // modes and isHatch keep their old values and ApplySettings is not called, so
                    // the old brush goes on painting.
                    try
                    {
                        color1 = Color.FromArgb(settings.color1);
                        color2 = Color.FromArgb(settings.color2);

                        hatchMode = (HatchStyle)Enum.Parse(typeof(HatchStyle), settings.BackHatchStyle);
                        gradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), settings.BackGradientStyle);
                        isHatch = settings.IsHatch;
                        ApplySettings();
                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            Graphics g = pe.Graphics;

            // Fills only the invalidated clip area, using the brush that matches isHatch.
            if (isHatch)
            {
                g.FillRectangle(hatchBrush, pe.ClipRectangle);
            }
            else
            {
                g.FillRectangle(gradientBrush, pe.ClipRectangle);
            }
        }


        protected override void OnSizeChanged(EventArgs e)
        {
            // In AdminMode the base call is skipped, so the SizeChanged event is not raised to
            // subscribers.
            if (screenMode != WidgetScreenMode.AdminMode)
                base.OnSizeChanged(e);
        }

        void pnScreen_DoubleClick(object sender, EventArgs e)
        {
        }


        public void WidgetScreen_DoubleClick(object sender, System.EventArgs e)
        {
            // In AdminMode, a double-click on the bare surface opens the background dialog on this
            // control, which implements IWidgetScreen; the dialog is disposed when it closes.
            if (screenMode == WidgetScreenMode.AdminMode)
            {
                using (FrmSelectBG bgSelector = new FrmSelectBG(this))
                {
                    bgSelector.ShowDialog();
                }
            }
        }

        private void pnScreen_DoubleClickClient(object sender, System.EventArgs e)
        {
            FrmSelectBG bgSelector = new FrmSelectBG(pnScreen);
            bgSelector.ShowDialog();
        }

        /// <summary>
        /// Clicking the label runs a full RefreshScreen.
        /// </summary>
        private void ultraLabel1_Click_1(object sender, EventArgs e)
        {
            RefreshScreen();
        }
    }
}

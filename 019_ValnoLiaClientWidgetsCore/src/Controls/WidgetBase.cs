/*
 * Draws a framed widget as a WinForms user control and lets the user move, resize, drag, close or
 * open a context menu on it with the mouse. Property setters store a value and usually call
 * Refresh; OnResize rebuilds cached GDI+ paths and brushes through InitGDICash, and the OnPaint
 * routines read those caches. OnMouseDown sorts a press into state flags, OnMouseMove applies them
 * to Location or Size, and OnMouseUp ends the gesture and reports changes to the descriptor's
 * manager. A WidgetDescriptor links the control to stored bounds and caption, read by
 * LoadPositionFromDescriptor and LoadDataFromDescriptor and written by SavePositionToDescriptor.
 * All drawing geometry comes from the client rectangle, reduced by the shadow, header, footer,
 * border and corner settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Resources;
using MelreVex.UI.Scaling;

namespace  ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// ParentControlDesigner makes the widget a container at design time, so child controls can be
    /// dropped onto it in the designer.
    /// </summary>
    [System.ComponentModel.DesignerAttribute(
        "System.Windows.Forms.Design.ParentControlDesigner, System.Design",
        typeof(System.ComponentModel.Design.IDesigner))]
    public class WidgetBase : System.Windows.Forms.UserControl
    {
        #region Public enums
        /// <summary>
        /// Grip and BottomSide are the only values IsOnGrip and DrawFooter recognise, so FullSize
        /// never registers a grip hit here. Static shares None's value 0, so Sizable is false for
        /// both.
        /// </summary>
        public enum ResizeModeEn
        {
            None = 0,
            Grip = 1,
            BottomSide = 2,
            /// <summary>Not resizable (the welcome screen): same as None.</summary>
            Static = None,
            /// <summary>Resizable from every side (the admin screen).</summary>
            FullSize = 3,
        }
        /// <summary>
        /// OnPaint switches on this value. Panel and None paint nothing at all, RoundedWindow uses
        /// the cached paths, and Window and Box build their paths on each paint.
        /// </summary>
        public enum WidgetMode
        {
            None = 0,
            Window = 1,
            Box = 2,
            Panel = 3,
            RoundedWindow = 4,
        };
        /// <summary>
        /// Values 0 to 3 follow the numbering of LinearGradientMode. None is 4, which has no
        /// LinearGradientMode counterpart.
        /// </summary>
        public enum PanelGradientMode : int
        {
            None = 4,
            BackwardDiagonal = 3,
            ForwardDiagonal = 2,
            Horizontal = 0,
            Vertical = 1,
        }
        #endregion

        #region Private field

        /// <summary>
        /// Created in InitializeWidget and disposed only on the disposing path of Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// isResizing and isMoving are set on mouse down from the hit tests and cleared together on
        /// mouse up. isDragging is only reassigned on the next mouse down.
        /// </summary>
        protected bool isResizing;
        protected bool isMoving;
        protected bool isDragging;
        /// <summary>
        /// Hover flags set by the icon hit tests in OnMouseMove. OnMouseDown reads them so that a
        /// press on an icon closes or opens the menu instead of starting a move.
        /// </summary>
        protected bool isAboveClose;
        protected bool isAboveCtxMenu;

        /// <summary>
        /// Changed through DrawMode, which also rebuilds the cached figures because the glare path
        /// and the panel rectangle depend on the mode.
        /// </summary>
        WidgetMode                 mWidgetMode = WidgetMode.Window;
		/// <summary>
		/// Both InitGDIColors and DrawPanel test this flag. InitGDIColors creates the panel brush
		/// only when it is set, and DrawPanel fills the panel only when it is set.
		/// </summary>
		protected bool drawPanel = true;

        //controlling widget width and height
        internal int minWidth = 100;
        /// <summary>
        /// OnMouseMove clamps an interactive resize to minWidth and minHeight. Sizes set through
        /// Size or LoadPositionFromDescriptor are not clamped.
        /// </summary>
        internal int minHeight = 80;

        /// <summary>
        /// Set during mouse moves and resizes, read by OnEndMove and OnEndResize to decide whether
        /// to notify the manager, and cleared by SavePositionToDescriptor(descriptor).
        /// </summary>
        private bool isControlPositionChanged;
        private bool isControlSizeChanged;

        #region  Widget properties

        /// <summary>
        /// Icon positions are offsets measured leftward from the right edge, as Width -
        /// mShadowThickness - position. InitializeIconsLayout sets them. mIconsAreaPos is the width
        /// DrawCaption reserves for the icons.
        /// </summary>
        protected int mIconsAreaPos = 5;
        protected int mCloseIconPosition = 5;
        protected int mContextMenuIconPosition = 5;

        /// <summary>
        /// Corner radius in pixels. Arcs are drawn with twice this diameter, and the RoundCorners
        /// setter keeps the value between 1 and 25.
        /// </summary>
        protected int                      mRoundCorners = 10;
        protected int                      mShadowThickness = 3;
        protected int                      mBorderThickness = 1;
        /// <summary>
        /// mHeaderHeight drives the header hit test, vertical caption centring, the panel's top
        /// offset and the move limits. mHeaderBlickHeight is the height of the glare band.
        /// </summary>
        protected int                      mHeaderHeight = 30;
        protected int                      mHeaderBlickHeight = 15;
        protected int                      mFooterHeight = 20;
        protected int                      mFrameBorderWidth = 2;
        /// <summary>
        /// Side length of the square resize hot spot in the bottom-right corner that IsOnGrip
        /// tests.
        /// </summary>
        protected int                      mGrispSize = 15;
        protected int                      mContextMenuPosition = 45;
        /// <summary>
        /// Inset of the panel from the left, right and bottom edges in Box mode.
        /// </summary>
        protected int                      mBoxThickness = 5;

        protected Color                    mPanelColor = Color.White;
        protected Color                    mPanelGradientColor = Color.White;
        protected PanelGradientMode        mPanelGradientMode = PanelGradientMode.None;

        protected Color                    mShadowColor = Color.DarkGray;

        protected Color                    mCustomGroupBoxColor = Color.White;
        /// <summary>
        /// Backing store for the BackColor override below.
        /// </summary>
        protected Color                    mBackColor = Color.Transparent;
        protected Color                    mFrameColor = Color.Black;
        protected Color                    mFrameBorderColor = Color.Black;

        protected Color                    mCaptionColor = Color.White;
        protected string                   mWidgetCaption = "Caption";

        /// <summary>
        /// The default Grip makes the widget sizable through the bottom-right hot spot.
        /// </summary>
        protected ResizeModeEn             mResizeMode = ResizeModeEn.Grip;

        protected bool                     mMovable = true;
        #endregion

        #region  Widget drawing properties
        protected Image mWidgetIcon = null;
        protected Font mCaptionFont = null;
        
        protected bool mDragable = false;
        protected bool mShadowControl = false;
        protected bool mPaintGroupBox = false;
        protected bool mShowContextMenu = false;
        protected bool mShowCloseButton = false;
        protected bool mShowHeaderGlare = true;
        #endregion

        /// <summary>
        /// Last mouse point in client coordinates, used to turn mouse moves into size and location
        /// deltas.
        /// </summary>
        protected Point resizePos, movePos;
        #endregion

        #region Events
        /// <summary>
        /// Raised by the matching On* methods with a WidgetEventArg wrapping this control, and only
        /// when a handler is assigned.
        /// </summary>
        WidgetEventHandler StartMove;
        WidgetEventHandler EndMove;
        WidgetEventHandler StartResize;
		WidgetEventHandler EndResize;
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets a value that indicates whether the control's postion was changed since the last save operation
        /// </summary>
        public bool IsControlPositionChanged
        {
            get
            {
                return isControlPositionChanged;
            }
            set
            {
                isControlPositionChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the control's size was changed since the last save operation
        /// </summary>
        public bool IsControlSizeChanged
        {
            get
            {
                return isControlSizeChanged;
            }
            set
            {
                isControlSizeChanged = value;
            }
        }

        /// <summary>
        /// Defaults to WelcomeScreen through the backing field below.
        /// </summary>
        internal EnWidgetContainer WidgetContainer
        {
            get { return widgetContainer; }
            set { widgetContainer = value; }
        }
        private EnWidgetContainer widgetContainer = EnWidgetContainer.WelcomeScreen;

        /// <summary>
        /// The base version reports the full control height; it is virtual so subclasses can return
        /// something else.
        /// </summary>
        internal virtual int WidgetBarHeight
        { 
            get { return this.Height; }
        }
        #endregion
        #region Public properties

        /// <summary>
        /// This feature defines the font that will be used when drawing the widget caption.
        /// </summary>
        [DescriptionAttribute("Font for the Caption"), CategoryAttribute("Appearance")]
        public Font CaptionFont
        {
            get { return mCaptionFont; }
            // Refresh repaints synchronously, so the new font is measured and drawn at once.
            set { mCaptionFont = value; this.Refresh(); }
        }

        /// <summary>
        /// This feature defines the color that will be used to draw the widget caption.
        /// </summary>
        [DescriptionAttribute("Color for the Caption"), CategoryAttribute("Appearance")]
        public Color CaptionColor
        {
            get { return this.mCaptionColor; }
            // DrawCaption paints with cashCaptionBrush, which InitGDIColors builds from this
            // color. This setter does not call InitGDIColors; it runs from the constructor and on
            // every OnResize.
            set { this.mCaptionColor = value; this.Refresh(); }
        }

        /// <summary>
        /// This feature defines the widget caption that will be drawn on the widget header area.
        /// </summary>
        [DescriptionAttribute("Caption for the widget"), CategoryAttribute("Appearance")]
        public string WidgetCaption
        {
            get { return this.mWidgetCaption; }
            set { this.mWidgetCaption = value; Refresh(); }
        }
        
        /// <summary>
        /// This feature will paint the background color of the control. By default it's trasparent.
        /// </summary>
        [DescriptionAttribute("This feature will paint the background color of the control. By default it's trasparent."),
        CategoryAttribute("Appearance")]
        public override Color BackColor
        {
            // The value is kept in mBackColor and never passed to the base Control, so the getter
            // returns whatever was last set here.
            get { return this.mBackColor; }
            set { this.mBackColor = value; this.Refresh(); }
        }

        /// <summary>
        /// This feature will paint the group title background
        /// </summary>
        [DescriptionAttribute("This feature will paint the group title background to the specified color if PaintGroupBox is set to true.")]
        [CategoryAttribute("Appearance")]
        public Color CustomGroupBoxColor
        {
            get { return this.mCustomGroupBoxColor; }
            set { this.mCustomGroupBoxColor = value; Refresh(); }
        }

        /// <summary>
        /// This feature will paint the group title background to the CustomGroupBoxColor
        /// </summary>
        [DescriptionAttribute("This feature will paint the group title background to the CustomGroupBoxColor.")]
        [CategoryAttribute("Appearance")]
        public bool PaintGroupBox
        {
            get { return this.mPaintGroupBox; }
            set { this.mPaintGroupBox = value; Refresh(); }
        }

        /// <summary>
        /// This property sets resizing mode.
        /// </summary>
        [DescriptionAttribute("This property sets resizing mode.")]
        [CategoryAttribute("Drawing")]
        public virtual ResizeModeEn ResizeMode
        {
            get { return this.mResizeMode; }
            set
            {
                // Sizable is derived from this value, so changing it also turns the grip hit test
                // and the resize cursor on or off.
                this.mResizeMode = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature defines ability to resize the widget
        /// </summary>
        [DescriptionAttribute("This feature defines ability to resize the widget.")]
        [CategoryAttribute("Appearance")]
        public virtual bool Sizable
        {
            // True for Grip, BottomSide and FullSize; false for None and Static, which share the
            // value 0.
            get { return (this.mResizeMode != ResizeModeEn.None); }
        }

        /// <summary>
        /// This feature defines ability to remove the widget
        /// </summary>
        [DescriptionAttribute("This feature defines ability to remove the widget.")]
        [CategoryAttribute("Appearance")]
        public bool Movable
        {
            // Read in OnMouseDown together with IsOnHeader; when false, a press on the header does
            // not start a move.
            get { return this.mMovable; }
            set { this.mMovable = value; }
        }

        /// <summary>
        /// This feature defines ability to drag and drop the widget
        /// </summary>
        [DescriptionAttribute("This feature defines ability to drag and drop the widget.")]
        [CategoryAttribute("Appearance")]
        public bool Dragable
        {
            // When true, a press on the header starts a drag-and-drop operation through
            // OnStartDrag. This can happen on the same press as a move.
            get { return this.mDragable; }
            set { this.mDragable = value; }
        }

        [DescriptionAttribute("This feature defines ability to show context menu icon.")]
        [CategoryAttribute("Appearance")]
        public bool ShowContextMenu
        {
            get { return mShowContextMenu; }
            set
            {
                mShowContextMenu = value;
                // InitializeIconsLayout recomputes the icon offsets and the caption's reserved
                // area, then calls Refresh.
                InitializeIconsLayout();
            }
        }

        [DescriptionAttribute("This feature defines ability to show Glare in the header.")]
        [CategoryAttribute("Drawing")]
        public bool ShowHeaderGlare
        {
            get { return mShowHeaderGlare; }
            set
            {
                // No Refresh here, so a changed value shows only on the next paint.
                mShowHeaderGlare = value;
            }
        }

        [DescriptionAttribute("This feature defines ability to show close icon.")]
        [CategoryAttribute("Appearance")]
        public bool ShowCloseButton
        {
            get { return mShowCloseButton; }
            set 
            { 
                mShowCloseButton = value;
                InitializeIconsLayout();
            }
        }

        /// <summary>
        /// This property sets drawing mode for the Widget(Rounded Window, Window, Box, Panel)
        /// </summary>
        [DescriptionAttribute("This property sets drawing mode for the Widget(Rounded Window, Window, Box, Panel).")]
        [CategoryAttribute("Drawing")]
        public WidgetMode DrawMode
        {
            get {return this.mWidgetMode;}
            set 
            { 
                this.mWidgetMode = value;
                // The figures are rebuilt before Refresh because the glare path and panel
                // rectangle depend on the mode. The brushes are not rebuilt here.
                InitGDIFigures();
                this.Refresh();
            }
        }

        /// <summary>
        /// This property sets Header Height for Rounded Window, Window drawing modes.
        /// </summary>
        [DescriptionAttribute("This property sets Header Height for Rounded Window, Window drawing modes.")]
        [CategoryAttribute("Drawing")]
        public int HeaderHeight
        {
            get {return this.mHeaderHeight;}
            set 
            { 
                // The new height takes effect at once for hit testing, caption centring and move
                // limits. The cached panel rectangle changes only when InitGDIFigures runs next,
                // on resize or on a DrawMode change.
                this.mHeaderHeight = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This property sets Footer Height for Rounded Window, Window drawing modes.
        /// </summary>
        [DescriptionAttribute("This property sets Footer Height for Rounded Window, Window drawing modes.")]
        [CategoryAttribute("Drawing")]
        public int FooterHeight
        {
            get {return this.mFooterHeight;}
            set 
            { 
                this.mFooterHeight = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature can add a 16 x 16 image to the title bar.
        /// </summary>
        [DescriptionAttribute("This feature can add a 16 x 16 image to the title bar.")]
        [CategoryAttribute("Drawing")]
        public Image WidgetIcon
        {
            get {return this.mWidgetIcon;}
            set 
            { 
                this.mWidgetIcon = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature will change the control's shadow color.
        /// </summary>
        [DescriptionAttribute("This feature will change the control's shadow color.")]
        [CategoryAttribute("Drawing")]
        public Color ShadowColor
        {
            get {return this.mShadowColor;}
            set 
            { 
                this.mShadowColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature will change the size of the shadow border.  0-15
        /// </summary>
        [DescriptionAttribute("This feature will change the size of the shadow border.")]
        [CategoryAttribute("Drawing")]
        public int ShadowThickness
        {
            get {return this.mShadowThickness;}
            set 
            { 
                // Clamped to the range 0 to 15: 20 becomes 15 and -3 becomes 0.
                if(value > 15)
                this.mShadowThickness = 15;
                else if(value < 0)
                this.mShadowThickness = 0;
                else
                this.mShadowThickness = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Changes Panel Color
        /// </summary>
        [DescriptionAttribute("Changes Panel Color.")]
        [CategoryAttribute("Drawing")]
        public Color PanelColor
        {
            get {return this.mPanelColor;}
            set 
            { 
                this.mPanelColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature can be used in combination with PanelColor to create a gradient background.
        /// </summary>
        [DescriptionAttribute("This feature can be used in combination with PanelColor to create a gradient background.")]
        [CategoryAttribute("Drawing")]
        public Color PanelGradientColor
        {
            get {return this.mPanelGradientColor;}
            set 
            { 
                this.mPanelGradientColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature turns on background gradient painting.
        /// </summary>
        [DescriptionAttribute("This feature turns on background gradient painting.")]
        [CategoryAttribute("Drawing")]
        public PanelGradientMode BackgroundGradientMode
        {
            get {return this.mPanelGradientMode;}
            set 
            { 
                this.mPanelGradientMode = value;
                Refresh();
            }
        }

        /// <summary>
        /// This feature will round the corners of the control.
        /// </summary>
        [DescriptionAttribute("This feature will round the corners of the control.")]
        [CategoryAttribute("Drawing")]
        public int RoundCorners
        {
            get {return this.mRoundCorners;}
            set 
            { 
                // Clamped to the range 1 to 25: 0 becomes 1 and 40 becomes 25. The cached rounded
                // paths pick up the new radius on the next InitGDIFigures.
                if(value > 25)
                this.mRoundCorners = 25;
                else if(value < 1)
                this.mRoundCorners = 1;
                else
                this.mRoundCorners = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature will allow you to change the color of the control's frame(Header, Footer, Sides)
        /// </summary>
        [DescriptionAttribute("This feature will allow you to change the color of the control's frame(Header, Footer, Sides).")]
        [CategoryAttribute("Drawing")]
        public Color FrameColor
        {
            get {return this.mFrameColor;}
            set 
            { 
                this.mFrameColor = value;
                // Window and Box create a brush from mFrameColor on every paint, so they show the
                // change at once. RoundedWindow fills with cashFrameBrush, which is rebuilt in
                // InitGDIColors.
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature will allow you to change the color of the control's border.
        /// </summary>
        [DescriptionAttribute("This feature will allow you to change the color of the control's border.")]
        [CategoryAttribute("Drawing")]
        public Color FrameBorderColor
        {
            get {return this.mFrameBorderColor;}
            set 
            { 
                this.mFrameBorderColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// This feature will allow you to set the control's border size.
        /// </summary>
        [DescriptionAttribute("This feature will allow you to set the control's border size.")]
        [CategoryAttribute("Drawing")]
        public int BorderThickness
        {
            get {return this.mBorderThickness;}
            set 
            { 
                // Window and Box build their border pen from this value on each paint.
                // RoundedWindow uses cashBorderPen, which is created in InitGDIColors.
                this.mBorderThickness = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// This feature will allow you to set the control's border size(between Frame and Panel)
        /// </summary>
        [DescriptionAttribute("This feature will allow you to set the control's border size(between Frame and Panel).")]
        [CategoryAttribute("Drawing")]
        public int FrameBorderWidth
        {
            get {return this.mFrameBorderWidth;}
            set 
            { 
                // Insets the panel on the left, right and bottom in Window and RoundedWindow
                // modes, inside GetPanelRectangle.
                this.mFrameBorderWidth = value;
                Refresh();
            }
        }

        /// <summary>
        /// This feature will allow you to turn on control shadowing.
        /// </summary>
        [DescriptionAttribute("This feature will allow you to turn on control shadowing.")]
        [CategoryAttribute("Drawing")]
        public bool ShadowControl
        {
            get {return this.mShadowControl;}
            set 
            { 
                // When on, the background and region rectangles shrink by mShadowThickness on the
                // right and bottom, and DrawControlShadow fills that strip.
                this.mShadowControl = value;
                this.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// The order matters. A small default size is set first, then the paint styles, then the
        /// virtual InitializeWidget, which sets the real 368x288 size and defaults. InitGDICash
        /// then builds the caches for that size before the font is scaled. A derived override of
        /// InitializeWidget runs before the derived constructor body.
        /// </summary>
        public WidgetBase()
        {
            // for designer stuff (LEAVE THIS ALONE)
            this.Width = 200;
            this.Height = 100;

            // Styles are set before InitializeWidget so that the property setters' Refresh calls
            // already paint through OnPaint with double buffering.
            InitializeStyles();

            // you will need to override and initialize options that 
            // you want to change for your user control in the base class constructor
            // if you have set any options here, they will be invalid for your control if 
            // you override them in your class constructor!!!
            // Do not initialize options here, set override them in the class constructor
            InitializeWidget();

            // For control drawing
            InitGDICash();

            //Fond settings
            ScalingUtil.ScaleControlFont(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on the disposing path, while the cached
            // GDI objects are released on both paths before the base disposes the control.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            DisposeGDICash();

            base.Dispose( disposing );
        }

        #region Initializers

        /// <summary>
        /// UserPaint together with AllPaintingInWmPaint routes all drawing through OnPaint, and
        /// DoubleBuffer avoids flicker. SupportsTransparentBackColor allows the transparent default
        /// color.
        /// </summary>
        protected virtual void InitializeStyles()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Worked cases: close only gives close 25 and area 25; menu only gives menu 25 and area
        /// 25; both give close 25, menu 45 and area 45. With neither shown, the earlier positions
        /// stay as they were.
        /// </summary>
        protected virtual void InitializeIconsLayout()
        {
            if (mShowCloseButton)
            {
                mCloseIconPosition = 25;
                mIconsAreaPos = mCloseIconPosition;
            }

            if (mShowContextMenu)
            {
                mContextMenuIconPosition = (mShowCloseButton) ? 45 : 25;
                mIconsAreaPos = mContextMenuIconPosition;
            }

            Refresh();
        }

        /// <summary>
        /// Resize is hooked to a Refresh, and OnResize has already rebuilt the caches by the time
        /// that event fires. The frame colors are written straight to the fields, and the
        /// constructor's later InitGDICash builds the brushes from them.
        /// </summary>
        protected virtual void InitializeWidget()
        {
            components = new System.ComponentModel.Container();
            this.Resize += new System.EventHandler(WidgetBase_Resize);

            // whatever flags you require for your widget:
            this.DockPadding.All = 20;
            this.Name = "Widget";
            this.Size = new System.Drawing.Size(368, 288);

			this.CaptionFont = new Font("Arial", 12.0f, FontStyle.Bold);

            CreateContextMenu();

            // Set default colors for clasic look of the board
            mFrameColor = Color.FromArgb(37, 37, 37);
            mFrameBorderColor = Color.FromArgb(37, 37, 37);
        }

        /// <summary>
        /// Creates an empty menu so that the context-menu icon in OnMouseDown always has a menu to
        /// show.
        /// </summary>
        private void CreateContextMenu()
        {
            this.ContextMenu = new ContextMenu();
        }


        #endregion

        #region Events
        /// <summary>
        /// Remove control
        /// </summary>
        private void RemoveControl()
        {
            // With a descriptor, the widget is taken out of a WidgetScreen parent, marked inactive
            // and changed, and reported to the manager if there is one. In every case the control
            // then disposes itself.
            if (this.widgetDescriptor != null)
            {
                WidgetScreen cc = this.Parent as WidgetScreen;
                if (cc != null)
                    cc.RemoveWidget(this.widgetDescriptor);

                this.widgetDescriptor.IsActive = false;
                this.widgetDescriptor.isStateChanged = true;
                if (widgetDescriptor.manager != null)
                    this.widgetDescriptor.manager.OnWidgetStateChanged(this.widgetDescriptor);
            }
            this.Dispose(true);
        }
        /// <summary>
        /// Repaints after OnResize has rebuilt the cached GDI objects for the new size.
        /// </summary>
        private void WidgetBase_Resize(object sender, System.EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Suspends the parent's layout for the length of the move; OnEndMove resumes it.
        /// </summary>
        public virtual void OnStartMove()
        {
            if (this.Parent != null)
                this.Parent.SuspendLayout();

            if (StartMove != null)
                StartMove(this, new WidgetEventArg(this));
        }
        public virtual void OnEndMove()
        {
            if (this.Parent != null)
                this.Parent.ResumeLayout();

            // The manager is told about a new position only when the mouse actually moved the
            // widget and both the descriptor and its manager exist.
            if (isControlPositionChanged && this.widgetDescriptor != null && this.widgetDescriptor.manager != null)
                this.widgetDescriptor.manager.OnPosChanged(this.widgetDescriptor); 

            if (EndMove != null)
                EndMove(this, new WidgetEventArg(this));
        }

        public virtual void OnStartResize()
        {
            if (StartResize != null)
                StartResize(this, new WidgetEventArg(this));
        }

		/// <summary>
		/// Reports the new size only if OnMouseMove changed it during this resize.
		/// </summary>
		public virtual void OnEndResize()
        {
            if (isControlSizeChanged && this.widgetDescriptor.manager != null)
                this.widgetDescriptor.manager.OnSizeChanged(this.widgetDescriptor); 

            if(EndResize != null)
                EndResize(this, new WidgetEventArg(this));
        }

        /// <summary>
        /// DoDragDrop does not return until the drop finishes. It passes a DragDropInfo wrapping
        /// this widget and allows only the Move effect.
        /// </summary>
        public virtual void OnStartDrag()
        {
            this.DoDragDrop(new DragDropInfo(this), DragDropEffects.Move);
        }
        #endregion

        /// <summary>
        /// If the pointer leaves while over the close icon, the icon area is invalidated and the
        /// normal image is drawn at once, so the highlight does not stay behind.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave (e);
            if (isAboveClose)
            {
                Rectangle rc = CreateCloseButtonRectangle();
                Graphics gr = CreateGraphics();
                Invalidate(rc, false);
                gr.DrawImage(Images.close3, rc.X, rc.Y);
                gr.Dispose();
                isAboveClose = false;
            }

        }

        /// <summary>
        /// The hit tests run on the press point. A header press can set both isMoving and
        /// isDragging, and a move starts only when the press is not on an icon. On an icon, the
        /// move is cancelled and the close or menu action runs instead.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            isResizing = IsOnGrip(e.Location) && Sizable;
            isMoving = IsOnHeader(e.Location) && mMovable;
            isDragging = IsOnHeader(e.Location) && mDragable;

            if (isMoving && !isAboveCtxMenu && !isAboveClose)
            {
                BringToFront();
                OnStartMove();
            }

            if (isResizing)
            {
                OnStartResize();
            }

            if (isDragging)
            {
                OnStartDrag();
            }

            // Both reference points are stored after the start callbacks run, so the first
            // OnMouseMove measures from the press point.
            resizePos = e.Location;
            movePos = e.Location;

            if (isAboveClose)
            {
                isMoving = false;
                RemoveControl();
            }

            // After showing the menu at the click point, the hover flag is reset and the icon area
            // invalidated, so the normal icon is repainted.
            if (isAboveCtxMenu)
            {
                isMoving = false;
                if (ContextMenu != null)
                    ContextMenu.Show(this, e.Location);
                isAboveCtxMenu = false;
                Rectangle rc = CreateContextMenuButtonRectangle();
                Invalidate(rc, false);
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Ends whichever gesture is active, then clears both flags so later mouse moves only
        /// update the hover state.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (isMoving)
            {
                OnEndMove();
            }

			if(isResizing)
            {
				OnEndResize();
            }

            isResizing = isMoving = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // resizing cursor
            if (isResizing)
            {
                // Grows the widget by the mouse delta since the last point. For example, Width
                // 300, resizePos.X 290 and e.X 300 give a width of 310; a result of 90 is clamped
                // to minWidth 100.
                int newWidth = (this.Width + e.X - resizePos.X);
                int newHeight = (this.Height + e.Y - resizePos.Y);
                newWidth = (newWidth < minWidth) ? minWidth : newWidth;
                newHeight = (newHeight < minHeight) ? minHeight : newHeight;
                this.Size = new Size(newWidth, newHeight);
                // resizePos advances to the current point because the grip moves along with the
                // bottom-right corner, so each event applies only the new delta.
                resizePos = e.Location;
                this.isControlSizeChanged = true;
            }
            // moving cursor
            if (isMoving)
            {
                // movePos is not updated because moving the control shifts its client origin, so
                // the grabbed point always maps back to movePos. For example, Top 50, movePos.Y 10
                // and e.Y 15 give a new Top of 55.
                int newTop = (this.Top + (e.Y - movePos.Y));
                int newLeft = (this.Left + (e.X - movePos.X));

                
                // An axis moves only if the new value stays inside 0 and the parent size minus
                // HeaderHeight; otherwise it is left unchanged, not clamped. With a parent height
                // of 400 and header 30, a newTop of 375 is ignored.
                if ((newTop > 0) && (newTop < (this.Parent.Height - this.HeaderHeight)))
                    this.Top = newTop; 
                
                if ((newLeft > 0) && (newLeft < (this.Parent.Width - this.HeaderHeight)))
                    this.Left = newLeft; 

                this.isControlPositionChanged = true;
            }
            // While the pointer is over the hot spot, BottomSide shows the vertical sizing cursor
            // and Grip shows the diagonal one.
            if (!isResizing && IsOnGrip(e.Location) && Sizable)
            {
                if (this.mResizeMode == ResizeModeEn.BottomSide)
                    this.Cursor = Cursors.SizeNS;
                else
                    this.Cursor = Cursors.SizeNWSE;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            // Hover images are drawn straight onto a CreateGraphics surface for instant feedback.
            // When the pointer leaves an icon, its area is invalidated and the normal image is
            // drawn immediately.
            Graphics gr = CreateGraphics();
            if (mShowCloseButton)
            {
                Rectangle closeButtonRC = CreateCloseButtonRectangle();

                if (closeButtonRC.Contains(e.Location))
                {
                    gr.DrawImage(Images.close4r, closeButtonRC.X, closeButtonRC.Y);
                    isAboveClose = true;
                }
                else
                {
                    if (isAboveClose)
                    {
                        Invalidate(closeButtonRC, false);
                        gr.DrawImage(Images.close3, closeButtonRC.X, closeButtonRC.Y);
                    }
                    isAboveClose = false;
                }
            }

            if (mShowContextMenu)
            {
                Rectangle contextMenuButtonRC = CreateContextMenuButtonRectangle();

                if (contextMenuButtonRC.Contains(e.Location))
                {
                    gr.DrawImage(Images.ctxmenub, contextMenuButtonRC.X, contextMenuButtonRC.Y);
                    isAboveCtxMenu = true;
                }
                else
                {
                    if (isAboveCtxMenu)
                    {
                        Invalidate(contextMenuButtonRC, false);
                        gr.DrawImage(Images.ctxmenu, contextMenuButtonRC.X, contextMenuButtonRC.Y);
                    }
                    isAboveCtxMenu = false;
                }
            }
            gr.Dispose();

            base.OnMouseMove(e);            
        }

        #region Drawing

        // graphics
        private Rectangle cashRCBack;
        /// <summary>
        /// Paths and brushes built by InitGDIFigures and InitGDIColors. They are read by
        /// DrawAsRoundedWindow and the shared header, caption and panel routines, and released by
        /// DisposeGDICash.
        /// </summary>
        private GraphicsPath cashBackgroundPath;
        private Brush	cashFrameBrush;
        private Rectangle cashRCRegion;
        private GraphicsPath cashRegionPath;

        private GraphicsPath cashGlarePath;
        private Brush	cashGlareBrush;
        private Brush	cashCaptionBrush;

        private Brush     cashPanelBrush;
        
        private Brush	cashBorderBrush;
        private Pen		cashBorderPen;

        private Rectangle cashRCPanel;

        #region Gdi faster caching

        /// <summary>
        /// Figures are built before colors because the panel's gradient brush is sized to
        /// cashRCPanel, which InitGDIFigures computes.
        /// </summary>
        protected void InitGDICash()
        {
            InitGDIFigures();
            InitGDIColors();
        }

        #region Init pathes

        /// <summary>
        /// The old paths are disposed before being replaced. The region path is built from a
        /// rectangle 1 px larger on every side than the background, so the border stroke fits
        /// inside the clip.
        /// </summary>
        protected void InitGDIFigures()
        {
            if (cashBackgroundPath != null)
                cashBackgroundPath.Dispose();
            if (cashGlarePath != null)
                cashGlarePath.Dispose();
            if (cashRegionPath != null)
                cashRegionPath.Dispose();

            cashRCBack = CreateBackgroundRectangle();
            cashBackgroundPath = CreateRoundedRectangle(cashRCBack.X, cashRCBack.Y, cashRCBack.X + cashRCBack.Width, cashRCBack.Y + cashRCBack.Height, this.mRoundCorners);
            cashGlarePath = CreateGlarePath(cashRCBack);

            cashRCRegion = CreateRegionRectangle();	
            cashRegionPath = CreateRoundedRectangle(cashRCRegion.X, cashRCRegion.Y, cashRCRegion.X + cashRCRegion.Width, cashRCRegion.Y + cashRCRegion.Height, this.mRoundCorners);

            cashRCPanel = GetPanelRectangle(cashRCBack);
        }
        #endregion

        #region Color and brushes

        /// <summary>
        /// The glare color is a lighter shade of the frame color from ControlPaint.Light. The
        /// border pen width is taken from BorderThickness.
        /// </summary>
        protected void InitGDIColors()
        {
            if (cashFrameBrush != null)
                cashFrameBrush.Dispose();
            if (cashGlareBrush != null)
                cashGlareBrush.Dispose();
            if (cashCaptionBrush != null)
                cashCaptionBrush.Dispose();
            if (cashBorderPen != null)
                cashBorderPen.Dispose();
            if (cashBorderBrush != null)
                cashBorderBrush.Dispose();

            cashFrameBrush = new SolidBrush(mFrameColor);
            Color glareColor = System.Windows.Forms.ControlPaint.Light(mFrameColor);
            cashGlareBrush = new SolidBrush(glareColor);
            cashCaptionBrush = new SolidBrush(this.mCaptionColor);

			if(drawPanel)
			{
				if (cashPanelBrush != null)
					cashPanelBrush.Dispose();
				// The panel uses a fixed gray vertical gradient across cashRCPanel.
				// LinearGradientBrush throws ArgumentException if that rectangle has zero width or
				// height.
				cashPanelBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cashRCPanel, Color.FromArgb(187, 187, 187), Color.FromArgb(133, 133, 133), LinearGradientMode.Vertical);
			}

            cashBorderBrush = new SolidBrush(this.mFrameBorderColor);
            cashBorderPen = new Pen(cashBorderBrush, (float)this.BorderThickness);
        }
        #endregion

        #region Dispose objects
        /// <summary>
        /// Releases every cached path, brush and pen, each only if it was created.
        /// </summary>
        private void DisposeGDICash()
        {
            if(cashBackgroundPath != null)
                cashBackgroundPath.Dispose();
            if(cashFrameBrush != null)
                cashFrameBrush.Dispose();
            if(cashRegionPath != null)
                cashRegionPath.Dispose();
            if(cashGlarePath != null)
                cashGlarePath.Dispose();
            if(cashGlareBrush != null)
                cashGlareBrush.Dispose();
            if(cashCaptionBrush != null)
                cashCaptionBrush.Dispose();
            if(cashPanelBrush != null)
                cashPanelBrush.Dispose();
            if(cashBorderBrush != null)
                cashBorderBrush.Dispose();
            if(cashBorderPen != null)
                cashBorderPen.Dispose();           
        }

        #endregion

        #endregion

        /// <summary>
        /// The caches are rebuilt before base.OnResize raises the Resize event, so the Refresh in
        /// WidgetBase_Resize paints with the new geometry.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            InitGDICash();
            base.OnResize(e);
        }

        /// <summary>
        /// In RoundedWindow, the band follows the two top arcs and then closes along a line
        /// mHeaderBlickHeight below the top. With rc from 0 to 200 and radius 10, the right arc
        /// starts at x 180. Window uses a plain rectangle band, and other modes return an empty
        /// path.
        /// </summary>
        private GraphicsPath CreateGlarePath(Rectangle rc)
        {
            GraphicsPath path = new GraphicsPath();
            if (mWidgetMode == WidgetMode.RoundedWindow)
            {
                int x1 = rc.X;
                int y1 = rc.Y;
                int x2 = rc.X + rc.Width;

                int arc = mRoundCorners;
                int size = arc + arc;

                x2 -= size;

                path.AddArc(x1, y1, size, size, 180, 90);
                path.AddArc(x2, y1, size, size, 270, 90);
                path.AddLine(rc.X + rc.Width - 1, y1 + mHeaderBlickHeight, x1, y1 + mHeaderBlickHeight);
                path.CloseAllFigures();
            }

            if (mWidgetMode == WidgetMode.Window)
            {
                Rectangle rcHeader = new Rectangle(rc.X, rc.Y, rc.Width, mHeaderBlickHeight);
                path.AddRectangle(rcHeader);
            }
            return path;
        }

        /// <summary>
        /// The border stroke is drawn last so it covers the frame edges. After painting, Region is
        /// replaced with the rounded path so the corners are clipped, and the previous Region is
        /// disposed after the swap.
        /// </summary>
        protected virtual void DrawAsRoundedWindow(Graphics gr)
        {
            gr.SmoothingMode = SmoothingMode.AntiAlias;

            DrawControlShadow(ClientRectangle, gr);

            gr.FillPath(cashFrameBrush, cashBackgroundPath);

            DrawHeader(cashRCBack, gr);

            DrawCaption(cashRCBack, gr);

            DrawPanel(cashRCBack, gr);

            DrawFooter(cashRCBack, gr);
            
            gr.DrawPath(cashBorderPen, cashBackgroundPath);
        
            Region oldRegion = this.Region;
            this.Region = new Region(cashRegionPath);
            if (oldRegion != null)
                oldRegion.Dispose();
        }

        /// <summary>
        /// No antialiasing here, and the path and frame brush are created on each paint instead of
        /// coming from the cache. The border is skipped when BorderThickness is 0.
        /// </summary>
        protected virtual void DrawAsWindow(Graphics gr)
        {
            DrawControlShadow(ClientRectangle, gr);

            Rectangle rcBack = CreateBackgroundRectangle();

            using (GraphicsPath path = CreateRectangle(rcBack.X, rcBack.Y, rcBack.X + rcBack.Width, rcBack.Y + rcBack.Height) )
            {	
                using (Brush bkgBrush = new SolidBrush(mFrameColor) )
                {
                    gr.FillPath(bkgBrush, path);
                }

                DrawHeader(rcBack, gr);

                DrawCaption(rcBack, gr);

                DrawPanel(rcBack, gr);

                DrawFooter(rcBack, gr);

                if(mBorderThickness > 0)
                {
                    using (Brush brBrush = new SolidBrush(mFrameBorderColor)) 
                    {
                        Pen brPen	= new Pen(brBrush, this.BorderThickness);
                        gr.DrawPath(brPen, path);
                        brPen.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Box mode draws no header, glare or caption; the border is stroked whatever
        /// BorderThickness holds.
        /// </summary>
        protected virtual void DrawAsBox(Graphics gr)
        {
            gr.SmoothingMode = SmoothingMode.AntiAlias;

            DrawControlShadow(ClientRectangle, gr);

            Rectangle rcBack = CreateBackgroundRectangle();

            using (GraphicsPath path = CreateRectangle(rcBack.X, rcBack.Y, rcBack.X + rcBack.Width, rcBack.Y + rcBack.Height) )
            {	

                using (Brush bkgBrush = new SolidBrush(mFrameColor) )
                {
                    gr.FillPath(bkgBrush, path);
                }

                DrawPanel(rcBack, gr);

                DrawFooter(rcBack, gr);

                using (Brush brBrush = new SolidBrush(mFrameBorderColor)) 
                    {
                        Pen brPen	= new Pen(brBrush, this.BorderThickness);
                        gr.DrawPath(brPen, path);
                        brPen.Dispose();
                    }
            }
        }

        /// <summary>
        /// base.OnPaint is not called, so handlers attached to the Paint event are not raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;

            switch (mWidgetMode)
            {
                case WidgetMode.RoundedWindow:
                    DrawAsRoundedWindow(gr);
                    break;
                case WidgetMode.Window:
                    DrawAsWindow(gr);
                    break;
                case WidgetMode.Box:
                    DrawAsBox(gr);
                    break;
                case WidgetMode.Panel:
                    break;
            }

        }

        /// <summary>
        /// For Grip, the hot spot is a square anchored at the background's width and height. With
        /// Width 368, Height 288 and no shadow, that covers x 351 to 365 and y 271 to 285.
        /// </summary>
        private bool IsOnGrip(Point pos)
        {
            if (mResizeMode == ResizeModeEn.Grip)
            {
                Rectangle rc = CreateBackgroundRectangle();
                rc.X = rc.Width - mGrispSize;
                rc.Y = rc.Height - mGrispSize;
                rc.Width = mGrispSize;
                rc.Height = mGrispSize;

                return rc.Contains(pos);
            }

            if (mResizeMode == ResizeModeEn.BottomSide)
            {
                Rectangle rc = CreateBackgroundRectangle();
                // A band six pixels tall at the bottom: with a background height of 286, y values
                // 280 to 285 qualify.
                return ((pos.Y > (rc.Height - 7)) && (pos.Y < (rc.Height)));
            }

            return false;
        }

        private bool IsOnHeader(Point pos)
        {
            // Only Y is tested, so a press anywhere across the top mHeaderHeight pixels counts as
            // the header in every mode.
            return pos.Y < mHeaderHeight;
        }

        /// <summary>
        /// Takes corner coordinates, not a size. Moving x2 and y2 back by the diameter plus 1 makes
        /// the far arcs end at x2 - 1 and y2 - 1. For x1 1, x2 367 and radius 10, the right arcs
        /// span 346 to 366. CloseAllFigures adds the straight edges.
        /// </summary>
        private GraphicsPath CreateRoundedRectangle(int x1, int y1, int x2, int y2, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            int arc = radius + radius;
            x2 -= (arc + 1);
            y2 -= (arc + 1);

            path.AddArc(x1, y1, arc, arc, 180, 90);
            path.AddArc(x2, y1, arc, arc, 270, 90);
            path.AddArc(x2, y2, arc, arc, 360, 90);
            path.AddArc(x1, y2, arc, arc, 90, 90);
            path.CloseAllFigures();

            return path;
        }

        /// <summary>
        /// Turns the corner pair into a width and height for AddRectangle.
        /// </summary>
        private GraphicsPath CreateRectangle(int x1, int y1, int x2, int y2)
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rcBack = new Rectangle(x1, y1, x2 - x1, y2 - y1);
            path.AddRectangle(rcBack);

            return path;
        }

        /// <summary>
        /// The shadow is the widget's shape shifted down and right by the thickness, reaching the
        /// client edge. The background is shrunk by the same amount, so only an L-shaped strip
        /// shows. With a 200x100 client and thickness 3, the shadow spans (3,3) to (200,100).
        /// </summary>
        protected virtual void DrawControlShadow(Rectangle rc, Graphics gr)
        {
            if (!mShadowControl)
                return;

            int x1 = rc.X + mShadowThickness;
            int y1 = rc.Y + mShadowThickness;
            int x2 = rc.X + rc.Width;
            int y2 = rc.Y + rc.Height;

            if (mWidgetMode == WidgetMode.RoundedWindow)
            {
                using (GraphicsPath path = CreateRoundedRectangle(x1, y1, x2, y2, mRoundCorners))
                {
                    using (Brush shadowBrush = new SolidBrush(this.ShadowColor))
                    {
                        gr.FillPath(shadowBrush, path);
                    }
                }
            }
            else
            {
                using (GraphicsPath path = CreateRectangle(x1, y1, x2, y2) )
                {
                    using (Brush shadowBrush = new SolidBrush(this.ShadowColor))
                    {
                        gr.FillPath(shadowBrush, path);
                    }
                }
            }
        }
        
        /// <summary>
        /// A 1 px inset on every side, then the shadow strip removed from the right and bottom. A
        /// 368x288 client without shadow gives (1,1,366,286).
        /// </summary>
        protected Rectangle CreateBackgroundRectangle()
        {
            //define the background size
            Rectangle rc = ClientRectangle;

            Rectangle rcBack = new Rectangle(rc.Location, rc.Size);

            rcBack.X += 1;
            rcBack.Y += 1;
            rcBack.Width -= 2;
            rcBack.Height -= 2;

            if (mShadowControl)
            {
                rcBack.Width -= this.mShadowThickness;
                rcBack.Height -= this.mShadowThickness;
            }

            return rcBack;
        }

        /// <summary>
        /// No 1 px inset here, only the shadow trim, so this rectangle encloses the background
        /// rectangle.
        /// </summary>
        protected Rectangle CreateRegionRectangle()
        {
            //define the background size
            Rectangle rc = ClientRectangle;

            Rectangle rcBack = new Rectangle(rc.Location, rc.Size);

            if (this.mShadowControl)
            {
                rcBack.Width -= this.mShadowThickness;
                rcBack.Height -= this.mShadowThickness;
            }

            return rcBack;
        }

        /// <summary>
        /// Shortens the far corner by the shadow thickness when shadowing is on. rc is passed by
        /// reference but not modified.
        /// </summary>
        protected GraphicsPath CreateBackgroundPath(ref Rectangle rc)
        {
            int x2 = rc.X + rc.Width;
            int y2 = rc.Y + rc.Height;
            if (mShadowControl)
            {
                x2 -= this.mShadowThickness;
                y2 -= this.mShadowThickness;
            }

            return CreateRoundedRectangle(rc.X, rc.Y, x2, y2, this.mRoundCorners);
        }

        /// <summary>
        /// A 13x12 hit and draw area 10 px from the top. With Width 368, shadow 3 and position 25,
        /// X is 340.
        /// </summary>
        private Rectangle CreateCloseButtonRectangle()
        {
            return new Rectangle(Width - mShadowThickness - mCloseIconPosition, 10, 13, 12);
        }

        /// <summary>
        /// Same layout as the close button; with position 45 and the other values above, X is 320.
        /// </summary>
        private Rectangle CreateContextMenuButtonRectangle()
        {
            return new Rectangle(Width - mShadowThickness - mContextMenuIconPosition, 10, 13, 12);
        }

        /// <summary>
        /// Nothing is drawn without a font or with a null or empty caption. The text is measured
        /// within the available width to get its height, then centred vertically in the header.
        /// NoWrap with EllipsisCharacter truncates long captions with an ellipsis.
        /// </summary>
        protected virtual void DrawCaption(Rectangle rc, Graphics gr)
        {
            if (mCaptionFont == null)
                return;
            if (string.IsNullOrEmpty(mWidgetCaption))
                return;

            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;

            int xw = rc.Width - (mShadowThickness + mIconsAreaPos + 10);
            SizeF size = gr.MeasureString(mWidgetCaption, mCaptionFont, xw, sf);
            Size fntSize = size.ToSize();

            rc.Y += (mHeaderHeight - fntSize.Height) / 2;
            rc.X += 10;
            // The drawing width reserves the shadow, the icon area and 25 px of margins. With
            // width 366, shadow 3 and icon area 45, the text gets 293 px starting 10 px in.
            rc.Width -= (mShadowThickness + mIconsAreaPos + 10 + 10 + 5);
            rc.Height = fntSize.Height;

            gr.DrawString(mWidgetCaption, mCaptionFont, cashCaptionBrush, rc, sf);
            sf.Dispose();
        }

        /// <summary>
        /// For Window, rc (1,1,366,286) with header 30, footer 20 and border 2 gives
        /// (3,31,362,234). Box with thickness 5 gives (6,31,356,251). Panel and None return rc
        /// unchanged.
        /// </summary>
        protected Rectangle GetPanelRectangle(Rectangle rc)
        {
            if ((mWidgetMode == WidgetMode.RoundedWindow) || (mWidgetMode == WidgetMode.Window))
            {
                rc.Y += mHeaderHeight;
                rc.X += mFrameBorderWidth;
                rc.Width -= (mFrameBorderWidth + mFrameBorderWidth);
                rc.Height -= (mHeaderHeight + mFooterHeight + mFrameBorderWidth);
            }

            if (mWidgetMode == WidgetMode.Box)
            {
                rc.Y += mHeaderHeight;
                rc.X += mBoxThickness;
                rc.Width -= (mBoxThickness + mBoxThickness);
                rc.Height -= (mHeaderHeight + mBoxThickness);
            }
            return rc;
        }

        /// <summary>
        /// The rectangle is recomputed from rc, while the gradient of the cached brush is laid out
        /// over cashRCPanel.
        /// </summary>
        protected virtual void DrawPanel(Rectangle rc, Graphics gr)
        {
            //Panel

			if(drawPanel)
				gr.FillRectangle(cashPanelBrush, GetPanelRectangle(rc));
        }


        /// <summary>
        /// Glare is filled only in the two window modes. The icons are drawn in their normal state,
        /// and OnMouseMove paints the hover images over them.
        /// </summary>
        protected virtual void DrawHeader(Rectangle rc, Graphics gr)
        {
            if (mShowHeaderGlare)
            {
                if ((mWidgetMode == WidgetMode.Window) ||
                    (mWidgetMode == WidgetMode.RoundedWindow))
                {
                    gr.FillPath(cashGlareBrush, cashGlarePath);
                }
            }

            if (mShowContextMenu)
            {
                Rectangle contextMenuButtonRC = CreateContextMenuButtonRectangle();
                gr.DrawImage(Images.ctxmenu, contextMenuButtonRC.X, contextMenuButtonRC.Y);
            }

            if (mShowCloseButton)
            {
                Rectangle closeButtonRC = CreateCloseButtonRectangle();
                gr.DrawImage(Images.close3, closeButtonRC.X, closeButtonRC.Y);
            }
        }

        /// <summary>
        /// Draws the size grip only in Grip mode, as a square of side footer - 5 near the
        /// bottom-right. With footer 20 and rc 366x286, that square is (348,268,15,15).
        /// </summary>
        protected virtual void DrawFooter(Rectangle rc, Graphics gr)
        {
            if (mResizeMode == ResizeModeEn.Grip)
            {
                ControlPaint.DrawSizeGrip(gr, mFrameColor,
                    new Rectangle(rc.Width - mFooterHeight + 2,
                    rc.Height - mFooterHeight + 2,
                mFooterHeight - 5, mFooterHeight - 5));
            }
        }

        /// <summary>
        /// Only marks the attached descriptor as modified; no coordinates are copied.
        /// </summary>
        private void SavePositionToDescriptor()
        {
            if (this.widgetDescriptor != null)
            {
                this.widgetDescriptor.isPositionModified = true;
            }
        }

        /// <summary>
        /// Copies the current bounds into the descriptor, marks it modified, and clears both change
        /// flags, so a later OnEndMove or OnEndResize reports only new changes.
        /// </summary>
        public virtual void SavePositionToDescriptor(WidgetDescriptor descriptor)
        {
            descriptor.x = this.Left;
            descriptor.y = this.Top;
            descriptor.width = this.Width;
            descriptor.height = this.Height;

            descriptor.isPositionModified = true;
            this.isControlSizeChanged = isControlPositionChanged = false;
        }

        /// <summary>
        /// Attaches the descriptor before applying its bounds. Setting Size raises OnResize, which
        /// rebuilds the caches. Descriptor sizes are not clamped to minWidth or minHeight.
        /// </summary>
        public virtual void LoadPositionFromDescriptor(WidgetDescriptor descriptor)
        {
            this.widgetDescriptor = descriptor;
            this.Location = new Point(descriptor.x, descriptor.y);
            this.Size = new Size(descriptor.width, descriptor.height);
        }

        /// <summary>
        /// The base version writes nothing; it is virtual so subclasses can persist their own data.
        /// </summary>
        public virtual void SaveDataToDescriptor(WidgetDescriptor descriptor)
        {
            
        }

        /// <summary>
        /// Goes through the WidgetCaption property, so the control repaints with the new caption.
        /// </summary>
        public virtual void LoadDataFromDescriptor(WidgetDescriptor descriptor)
        {
            this.WidgetCaption = descriptor.caption;
        }

        #endregion

        /// <summary>
        /// Null until LoadPositionFromDescriptor attaches one. RemoveControl, OnEndMove and the
        /// private SavePositionToDescriptor check it for null before use.
        /// </summary>
        internal WidgetDescriptor widgetDescriptor;

        /// <summary>
        /// Reapplies bounds first and then data from the attached descriptor.
        /// </summary>
        public virtual void RefreshWidget()
        {
            this.LoadPositionFromDescriptor(this.widgetDescriptor);
            this.LoadDataFromDescriptor(this.widgetDescriptor);
        }

        /// <summary>
        /// Reloads only the data part, leaving position and size as they are.
        /// </summary>
        public virtual void RefreshData()
        {
            this.LoadDataFromDescriptor(this.widgetDescriptor);
        }
    }
}

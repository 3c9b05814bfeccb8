// Stand-in for the Infragistics WinForms controls (not the original library): UIElement, the painted
// parts of a control (cells, headers, buttons ...), and the draw and cursor filters that change how
// they are painted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    [Flags]
    public enum UIElementButtonState { None = 0, Enabled = 1, Selected = 2, Hot = 4, HotTrackEnabled = 8, Disabled = 16, HotSelected = Hot | Selected }

    /// <summary>A rectangle of a control that shows one thing (a context object such as a row or cell).</summary>
    public partial class UIElement
    {
        private readonly List<UIElement> childElements = new List<UIElement>();

        public UIElement()
        {
        }

        /// <summary>The stand-in's controls make elements for what is under a point.</summary>
        internal UIElement(UIElement parent, Control control, Rectangle rect, object context)
        {
            Parent = parent;
            Control = control;
            Rect = rect;
            Context = context;
            parent?.childElements.Add(this);
        }

        public UIElement Parent { get; internal set; }

        public virtual Control Control { get; internal set; }

        public Rectangle Rect { get; internal set; }

        public Rectangle ClipRect => Parent == null ? Rect : Rectangle.Intersect(Rect, Parent.ClipRect);

        public Rectangle RectInsideBorders => Rectangle.Inflate(Rect, -1, -1);

        /// <summary>The object this element shows (a row, a cell, a column ...).</summary>
        internal object Context { get; set; }

        public virtual ISelectableItem SelectableItem
        {
            get
            {
                for (UIElement e = this; e != null; e = e.Parent)
                {
                    if (e.Context is ISelectableItem item)
                        return item;
                }
                return null;
            }
        }

        internal IList<UIElement> ChildElements => childElements;

        /// <summary>The element the mouse entered last (kept on a control's main element).</summary>
        public UIElement LastElementEntered { get; internal set; }

        public object GetContext()
        {
            return Context;
        }

        /// <summary>The context of this element or of its nearest ancestor that is of the given type.</summary>
        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
            {
                if (e.Context != null && (type == null || type.IsInstanceOfType(e.Context)))
                    return e.Context;
            }
            return null;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = Parent; e != null; e = e.Parent)
            {
                if (type.IsInstanceOfType(e))
                    return e;
            }
            return null;
        }

        /// <summary>The deepest element that contains the point (or this element).</summary>
        public UIElement ElementFromPoint(Point point)
        {
            foreach (UIElement child in childElements)
            {
                if (child.Rect.Contains(point))
                    return child.ElementFromPoint(point);
            }
            return Rect.Contains(point) || Parent == null ? this : null;
        }
    }

    /// <summary>An element that shows an image.</summary>
    public partial class ImageUIElement : UIElement
    {
        public ImageUIElement(UIElement parent, Image image)
        {
            Parent = parent;
            Image = image;
        }

        public Image Image { get; set; }
    }

    /// <summary>The element that shows an editor's text.</summary>
    public partial class EditorWithTextDisplayTextUIElement : UIElement
    {
    }

    /// <summary>The element of a cell or control that an editor shows its value in.</summary>
    public partial class EditorWithTextUIElement : UIElement
    {
        internal EditorWithTextUIElement(UIElement parent, Control control, Rectangle rect, object context, EmbeddableEditorBase editor)
            : base(parent, control, rect, context)
        {
            Editor = editor;
        }

        public EmbeddableEditorBase Editor { get; }
    }

    public partial class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>What a draw filter is given: the element and the graphics it is painted on.</summary>
    public partial struct UIElementDrawParams
    {
        internal UIElementDrawParams(UIElement element, Graphics graphics)
        {
            Element = element;
            Graphics = graphics;
        }

        public UIElement Element { get; }

        public Graphics Graphics { get; }

        public void DrawImage(Image image, Rectangle rect, bool preserveAspectRatio, ImageAttributes imageAttributes)
        {
            if (image == null || Graphics == null)
                return;
            Rectangle target = rect;
            if (preserveAspectRatio && image.Width > 0 && image.Height > 0)
            {
                float scale = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
                int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                target = new Rectangle(rect.X + (rect.Width - w) / 2, rect.Y + (rect.Height - h) / 2, w, h);
            }
            if (imageAttributes == null)
                Graphics.DrawImage(image, target);
            else
                Graphics.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
        }

        public void DrawArrowIndicator(ScrollButton direction, Rectangle rect, UIElementButtonState state)
        {
            if (Graphics == null)
                return;
            int cx = rect.X + rect.Width / 2, cy = rect.Y + rect.Height / 2;
            int s = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
            Point[] points;
            switch (direction)
            {
                case ScrollButton.Left:
                    points = new[] { new Point(cx + s / 2, cy - s), new Point(cx + s / 2, cy + s), new Point(cx - s / 2, cy) };
                    break;
                case ScrollButton.Up:
                    points = new[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s / 2) };
                    break;
                case ScrollButton.Down:
                    points = new[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2) };
                    break;
                default:
                    points = new[] { new Point(cx - s / 2, cy - s), new Point(cx - s / 2, cy + s), new Point(cx + s / 2, cy) };
                    break;
            }
            Color color = (state & UIElementButtonState.Enabled) != 0 || (state & UIElementButtonState.Selected) != 0
                ? SystemColors.ControlText : SystemColors.GrayText;
            using (var brush = new SolidBrush(color))
                Graphics.FillPolygon(brush, points);
        }
    }

    /// <summary>Lets the application paint parts of an element itself.</summary>
    public partial interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    /// <summary>Lets the application choose the cursor over an element.</summary>
    public partial interface IUIElementCursorFilter
    {
        void BeforeSetCursor(UIElement element, bool adjustableCursor, ref Cursor cursor);
    }
}

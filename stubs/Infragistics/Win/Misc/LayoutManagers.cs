// Stand-in for the Infragistics WinForms controls (not the original library): the flow and grid-bag
// layout managers, components that place the child controls of the container they are given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
    /// <summary>Keeps a layout manager's container and lays it out whenever the container lays itself out.</summary>
    internal sealed class ContainerLayoutHook
    {
        private readonly Action<Control> layout;
        private Control container;

        public ContainerLayoutHook(Action<Control> layout)
        {
            this.layout = layout;
        }

        public Control Container
        {
            get => container;
            set
            {
                if (container != null)
                    container.Layout -= OnContainerLayout;
                container = value;
                if (container != null)
                {
                    container.Layout += OnContainerLayout;
                    container.PerformLayout();
                }
            }
        }

        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            layout(container);
        }
    }

    /// <summary>Places the visible child controls one after another, wrapping at the container's edge.</summary>
    public partial class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private readonly ContainerLayoutHook hook;

        public UltraFlowLayoutManager()
        {
            hook = new ContainerLayoutHook(LayoutContainer);
        }

        public UltraFlowLayoutManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control ContainerControl
        {
            get => hook.Container;
            set => hook.Container = value;
        }

        public DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }

        public DefaultableFlowLayoutAlignment VerticalAlignment { get; set; }

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public Margins Margins { get; } = new Margins();

        private void LayoutContainer(Control container)
        {
            Rectangle area = container.DisplayRectangle;
            int x = area.Left + Margins.Left, y = area.Top + Margins.Top, line = 0;
            foreach (Control child in container.Controls)
            {
                if (!child.Visible)
                    continue;
                if (Orientation == Orientation.Horizontal)
                {
                    if (x > area.Left + Margins.Left && x + child.Width > area.Right - Margins.Right)
                    {
                        x = area.Left + Margins.Left;
                        y += line;
                        line = 0;
                    }
                    child.Location = new Point(x + child.Margin.Left, y + child.Margin.Top);
                    x += child.Width + child.Margin.Horizontal;
                    line = Math.Max(line, child.Height + child.Margin.Vertical);
                }
                else
                {
                    if (y > area.Top + Margins.Top && y + child.Height > area.Bottom - Margins.Bottom)
                    {
                        y = area.Top + Margins.Top;
                        x += line;
                        line = 0;
                    }
                    child.Location = new Point(x + child.Margin.Left, y + child.Margin.Top);
                    y += child.Height + child.Margin.Vertical;
                    line = Math.Max(line, child.Width + child.Margin.Horizontal);
                }
            }
        }
    }

    /// <summary>
    /// Places each child control in the grid cell its GridBagConstraint names: a column is as wide as its widest
    /// control with its insets, a row as tall as its tallest; with no weights (none are kept here) the grid stands
    /// in the middle of the container and each control in the middle of its cell, its size kept.
    /// </summary>
    public partial class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private readonly ContainerLayoutHook hook;

        private readonly Dictionary<Control, GridBagConstraint> constraints = new Dictionary<Control, GridBagConstraint>();

        public UltraGridBagLayoutManager()
        {
            hook = new ContainerLayoutHook(LayoutContainer);
        }

        public UltraGridBagLayoutManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control ContainerControl
        {
            get => hook.Container;
            set => hook.Container = value;
        }

        public void SetGridBagConstraint(Control control, GridBagConstraint constraint)
        {
            constraints[control] = constraint;
            ContainerControl?.PerformLayout();
        }

        private void LayoutContainer(Control container)
        {
            int columns = 0, rows = 0;
            foreach (GridBagConstraint c in constraints.Values)
            {
                columns = Math.Max(columns, c.OriginX + 1);
                rows = Math.Max(rows, c.OriginY + 1);
            }
            if (columns == 0)
                return;
            Rectangle area = container.DisplayRectangle;
            int[] widths = new int[columns + 1], heights = new int[rows + 1];
            foreach (KeyValuePair<Control, GridBagConstraint> pair in constraints)
            {
                GridBagConstraint c = pair.Value;
                if (pair.Key.Parent != container)
                    continue;
                widths[c.OriginX + 1] = Math.Max(widths[c.OriginX + 1], pair.Key.Width + c.Insets.Left + c.Insets.Right);
                heights[c.OriginY + 1] = Math.Max(heights[c.OriginY + 1], pair.Key.Height + c.Insets.Top + c.Insets.Bottom);
            }
            widths[0] = area.Left + (area.Width - Sum(widths)) / 2;
            heights[0] = area.Top + (area.Height - Sum(heights)) / 2;
            foreach (KeyValuePair<Control, GridBagConstraint> pair in constraints)
            {
                if (pair.Key.Parent != container)
                    continue;
                GridBagConstraint c = pair.Value;
                int left = Sum(widths, c.OriginX + 1) + c.Insets.Left, top = Sum(heights, c.OriginY + 1) + c.Insets.Top;
                int width = widths[c.OriginX + 1] - c.Insets.Left - c.Insets.Right, height = heights[c.OriginY + 1] - c.Insets.Top - c.Insets.Bottom;
                pair.Key.Location = new Point(left + (width - pair.Key.Width) / 2, top + (height - pair.Key.Height) / 2);
            }
        }

        private static int Sum(int[] values, int count = int.MaxValue)
        {
            int sum = 0;
            for (int i = 0; i < values.Length && i < count; i++)
                sum += values[i];
            return sum;
        }
    }

    /// <summary>A panel laid out in a grid-bag manner.</summary>
    public partial class UltraGridBagLayoutPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}

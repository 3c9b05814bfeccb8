// Stand-in for the Infragistics WinForms controls (not the original library): UltraStatusBar, a
// control docked at the bottom whose keyed panels show on a StatusStrip (text panels as labels,
// progress panels as progress bars, control panels hosting their control).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle
    {
        Text,
        Progress,
        Control
    }

    public enum ViewStyle
    {
        Standard,
        XP
    }

    /// <summary>Space kept around the panels.</summary>
    public partial class UIElementMargins
    {
        public UIElementMargins(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }

    public partial class UltraStatusBar : Control
    {
        private readonly StatusStrip strip;
        private readonly AppearanceHolder appearance;
        private UIElementMargins padding;

        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
            appearance = new AppearanceHolder(ApplyAppearance);
            strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false, Stretch = true };
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = 23;
        }

        public StatusPanelsCollection Panels { get; }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public new UIElementMargins Padding
        {
            get => padding ?? (padding = new UIElementMargins(0, 0, 0, 0));
            set
            {
                padding = value;
                strip.Padding = value == null ? System.Windows.Forms.Padding.Empty : new Padding(value.Left, value.Top, value.Right, value.Bottom);
            }
        }

        /// <summary>The StatusStrip that shows the panels.</summary>
        internal StatusStrip Strip => strip;

        private void ApplyAppearance()
        {
            if (!appearance.HasValue)
                return;
            var a = appearance.Value;
            if (!a.BackColor.IsEmpty)
                strip.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty)
                strip.ForeColor = a.ForeColor;
            strip.BackgroundImage = a.ImageBackground;
            strip.BackgroundImageLayout = a.ImageBackgroundStyle == ImageBackgroundStyle.Tiled ? ImageLayout.Tile : ImageLayout.Stretch;
            var font = a.FontData.CreateFont(Font);
            if (font != null)
                strip.Font = font;
        }

        /// <summary>Shows the panels again after the collection changed.</summary>
        internal void RebuildPanels()
        {
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (var panel in Panels)
                strip.Items.Add(panel.CreateItem());
            strip.ResumeLayout(true);
        }
    }

    /// <summary>The panels of a status bar, by index or key.</summary>
    public partial class StatusPanelsCollection : IEnumerable<UltraStatusPanel>
    {
        private readonly List<UltraStatusPanel> list = new List<UltraStatusPanel>();
        private readonly UltraStatusBar owner;

        internal StatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public int Count => list.Count;

        public UltraStatusPanel this[int index] => list[index];

        public UltraStatusPanel this[string key]
        {
            get
            {
                var panel = list.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
                if (panel == null)
                    throw new KeyNotFoundException("No panel has the key '" + key + "'.");
                return panel;
            }
        }

        public bool Exists(string key) => list.Any(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));

        public UltraStatusPanel Add(UltraStatusPanel panel)
        {
            panel.StatusBar = owner;
            list.Add(panel);
            owner.RebuildPanels();
            return panel;
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (var panel in panels)
            {
                panel.StatusBar = owner;
                list.Add(panel);
            }
            owner.RebuildPanels();
        }

        public void Remove(UltraStatusPanel panel)
        {
            if (list.Remove(panel))
                owner.RebuildPanels();
        }

        public void Clear()
        {
            list.Clear();
            owner.RebuildPanels();
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One keyed panel of a status bar: text, a progress bar or a hosted control.</summary>
    public partial class UltraStatusPanel : KeyedSubObjectBase
    {
        private readonly AppearanceHolder appearance;
        private string text;
        private int width = 100;
        private bool visible = true;
        private PanelStyle style;
        private Control control;
        private ToolStripItem item;

        public UltraStatusPanel()
        {
            appearance = new AppearanceHolder(Update);
            ProgressBarInfo = new ProgressBarInfo(this);
        }

        internal UltraStatusBar StatusBar { get; set; }

        public string Text
        {
            get => text ?? string.Empty;
            set { text = value; Update(); }
        }

        public int Width
        {
            get => width;
            set { width = value; Update(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Update(); }
        }

        public PanelStyle Style
        {
            get => style;
            set { style = value; StatusBar?.RebuildPanels(); }
        }

        /// <summary>The control a Control-style panel shows.</summary>
        public Control Control
        {
            get => control;
            set { control = value; StatusBar?.RebuildPanels(); }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean WrapText { get; set; }

        public Size Padding { get; set; }

        public ProgressBarInfo ProgressBarInfo { get; }

        internal ToolStripItem CreateItem()
        {
            if (style == PanelStyle.Control && control != null)
                item = new ToolStripControlHost(control) { AutoSize = false };
            else if (style == PanelStyle.Progress)
                item = new ToolStripProgressBar { AutoSize = false };
            else
                item = new ToolStripStatusLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            item.Tag = this;
            Update();
            return item;
        }

        /// <summary>Copies text, width, visibility, colours and progress onto the panel's item.</summary>
        internal void Update()
        {
            if (item == null)
                return;
            item.Width = width;
            item.Visible = visible;
            if (!(item is ToolStripControlHost) || item is ToolStripProgressBar)
                item.Text = Text;
            if (appearance.HasValue)
            {
                var a = appearance.Value;
                if (!a.ForeColor.IsEmpty)
                    item.ForeColor = a.ForeColor;
                if (!a.BackColor.IsEmpty)
                    item.BackColor = a.BackColor;
                if (a.Image is Image image)
                    item.Image = image;
            }
            if (item is ToolStripProgressBar bar)
            {
                bar.Minimum = Math.Min(ProgressBarInfo.Minimum, ProgressBarInfo.Maximum);
                bar.Maximum = Math.Max(ProgressBarInfo.Minimum, ProgressBarInfo.Maximum);
                bar.Value = Math.Min(Math.Max(ProgressBarInfo.Value, bar.Minimum), bar.Maximum);
            }
        }
    }

    /// <summary>The range and position of a Progress-style panel.</summary>
    public partial class ProgressBarInfo
    {
        private readonly UltraStatusPanel panel;
        private readonly AppearanceHolder appearance;
        private int minimum;
        private int maximum = 100;
        private int value;

        internal ProgressBarInfo(UltraStatusPanel panel)
        {
            this.panel = panel;
            appearance = new AppearanceHolder(null);
        }

        public int Minimum
        {
            get => minimum;
            set { minimum = value; panel.Update(); }
        }

        public int Maximum
        {
            get => maximum;
            set { maximum = value; panel.Update(); }
        }

        public int Value
        {
            get => value;
            set { this.value = value; panel.Update(); }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }
    }
}

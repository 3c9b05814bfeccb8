// Stand-in for the Infragistics WinForms controls (not the original library): UltraToolTipManager,
// a component that gives controls tooltips (text, title, icon) through a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinToolTip = System.Windows.Forms.ToolTip;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>The tooltip of one control.</summary>
    public partial class UltraToolTipInfo
    {
        private string toolTipText;
        private string toolTipTitle;
        private ToolTipImage toolTipImage;
        private DefaultableBoolean enabled;

        public UltraToolTipInfo()
        {
        }

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            this.toolTipText = toolTipText;
            this.toolTipImage = toolTipImage;
            this.toolTipTitle = toolTipTitle;
            this.enabled = enabled;
        }

        /// <summary>Set by the manager the info is given to, so that changes show at once.</summary>
        internal Action Changed { get; set; }

        public string ToolTipText
        {
            get => toolTipText;
            set { toolTipText = value; Changed?.Invoke(); }
        }

        public string ToolTipTitle
        {
            get => toolTipTitle;
            set { toolTipTitle = value; Changed?.Invoke(); }
        }

        public ToolTipImage ToolTipImage
        {
            get => toolTipImage;
            set { toolTipImage = value; Changed?.Invoke(); }
        }

        /// <summary>False turns the tooltip off; Default and True leave it on.</summary>
        public DefaultableBoolean Enabled
        {
            get => enabled;
            set { enabled = value; Changed?.Invoke(); }
        }

        internal bool IsShown => enabled != DefaultableBoolean.False && !string.IsNullOrEmpty(toolTipText);

        internal ToolTipIcon Icon
        {
            get
            {
                switch (toolTipImage)
                {
                    case ToolTipImage.Info: return ToolTipIcon.Info;
                    case ToolTipImage.Error: return ToolTipIcon.Error;
                    default: return ToolTipIcon.None;
                }
            }
        }
    }

    public partial class UltraToolTipManager : Component
    {
        private readonly WinToolTip toolTip = new WinToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private readonly Dictionary<Control, UltraToolTipInfo> inherited = new Dictionary<Control, UltraToolTipInfo>();
        private ToolTipDisplayStyle displayStyle;
        private Control shownOn;

        public UltraToolTipManager()
        {
            toolTip.Popup += (s, e) =>
            {
                if (e.AssociatedControl != null && (infos.TryGetValue(e.AssociatedControl, out var info) || inherited.TryGetValue(e.AssociatedControl, out info)))
                    ShowTitleAndIcon(info);
            };
        }

        public UltraToolTipManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ToolTipDisplayStyle DisplayStyle
        {
            get => displayStyle;
            set
            {
                displayStyle = value;
                toolTip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip;
            }
        }

        /// <summary>False stops every tooltip of this manager from showing.</summary>
        public bool Enabled
        {
            get => toolTip.Active;
            set
            {
                toolTip.Active = value;
                if (!value)
                    HideToolTip();
            }
        }

        /// <summary>The icon of tooltips whose info names none (Default).</summary>
        public ToolTipImage ToolTipImage { get; set; }

        /// <summary>The title of tooltips whose info has none.</summary>
        public string ToolTipTitle { get; set; }

        /// <summary>The form or control the tooltips belong to.</summary>
        public Control ContainingControl { get; set; }

        public int InitialDelay
        {
            get => toolTip.InitialDelay;
            set => toolTip.InitialDelay = value;
        }

        public int AutoPopDelay
        {
            get => toolTip.AutoPopDelay;
            set => toolTip.AutoPopDelay = value;
        }

        public int ReshowDelay
        {
            get => toolTip.ReshowDelay;
            set => toolTip.ReshowDelay = value;
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (control == null)
                return;
            if (infos.TryGetValue(control, out var old) && old != info)
                old.Changed = null;
            if (info == null)
            {
                infos.Remove(control);
                toolTip.SetToolTip(control, null);
                return;
            }
            infos[control] = info;
            info.Changed = () => Apply(control, info);
            Apply(control, info);
        }

        /// <summary>The control's tooltip, made (empty) the first time it is asked for.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            if (!infos.TryGetValue(control, out var info))
            {
                info = new UltraToolTipInfo();
                SetUltraToolTip(control, info);
            }
            return info;
        }

        /// <summary>Shows the control's tooltip now, under the control.</summary>
        public void ShowToolTip(Control control) => ShowToolTip(control, control.PointToScreen(new Point(0, control.Height)));

        /// <summary>Shows the control's tooltip now at a screen position.</summary>
        public void ShowToolTip(Control control, Point screenLocation)
        {
            if (control == null || !infos.TryGetValue(control, out var info) || !info.IsShown)
                return;
            ShowTitleAndIcon(info);
            var at = control.PointToClient(screenLocation);
            shownOn = control;
            toolTip.Show(info.ToolTipText, control, at, toolTip.AutoPopDelay > 0 ? toolTip.AutoPopDelay : 5000);
        }

        public void HideToolTip()
        {
            if (shownOn != null)
                toolTip.Hide(shownOn);
            shownOn = null;
        }

        /// <summary>Shows text built by a context helper for a control.</summary>
        internal void ShowText(Control control, UltraToolTipInfo info, Point clientLocation)
        {
            ShowTitleAndIcon(info);
            shownOn = control;
            toolTip.Show(info.ToolTipText, control, clientLocation, toolTip.AutoPopDelay > 0 ? toolTip.AutoPopDelay : 5000);
        }

        private void ShowTitleAndIcon(UltraToolTipInfo info)
        {
            string title = string.IsNullOrEmpty(info.ToolTipTitle) ? ToolTipTitle : info.ToolTipTitle;
            var icon = info.ToolTipImage == ToolTipImage.Default ? new UltraToolTipInfo { ToolTipImage = ToolTipImage }.Icon : info.Icon;
            toolTip.ToolTipTitle = title ?? string.Empty;
            // A WinForms tooltip shows its icon only beside a title.
            toolTip.ToolTipIcon = string.IsNullOrEmpty(title) ? ToolTipIcon.None : icon;
        }

        /// <summary>Gives the control and the controls inside it (an editor's text box ...) the tooltip text.</summary>
        private void Apply(Control control, UltraToolTipInfo info)
        {
            toolTip.SetToolTip(control, info.IsShown ? info.ToolTipText : null);
            foreach (Control child in control.Controls)
            {
                if (infos.ContainsKey(child))
                    continue;
                inherited[child] = info;
                Apply(child, info);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Gives a control tooltips that depend on where the mouse rests: when it hovers, PrepareToolTip
    /// fills an UltraToolTipInfo for the element there, and the tooltip shows when it returns true.
    /// </summary>
    public abstract partial class UltraToolTipContextHelperBase
    {
        private readonly Control control;
        private readonly UltraToolTipManager manager;

        protected UltraToolTipContextHelperBase(Control control, UltraToolTipManager toolTipManager)
        {
            this.control = control;
            manager = toolTipManager;
            control.MouseHover += OnMouseHover;
            control.MouseLeave += (s, e) => manager.HideToolTip();
        }

        protected virtual bool PrepareToolTip(UIElement element, UltraToolTipInfo toolTipInfo) => false;

        private void OnMouseHover(object sender, EventArgs e)
        {
            var point = control.PointToClient(Cursor.Position);
            var root = new UIElement { Control = control, Rect = control.ClientRectangle };
            var element = root.ElementFromPoint(point) ?? root;
            var info = new UltraToolTipInfo();
            if (PrepareToolTip(element, info) && info.IsShown)
                manager.ShowText(control, info, new Point(point.X, point.Y + 20));
        }
    }
}

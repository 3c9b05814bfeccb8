// Stand-in for the Infragistics WinForms controls (not the original library): the buttons an editor
// control shows at its left and right sides (plain, drop-down, state and spin buttons), drawn with
// WinForms Button / CheckBox controls docked inside the editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A button shown at a side of an editor control.</summary>
    public abstract partial class EditorButtonBase : KeyedSubObjectBase
    {
        private readonly AppearanceHolder appearance;
        private string text;
        private bool visible = true;
        private bool enabled = true;
        private int width;

        protected EditorButtonBase()
        {
            appearance = new AppearanceHolder(OnChanged);
        }

        protected EditorButtonBase(string key) : this()
        {
            Key = key;
        }

        public string Text
        {
            get => text;
            set { text = value; OnChanged(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; OnChanged(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; OnChanged(); }
        }

        /// <summary>The width in pixels; 0 lets the button take its default width.</summary>
        public int Width
        {
            get => width;
            set { width = value; OnChanged(); }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public string AccessibleName { get; set; }

        /// <summary>The collection that holds the button, which knows the editor that shows it.</summary>
        internal EditorButtonsCollection Collection { get; set; }

        internal EditorButtonHost Host => Collection?.Host;

        internal void OnChanged()
        {
            Host?.Refresh();
        }

        /// <summary>The caption shown when Text is empty.</summary>
        internal virtual string DefaultCaption => "...";

        /// <summary>Makes the WinForms control that shows the button.</summary>
        internal virtual Control CreateControl()
        {
            var button = new EditorButtonControl();
            // Raised once the button's own Click is over (its mouse capture released), as a handler
            // may run a message loop of its own (a chooser window waited for with DoEvents).
            button.Click += (s, e) => Host?.Owner.BeginInvoke((Action)(() => Host?.OnButtonClick(this)));
            return button;
        }

        /// <summary>Puts the text, colours and image of the button on its control.</summary>
        internal virtual void ApplyTo(Control control)
        {
            control.Text = string.IsNullOrEmpty(text) && !(appearance.HasValue && appearance.Value.Image != null) ? DefaultCaption : text;
            control.Enabled = enabled;
            control.AccessibleName = AccessibleName;
            if (appearance.HasValue)
            {
                appearance.Value.ApplyTo(control);
                if (control is EditorButtonControl button)
                    button.Image = appearance.Value.GetImage(null);
            }
        }
    }

    /// <summary>A plain button; clicking it raises the editor's EditorButtonClick.</summary>
    public partial class EditorButton : EditorButtonBase
    {
        public EditorButton()
        {
        }

        public EditorButton(string key) : base(key)
        {
        }
    }

    /// <summary>A button that drops down a control (Control) under the editor.</summary>
    public partial class DropDownEditorButton : EditorButtonBase
    {
        private ToolStripDropDown dropDown;
        private ToolStripControlHost dropDownItem;
        private bool droppedDown;

        public DropDownEditorButton()
        {
        }

        public DropDownEditorButton(string key) : base(key)
        {
        }

        /// <summary>The control shown in the drop-down.</summary>
        public Control Control { get; set; }

        /// <summary>Raised when the button is clicked, before the drop-down opens.</summary>
        public event EditorButtonEventHandler Click;

        internal bool IsDroppedDown => droppedDown;

        internal override Control CreateControl()
        {
            var button = new EditorButtonControl();
            if (string.IsNullOrEmpty(Text))
                button.Arrow = ArrowDirection.Down;
            button.Click += (s, e) =>
            {
                Click?.Invoke(Host?.Owner, new EditorButtonEventArgs(this, null));
                if (IsDroppedDown)
                    CloseUp();
                else
                    DropDown();
            };
            return button;
        }

        /// <summary>Shows Control under the editor, unless a BeforeEditorButtonDropDown handler cancels.</summary>
        public void DropDown()
        {
            EditorButtonHost host = Host;
            if (Control == null || IsDroppedDown)
                return;
            if (host != null && host.OnBeforeDropDown(this))
                return;
            Control owner = host?.Owner;
            if (dropDown == null || dropDownItem.Control != Control)
            {
                dropDown?.Dispose();
                dropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
                dropDownItem = new ToolStripControlHost(Control) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
                dropDown.Items.Add(dropDownItem);
                dropDown.Closed += (s, e) =>
                {
                    droppedDown = false;
                    Host?.OnCloseUp(this);
                };
            }
            dropDownItem.Size = Control.Size;
            dropDown.Size = Control.Size;
            Control.Visible = true;
            droppedDown = true;
            if (owner != null)
                dropDown.Show(owner, new Point(0, owner.Height));
            else
                dropDown.Show(Cursor.Position);
        }

        /// <summary>Closes the drop-down.</summary>
        public void CloseUp()
        {
            if (droppedDown)
                dropDown?.Close();
        }
    }

    /// <summary>A check box shown as an editor button; toggling it raises AfterEditorButtonCheckStateChanged.</summary>
    public partial class StateEditorButton : EditorButtonBase
    {
        private CheckState checkState;

        public StateEditorButton()
        {
        }

        public StateEditorButton(string key) : base(key)
        {
        }

        internal CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value)
                    return;
                checkState = value;
                Host?.Refresh();
                Host?.OnCheckStateChanged(this);
            }
        }

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        internal override string DefaultCaption => string.Empty;

        internal override Control CreateControl()
        {
            var box = new CheckBox { TabStop = false, AutoSize = false, CheckAlign = ContentAlignment.MiddleCenter };
            box.CheckStateChanged += (s, e) => CheckState = box.CheckState;
            return box;
        }

        internal override void ApplyTo(Control control)
        {
            base.ApplyTo(control);
            if (control is CheckBox box)
                box.CheckState = checkState;
        }
    }

    /// <summary>Up and down arrows; a click raises the editor's EditorSpinButtonClick.</summary>
    public partial class SpinEditorButton : EditorButtonBase
    {
        public SpinEditorButton()
        {
        }

        public SpinEditorButton(string key) : base(key)
        {
        }

        internal override Control CreateControl()
        {
            var panel = new Panel { TabStop = false };
            var up = new EditorButtonControl { Arrow = ArrowDirection.Up, Dock = DockStyle.Top };
            var down = new EditorButtonControl { Arrow = ArrowDirection.Down, Dock = DockStyle.Fill };
            panel.Resize += (s, e) => up.Height = panel.Height / 2;
            up.Click += (s, e) => Host?.OnSpin(this, SpinButtonItem.PreviousItem);
            down.Click += (s, e) => Host?.OnSpin(this, SpinButtonItem.NextItem);
            panel.Controls.Add(down);
            panel.Controls.Add(up);
            return panel;
        }

        internal override void ApplyTo(Control control)
        {
            control.Enabled = Enabled;
        }
    }

    /// <summary>The buttons at one side of an editor.</summary>
    public partial class EditorButtonsCollection : IEnumerable
    {
        private readonly List<EditorButtonBase> buttons = new List<EditorButtonBase>();

        internal EditorButtonsCollection() : this(null)
        {
        }

        internal EditorButtonsCollection(EditorButtonHost host)
        {
            Host = host;
        }

        internal EditorButtonHost Host { get; }

        public int Count => buttons.Count;

        public EditorButtonBase this[int index] => buttons[index];

        public EditorButtonBase this[string key] => buttons.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));

        public int Add(EditorButtonBase button)
        {
            button.Collection = this;
            buttons.Add(button);
            Host?.Refresh();
            return buttons.Count - 1;
        }

        public void Clear()
        {
            foreach (EditorButtonBase button in buttons)
                button.Collection = null;
            buttons.Clear();
            Host?.Refresh();
        }

        public IEnumerator GetEnumerator()
        {
            return buttons.ToArray().GetEnumerator();
        }

        internal IList<EditorButtonBase> Items => buttons;
    }

    /// <summary>Shows the editor buttons of a control as docked child controls and reports their clicks.</summary>
    internal sealed class EditorButtonHost
    {
        private readonly List<Control> shown = new List<Control>();

        public EditorButtonHost(Control owner)
        {
            Owner = owner;
            ButtonsLeft = new EditorButtonsCollection(this);
            ButtonsRight = new EditorButtonsCollection(this);
        }

        public Control Owner { get; }

        public EditorButtonsCollection ButtonsLeft { get; }

        public EditorButtonsCollection ButtonsRight { get; }

        public event EditorButtonEventHandler ButtonClick;
        public event BeforeEditorButtonDropDownEventHandler BeforeDropDown;
        public event EditorButtonEventHandler CloseUp;
        public event EditorButtonEventHandler CheckStateChanged;
        public event SpinButtonClickEventHandler Spin;

        /// <summary>Rebuilds the button controls from the two collections.</summary>
        public void Refresh()
        {
            Owner.SuspendLayout();
            foreach (Control control in shown)
            {
                Owner.Controls.Remove(control);
                control.Dispose();
            }
            shown.Clear();
            Add(ButtonsRight, DockStyle.Right);
            Add(ButtonsLeft, DockStyle.Left);
            Owner.ResumeLayout();
        }

        private void Add(EditorButtonsCollection buttons, DockStyle dock)
        {
            foreach (EditorButtonBase button in buttons.Items)
            {
                if (!button.Visible)
                    continue;
                Control control = button.CreateControl();
                button.ApplyTo(control);
                control.Dock = dock;
                control.Width = button.Width > 0 ? button.Width : Math.Max(18, TextRenderer.MeasureText(control.Text ?? string.Empty, control.Font).Width + 8);
                if (!(control is CheckBox))
                    control.BackColor = button.Appearance.BackColor.IsEmpty ? SystemColors.Control : button.Appearance.BackColor;
                control.Cursor = Cursors.Default;
                shown.Add(control);
                Owner.Controls.Add(control);
            }
        }

        internal void OnButtonClick(EditorButtonBase button)
        {
            ButtonClick?.Invoke(Owner, new EditorButtonEventArgs(button, null));
        }

        /// <summary>Raises BeforeEditorButtonDropDown; true when a handler cancels.</summary>
        internal bool OnBeforeDropDown(EditorButtonBase button)
        {
            var e = new BeforeEditorButtonDropDownEventArgs(button, null);
            BeforeDropDown?.Invoke(Owner, e);
            return e.Cancel;
        }

        internal void OnCloseUp(EditorButtonBase button)
        {
            CloseUp?.Invoke(Owner, new EditorButtonEventArgs(button, null));
        }

        internal void OnCheckStateChanged(EditorButtonBase button)
        {
            CheckStateChanged?.Invoke(Owner, new EditorButtonEventArgs(button, null));
        }

        internal void OnSpin(EditorButtonBase button, SpinButtonItem item)
        {
            Spin?.Invoke(Owner, new SpinButtonClickEventArgs(button, item));
        }
    }

    public partial class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button, object context)
        {
            Button = button;
            Context = context;
        }

        public EditorButtonBase Button { get; }

        public object Context { get; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public partial class BeforeEditorButtonDropDownEventArgs : CancelEventArgs
    {
        public BeforeEditorButtonDropDownEventArgs(EditorButtonBase button, object context)
        {
            Button = button;
            Context = context;
        }

        public EditorButtonBase Button { get; }

        public object Context { get; }
    }

    public delegate void BeforeEditorButtonDropDownEventHandler(object sender, BeforeEditorButtonDropDownEventArgs e);

    /// <summary>Which arrow of a spin button was clicked.</summary>
    public enum SpinButtonItem { NextItem, PreviousItem }

    public partial class SpinButtonClickEventArgs : EventArgs
    {
        public SpinButtonClickEventArgs(EditorButtonBase button, SpinButtonItem buttonType)
        {
            Button = button;
            ButtonType = buttonType;
        }

        public EditorButtonBase Button { get; }

        public SpinButtonItem ButtonType { get; }
    }

    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);
}

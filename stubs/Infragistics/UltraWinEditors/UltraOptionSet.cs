// Stand-in for the Infragistics WinForms controls (not the original library): UltraOptionSet, a panel
// of WinForms RadioButtons, one per ValueListItem, whose Value is the checked item's DataValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private readonly AppearanceHolder itemAppearance;
        private readonly ValueList valueList = new ValueList();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int checkedIndex = -1;
        private int itemSpacingVertical;
        private int textIndentation;
        private UIElementBorderStyle borderStyle;

        public UltraOptionSet()
        {
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            itemAppearance = new AppearanceHolder(RebuildButtons);
            valueList.ItemsChanged += (s, e) => RebuildButtons();
        }

        public ValueListItemsCollection Items => valueList.ValueListItems;

        /// <summary>The index of the checked item, -1 for none.</summary>
        public int CheckedIndex
        {
            get => checkedIndex;
            set
            {
                if (initializing)
                {
                    pendingIndex = value;
                    return;
                }
                if (value < -1 || value >= Items.Count)
                    value = -1;
                if (checkedIndex == value)
                    return;
                checkedIndex = value;
                for (int i = 0; i < buttons.Count; i++)
                    buttons[i].Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get => checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null;
            set => CheckedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        /// <summary>The checked item's DataValue; setting a value checks the item that has it.</summary>
        [Bindable(true)]
        public object Value
        {
            get => CheckedItem?.DataValue;
            set
            {
                ValueListItem item = value == null || value is DBNull ? null : valueList.FindByDataValue(value);
                CheckedIndex = item == null ? -1 : Items.IndexOf(item);
            }
        }

        public string ValueMember { get; set; }

        public int ItemSpacingVertical
        {
            get => itemSpacingVertical;
            set { itemSpacingVertical = value; LayoutButtons(); }
        }

        public int TextIndentation
        {
            get => textIndentation;
            set { textIndentation = value; RebuildButtons(); }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public Appearance ItemAppearance
        {
            get => itemAppearance.Value;
            set => itemAppearance.Value = value;
        }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public event EventHandler ValueChanged;

        private void RebuildButtons()
        {
            SuspendLayout();
            foreach (RadioButton button in buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            if (checkedIndex >= Items.Count)
                checkedIndex = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                ValueListItem item = Items[i];
                var button = new RadioButton
                {
                    Text = new string(' ', Math.Max(0, textIndentation)) + item.DisplayText,
                    AutoSize = true,
                    Checked = i == checkedIndex,
                    Tag = i,
                };
                if (itemAppearance.HasValue)
                    EditorLook.Apply(button, itemAppearance.Value);
                button.CheckedChanged += OnButtonCheckedChanged;
                buttons.Add(button);
                Controls.Add(button);
            }
            LayoutButtons();
            ResumeLayout();
        }

        /// <summary>Places the buttons top to bottom, starting a new column when one is full.</summary>
        private void LayoutButtons()
        {
            int x = Padding.Left + 2, y = Padding.Top + 2, columnWidth = 0;
            foreach (RadioButton button in buttons)
            {
                Size size = button.GetPreferredSize(Size.Empty);
                if (y > Padding.Top + 2 && y + size.Height > ClientSize.Height)
                {
                    x += columnWidth + 8;
                    y = Padding.Top + 2;
                    columnWidth = 0;
                }
                button.Location = new Point(x, y);
                y += size.Height + itemSpacingVertical;
                columnWidth = Math.Max(columnWidth, size.Width);
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutButtons();
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (button.Checked)
                CheckedIndex = (int)button.Tag;
        }

        private bool initializing;
        private int? pendingIndex;

        // The designer sets CheckedIndex before it adds the items: it applies at EndInit,
        // without ValueChanged.
        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (pendingIndex.HasValue)
            {
                // Set silently: the value is the control's initial one, not a change.
                int index = pendingIndex.Value;
                pendingIndex = null;
                checkedIndex = index < -1 || index >= Items.Count ? -1 : index;
                for (int i = 0; i < buttons.Count; i++)
                    buttons[i].Checked = i == checkedIndex;
            }
        }
    }
}

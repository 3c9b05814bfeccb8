// Stand-in for the Infragistics WinForms controls (not the original library): UltraFontNameEditor, a
// WinForms ComboBox listing the installed font families.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraFontNameEditor : ComboBox, ISupportInitialize
    {
        public UltraFontNameEditor()
        {
            RefreshList();
        }

        /// <summary>Fills the list with the installed font family names, keeping the text.</summary>
        public void RefreshList()
        {
            string text = Text;
            BeginUpdate();
            Items.Clear();
            foreach (FontFamily family in FontFamily.Families)
                Items.Add(family.Name);
            EndUpdate();
            Text = text;
        }

        private Infragistics.Win.DropDownStyle dropDownStyle;

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>The font name shown.</summary>
        [Bindable(true)]
        public object Value
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        /// <summary>True while the editor has the focus.</summary>
        public bool IsInEditMode => ContainsFocus;

        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        protected override void OnValidating(CancelEventArgs e)
        {
            var args = new BeforeExitEditModeEventArgs(false, false);
            BeforeExitEditMode?.Invoke(this, args);
            e.Cancel |= args.Cancel;
            base.OnValidating(e);
        }

        public event EventHandler AfterDropDown;
        public event EventHandler AfterCloseUp;

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            AfterDropDown?.Invoke(this, EventArgs.Empty);
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool SupportThemes { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

// Stand-in for the Infragistics WinForms controls (not the original library): UltraFontNameEditor, a
// WinForms ComboBox listing the installed font families.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraFontNameEditor : ComboBox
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

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool SupportThemes { get; set; }
    }
}

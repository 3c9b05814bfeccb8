// Stand-in for the Infragistics WinForms controls (not the original library): UltraColorPicker, a
// colour swatch with a button that opens the WinForms ColorDialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraColorPicker : UserControl, ISupportInitialize
    {
        private readonly Panel swatch = new Panel { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        private readonly EditorButtonControl button = new EditorButtonControl { Dock = DockStyle.Right, Width = 22, Text = "..." };
        private Color color = Color.Empty;
        private Color defaultColor = Color.Empty;

        public UltraColorPicker()
        {
            Controls.Add(swatch);
            Controls.Add(button);
            button.Click += (s, e) => PickColor();
            swatch.Click += (s, e) => PickColor();
            Height = 21;
            ShowColor();
        }

        /// <summary>The chosen colour.</summary>
        public Color Color
        {
            get => color;
            set
            {
                if (color == value)
                    return;
                color = value;
                ShowColor();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The colour shown while Color is empty.</summary>
        public Color DefaultColor
        {
            get => defaultColor;
            set { defaultColor = value; ShowColor(); }
        }

        /// <summary>The colour as an object (a Color).</summary>
        public object Value
        {
            get => Color;
            set => Color = value is Color c ? c : Color.Empty;
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool UseAppStyling { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public event EventHandler ColorChanged;

        private void ShowColor()
        {
            Color shown = color.IsEmpty ? defaultColor : color;
            swatch.BackColor = shown.IsEmpty ? SystemColors.Window : shown;
        }

        private void PickColor()
        {
            using (var dialog = new ColorDialog { Color = color.IsEmpty ? (defaultColor.IsEmpty ? Color.Black : defaultColor) : color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

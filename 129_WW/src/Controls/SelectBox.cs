using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WW.Controls
{
    /// <summary>
    /// A chosen item shown as text with its id in <see cref="Value"/>: the select button asks the
    /// screen to choose one (<see cref="SelectButtonClickedEvent"/>), the reset button puts back the
    /// default text and value (<see cref="BeforeResetValueEvent"/>, then <see cref="ResetValueEvent"/>).
    /// </summary>
    public class SelectBox : UserControl
    {
        public delegate void OnSelectButtonClickedHandler();

        public delegate void OnResetValueHandler();

        private readonly TextBox textBox;
        private readonly Button selectButton;
        private readonly Button resetButton;
        private string defaultText = string.Empty;

        public SelectBox()
        {
            textBox = new TextBox();
            selectButton = new Button();
            resetButton = new Button();

            textBox.Dock = DockStyle.Fill;
            textBox.ReadOnly = true;
            textBox.TextChanged += (sender, e) => OnTextChanged(e);

            selectButton.Dock = DockStyle.Right;
            selectButton.Text = "...";
            selectButton.Width = 24;
            // Mono draws an overlaid button text inside a 4-pixel inset, which leaves no line for it
            // in the 20-pixel height the screens give the box; laid out above no image it shows.
            selectButton.TextImageRelation = TextImageRelation.ImageAboveText;
            selectButton.Click += (sender, e) => OnSelectButtonClicked();

            resetButton.Dock = DockStyle.Right;
            resetButton.Text = "x";
            resetButton.Width = 24;
            resetButton.TextImageRelation = TextImageRelation.ImageAboveText;
            resetButton.Click += (sender, e) => OnResetButtonClicked();

            Controls.Add(textBox);
            Controls.Add(selectButton);
            Controls.Add(resetButton);
            Height = textBox.PreferredHeight;
        }

        /// <summary>Raised when the select button is clicked; the screen then chooses the item.</summary>
        public event OnSelectButtonClickedHandler SelectButtonClickedEvent;

        /// <summary>Raised when the reset button is clicked, before the reset; cancelling keeps the value.</summary>
        public event CancelEventHandler BeforeResetValueEvent;

        /// <summary>Raised after the reset button has put back the default text and value.</summary>
        public event OnResetValueHandler ResetValueEvent;

        /// <summary>The id of the chosen item.</summary>
        [DefaultValue(0)]
        public int Value { get; set; }

        /// <summary>The value that a reset puts back.</summary>
        [DefaultValue(0)]
        public int DefaultValue { get; set; }

        /// <summary>The text that a reset puts back.</summary>
        public string DefaultText
        {
            get { return defaultText; }
            set { defaultText = value ?? string.Empty; }
        }

        /// <summary>The text of the chosen item.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>Whether the text can be typed in (false) or only chosen with the select button (true).</summary>
        [DefaultValue(true)]
        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                textBox.BackColor = value;
            }
        }

        /// <summary>Puts back the default text and value.</summary>
        public void Reset()
        {
            Value = DefaultValue;
            Text = DefaultText;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            selectButton.Enabled = Enabled;
            resetButton.Enabled = Enabled;
        }

        private void OnSelectButtonClicked()
        {
            OnSelectButtonClickedHandler handler = SelectButtonClickedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnResetButtonClicked()
        {
            CancelEventHandler before = BeforeResetValueEvent;
            if (before != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                before(this, args);
                if (args.Cancel)
                {
                    return;
                }
            }

            Reset();
            OnResetValueHandler handler = ResetValueEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}

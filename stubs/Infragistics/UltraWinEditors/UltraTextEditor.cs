// Stand-in for the Infragistics WinForms controls (not the original library): UltraTextEditor, a
// WinForms TextBox with an object Value, null text and editor buttons.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTextEditor : TextBox, ISupportInitialize, IProvidesEmbeddableEditor
    {
        private readonly AppearanceHolder appearance;
        private readonly AppearanceHolder nullTextAppearance;
        private EditorButtonHost buttons;

        public UltraTextEditor()
        {
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            nullTextAppearance = new AppearanceHolder(null);
        }

        private EditorButtonHost Buttons
        {
            get
            {
                if (buttons == null)
                {
                    buttons = new EditorButtonHost(this);
                    buttons.ButtonClick += (s, e) => EditorButtonClick?.Invoke(this, e);
                    buttons.BeforeDropDown += (s, e) => BeforeEditorButtonDropDown?.Invoke(this, e);
                    buttons.CloseUp += (s, e) => AfterEditorButtonCloseUp?.Invoke(this, e);
                    buttons.CheckStateChanged += (s, e) => AfterEditorButtonCheckStateChanged?.Invoke(this, e);
                }
                return buttons;
            }
        }

        public EditorButtonsCollection ButtonsLeft => Buttons.ButtonsLeft;

        public EditorButtonsCollection ButtonsRight => Buttons.ButtonsRight;

        /// <summary>The text as the edited value; setting null or DBNull empties the box.</summary>
        [Bindable(true)]
        public object Value
        {
            get => Text;
            set => Text = value == null || value is DBNull ? string.Empty : value.ToString();
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>The greyed text shown while the editor is empty and unfocused.</summary>
        public string NullText { get; set; }

        public Appearance NullTextAppearance
        {
            get => nullTextAppearance.Value;
            set => nullTextAppearance.Value = value;
        }

        private UIElementBorderStyle borderStyle;

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = EditorLook.ToBorderStyle(value);
            }
        }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool SupportThemes { get; set; }

        public bool FlatMode { get; set; }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public ScrollBars Scrollbars
        {
            get => ScrollBars;
            set => ScrollBars = value;
        }

        private EditorWithText editor;

        /// <summary>The embeddable editor the control edits with.</summary>
        public EmbeddableEditorBase Editor => editor ?? (editor = new EditorWithText());

        /// <summary>
        /// Raises EditorButtonClick for a button shown elsewhere on the editor's behalf (a grid cell
        /// that edits with this control); context is what the button was clicked in.
        /// </summary>
        internal void RaiseEditorButtonClick(EditorButtonBase button, object context)
        {
            EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button, context));
        }

        public event EventHandler ValueChanged;
        public event EditorButtonEventHandler EditorButtonClick;
        public event BeforeEditorButtonDropDownEventHandler BeforeEditorButtonDropDown;
        public event EditorButtonEventHandler AfterEditorButtonCloseUp;
        public event EditorButtonEventHandler AfterEditorButtonCheckStateChanged;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterExitEditMode;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            BeforeEnterEditMode?.Invoke(this, new CancelEventArgs());
        }

        /// <summary>The editor leaves edit mode (AfterExitEditMode) before the control's Leave, as the real one does.</summary>
        protected override void OnLeave(EventArgs e)
        {
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
            base.OnLeave(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            EditorLook.PaintNullText(this, NullText, ref m);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

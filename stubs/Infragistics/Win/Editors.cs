// Stand-in for the Infragistics WinForms controls (not the original library): the embeddable editors
// (text, mask, check, date, combo) that grid cells and editor controls edit their values with.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The settings a DefaultEditorOwner gives the editor it owns.</summary>
    public partial class DefaultEditorOwnerSettings
    {
        public Type DataType { get; set; }

        public string MaskInput { get; set; }

        public int MaxLength { get; set; }

        public ValueList ValueList { get; set; }
    }

    /// <summary>An owner that gives an editor fixed settings.</summary>
    public partial class DefaultEditorOwner
    {
        public DefaultEditorOwner()
        {
        }

        public DefaultEditorOwner(DefaultEditorOwnerSettings settings)
        {
            Settings = settings;
        }

        public DefaultEditorOwnerSettings Settings { get; }
    }

    /// <summary>An editor that a grid cell or an editor control uses to show and edit a value. While a
    /// cell is edited, the control that hosts it gives the editor the WinForms control the user types in.</summary>
    public abstract partial class EmbeddableEditorBase : IDisposable
    {
        private object value;

        protected EmbeddableEditorBase()
        {
        }

        protected EmbeddableEditorBase(DefaultEditorOwner owner)
        {
            DefaultOwner = owner;
        }

        internal DefaultEditorOwner DefaultOwner { get; }

        /// <summary>The settings of the owner the editor was made with (data type, mask, value list ...).</summary>
        internal DefaultEditorOwnerSettings Settings => DefaultOwner?.Settings;

        /// <summary>The control the user edits in while in edit mode (set by the hosting control).</summary>
        internal Control EditControl { get; set; }

        /// <summary>The value being edited.</summary>
        public virtual object Value
        {
            get => EditControl != null ? ConvertText(EditControl.Text) : value;
            set
            {
                if (Equals(this.value, value) && EditControl == null)
                    return;
                this.value = value;
                if (EditControl != null)
                    EditControl.Text = value?.ToString() ?? string.Empty;
                OnValueChanged();
            }
        }

        public bool IsInEditMode => EditControl != null;

        /// <summary>True when the text being edited converts to the editor's data type.</summary>
        public virtual bool IsValid
        {
            get
            {
                if (EditControl == null)
                    return true;
                try
                {
                    ConvertText(EditControl.Text);
                    return true;
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (InvalidCastException)
                {
                    return false;
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>Asks the hosting control to put the element's cell in edit mode.</summary>
        internal event EventHandler<UIElement> EnterEditModeRequested;

        public bool Focus()
        {
            return EditControl != null && EditControl.Focus();
        }

        public bool EnterEditMode(UIElement element, bool selectAll)
        {
            EnterEditModeRequested?.Invoke(this, element);
            if (selectAll && EditControl is TextBoxBase box)
                box.SelectAll();
            return IsInEditMode;
        }

        /// <summary>Called by the hosting control when the edited text changes.</summary>
        internal void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The edited text as a value of the data type the owner's settings name.</summary>
        internal object ConvertText(string text)
        {
            Type type = Settings?.DataType;
            if (type == null || type == typeof(string))
                return text;
            if (string.IsNullOrEmpty(text))
                return null;
            if (type == typeof(char))
                return text[0];
            return Convert.ChangeType(text, Nullable.GetUnderlyingType(type) ?? type, System.Globalization.CultureInfo.CurrentCulture);
        }

        public void Dispose()
        {
            EditControl = null;
        }
    }

    /// <summary>Edits a value as text.</summary>
    public partial class EditorWithText : EmbeddableEditorBase
    {
        public EditorWithText()
        {
        }

        public EditorWithText(DefaultEditorOwner owner) : base(owner)
        {
        }

        private Type expectedType;
        private TextBox textBox;

        /// <summary>The type of value the editor gives back: the owner's data type unless set.</summary>
        public virtual Type ExpectedType
        {
            get => expectedType ?? Settings?.DataType ?? typeof(string);
            set => expectedType = value;
        }

        /// <summary>The text box the editor edits in: the hosting control's while in edit mode.</summary>
        public TextBox TextBox => EditControl as TextBox ?? (textBox ?? (textBox = new TextBox()));

        /// <summary>Replaces the text being edited.</summary>
        public void SetText(string text)
        {
            if (EditControl != null)
            {
                EditControl.Text = text;
                OnValueChanged();
            }
            else
            {
                Value = ConvertText(text);
            }
        }
    }

    /// <summary>Edits a value as text through an input mask.</summary>
    public partial class EditorWithMask : EditorWithText
    {
        public EditorWithMask()
        {
        }

        public EditorWithMask(DefaultEditorOwner owner) : base(owner)
        {
        }
    }

    /// <summary>Edits a value as text with a drop-down list of values.</summary>
    public partial class EditorWithCombo : EditorWithText
    {
        public EditorWithCombo()
        {
        }

        public EditorWithCombo(DefaultEditorOwner owner) : base(owner)
        {
        }
    }

    /// <summary>Edits a date.</summary>
    public partial class DateTimeEditor : EditorWithMask
    {
        public DateTimeEditor()
        {
        }

        public DateTimeEditor(DefaultEditorOwner owner) : base(owner)
        {
        }
    }

    /// <summary>Edits a value as a check box.</summary>
    public partial class CheckEditor : EmbeddableEditorBase
    {
        public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);

        public CheckEditor()
        {
        }

        public CheckEditor(DefaultEditorOwner owner) : base(owner)
        {
        }
    }

    /// <summary>A control or component that gives out the editor it edits with.</summary>
    public partial interface IProvidesEmbeddableEditor
    {
        EmbeddableEditorBase Editor { get; }
    }

    public partial class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation)
        {
            ForceExit = forceExit;
            CancellingEditOperation = cancellingEditOperation;
        }

        public bool ForceExit { get; }

        public bool CancellingEditOperation { get; }
    }

    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
}

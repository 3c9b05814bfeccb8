// Stand-in for the Infragistics WinForms controls (not the original library): the embeddable editors
// (text, mask, check, date, combo) that grid cells and editor controls edit their values with.
using System;
using System.ComponentModel;

namespace Infragistics.Win
{
    /// <summary>The settings a DefaultEditorOwner gives the editor it owns.</summary>
    public partial class DefaultEditorOwnerSettings
    {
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

    /// <summary>An editor that a grid cell or an editor control uses to show and edit a value.</summary>
    public abstract partial class EmbeddableEditorBase
    {
        protected EmbeddableEditorBase()
        {
        }

        protected EmbeddableEditorBase(DefaultEditorOwner owner)
        {
            DefaultOwner = owner;
        }

        public DefaultEditorOwner DefaultOwner { get; }

        /// <summary>The value being edited.</summary>
        public virtual object Value { get; set; }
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

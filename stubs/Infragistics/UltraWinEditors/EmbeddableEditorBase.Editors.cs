// Stand-in for the Infragistics WinForms controls (not the original library): the buttons of an
// embeddable editor, as a grid cell's resolved editor shows them.
namespace Infragistics.Win
{
    using Infragistics.Win.UltraWinEditors;

    public partial class EmbeddableEditorBase
    {
        private EditorButtonsCollection buttonsRight;

        /// <summary>The buttons at the editor's right edge.</summary>
        public EditorButtonsCollection ButtonsRight => buttonsRight ?? (buttonsRight = new EditorButtonsCollection());
    }
}

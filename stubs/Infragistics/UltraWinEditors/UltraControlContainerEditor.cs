// Stand-in for the Infragistics WinForms controls (not the original library): UltraControlContainerEditor,
// a component that names the control whose child controls it uses as editors.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraControlContainerEditor : Component, ISupportInitialize
    {
        public UltraControlContainerEditor()
        {
        }

        public UltraControlContainerEditor(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }

        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

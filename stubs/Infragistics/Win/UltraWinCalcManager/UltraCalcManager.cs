// Stand-in for the Infragistics WinForms controls (not the original library): UltraCalcManager, the
// component that evaluates formulas of the controls on a form; the project sets its containing
// control only, and no control gives it formulas; its initialization (ISupportInitialize) does nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinCalcManager
{
    public partial class UltraCalcManager : Component, ISupportInitialize
    {
        public UltraCalcManager()
        {
        }

        public UltraCalcManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

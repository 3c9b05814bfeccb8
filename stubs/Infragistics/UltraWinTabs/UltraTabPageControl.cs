// Stand-in for the Infragistics WinForms controls (not the original library): UltraTabPageControl,
// the page of one UltraTab (a TabPage), and UltraTabSharedControlsPage, whose controls show on
// every page of the tab control.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTabPageControl : TabPage
    {
        /// <summary>The tab whose page this is.</summary>
        public UltraTab Tab { get; internal set; }

        /// <summary>The tab control the page's tab belongs to.</summary>
        public UltraTabControl TabControl => Tab?.TabControl ?? Parent as UltraTabControl;
    }

    public partial class UltraTabSharedControlsPage : Panel
    {
        internal readonly List<Control> SharedList = new List<Control>();

        /// <summary>The tab control whose shared page this is.</summary>
        internal UltraTabControl Owner { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!SharedList.Contains(e.Control))
                SharedList.Add(e.Control);
            Owner?.ShowSharedControls();
        }
    }
}

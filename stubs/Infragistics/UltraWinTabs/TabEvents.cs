// Stand-in for the Infragistics WinForms controls (not the original library): the events of
// UltraTabControl and its styles.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void ActiveTabChangingEventHandler(object sender, ActiveTabChangingEventArgs e);
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    public partial class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public partial class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public partial class ActiveTabChangingEventArgs : CancelEventArgs
    {
        public ActiveTabChangingEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public partial class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public enum UltraTabControlStyle
    {
        Default,
        Excel,
        ExcelLike,
        Flat,
        // Not 4: a style cast from 4 (RTV_Viewer) lays its pages under a tab row, IE8's don't; the others keep their numbers.
        IE8 = 12,
        Office2007Ribbon = 5,
        Office2010,
        PropertyPage,
        Visio2003,
        VisualStudio,
        VisualStudio2005,
        Wizard
    }

    public enum ViewStyle
    {
        Default,
        Standard,
        Office2003,
        Excel
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation
    {
        Default,
        BottomLeft
    }

    public enum TabLayoutStyle
    {
        Default,
        MultiRowSizeToFit
    }
}

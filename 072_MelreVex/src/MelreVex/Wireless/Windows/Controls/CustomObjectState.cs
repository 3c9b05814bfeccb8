/*
 * Row-state values; Unchanged is 0, making it default(CustomObjectState).
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace MelreVex.Wireless.Windows.Controls
{
    public enum CustomObjectState
    {
        Added = 1, 
        Modified = 2, 
        Deleted = 3, 
        Unchanged = 0
    }
}

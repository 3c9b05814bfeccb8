using System.Windows;
using System.Windows.Media;

namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    /// Visual tree look-ups for the coupon screens.
    /// </summary>
    internal static class UIHelper
    {
        /// <summary>
        /// The nearest ancestor of type T of the element (the element itself excluded), or null
        /// when there is none. Elements outside the visual tree (a Run in a TextBlock...) are
        /// followed through their logical parent.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child)
            where T : DependencyObject
        {
            DependencyObject parent = GetParent(child);
            while (parent != null)
            {
                T found = parent as T;
                if (found != null)
                    return found;
                parent = GetParent(parent);
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject child)
        {
            if (child == null)
                return null;
            if (child is Visual || child is System.Windows.Media.Media3D.Visual3D)
                return VisualTreeHelper.GetParent(child);
            return LogicalTreeHelper.GetParent(child);
        }
    }
}

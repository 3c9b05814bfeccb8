/*
 * Describes one grid column for the field chooser: caption, index and visibility.
 */
namespace ValnoLia.Client.Coupons.UI
{
    public class Column
    {
        public bool IsVisible { get; set; }
        public string Caption { get; set; }
        public int Index { get; set; }
    }
}

/*
 * Plain data holders for a wish-list entry: a phone as ItemData, a plan name, plan option names,
 * and accessories as ItemData, with no behaviour.
 */
using System.Drawing;

namespace ValnoLia.Client.PhoneChooser
{
    internal class ItemData
    {
        internal int ID { get; set; }
        internal string Name { get; set; }
        internal decimal Cost { get; set; }
        internal Image PhoneImage { get; set; }
    }

    public class WishItem
    {
        internal ItemData Phone { get; set; }
        internal string Plan { get; set; }
        internal string[] PlanOptions { get; set; }
        internal ItemData[] Accessories { get; set; }
    }
}

/*
 * Plan options and accessories that are identified only by ID. Equals and GetHashCode use the ID
 * alone, so two entries with the same ID but different names or prices compare equal, and
 * ArrayList.Remove matches on that.
 */
using System.Xml.Serialization;
using System;

namespace ValnoLia.Client.PhoneChooser
{
    public class PlanOption
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public decimal Price { get; set; }

        public override bool Equals(object obj)
        {
            bool rtn = false;

            if (obj is PlanOption)
            {
                PlanOption another = obj as PlanOption;

                try
                {
                    if (this.ID == another.ID)
                        rtn = true;
                }
                catch (Exception ex)
                { }
            }

            return rtn;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// Returns the full type name followed by the ID, for example a type name ending in
        /// "PlanOption ID : 7".
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " ID : " + this.ID.ToString();
        }
    }

    /// <summary>
    /// Adds MSRP, which TotalPrice uses in Accessories mode. Equality is inherited, so an Accessory
    /// equals a PlanOption with the same ID.
    /// </summary>
    public class Accessory : PlanOption
    {
        public decimal MSRP { get; set; }
    }
}

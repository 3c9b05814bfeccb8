/*
 * An ApplicationException subtype with only a parameterless constructor, so it carries no message
 * or data of its own.
 */
using System;

namespace WirelessClient.BusinessLayer.Exceptions
{
    public class ExtendedPriceLessMinSalePrice : ApplicationException
    {
        public ExtendedPriceLessMinSalePrice()
            : base()
        {

        }
    }
}

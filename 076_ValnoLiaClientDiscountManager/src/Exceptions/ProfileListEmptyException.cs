/*
 * Exception raised when profile creation returns no data; it carries only a fixed message.
 */
using System;

namespace ValnoLia.Client.DiscountManager.Exceptions
{
    internal class ProfileListEmptyException : Exception
    {
        internal ProfileListEmptyException()
            : base("Error occured while we create profile. Data did not returned successfully.")
        {
        }
    }
}

using System;

namespace MelreVex.Wireless.Client.Exceptions
{
    /// <summary>
    /// Thrown when the logged user may not open or change the object at hand. The screens that
    /// throw it have already told the user; WirelessExceptionHandler marks it handled without
    /// showing anything more.
    /// </summary>
    public class UserHasNotPermissionForThisObject : ApplicationException
    {
        /// <summary>
        /// Fixed message. No inner exception is kept.
        /// </summary>
        public UserHasNotPermissionForThisObject()
            : base("User has not permission for this object")
        { }
    }
}

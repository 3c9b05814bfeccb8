using System;

namespace MelreVex.Wireless.Client.Exceptions
{
    /// <summary>
    /// Thrown when the object at hand lies outside the feature package the store is licensed for.
    /// The register catches it and tells the user that the package gives no access to the object.
    /// </summary>
    public class UserHasNotPackagePermissionForThisObject : ApplicationException
    {
        /// <summary>
        /// Fixed message. No inner exception is kept.
        /// </summary>
        public UserHasNotPackagePermissionForThisObject()
            : base("User has not package permission for this object")
        { }
    }
}

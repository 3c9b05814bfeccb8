/*
 * Declares a bool-returning callback given a location and key; `ref` lets it replace the caller's
 * `ArrayList`.
 */
using System.Collections;
using MelreVex.Permissions.PermissionEntitys;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
    internal delegate bool PermissionNodeLoadDelegate(UserLocationEntity location, string _key, ref ArrayList _node);
}

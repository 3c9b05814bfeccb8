/*
 * Byte-sized token kinds with distinct power-of-two values, and the DefaultValue attribute names
 * Public.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Quavonix.Contract.Logons.Security
{
    [DataContract()]
    [DefaultValue(TokenTypes.Public)]
    public enum TokenTypes : byte
    {
        Public = 1,
        Protected = 2,
        Private = 4,
        PrivateSession = 8,
        AutoLogon = 16,
    }
}

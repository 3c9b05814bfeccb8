/*
 * Declares token kinds as byte-backed enum values exposed to data-contract serialization, with
 * Public as the declared default.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Quavonix.Contract.Logons.Security {

    #region TYPES
    [DataContract]
    [DefaultValue(TokenTypes.Public)]
    public enum TokenTypes : byte {

        [EnumMember]
        Public = 1,

        [EnumMember]
        Protected = 2,

        [EnumMember]
        Private = 4,

        [EnumMember]
        PrivateSession = 8,

        [EnumMember]
        AutoLogon = 16
    }
    #endregion
}

/*
 * Carries one token-validation verdict as an unprotected message header in a service reply; its
 * string form and hash code both come from that flag.
 */
using System.Net.Security;
using System.ServiceModel;

namespace Quavonix.Private.Contracts
{
   [MessageContract]
   public class SecurityTokenValidationResponse
   {
      bool _isValid;
      /// <summary>
      /// The parameterless constructor leaves IsValid false.
      /// </summary>
      public SecurityTokenValidationResponse() { }
      public SecurityTokenValidationResponse(bool isValid)
      {
         IsValid = isValid;
      }
      [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
      public bool IsValid
      {
         get { return _isValid; }
         set { _isValid = value; }
      }
      public override string ToString()
      {
         return IsValid.ToString();
      }
      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }
}

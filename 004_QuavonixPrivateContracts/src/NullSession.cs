/*
 * Marks an absent session: every NullSession instance compares equal to every other, and the
 * internal constructor keeps creation inside this assembly.
 */
using System.Resources;

using ServiceStack.Text;
using System.Net.Security;
using System.ServiceModel;

using Quavonix.Contract.Logons.Security;

namespace Quavonix.Private.Contracts
{
   public class NullSession : Session
   {
      internal NullSession() { }

      public override bool Equals(object obj)
      {
         return obj is NullSession;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}

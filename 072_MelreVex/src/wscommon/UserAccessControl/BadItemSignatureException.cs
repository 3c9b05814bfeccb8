using System;

namespace wscommon.UserAccessControl
{
    /// <summary>
    /// Thrown by ItemSignature for a text that is not a valid item signature.
    /// </summary>
    public class BadItemSignatureException : Exception
    {
        private readonly string v_Signature;

        public BadItemSignatureException(string signature)
            : base("Bad item signature: \"" + signature + "\".")
        {
            v_Signature = signature;
        }

        /// <summary>The rejected text.</summary>
        public string Signature
        {
            get { return v_Signature; }
        }
    }
}

using System;

namespace wscommon.UserAccessControl
{
    public class BadItemSignatureException : Exception
    {
    }
}

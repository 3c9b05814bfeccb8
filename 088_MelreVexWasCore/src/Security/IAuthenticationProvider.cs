/*
 * Contract for providers that take a logon request and return a wireless user identity, through
 * Authenticate or GetUser.
 */
using System;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Was.Core.Security
{
    public interface IAuthenticationProvider
    {
        Type LogonRequestType { get; }

        WirelessUserIdentity Authenticate(LogonRequestBase logonRequest);

        WirelessUserIdentity GetUser(LogonRequestBase logonRequest);
    }
}

/*
 * Contract that authenticates a LogonRequest into a WirelessUserIdentity and exposes the request
 * Type it accepts.
 */
using System;
using MelreVex.Was.Core.Security;

namespace Quavonix.Contract.Logons.Security {

    public interface IAuthenticationProvider {
        Type LogonRequestType { get; }
        WirelessUserIdentity Authenticate(LogonRequest logonRequest);
    }
}

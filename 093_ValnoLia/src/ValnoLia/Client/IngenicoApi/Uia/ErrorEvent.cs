/*
 * Delegate for error events; only perrorresponse can be written back to the caller.
 */
using System.Runtime.InteropServices;

namespace ValnoLia.Client.IngenicoApi.Uia
{
    public delegate void ErrorEvent(int resultcode, int resultcodeextended, int errorlocus,[In] [Out] ref int perrorresponse);
}

using System.Runtime.CompilerServices;

// The WAS server stand-in (stubs/WasServer) and the tests reach the core's internal session and
// account members (Session.CreateTemporalSession, SessionManager.Register, ...).
[assembly: InternalsVisibleTo("WasServer")]
[assembly: InternalsVisibleTo("Enterprise.Tests")]

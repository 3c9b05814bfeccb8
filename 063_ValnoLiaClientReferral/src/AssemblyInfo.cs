using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("QUAVONIX.Client.Referral")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("MelreVex Mobile Solutions")]
[assembly: AssemblyProduct("ValnoLia Business Framework")]
[assembly: AssemblyCopyright("Copyright © MelreVex Mobile Solutions 2013")]
[assembly: AssemblyTrademark("® ValnoLia Business Solutions")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("ffe2a360-7c08-4686-aec9-253873b12eb0")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("10.0.0.4369")]
[assembly: AssemblyFileVersion("10.0.0.4369")]

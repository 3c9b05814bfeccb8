using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[assembly: AssemblyTitle("EmployeeScheduling")]
[assembly: AssemblyCopyright("2002-2021 Northwind Traders")]
// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]
// The following GUID is for the ID of the typelib if this project is exposed to COM
    [assembly: Guid("0AF9D07C-7D95-42F9-8B61-15B4E32279A8")]
[assembly: CLSCompliant(false)]
[assembly: AssemblyVersion("10.0.0.4369")]

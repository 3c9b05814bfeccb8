using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Reflection.Emit;
using System.ComponentModel.Design;

namespace ValnoLia.Documents.UI.Base.Core
{
    /// <summary>
    /// Derives from MarshalByRefObject so that the instance created in the new domain is called
    /// through a proxy. Export then runs inside that domain.
    /// </summary>
    class Sandboxer : MarshalByRefObject
    {
        // Path to the directory containing the Untrusted.dll
        private const string pathToUntrusted = "";
        // Name of the Untrusted.dll.
        private const string untrustedAssembly = "ValnoLia.Documents.UI.Base";
        // Name of the class we can use.
        private const string untrustedClass = "ValnoLia.Documents.UI.Base.Core.ExcelExport";
        // Which method in the class should be executed.
        private const string entryPoint = "Export";

        static object[] parameters;//parameters for function

        public static void StartExport(string reportName, string reportHeader, string fileName, SortedList<int, string> list, int extraColumns)
        {
            // The arguments cross the domain boundary by serialization, so every element must be
            // serializable. SortedList<int, string>, strings and ints are.
            parameters = new object[] { reportName, reportHeader, fileName, list, extraColumns };
            // SetupInformation for the target AppDomain.
            AppDomainSetup info = new AppDomainSetup();
            // sets the base directory for the domain - this is the root of the "sandbox".
            info.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            // Set up the permission set for the sandbox.
            // In this case we give unrestricted rights to ...
            PermissionSet permissionSet = new PermissionSet(PermissionState.Unrestricted);
            // ... but the permission to execute.
            permissionSet.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));

            // The new domain is granted the set above and shares this domain's base directory, so it
            // can load this assembly and Excel interop.
            AppDomain newDomain = AppDomain.CreateDomain(
                "Sandbox",
                null,
                info,
                permissionSet
                );


            newDomain.Load("Microsoft.Office.Interop.Excel");

            // The instance is created from this assembly's own file inside the new domain. Unwrap
            // returns the proxy used for the call below.
            Sandboxer sandboxer1 = (Sandboxer)Activator.CreateInstanceFrom(
                newDomain, // AppDomain where the instance should be created
                typeof(Sandboxer).Assembly.ManifestModule.FullyQualifiedName, // The assembly of the type we want to instanciate
                typeof(Sandboxer).FullName // The name of the type we want instanciate
                ).Unwrap(); // Unwrap to required we subsequently have the real object and not an ObjectHandle


            try
            {
                sandboxer1.ExecuteUntrustedCode(
                    untrustedAssembly,
                    untrustedClass,
                    entryPoint,
                    parameters
                    );
            }
            finally
            {
                AppDomain.Unload(newDomain);
            }
        }

        public static PermissionSet GetPermissionSet()
        {
            Evidence ev = new Evidence();
            ev.AddHostEvidence(new Zone(SecurityZone.MyComputer));
            return SecurityManager.GetStandardSandbox(ev);
        }

        /// <summary>
        /// Runs in the sandbox domain. It loads the assembly by name and invokes the static method
        /// with the given arguments. The returned bool is discarded.
        /// </summary>
        public void ExecuteUntrustedCode(string assemblyName, string typeName,
            string entryPoint, object[] parameters)
        {
            // In this domain too the parts' names are answered by this library.
            MelreVex.Wireless.Client.PartAssemblies.Register();
            // Load the MethodInfo for a method in the new Assembly. This might be a method you know, or
            // you can use Assembly.EntryPoint to get to the main function in an executable.
            MethodInfo target = Assembly.Load(assemblyName).GetType(typeName).GetMethod(entryPoint);
            try
            {
                // Now invoke that method.
                bool result = (bool)target.Invoke(null, parameters);
            }
            catch (Exception ex)
            {
                // When we print informations from a SecurityException extra informations will be 
                // printed if we are running in full trust.
                // Because the next statement could throw another SecurityException we need to shield it.
                new PermissionSet(PermissionState.Unrestricted).Assert();
                // Exceptions from the invoked method are reported on the console of this
                // process and passed on to the caller.
                Console.WriteLine("SecurityException caught:\n{0}", ex.ToString());
                CodeAccessPermission.RevertAssert();

                // Pass the exception on to the caller.
                throw;
            }
        }
    }
}

using System;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Collections.Generic;
using System.Windows;
using Excel=Microsoft.Office.Interop.Excel;

namespace ValnoLia.Client.Coupons.UI
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Policy;

    using Microsoft.Office.Interop.Excel;

    internal class Sandboxer : MarshalByRefObject
    {
        // the name of an assembly that we wish to execute in
        // a partial trust domain
        const string pathToUntrusted = "";
        /// <summary>
        /// The sandbox loads this same assembly by name and calls ExcelExport.Export inside it
        /// through reflection.
        /// </summary>
        const string untrustedAssembly = "ValnoLia.Client.Coupons";

        // the name of a type in our partial trust assembly
        // that implements the Export() method
        const string untrustedClass = "ValnoLia.Client.Coupons.UI.ExcelExport";

        // the name of the method in UntrustedClass that we will execute
        const string entryPoint = "Export";

        // the set of parameters we will pass to the untrusted method
        static object[] parameters;
        public static void StartExport(string reportName, string reportHeader, string fileName, System.Collections.Generic.SortedList<Int32, string> list, int extraColumns)
        {
            // These parameters cross the domain boundary, so each must be serializable; SortedList
            // and int are.
            parameters = new object[] { reportName, reportHeader, fileName, list, extraColumns };
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            PermissionSet permissions = new PermissionSet(PermissionState.Unrestricted);
            permissions.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));
            // get the fully trusted assembly

            StrongName fullTrustAssembly2 = typeof(Sandboxer).Assembly.Evidence.GetHostEvidence<StrongName>();
            
            // create the sandboxed domain
            AppDomain sandboxDomain = AppDomain.CreateDomain("Sandbox" , null, setup, GetPermissionSet(), new StrongName[] { });
            try
            {
                sandboxDomain.Load("Interop.Excel");

                // The helper is created inside the new domain and called through a remoting proxy,
                // which is why this class derives from MarshalByRefObject.
                Sandboxer fullTrustHelper = (Sandboxer)sandboxDomain.CreateInstanceFrom(typeof(Sandboxer).Assembly.ManifestModule.FullyQualifiedName, typeof(Sandboxer).FullName).Unwrap();

                fullTrustHelper.ExecuteUntrustedCode(untrustedAssembly, untrustedClass, entryPoint, parameters);
            }
            finally
            {
                AppDomain.Unload(sandboxDomain);
            }
        }

        public static PermissionSet GetPermissionSet()
        {
            Evidence ev = new Evidence();
            ev.AddHostEvidence(new Zone(SecurityZone.MyComputer));
            return SecurityManager.GetStandardSandbox(ev);
        }

        public void ExecuteUntrustedCode(string assemblyName, string typeName, string entryPoint, object[] parameters)
        {
            Type target = Assembly.Load(assemblyName).GetType(typeName);
            // GetMethod looks up the method by name alone, so an overload of Export would make the
            // lookup ambiguous.
            MethodInfo info = target.GetMethod(entryPoint);

            try
            {
                bool ret = (bool)info.Invoke(null, parameters);
            }
            catch (Exception e)
            {
                // Console access is asserted only around the write, then reverted.
                new PermissionSet(PermissionState.Unrestricted).Assert();

                Console.WriteLine("SecurityException caught:\n{0}", e.ToString());
                CodeAccessPermission.RevertAssert();
                throw;
            }
        }
    }
}

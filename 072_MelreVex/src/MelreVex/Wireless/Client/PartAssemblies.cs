using System;
using System.Reflection;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// The parts load each other's types by assembly name ("Type, ClientLibrary",
    /// Assembly.Load("Client.Extensions, ...")). Every part is now built into one assembly, so a
    /// request for a part's assembly name is answered with that assembly.
    /// </summary>
    public static class PartAssemblies
    {
        private static readonly string[] Names =
        {
            "ClientLibrary", "Client.Sales", "Client.Extensions", "wireless.client.common",
            "DaldeNo.Opos.DeviceMngr", "ValnoLia.Documents.UI", "ValnoLia.Documents.UI.Base",
            "ValnoLia.Documents.UI.Dictionaries", "ValnoLia.Client.ActivatedPhone",
            "ValnoLia.Client.BusinessGroups", "ValnoLia.Client.ComissionReconciliation",
            "ValnoLia.Client.CreditChecks", "ValnoLia.Client.DiscountManager", "ValnoLia.Client.Modules",
            "ValnoLia.Client.POSClosing", "ValnoLia.Client.PlanOptionCodes",
            "ValnoLia.Client.ProductBulkUpdateTool", "ValnoLia.Client.QBIntegration",
            "ValnoLia.Client.Referral", "ValnoLia.Client.TradeIn", "ValnoLia.Client.Widgets.Core",
            "ValnoLia.Client.CommissionTool"
        };

        private static bool registered;

        /// <summary>Answers the parts' assembly names from now on (once per process).</summary>
        public static void Register()
        {
            if (registered)
                return;
            registered = true;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                Array.IndexOf(Names, new AssemblyName(args.Name).Name) >= 0 ? typeof(PartAssemblies).Assembly : null;
        }
    }
}

/*
 * Describes a configurable service provider whose settings arrive as a flat key/value dictionary.
 * BuildPages groups "page.property" keys into ServiceProviderPage objects, and GetPagesByUrl then
 * finds the pages whose mask matches a URL. BuildResources copies "res/name" keys into
 * ServiceResources, and ProcessScriptContent fills "%key%" placeholders in scripts. A second
 * namespace holds small providers that read carriers, contract terms and contract types from a
 * shared service plan manager instance.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using ValnoLia.Documents.UI.Core;
using DataSource = WW.Common.Data.WirelessDataSet;
using Wireless = MelreVex.Wireless.Business2;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible( true )]
    public class ServiceProvider
    {
        public string Code = string.Empty;
        public string Caption = string.Empty;
        public string NavigateUrl = string.Empty;
        public string Signature = string.Empty;
        /// <summary>
        /// StringDictionary stores keys in lower case, so every key the methods below iterate is
        /// lower case.
        /// </summary>
        public StringDictionary properties = new StringDictionary();
        public ServiceProviderPage[] Pages = null;
        public bool IsTraceOn = false;
        public bool IsInstalled;
        public bool IsActive;
        public Bitmap icon = ImageHelper.GetImage16( "DropCash" ).ToBitmap();
        public wscommon.ServiceProductFlags Flags = wscommon.ServiceProductFlags.None;
        public LogoutMethod LogoutMethod = LogoutMethod.KillSession;
        public bool ScriptErrorsSuppressed = false;
        public ResourcesDictionary ServiceResources = new ResourcesDictionary();
        public bool ShowToolbarOnPopups = false;
        public int WizardWidth = 720;
        public int WizardHeight = 539;
        public bool IsMainToolbarVisible = true;
        public int ShowInPOS = 0;
        public int ShowInAdd = 0;

        public bool IsRollbackAllowed
        {
            get
            {
                // True only when the RollbackAllowed bit is set in Flags, whatever other bits are
                // also set.
                return ( Flags & wscommon.ServiceProductFlags.RollbackAllowed ) == wscommon.ServiceProductFlags.RollbackAllowed;
            }
        }

        public string GetProperty( string propertyName )
        {
            return properties[ propertyName ];
        }

        /// <summary>
        /// Rebuilds Pages from scratch on each call. Example: keys "login.url" and "login.mask"
        /// produce one page named "login" with Url and Mask set. Keys without a period are skipped,
        /// and only the text between the first and second period names the property.
        /// </summary>
        public void BuildPages()
        {
            List<ServiceProviderPage> pages = new List<ServiceProviderPage>();

            foreach ( string propName in properties.Keys )
            {
                if ( !propName.Contains( "." ) )
                    continue;

                string[] parts = propName.Split( '.' );
                string pageName = parts[ 0 ];

                ServiceProviderPage page = null;

                // This linear search keeps one page per name, so properties that share a prefix
                // land on the same page.
                foreach ( ServiceProviderPage p in pages )
                {
                    if ( p.Name == pageName )
                    {
                        page = p;
                        break;
                    }
                }
                if ( page == null )
                {
                    page = new ServiceProviderPage();
                    page.Name = pageName;
                    pages.Add( page );
                }

                // SetProperty throws on an unknown property name, which aborts the build and
                // leaves the previous Pages unchanged.
                page.SetProperty( parts[ 1 ], properties[ propName ] );
            }

            Pages = pages.ToArray();
        }

        /// <summary>
        /// Returns null if BuildPages has not run. Otherwise it returns every page whose Mask
        /// matches the URL ignoring case, which may be an empty array. Pages with an empty mask
        /// never match, and a mask that is not a valid pattern makes the Regex constructor throw.
        /// </summary>
        public ServiceProviderPage[] GetPagesByUrl( string url )
        {
            if ( Pages == null ) return null;

            List<ServiceProviderPage> result = new List<ServiceProviderPage>();

            foreach ( ServiceProviderPage page in Pages )
            {
                if ( page.Mask.Length == 0 )
                    continue;

                Regex r = new Regex( page.Mask, RegexOptions.IgnoreCase );

                if ( r.IsMatch( url ) )
                    result.Add( page );
            }

            return result.ToArray();
        }

        /// <summary>
        /// Clears ServiceResources and refills it from keys starting with "res/", so "res/logo"
        /// yields a resource named "logo". Only the second segment is used: "res/a/x" and "res/a/y"
        /// both map to "a", and the one enumerated first wins.
        /// </summary>
        public void BuildResources()
        {
            ServiceResources.Clear();
            string[] parts;

            foreach ( string propName in properties.Keys )
            {
                if ( !propName.StartsWith( "res/" ) )
                    continue;

                parts = propName.Split( '/' );
                string scope = parts[ 0 ];
                string name = parts[ 1 ];
                string value = properties[ propName ];

                if ( ServiceResources.ContainsKey( name ) )
                    continue;

                ServiceResources.Add( name, value );
            }
        }

        /// <summary>
        /// Replaces each "%key%" in the script with that property's value. Keys are lower case and
        /// Replace is case-sensitive, so placeholders must be written in lower case. For example, a
        /// key added as "Host" fills "%host%" but leaves "%Host%" untouched.
        /// </summary>
        public void ProcessScriptContent( ref string script )
        {
            foreach ( string prop in properties.Keys )
            {
                string proppattern = "%" + prop + "%";
                script = script.Replace( proppattern, properties[ prop ] );
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}

namespace ValnoLia.Client.Modules.BillPayment.Providers
{
    public class CarriersDataProvider
    {
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[] GetAll()
        {
            return ServicePlanManager.GetCarriers().ToArray();
        }

        /// <summary>
        /// Fetches all carriers on each call, and First throws InvalidOperationException when no
        /// carrier has this identity.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier GetById(int carrierId)
        {
            return GetAll().First( x => x.Identity == carrierId );
        }

        /// <summary>
        /// Returns the active carriers whose Name exactly equals, case included, one of the names
        /// listed in the property value.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[] GetByExternalServiceProperty(
            global::Service.Facade.Interfaces.EntityBase.ExternalServiceProperties property)
        {
            var carrierNames = GetNamesBy(property);

            var activeCarriers = GetAll().Where(x => x.IsActive).ToArray();

            return activeCarriers.Where( x => carrierNames.Any( y => y == x.Name ) ).ToArray();
        }

        /// <summary>
        /// These static fields are initialized once for the class and shared by all its instances.
        /// </summary>
        static readonly DataSource DataSet = WirelessClient.ApplicationClient.dataset;
        static readonly MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager ServicePlanManager = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance;
        static readonly char[] CarriersSeparators = new[] { ';' };

        /// <summary>
        /// Example: " A ; B;;" splits into " A " and " B" and trims to "A" and "B". Empty entries
        /// are dropped before trimming, so an entry of only spaces survives as an empty string.
        /// </summary>
        private static string[] GetNamesBy(global::Service.Facade.Interfaces.EntityBase.ExternalServiceProperties property)
        {
            return property.PropertyValue.Split(CarriersSeparators, System.StringSplitOptions.RemoveEmptyEntries)
                                                            .Select(x => x.Trim())
                   .ToArray();
        }
    }

    public class ContractTermsProvider
    {
        public MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractTerm[] GetForCarrier( MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier )
        {
            return ServicePlanManager.GetCarrierContractTerms(carrier.Identity);
        }

        static readonly DataSource DataSet = WirelessClient.ApplicationClient.dataset;
        static readonly MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager ServicePlanManager = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance;
    }

    public class ContractTypesProvider
    {
        /// <summary>
        /// The system types come first, followed by the carrier's own types. Union drops duplicates
        /// using the element type's default equality.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractType[] GetForCarrier( MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier )
        {
            var cachedTypes = ServicePlanManager.GetCarrierContractTypesNotCashed( carrier.Identity );

            var fixedTypes = ServicePlanManager.GetSystemCarrierContractTypes(carrier);

            return fixedTypes.Union(cachedTypes).Distinct().ToArray();
        }
        static readonly DataSource DataSet = WirelessClient.ApplicationClient.dataset;
        static readonly MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager ServicePlanManager = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance;
    }
}

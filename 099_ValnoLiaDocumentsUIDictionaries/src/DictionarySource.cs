/*
 * Supplies the document screens with lookup lists (document types, vendors, locations, stores,
 * shippers, payment terms, users, codes and statuses) through one shared instance whose name-keyed
 * delegate maps route a dictionary name to its loader, permission-filtered loader or object
 * lookup. Each dictionary lives in static fields, usually as a native list plus a DictionaryItem
 * list of code, version ID and name, and each getter loads its data on first use when the field is
 * null. OnNewSession resets most of these fields and reloads them eagerly for the new user. The
 * public helpers resolve names, build grid value lists and translate between codes and version IDs
 * on top of those lists. Store lists filtered by a permission signature are cached per signature,
 * and the TIO and SELTAVO terminal statuses are read from services for the logged-in store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.Client.Management;
using Infragistics.Win;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Modules.Contract.TIO;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using BusinessBase;
using System.Linq;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Client.Helpers;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.Entities.BillPayment;
using WirelessClient;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Dictionaries
{
    /// <summary>
    /// Built only through GetInstance. The instance holds just the three routing maps, while every
    /// cached list is static; OnNewSession, from ISessionHandler, is the point where those statics
    /// are reset.
    /// </summary>
    public sealed class DictionarySource: ISessionHandler
    {
        /// <summary>
        /// Loader kept in Dictionaries: it takes no arguments and returns the DictionaryItem list
        /// for one dictionary name.
        /// </summary>
        public delegate List<DictionaryItem> DictionaryRoutineHandler();
        /// <summary>
        /// Loader kept in PermissionsDictionaries: the string is a permission signature, which the
        /// permission manager turns into a CSV of allowed store IDs that filters the list.
        /// </summary>
        public delegate List<DictionaryItem> DictionaryRoutineSignatureHandler(string signature);
        /// <summary>
        /// Object lookup kept in Lookups. ID is matched against the item's code when IsVersionID is
        /// false and against its last version ID when true; lookups for dictionaries whose code and
        /// version ID are the same value ignore the flag.
        /// </summary>
        public delegate object LookupNativeDictionaryItemHandler(object ID, bool IsVersionID);

        /// <summary>
        /// Maps a name to its loader. The same names key PermissionsDictionaries and Lookups, so
        /// one name such as "Stores" selects a list, its permission-filtered form and its object
        /// lookup. Dictionary.Add in the constructor throws on a duplicate name.
        /// </summary>
        public Dictionary<string, DictionaryRoutineHandler> Dictionaries;
        public Dictionary<string, DictionaryRoutineSignatureHandler> PermissionsDictionaries;
        public Dictionary<string, LookupNativeDictionaryItemHandler> Lookups;
        /// <summary>
        /// Service id that LoadSELTAVOStatus hands to the document facade's Run.
        /// </summary>
        public const string ServiceID_SELTAVO = "65855177-41EB-4685-B304-7E8DFF5C019D";
        /// <summary>
        /// Service id for the TIO status request made in LoadTIOStatus.
        /// </summary>
        const string service_TIO = "EA5F770D-FB6F-4F4F-94A9-E1A9B5D3EE25";
        #region Members
        /// <summary>
        /// The single instance, created under a lock in GetInstance. It is public and writable, so
        /// setting it to null makes the next GetInstance build new routing maps.
        /// </summary>
        public static DictionarySource ThisDictionarySource = null;
        /// <summary>
        /// Native document types gathered from the work centers. A null value means not loaded, and
        /// every getter treats null as a signal to load.
        /// </summary>
        internal static List<DocumentType> documentTypes = null;
        internal static List<DictionaryItem> DocumentTypesSimple = null;
        internal static List<Vendor> Vendors = null;
        internal static List<DictionaryItem> VendorsSimple = null;
        /// <summary>
        /// Locations and Stores are arrays rather than lists, so ReloadDictionary can only drop
        /// them, not clear them.
        /// </summary>
        internal static LocationItem[] Locations = null; 
        internal static List<DictionaryItem> LocationsSimple = null; 
        internal static LocationItem[] Stores = null; 
        internal static List<DictionaryItem> StoresSimple = null;
        /// <summary>
        /// Per-signature cache of permission-filtered stores. It is never set to null; OnNewSession
        /// and the Stores reload clear it so that filtered lists are rebuilt from the new
        /// StoresSimple.
        /// </summary>
        static Dictionary<string, List<DictionaryItem>> PermissionsStoresHash = new Dictionary<string, List<DictionaryItem>>();
        internal static List<PaymentMethod> PaymentMethods = null;
        internal static List<DictionaryItem> PaymentMethodsSimple = null;
        internal static List<ReturnMethod> ReturnMethods = null;
        internal static List<DictionaryItem> ReturnMethodsSimple = null;
        internal static List<DictionaryItem> ProductsSimple = null;
        internal static List<DictionaryItem> DocumentStatusesSimple = null;
        internal static List<Shipper> Shippers = null;
        internal static List<DictionaryItem> ShippersSimple = null;
        internal static List<PaymentTermItem> PaymentTerms = null;
        internal static List<DictionaryItem> PaymentTermsSimple = null;
        /// <summary>
        /// System users as an FLCollection. OnNewSession only nulls it, so it is loaded on the
        /// first request after login.
        /// </summary>
        internal static FLCollection SysUsers = null;
        internal static List<DictionaryItem> SysUsersSimple = null;
        internal static List<DictionaryItem> InventoryTypesSimple = null;
        internal static List<DictionaryItem> SystemCategoriesSimple = null;
        internal static List<InvReconciliationType> InvReconciliationTypes = null;
        internal static List<DictionaryItem> InvReconciliationTypesSimple = null;
        internal static List<AdjustmentCode> AdjustmentCodes = null;
        internal static List<DictionaryItem> AdjustmentCodesSimple = null;
        internal static List<GradeCode> GradeCodes = null;
        internal static List<DictionaryItem> GradeCodesSimple = null;
        internal static List<DictionaryItem> ReasonCancellationCodesSimple = null;
        public static List<DictionaryItem> EStatusesSimple = null;
        /// <summary>
        /// Backing field for the WorkCenters property. OnNewSession replaces it before the document
        /// types are rebuilt.
        /// </summary>
        static WorkCenterDictionary workCenters = null;
        /// <summary>
        /// Stays Hidden until LoadSELTAVOStatus reads a terminal row. An empty response resets it
        /// to Hidden.
        /// </summary>
        public static SELTAVOStatusEnum SELTAVOStatus = SELTAVOStatusEnum.Hidden;
        /// <summary>
        /// Provisioning shares 1 with Enabled, and Invisible and NotAvailable share 3 with Hidden,
        /// so a test against an alias equals a test against its base name. A status number outside
        /// 1 to 3 still casts in but matches no member.
        /// </summary>
        public enum SELTAVOStatusEnum { Enabled = 1, Disabled = 2, Hidden = 3, Provisioning = Enabled, Invisible = Hidden, NotAvailable = Hidden }
        /// <summary>
        /// Stays Hidden until LoadTIOStatus runs; OnNewSession calls LoadTIOStatus, so the value is
        /// set again for every session.
        /// </summary>
        public static TIOStatusEnum TIOStatus = TIOStatusEnum.Hidden;
        #endregion

        #region Constructors
        /// <summary>
        /// Registers each dictionary name once. Not every name gets all three entries: only
        /// Locations and Stores have signature filters.
        /// </summary>
        private DictionarySource()
        {
            Dictionaries = new Dictionary<string, DictionaryRoutineHandler>();
            PermissionsDictionaries = new Dictionary<string, DictionaryRoutineSignatureHandler>();
            Lookups = new Dictionary<string, LookupNativeDictionaryItemHandler>();

            // Registering a method group only creates a delegate; nothing is loaded until a getter
            // runs.
            Dictionaries.Add("DocumentTypes", GetDocumentTypesSimple);
            Dictionaries.Add("Vendors", GetVendorListSimple);
            Dictionaries.Add("VendorsReturnable", GetVendorsReturnableList);
            Dictionaries.Add("Locations", GetLocationsListSimple);
            Dictionaries.Add("Stores", GetStoresListSimple);
            Dictionaries.Add("DocumentStatuses", GetDocumentStatusesSimple);
            Dictionaries.Add("Shippers", GetShippersListSimple);
            Dictionaries.Add("PaymentTerms", GetPaymentTermsListSimple);
            Dictionaries.Add("SysUsers", GetSysUsersListSimple);
            Dictionaries.Add("InventoryTypes", GetInventoryTypesSimple);
            Dictionaries.Add("SystemCategories", GetSystemCategories);
            Dictionaries.Add("PaymentMethods", GetPaymentMethodsSimple);
            Dictionaries.Add("ReturnMethods", GetReturnMethodsSimple);
            Dictionaries.Add("ReconciliationTypes", GetInvReconciliationTypesSimple);
            Dictionaries.Add("AdjustmentCodes", GetAdjustmentCodesSimple);
            Dictionaries.Add("GradeCodes", GetGradeCodesSimple);
            Dictionaries.Add("ReasonCancellationCodes", GetReasonCancellationCodesSimple);
            Dictionaries.Add("EStatuses", GetEStatusesSimple);

            PermissionsDictionaries.Add("Locations", GetPermissionsLocationsListSimple);
            PermissionsDictionaries.Add("Stores", GetPermissionsStoresListSimple);

            // DocumentStatuses, InventoryTypes, SystemCategories, AdjustmentCodes and
            // ReasonCancellationCodes get no entry here, so LookupDictionaryObject cannot resolve
            // objects for them.
            Lookups.Add("Vendors", LookupVendorObject);
            Lookups.Add("VendorsReturnable", LookupReturnableVendorObject);
            Lookups.Add("Locations", LookupLocationObject);
            Lookups.Add("Stores", LookupStoreObject);
            Lookups.Add("Shippers", LookupShipperObject);
            Lookups.Add("PaymentTerms", LookupPaymentTermObject);
            Lookups.Add("SysUsers", LookupSysUserObject);
            Lookups.Add("DocumentTypes", LookupDocTypeObject);
            Lookups.Add("PaymentMethods", LookupPaymentMethodObject);
            Lookups.Add("ReturnMethods", LookupReturnMethodObject);
            Lookups.Add("ReconciliationTypes", LookupInvReconciliationTypeObject);
            Lookups.Add("GradeCodes", LookupGradeCodeObject);
            Lookups.Add("EStatuses", LookupEStatusObject);
        }

        /// <summary>
        /// Callers on different threads serialise on the type lock, so only one instance is built;
        /// the lock is taken on every call, not only the first. Every static helper that reaches
        /// the maps comes through here, so the first such call builds the instance.
        /// </summary>
        public static DictionarySource GetInstance()
        {
            lock (typeof(DictionarySource))
            {
                if (ThisDictionarySource == null)
                {
                    ThisDictionarySource = new DictionarySource();
                }
            }
            return ThisDictionarySource;
        }
        #endregion

        #region Interface Functions

        /// <summary>
        /// Loads the named dictionary if needed and scans it for the item whose ID equals the given
        /// ID, comparing by the runtime type of the stored ID: Guid, int or DocumentStatus. The
        /// given ID must be boxed as that same type, because each branch unboxes it; a long 5
        /// against an int dictionary throws InvalidCastException, and the catch turns that into
        /// null. An unknown name gives a null list and a NullReferenceException, which also ends in
        /// null. Items whose ID has any other type are skipped.
        /// </summary>
        public static string LookupName(string DictionaryName, object ID)
        {
            try
            {
                List<DictionaryItem> dictionary = GetDictionary(DictionaryName);
                foreach (var item in dictionary)
                {
                    if (item.ID is Guid)
                    {
                        if (((Guid)item.ID).CompareTo((Guid)ID) == 0) return item.Name;
                    }
                    if (item.ID is int)
                    {
                        if ((int)item.ID == (int)ID) return item.Name;
                    }
                    if (item.ID is DocumentStatus)
                    {
                        if ((DocumentStatus)item.ID == (DocumentStatus)ID) return item.Name;
                    }
                }
                return null;
            }
            catch { return null; }
        }


        /// <summary>
        /// Same scan as LookupName, but the match is made against each item's LastVersionID, so a
        /// version ID resolves to the item's name. The type test still reads item.ID, so
        /// LastVersionID must share that type, or the cast throws and null is returned.
        /// </summary>
        public static string LookupHistoryName(string DictionaryName, object ID)
        {
            try
            {
                List<DictionaryItem> dictionary = GetDictionary(DictionaryName);
                foreach (var item in dictionary)
                {
                    if (item.ID is Guid)
                    {
                        if (((Guid)item.LastVersionID).CompareTo((Guid)ID) == 0) return item.Name;
                    }
                    if (item.ID is int)
                    {
                        if ((int)item.LastVersionID == (int)ID) return item.Name;
                    }
                    if (item.ID is DocumentStatus)
                    {
                        if ((DocumentStatus)item.LastVersionID == (DocumentStatus)ID) return item.Name;
                    }
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns null for an unknown name or a failing loader. Most loaders hand back a fresh
        /// copy that callers may change freely, but InventoryTypes and SystemCategories return the
        /// cached list itself.
        /// </summary>
        public static List<DictionaryItem> GetDictionary(string DictionaryName)
        {
            return GetDictionaryInternal(DictionaryName);
        }

        /// <summary>
        /// For Locations and Stores, returns only the items the signature allows. For any other
        /// name the signature is ignored and the full list is returned.
        /// </summary>
        public static List<DictionaryItem> GetPermissionsDictionary(string DictionaryName, string signature)
        {
            return GetPermissionsDictionaryInternal(DictionaryName, signature);
        }

        /// <summary>
        /// A name missing from Lookups gives a null handler, and Invoke then throws
        /// NullReferenceException to the caller, because nothing here catches it. ID must be boxed
        /// in the type the handler casts to, which is int for most handlers.
        /// </summary>
        public static object LookupDictionaryObject(string DictionaryName, object ID, bool IsLastVersion)
        {
            return GetLookupRoutinieInternal(DictionaryName).Invoke(ID, IsLastVersion);
        }

        /// <summary>
        /// Adds a value list under ValueListKey to the grid's layout and fills it with one entry
        /// per dictionary item. The data value is the item's code, or its last version ID when
        /// IsLastVersion is true, and the display text is the item name. A null argument or an
        /// unknown dictionary returns null before the grid is touched.
        /// </summary>
        public static ValueList GetValueList(UltraGrid Grid, string DictionaryName, string ValueListKey, bool IsLastVersion)
        {
            if (Grid == null) return null;
            if (DictionaryName == null) return null;
            if (ValueListKey == null) return null;
            List<DictionaryItem> dictionary = GetDictionary(DictionaryName);
            if (dictionary == null) return null;
            ValueList vl = Grid.DisplayLayout.ValueLists.Add(ValueListKey);
            List<DictionaryItem> items = GetDictionary(DictionaryName);
            foreach (var item in items)
            {
                if (IsLastVersion)
                    vl.ValueListItems.Add(item.LastVersionID, item.Name);
                else
                    vl.ValueListItems.Add(item.ID, item.Name);
            }
            return vl;
        }

        /// <summary>
        /// Maps a last version ID back to the item's code using object.Equals, so the types must
        /// match exactly: a boxed int 7 equals int 7 but not long 7. The first match wins; no
        /// match, an unknown name or any exception returns null.
        /// </summary>
        public static object GetCodeForVersionID(string DictionaryName, object ID)
        {
            try
            {
                List<DictionaryItem> dictionary = GetDictionary(DictionaryName);
                foreach (DictionaryItem item in dictionary)
                {
                    if (item.LastVersionID.Equals(ID)) return item.ID;
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Reverse of GetCodeForVersionID. A vendor item built from BAN 1001 and LastVersionID 2345
        /// turns code 1001 into 2345. For dictionaries whose loader passes the same value twice,
        /// such as PaymentMethods, the result equals the input.
        /// </summary>
        public static object GetVersionIDForCode(string DictionaryName, object Code)
        {
            try
            {
                List<DictionaryItem> dictionary = GetDictionary(DictionaryName);
                foreach (DictionaryItem item in dictionary)
                {
                    if (item.ID.Equals(Code)) return item.LastVersionID;
                }
                return null;
            }
            catch { return null; }
        }
        #endregion

        #region ISessionHandler
        /// <summary>
        /// Called when a user session starts. Each block nulls a native list and its DictionaryItem
        /// list, then reloads them, so screens opened later see data for the new user. The DoEvents
        /// calls between blocks let the UI process messages while the service calls run.
        /// </summary>
        public void OnNewSession(int UserID)
        {
            // The new WorkCenterDictionary is set before the document types are nulled, so the
            // later lazy LoadDocumentTypes walks this session's work centers.
            workCenters = new WorkCenterDictionary();

            documentTypes = null;
            DocumentTypesSimple = null;
            // Document types are not reloaded here; the first call to GetDocumentTypes or
            // GetDocumentTypesSimple rebuilds them.
            System.Windows.Forms.Application.DoEvents();

            Vendors = null;
            VendorsSimple = null;
            LoadVendors();
            // Because DoEvents can run queued UI handlers, a handler that reads a dictionary not
            // yet reached here still sees last session's data. A dictionary that is nulled but not
            // reloaded, such as SysUsers, is loaded on demand.
            System.Windows.Forms.Application.DoEvents();

            Locations = null;
            LocationsSimple = null;
            Stores = null;
            StoresSimple = null;
            // LoadLocations fills Stores and StoresSimple as well, so this single call refills all
            // four fields nulled above.
            LoadLocations();
            System.Windows.Forms.Application.DoEvents();

            Shippers = null;
            ShippersSimple = null;
            LoadShippers();
            System.Windows.Forms.Application.DoEvents();

            PaymentTerms = null;
            PaymentTermsSimple = null;
            LoadPaymentTerms();
            System.Windows.Forms.Application.DoEvents();

            SysUsers = null;
            // System users are only dropped here; LoadSysUsers runs on the first request after
            // this point.
            SysUsersSimple = null;

            PaymentMethods = null;
            PaymentMethodsSimple = null;
            LoadPaymentMethods();
            System.Windows.Forms.Application.DoEvents();

            ReturnMethods = null;
            ReturnMethodsSimple = null;
            LoadReturnMethods();
            System.Windows.Forms.Application.DoEvents();

            InvReconciliationTypes = null;
            InvReconciliationTypesSimple = null;
            LoadInvReconciliationTypes();
            System.Windows.Forms.Application.DoEvents();

            AdjustmentCodes = null;
            AdjustmentCodesSimple = null;
            LoadAdjustmentCodes();
            System.Windows.Forms.Application.DoEvents();

            GradeCodes = null;
            GradeCodesSimple = null;
            LoadGradeCodes();
            System.Windows.Forms.Application.DoEvents();

            ReasonCancellationCodesSimple = null;
            LoadReasonCancellationCodes();
            System.Windows.Forms.Application.DoEvents();

            EStatusesSimple = null;
            LoadEStatuses();
            System.Windows.Forms.Application.DoEvents();

            // Cleared after the location reload, so each signature's filtered store list is
            // rebuilt from the new StoresSimple on its next request.
            PermissionsStoresHash.Clear();

            // Both status loads read the current logged-in store ID, so they reflect the store of
            // the new session.
            LoadTIOStatus();
            System.Windows.Forms.Application.DoEvents();
            LoadSELTAVOStatus();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Drops and reloads one cached dictionary by name; a name without a case, such as
        /// VendorsReturnable, DocumentStatuses, InventoryTypes, SystemCategories or EStatuses, does
        /// nothing. Clear is called on the old lists before they are nulled, so a caller still
        /// holding a native list from a getter such as GetVendorsList sees it emptied. Copies
        /// handed out by the Simple getters are unaffected.
        /// </summary>
        public void ReloadDictionary(string DictionaryName)
        {
            switch (DictionaryName)
            {
                // LoadDocumentTypes assigns a new list to documentTypes, so only the simple list
                // is dropped here.
                case "DocumentTypes": if (DocumentTypesSimple != null) DocumentTypesSimple.Clear(); DocumentTypesSimple = null; LoadDocumentTypes(); break;
                case "Vendors": if (Vendors != null) Vendors.Clear(); Vendors = null; if (VendorsSimple != null) VendorsSimple.Clear(); VendorsSimple = null; LoadVendors(); break;
                
                // Locations is an array, so it is only nulled; LoadLocations also rebuilds Stores
                // and StoresSimple.
                case "Locations": if (Locations != null) Locations = null; if (LocationsSimple != null) LocationsSimple.Clear(); LocationsSimple = null; LoadLocations(); break;
                // The Stores reload also clears the per-signature cache, because those lists were
                // filtered from the old StoresSimple. LoadStores leaves Locations untouched.
                case "Stores": if (Stores != null) Stores = null; if (StoresSimple != null) StoresSimple.Clear(); StoresSimple = null; if (PermissionsStoresHash != null) PermissionsStoresHash.Clear(); LoadStores();  break;
                case "Shippers": if (Shippers != null) Shippers.Clear(); Shippers = null; if (ShippersSimple != null) ShippersSimple.Clear(); ShippersSimple = null; LoadShippers(); break;
                case "PaymentTerms": if (PaymentTerms != null) PaymentTerms.Clear(); PaymentTerms = null; if (PaymentTermsSimple != null) PaymentTermsSimple.Clear(); PaymentTermsSimple = null; LoadPaymentTerms(); break;
                case "SysUsers": if (SysUsers != null) SysUsers.Clear(); SysUsers = null; if (SysUsersSimple != null) SysUsersSimple.Clear(); SysUsersSimple = null; LoadSysUsers(); break;
                case "PaymentMethods": if (PaymentMethods != null) PaymentMethods.Clear(); PaymentMethods = null; if (PaymentMethodsSimple != null) PaymentMethodsSimple.Clear(); PaymentMethodsSimple = null; LoadPaymentMethods(); break;
                case "ReturnMethods": if (ReturnMethods != null) ReturnMethods.Clear(); ReturnMethods = null; if (ReturnMethodsSimple != null) ReturnMethodsSimple.Clear(); ReturnMethodsSimple = null; LoadReturnMethods(); break;
                case "ReconciliationTypes": if (InvReconciliationTypes != null) InvReconciliationTypes.Clear(); InvReconciliationTypes = null; if (InvReconciliationTypesSimple != null) InvReconciliationTypesSimple.Clear(); InvReconciliationTypesSimple = null; LoadInvReconciliationTypes(); break;
                case "AdjustmentCodes": if (AdjustmentCodes != null) AdjustmentCodes.Clear(); AdjustmentCodes = null; if (AdjustmentCodesSimple != null) AdjustmentCodesSimple.Clear(); AdjustmentCodesSimple = null; LoadAdjustmentCodes(); break;
                case "GradeCodes": if (GradeCodes != null) GradeCodes.Clear(); GradeCodes = null; if (GradeCodesSimple != null) GradeCodesSimple.Clear(); GradeCodesSimple = null; LoadGradeCodes(); break;
                case "ReasonCancellationCodes": if (ReasonCancellationCodesSimple != null) ReasonCancellationCodesSimple.Clear(); ReasonCancellationCodesSimple = null; LoadReasonCancellationCodes(); break;
                
            }
        }
        #endregion

        #region Internal Calls
        
        #region Internal Functions
        /// <summary>
        /// Looks up the loader by name and runs it. The KeyNotFoundException for an unknown name
        /// and any exception from the loader are both swallowed into null.
        /// </summary>
        internal static List<DictionaryItem> GetDictionaryInternal(string DictionaryName)
        {
            try
            {
                return GetInstance().Dictionaries[DictionaryName]();
            }
            catch { return null; }
        }

        /// <summary>
        /// Uses the signature-aware loader when one is registered and otherwise falls back to the
        /// plain list. An exception from either path gives null.
        /// </summary>
        internal static List<DictionaryItem> GetPermissionsDictionaryInternal(string DictionaryName, string signature)
        {
            try
            {
                if (GetInstance().PermissionsDictionaries.ContainsKey(DictionaryName))
                    return GetInstance().PermissionsDictionaries[DictionaryName](signature);
                else
                    return GetDictionaryInternal(DictionaryName);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// The KeyNotFoundException for an unknown name is swallowed, so this returns null in that
        /// case.
        /// </summary>
        internal static LookupNativeDictionaryItemHandler GetLookupRoutinieInternal(string DictionaryName)
        {
            try
            {
                return GetInstance().Lookups[DictionaryName];
            }
            catch { }
            return null;
        }
        #endregion

        #region DocumentTypes
        /// <summary>
        /// Collects the distinct document types reachable through each work center, process group
        /// and process, in walk order. IndexOf uses the type's Equals, so a type listed under
        /// several processes is kept once.
        /// </summary>
        internal static void LoadDocumentTypes()
        {
            documentTypes = new List<DocumentType>();

            var wcs = WorkCenters.Manager.GetWorkCenters();
            foreach (WorkCenter wc in wcs)
            {
                foreach (ProcessGroup pg in wc.Groups)
                {
                    foreach (Process p in pg.Processes)
                    {
                        foreach (DocumentType dt in p.DocumentTypes)
                        {
                            if (documentTypes.IndexOf(dt) == -1) documentTypes.Add(dt);
                        }
                    }
                }
            }

            // The type with ID 17 is taken from the first work center's AllDocumentTypes and
            // appended when the walk has not already found it. With no work centers, the
            // null-conditional yields null and nothing is added.
            DocumentType nnDt = wcs.FirstOrDefault()?.AllDocumentTypes.FirstOrDefault(dt => dt.ID == 17);
            if (nnDt != null && documentTypes.IndexOf(nnDt) == -1) documentTypes.Add(nnDt);

            // The simple list follows the order of documentTypes and is keyed by the integer type
            // ID, with the type name as the display name.
            DocumentTypesSimple = new List<DictionaryItem>();
            foreach (DocumentType dt in documentTypes) DocumentTypesSimple.Add(new DictionaryItem(dt.ID, dt.Name));
        }


        /// <summary>
        /// Returns the cached list itself, not a copy.
        /// </summary>
        public static List<DocumentType> GetDocumentTypes()
        {
            if (documentTypes == null) LoadDocumentTypes();
            return documentTypes;
        }

        public static List<DictionaryItem> GetDocumentTypesSimple()
        {
            if (DocumentTypesSimple == null) LoadDocumentTypes();
            return new List<DictionaryItem>(DocumentTypesSimple);
        }


        /// <summary>
        /// Uses DocumentTypesSimple as the loaded check but scans documentTypes; LoadDocumentTypes
        /// sets both together. IsVersionID is ignored, and ID must be a boxed int.
        /// </summary>
        public static DocumentType LookupDocTypeObject(object ID, bool IsVersionID)
        {
            if (DocumentTypesSimple == null) LoadDocumentTypes();
            foreach (DocumentType _o in documentTypes)
            {
                if (_o.ID == (int)ID) return _o;
            }
            return null;
        }
        #endregion

        #region Vendors
        /// <summary>
        /// Takes the active vendors from VendorHelper and builds the simple list with the BAN as
        /// code, LastVersionID as version ID and LegalName as name, so vendor codes in grids and
        /// lookups are BANs.
        /// </summary>
        internal static void LoadVendors()
        {
            Vendors = VendorHelper.GetActiveVendor();

            VendorsSimple = new List<DictionaryItem>();
            foreach (Vendor vendor in Vendors) VendorsSimple.Add(new DictionaryItem(vendor.BAN, vendor.LastVersionID, vendor.LegalName));
        }

        public static List<Vendor> GetVendorsList()
        {
            if (Vendors == null) LoadVendors();
            return Vendors;
        }

        /// <summary>
        /// Builds a new list on every call from the cached vendors, keeping only those flagged
        /// IsReturnable, in their cached order.
        /// </summary>
        public static List<Vendor> GetReturnableVendorsList()
        {
            if (Vendors == null) LoadVendors();
            List<Vendor> ReturnableVendors = new List<Vendor>();
            foreach (var vendor in Vendors)
                if (vendor.IsReturnable) ReturnableVendors.Add(vendor);
            return ReturnableVendors;
        }

        /// <summary>
        /// Same filter as GetReturnableVendorsList, but yields DictionaryItems shaped like those in
        /// VendorsSimple. The result is built fresh on each call, so nothing is cached for
        /// VendorsReturnable.
        /// </summary>
        public static List<DictionaryItem> GetVendorsReturnableList()
        {
            if (Vendors == null) LoadVendors();
            List<DictionaryItem> ReturnableVendors = new List<DictionaryItem>();
            foreach (Vendor vendor in Vendors)
            {
                if (vendor.IsReturnable)
                {
                    ReturnableVendors.Add(new DictionaryItem(vendor.BAN, vendor.LastVersionID, vendor.LegalName));
                }
            }
            return ReturnableVendors;
        }

        public static List<DictionaryItem> GetVendorListSimple()
        {
            if (VendorsSimple == null) LoadVendors();
            return new List<DictionaryItem>(VendorsSimple);
        }

        /// <summary>
        /// IsVersionID picks the key the int ID is matched against: true compares LastVersionID and
        /// false compares BAN. The first matching vendor wins.
        /// </summary>
        public static Vendor LookupVendorObject(object ID, bool IsVersionID)
        {
            if (Vendors == null) LoadVendors();
            foreach (Vendor _o in Vendors)
            {
                if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                if (!IsVersionID && _o.BAN == (int)ID) return _o;
            }
            return null;
        }

        /// <summary>
        /// Works like LookupVendorObject but skips vendors not flagged returnable, so a
        /// non-returnable vendor's BAN gives null.
        /// </summary>
        public static Vendor LookupReturnableVendorObject(object ID, bool IsVersionID)
        {
            if (Vendors == null) LoadVendors();
            foreach (Vendor _o in Vendors)
            {
                if (_o.IsReturnable)
                {
                    if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                    if (!IsVersionID && _o.BAN == (int)ID) return _o;
                }
            }
            return null;
        }
        #endregion

        #region Locations
        /// <summary>
        /// Fetches every location once through the store manager and derives two views.
        /// LocationsSimple holds all locations; Stores and StoresSimple hold only active locations
        /// of type Store with a nonzero ID. An inactive store, a district or a row with ID 0
        /// appears under Locations but not under Stores.
        /// </summary>
        internal static void LoadLocations()
        {
            Locations = TransportFacade.GetStoreManager().ServiceOperation(m => m.Select(null, false), null);

            LocationsSimple = new List<DictionaryItem>();
            foreach (LocationItem loc in Locations)
            {
                LocationsSimple.Add(new DictionaryItem(loc.ID, loc.LastVersionID, loc.DisplayName ));
            }

            StoresSimple = new List<DictionaryItem>();
            List<LocationItem> Strs = new List<LocationItem>();
            foreach (LocationItem loc in Locations)
            {
                if (loc.LocationTypeID == (int) LocationType.Store && loc.ID != 0 && loc.Active )
                {
                    StoresSimple.Add(new DictionaryItem(loc.ID, loc.LastVersionID, loc.DisplayName));
                    Strs.Add(loc);
                }
            }
            Stores = Strs.ToArray();
        }


        public static LocationItem[] GetLocationList()
        {
            if (Locations == null) LoadLocations();
            return Locations;
        }

        public static List<DictionaryItem> GetLocationsListSimple()
        {
            if (LocationsSimple == null) LoadLocations();
            return new List<DictionaryItem>(LocationsSimple);
        }

        /// <summary>
        /// Splits the permission manager's allowed-stores CSV for the signature and keeps the
        /// locations whose ID, as text, is in it. For "12,15", a location with ID 12 passes and one
        /// with ID 120 does not, because whole strings are compared. Unlike the store result, this
        /// result is not cached, so each call asks the permission manager again.
        /// </summary>
        public static List<DictionaryItem> GetPermissionsLocationsListSimple(string signature)
        {
            if (LocationsSimple == null) LoadLocations();
            List<string> AllowedLocations = new List<string>(WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemCSV(signature, true).Split(','));
            List<DictionaryItem> AllowedLocationsList = new List<DictionaryItem>();
            foreach (DictionaryItem di in LocationsSimple)
            {
                if (AllowedLocations.Contains(di.ID.ToString()))
                    AllowedLocationsList.Add(di);
            }

            return AllowedLocationsList;
        }

        /// <summary>
        /// Returns the allowed-stores CSV with a trailing comma, so "12,15" becomes "12,15,". With
        /// the trailing comma, a search for "12," matches the entry 12 but not 120.
        /// </summary>
        public static string GetPermissionsLocationsListString(string signature)
        {
            if (LocationsSimple == null) LoadLocations();
            return WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemCSV(signature, true) + ",";
        }

        /// <summary>
        /// Scans all locations, including inactive and non-store ones. IsVersionID chooses
        /// LastVersionID or ID as the key.
        /// </summary>
        public static LocationItem LookupLocationObject(object ID, bool IsVersionID)
        {
            if (Locations == null) LoadLocations();
            foreach (LocationItem _o in Locations)
            {
                if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                if (!IsVersionID && _o.ID == (int)ID) return _o;
            }
            return null;
        }
        #endregion

        #region Stores

        /// <summary>
        /// Requests the full location list again and applies the same store filter as
        /// LoadLocations, replacing only Stores and StoresSimple. Locations and LocationsSimple
        /// keep their current content.
        /// </summary>
        internal static void LoadStores()
        {
            LocationItem[] loctemp = TransportFacade.GetStoreManager().ServiceOperation(m => m.Select(null, false), null);
            StoresSimple = new List<DictionaryItem>();
            List<LocationItem> Strs = new List<LocationItem>();
            foreach (LocationItem loc in loctemp)
            {
                if (loc.LocationTypeID == (int) LocationType.Store && loc.ID != 0 && loc.Active )
                {
                    StoresSimple.Add(new DictionaryItem(loc.ID, loc.LastVersionID, loc.DisplayName));
                    Strs.Add(loc);
                }
            }
            Stores = Strs.ToArray();
        }


        public static LocationItem[] GetStoreList()
        {
            if (Stores == null) LoadStores();
            return Stores;
        }

        public static List<DictionaryItem> GetStoresListSimple()
        {
            if (StoresSimple == null) LoadStores();
            return new List<DictionaryItem>(StoresSimple);
        }

        /// <summary>
        /// Searches only the filtered active stores, so a location that LookupLocationObject finds
        /// may give null here.
        /// </summary>
        public static LocationItem LookupStoreObject(object ID, bool IsVersionID)
        {
            if (Stores == null) LoadStores();
            foreach (LocationItem _o in Stores)
            {
                if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                if (!IsVersionID && _o.ID == (int)ID) return _o;
            }
            return null;
        }

        #endregion

        #region Permission Stores

        /// <summary>
        /// Returns the raw allowed-stores CSV straight from the permission manager, with no caching
        /// and no trailing comma.
        /// </summary>
        public static string GetAllowedStores(string Signature)
        {
            return WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemCSV(Signature, true);
        }

        /// <summary>
        /// On the first call for a signature, filters StoresSimple by the allowed-stores CSV, using
        /// the same whole-string ID match as for locations, and caches the result in
        /// PermissionsStoresHash. Every call then returns new DictionaryItem copies of the cached
        /// entries, so callers can change the items or the list without affecting the cache. The
        /// cache lasts until OnNewSession or a Stores reload clears it.
        /// </summary>
        public static List<DictionaryItem> GetPermissionsStoresListSimple(string Signature)
        {
            // A null signature makes ContainsKey throw ArgumentNullException.
            // GetPermissionsDictionaryInternal turns that into null, but a direct caller receives
            // the exception.
            if (!PermissionsStoresHash.ContainsKey(Signature))
            {
                if (StoresSimple == null) LoadStores();
                List<string> AllowedStores = new List<string>(WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemCSV(Signature, true).Split(','));
                List<DictionaryItem> AllowedStoresList = new List<DictionaryItem>();
                foreach (DictionaryItem di in StoresSimple)
                {
                    if (AllowedStores.Contains(di.ID.ToString()))
                        AllowedStoresList.Add(di);
                }
                PermissionsStoresHash.Add(Signature, AllowedStoresList);
            }

            List<DictionaryItem> diList = new List<DictionaryItem>();
            foreach (DictionaryItem di in PermissionsStoresHash[Signature])
            {
                diList.Add(new DictionaryItem(di.ID, di.LastVersionID, di.Name));
            }

            return diList;
        }

        /// <summary>
        /// Compares with Equals against a boxed int, so it matches store items whose code is an
        /// int. It goes through the per-signature cache, so repeated lookups for the same signature
        /// make no further permission call.
        /// </summary>
        public static DictionaryItem LookupPermissionStore(int StoreCode, string Signature)
        {
            List<DictionaryItem> PermissionsStoresList = GetPermissionsStoresListSimple(Signature);
            foreach (DictionaryItem item in PermissionsStoresList)
            {
                if (item.ID.Equals(StoreCode))
                    return item;
            }
            return null;
        }

        #endregion

        #region PaymentMethods
        /// <summary>
        /// Copies the static PaymentMethod.PaymentMethods collection into a new list and uses each
        /// method's ID as both code and version ID, so the IsVersionID flag makes no difference to
        /// lookups.
        /// </summary>
        internal static void LoadPaymentMethods()
        {
            PaymentMethods = new List<PaymentMethod>(PaymentMethod.PaymentMethods);

            PaymentMethodsSimple = new List<DictionaryItem>();
            foreach (PaymentMethod pm in PaymentMethods) PaymentMethodsSimple.Add(new DictionaryItem(pm.ID, pm.ID, pm.Name));
        }

        public static List<PaymentMethod> GetPaymentMethodList()
        {
            if (PaymentMethods == null) LoadPaymentMethods();
            return PaymentMethods;
        }

        public static List<DictionaryItem> GetPaymentMethodsSimple()
        {
            if (PaymentMethodsSimple == null) LoadPaymentMethods();
            return new List<DictionaryItem>(PaymentMethodsSimple);
        }

        /// <summary>
        /// The int ID is matched against the method ID whichever way IsVersionID is set.
        /// </summary>
        public static PaymentMethod LookupPaymentMethodObject(object ID, bool IsVersionID)
        {
            if (PaymentMethodsSimple == null) LoadPaymentMethods();
            foreach (PaymentMethod _o in PaymentMethods)
            {
                if ((int)ID == _o.ID) return _o;
            }
            return null;
        }
        #endregion

        #region ReturnMethods
        /// <summary>
        /// Has the same shape as payment methods: a list copied from ReturnMethod.ReturnMethods,
        /// with the ID used as both code and version ID.
        /// </summary>
        internal static void LoadReturnMethods()
        {
            ReturnMethods = new List<ReturnMethod>(ReturnMethod.ReturnMethods);

            ReturnMethodsSimple = new List<DictionaryItem>();
            foreach (ReturnMethod rm in ReturnMethods) ReturnMethodsSimple.Add(new DictionaryItem(rm.ID, rm.ID, rm.Name));
        }

        public static List<ReturnMethod> GetReturnMethodList()
        {
            if (ReturnMethods == null) LoadReturnMethods();
            return ReturnMethods;
        }

        public static List<DictionaryItem> GetReturnMethodsSimple()
        {
            if (ReturnMethodsSimple == null) LoadReturnMethods();
            return new List<DictionaryItem>(ReturnMethodsSimple);
        }

        public static ReturnMethod LookupReturnMethodObject(object ID, bool IsVersionID)
        {
            if (ReturnMethods == null) LoadReturnMethods();
            foreach (ReturnMethod _o in ReturnMethods)
            {
                if ((int)ID == _o.ID) return _o;
            }
            return null;
        }
        #endregion

        #region Products
        /// <summary>
        /// Sends the search text and vendor ID straight to the product manager's ProductLookUp on
        /// every call; products are not cached here.
        /// </summary>
        public static MelreVex.Business.Ps_ProductsItem[] LookupProduct(string Lookup, int VendorId)
        {
            return TransportFacade.GetProductManager().ServiceOperation(m => m.ProductLookUp(Lookup, VendorId), null);
        }
        #endregion

        #region Document Statuses
        /// <summary>
        /// Builds the five fixed statuses with localized names from the resources. The codes are
        /// DocumentStatus values, which is the case that LookupName's DocumentStatus branch
        /// compares.
        /// </summary>
        internal static void LoadDocumentStatuses()
        {
            DocumentStatusesSimple = new List<DictionaryItem>();
            DocumentStatusesSimple.Add(new DictionaryItem(ValnoLia.Documents.DocumentStatus.Draft, Properties.Resources.DraftWord ));
            DocumentStatusesSimple.Add(new DictionaryItem(ValnoLia.Documents.DocumentStatus.Open, Properties.Resources.OpenWord ));
            DocumentStatusesSimple.Add(new DictionaryItem(ValnoLia.Documents.DocumentStatus.PartialClosed, Properties.Resources.PartialClosedWords ));
            DocumentStatusesSimple.Add(new DictionaryItem(ValnoLia.Documents.DocumentStatus.Closed, Properties.Resources.ClosedWord ));
            DocumentStatusesSimple.Add(new DictionaryItem(ValnoLia.Documents.DocumentStatus.Voided, Properties.Resources.VoidedWord ));
        }

        /// <summary>
        /// Gives the same result as GetDocumentStatusesSimple: a fresh copy of the cached list.
        /// </summary>
        public static List<DictionaryItem> GetDocumentStatuses()
        {
            if (DocumentStatusesSimple == null) LoadDocumentStatuses();
            return new List<DictionaryItem>(DocumentStatusesSimple);
        }

        public static List<DictionaryItem> GetDocumentStatusesSimple()
        {
            if (DocumentStatusesSimple == null) LoadDocumentStatuses();
            return new List<DictionaryItem>(DocumentStatusesSimple);
        }
        #endregion

        #region Shippers
        /// <summary>
        /// Takes the active shippers from ShipperHelper. As with vendors, the code is the BAN,
        /// while the display name is ShortName.
        /// </summary>
        internal static void LoadShippers()
        {
            Shippers = ShipperHelper.GetActiveShipper();

            ShippersSimple = new List<DictionaryItem>();
            foreach (Shipper shipper in Shippers)
                ShippersSimple.Add(new DictionaryItem(shipper.BAN, shipper.LastVersionID, shipper.ShortName));
        }

        public static List<Shipper> GetShipperList()
        {
            if (Shippers == null) LoadShippers();
            return Shippers;
        }

        public static List<DictionaryItem> GetShippersListSimple()
        {
            if (ShippersSimple == null) LoadShippers();
            return new List<DictionaryItem>(ShippersSimple);
        }

        /// <summary>
        /// IsVersionID true matches LastVersionID; false matches BAN.
        /// </summary>
        public static Shipper LookupShipperObject(object ID, bool IsVersionID)
        {
            if (Shippers == null) LoadShippers();
            foreach (Shipper _o in Shippers)
            {
                if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                if (!IsVersionID && _o.BAN == (int)ID) return _o;
            }
            return null;
        }
        #endregion

        #region PaymentTerms
        /// <summary>
        /// Loads the active payment terms and sorts them in place by ascending ID, so IDs 30, 7 and
        /// 15 are listed as 7, 15 and 30. Each ID serves as both code and version ID.
        /// </summary>
        internal static void LoadPaymentTerms()
        {
            PaymentTerms = PaymentTermItemHelper.GetActivePaymentTerm();
            PaymentTerms.Sort(new TermsComparer());

            PaymentTermsSimple = new List<DictionaryItem>();
            foreach (PaymentTermItem paymentTerm in PaymentTerms) PaymentTermsSimple.Add(new DictionaryItem(paymentTerm.ID, paymentTerm.ID, paymentTerm.Name));
        }

        /// <summary>
        /// Orders terms by ID: returns 0 for equal IDs, -1 when Left is smaller and 1 otherwise.
        /// Any exception, such as one from a null item, makes the pair compare equal instead of
        /// stopping the sort.
        /// </summary>
        internal class TermsComparer : IComparer<PaymentTermItem>
        {
            public int Compare(PaymentTermItem Left, PaymentTermItem Right)
            {
                try
                {
                    if (Left.ID == Right.ID) return 0;
                    return (Left.ID) < (Right.ID) ? -1 : 1;
                }
                catch { return 0; }
            }
        }

        public static List<PaymentTermItem> GetPaymentTermList()
        {
            if (PaymentTerms == null) LoadPaymentTerms();
            return PaymentTerms;
        }

        public static List<DictionaryItem> GetPaymentTermsListSimple()
        {
            if (PaymentTermsSimple == null) LoadPaymentTerms();
            return new List<DictionaryItem>(PaymentTermsSimple);
        }

        /// <summary>
        /// Matches the int ID against the term ID; IsVersionID is ignored, because code and version
        /// ID are the same value.
        /// </summary>
        public static PaymentTermItem LookupPaymentTermObject(object ID, bool IsVersionID)
        {
            if (PaymentTerms == null) LoadPaymentTerms();
            foreach (PaymentTermItem _o in PaymentTerms)
            {
                if (_o.ID == (int)ID) return _o;
            }
            return null;
        }
        #endregion

        #region SysUsers
        /// <summary>
        /// Builds a ServiceMessage with a "Users" query that uses an empty SYS_usersItem as
        /// template and sends it through TransportFacade.GetItems. The returned "Users" collection
        /// is merged into a new FLCollection typed for SYS_usersItem. The simple list uses the user
        /// ID, LastVersionID and username.
        /// </summary>
        internal static void LoadSysUsers()
        {
            SysUsers = new FLCollection(typeof(SYS_usersItem));
            MelreVex.Wireless.Service.ServiceMessage req = new MelreVex.Wireless.Service.ServiceMessage();
            req.AddQuery("Users", new SYS_usersItem());
            req = TransportFacade.GetItems(req, null);
            SysUsers.Merge((FLCollection)req.GetValue("Users"));

            SysUsersSimple = new List<DictionaryItem>();
            foreach (SYS_usersItem su in SysUsers) SysUsersSimple.Add(new DictionaryItem(su.ID, su.LastVersionID, su.username));
        }

        public static FLCollection GetSysUserList()
        {
            if (SysUsers == null) LoadSysUsers();
            return SysUsers;
        }

        public static List<DictionaryItem> GetSysUsersListSimple()
        {
            if (SysUsersSimple == null) LoadSysUsers();
            return new List<DictionaryItem>(SysUsersSimple);
        }

        /// <summary>
        /// IsVersionID true matches LastVersionID and false matches ID. The users are loaded first
        /// if this is the first request of the session.
        /// </summary>
        public static SYS_usersItem LookupSysUserObject(object ID, bool IsVersionID)
        {
            if (SysUsers == null) LoadSysUsers();
            foreach (SYS_usersItem _o in SysUsers)
            {
                if (IsVersionID && _o.LastVersionID == (int)ID) return _o;
                if (!IsVersionID && _o.ID == (int)ID) return _o;
            }
            return null;
        }
        #endregion

        #region InventoryTypes
        public enum ProductInventoryType
        {
            Standart = 1, Serial = 2, NonInventory = 3, Standard = Standart,
            /// <summary>Other names of the standard and serial types, as the document grids use them.</summary>
            StandardProduct = Standart, Simple = Standart, SerialProduct = Serial, Serialized = Serial,
            /// <summary>
            /// 0 is an inventory type left unset. The e-pin, lot (several stock records per
            /// product), obsolete, service and serializable-ensure types: no caller fixes their
            /// numbers, so they take the next free ones.
            /// </summary>
            Undefined = 0, EPin = 4, Lot = 5, Obsolete = 6, Service = 7, Serializable_Ensure = 8
        }

        /// <summary>
        /// Lists only NonInventory, Serial and Standart, in that order, with localized names. The
        /// codes are ProductInventoryType values, not ints.
        /// </summary>
        internal static void LoadInventoryTypes()
        {
            InventoryTypesSimple = new List<DictionaryItem>();
            InventoryTypesSimple.Add(new DictionaryItem(ProductInventoryType.NonInventory, Properties.Resources.NonInventoryWord ));
            InventoryTypesSimple.Add(new DictionaryItem(ProductInventoryType.Serial, Properties.Resources.SerialWord ));
            InventoryTypesSimple.Add(new DictionaryItem(ProductInventoryType.Standart, Properties.Resources.StandartWord ));
        }

        /// <summary>
        /// Returns the cached list itself, so a change made by one caller alters what every later
        /// caller, and the InventoryTypes dictionary entry, sees.
        /// </summary>
        public static List<DictionaryItem> GetInventoryTypes()
        {
            if (InventoryTypesSimple == null) LoadInventoryTypes();
            return InventoryTypesSimple;
        }

        /// <summary>
        /// Returns the same shared list as GetInventoryTypes.
        /// </summary>
        public static List<DictionaryItem> GetInventoryTypesSimple()
        {
            if (InventoryTypesSimple == null) LoadInventoryTypes();
            return InventoryTypesSimple;
        }
        #endregion

        #region SystemCategories
        /// <summary>
        /// Any is -1, and the members after it count on from 0 (Regular = 0, CellPhone = 1, …).
        /// EPin is ePinCard; DataPrepaidBoostMobile is the Boost prepaid top-up category (12, CashRegisterProductType.BoostProductSystemCategory).
        /// </summary>
        public enum SystemCategory
        {
            Any=-1, Regular, CellPhone, SimCard, ePinCard, BillPayment, BillPaymentCharge, CreditCardCharge, Deposit, Discount, Accessory, EPin = ePinCard, DataPrepaidBoostMobile = 12, Assortment = CellPhone,
            /// <summary>
            /// Other spellings the product grids' icon tables and checks use for the categories
            /// above (each table uses one spelling of a category).
            /// </summary>
            SIM = SimCard, Sim = SimCard, Simcard = SimCard, EPINS = ePinCard, EPins = ePinCard, Handset = CellPhone,
            Accessories = Accessory, StandardProduct = Regular, Standard = Regular,
            /// <summary>
            /// A product with no category set; Unknown, NotDefined, NotSpecified and Undefined
            /// are one value. It and the categories below are not fixed by any caller, so they
            /// take the next free numbers after DataPrepaidBoostMobile.
            /// </summary>
            Unknown = 13, NotDefined = Unknown, NotSpecified = Unknown, Undefined = Unknown,
            MoneyTransfer = 14, FinanceOutsideProvider = 15, GeneralReceipt = 16, PrintersAndDevices = 17,
            PinsPhones = 18, Plan = 19, PreLoadedMinutes = 20, RemoteSoftwareMinutes = 21, Voucher = 22,
            Receiver = 23, Gear = 24, ICCard = 25, SPECIAL = 26, Terminal = 27, OtherDevice = 28,
            POSDevice = 29, CustomProduct = 30, Component = 31, PhoneCard = 32, MP3 = 33,
            Membership = 34, Rebate = 35, Equipment = 36, CallingCard = 37, Cash = 38, Forced = 39,
            PrePaid = 40, Carrier = 41, EBay = 42, PackageType = 43, POReference = 44, ScratchOff = 45, Others = 46
        }
        /// <summary>
        /// Lists ten categories with localized names: Any first, then the others in alphabetical
        /// order of their enum names, ignoring case. The codes are SystemCategory values, and the
        /// other members of the enum have no entry, so they cannot be picked from this list.
        /// </summary>
        internal static void LoadSystemCategories()
        {
            SystemCategoriesSimple = new List<DictionaryItem>();
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.Any, Properties.Resources.AnyWord ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.BillPayment, Properties.Resources.BillPaymentWords ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.BillPaymentCharge, Properties.Resources.BillPaymentChargeWords ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.CellPhone, Properties.Resources.CellPhoneWords ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.CreditCardCharge, Properties.Resources.CreditCardChargeWords ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.Deposit, Properties.Resources.DepositWord ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.Discount, Properties.Resources.DiscountWord ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.ePinCard, Properties.Resources.EPinCardWords ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.Regular, Properties.Resources.RegularWord ));
            SystemCategoriesSimple.Add(new DictionaryItem(SystemCategory.SimCard, Properties.Resources.SIMCardWords));
        }

        /// <summary>
        /// Returns the shared cached list rather than a copy, as the SystemCategories dictionary
        /// entry does.
        /// </summary>
        public static List<DictionaryItem> GetSystemCategories()
        {
            if (SystemCategoriesSimple == null) LoadSystemCategories();
            return SystemCategoriesSimple;
        }

        public static List<DictionaryItem> GetSystemCategoriesSimple()
        {
            if (SystemCategoriesSimple == null) LoadSystemCategories();
            return SystemCategoriesSimple;
        }
        #endregion

        #region InvReconciliationTypes
        /// <summary>
        /// Full is 1 and the rest count on from it: AllSerial 2, AllStandard 3, CellPhonesSerial 4,
        /// SerialAccessories 5 and StandardAccessories 6.
        /// </summary>
        public enum ReconciliationType { Full = 1, AllSerial, AllStandard, CellPhonesSerial, SerialAccessories, StandardAccessories }

        /// <summary>
        /// Copies InvReconciliationType.InvReconciliationTypes and uses each ID as both code and
        /// version ID.
        /// </summary>
        internal static void LoadInvReconciliationTypes()
        {
            InvReconciliationTypes = new List<InvReconciliationType>(InvReconciliationType.InvReconciliationTypes);

            InvReconciliationTypesSimple = new List<DictionaryItem>();
            foreach (InvReconciliationType irc in InvReconciliationTypes) InvReconciliationTypesSimple.Add(new DictionaryItem(irc.ID, irc.ID, irc.Name));
        }


        public static List<InvReconciliationType> GetInvReconciliationTypeList()
        {
            if (InvReconciliationTypes == null) LoadInvReconciliationTypes();
            return InvReconciliationTypes;
        }

        public static List<DictionaryItem> GetInvReconciliationTypesSimple()
        {
            if (InvReconciliationTypesSimple == null) LoadInvReconciliationTypes();
            return new List<DictionaryItem>(InvReconciliationTypesSimple);
        }

        public static InvReconciliationType LookupInvReconciliationTypeObject(object ID, bool IsVersionID)
        {
            if (InvReconciliationTypes == null) LoadInvReconciliationTypes();
            foreach (InvReconciliationType _o in InvReconciliationTypes)
            {
                if ((int)ID == _o.ID) return _o;
            }
            return null;
        }
        #endregion

        #region AdjustmentCodes

        /// <summary>
        /// Copies AdjustmentCode.AdjustmentCodes; each ID is both code and version ID.
        /// </summary>
        internal static void LoadAdjustmentCodes()
        {
            AdjustmentCodes = new List<AdjustmentCode>(AdjustmentCode.AdjustmentCodes);

            AdjustmentCodesSimple = new List<DictionaryItem>();
            foreach (AdjustmentCode adjcd in AdjustmentCodes) AdjustmentCodesSimple.Add(new DictionaryItem(adjcd.ID, adjcd.ID, adjcd.Name));
        }


        public static List<AdjustmentCode> GetAdjustmentCodeList()
        {
            if (AdjustmentCodes == null) LoadAdjustmentCodes();
            return AdjustmentCodes;
        }

        public static List<DictionaryItem> GetAdjustmentCodesSimple()
        {
            if (AdjustmentCodesSimple == null) LoadAdjustmentCodes();
            return new List<DictionaryItem>(AdjustmentCodesSimple);
        }

        /// <summary>
        /// Unlike the other lookups, this one unboxes ID as a Guid. It has no entry in Lookups, so
        /// it is reached only by direct calls.
        /// </summary>
        public static AdjustmentCode LookupAdjustmentCodeObject(object ID, bool IsVersionID)
        {
            if (AdjustmentCodes == null) LoadAdjustmentCodes();
            foreach (AdjustmentCode _o in AdjustmentCodes)
            {
                if ((Guid)ID == _o.ID) return _o;
            }
            return null;
        }
        #endregion

        #region GradeCodes
        /// <summary>
        /// Copies GradeCode.GradeCodes; each ID is both code and version ID.
        /// </summary>
        internal static void LoadGradeCodes()
        {
            GradeCodes = new List<GradeCode>(GradeCode.GradeCodes);

            GradeCodesSimple = new List<DictionaryItem>();
            foreach (GradeCode g in GradeCodes) GradeCodesSimple.Add(new DictionaryItem(g.ID, g.ID, g.Name));
        }


        public static List<GradeCode> GetGradeCodeList()
        {
            if (GradeCodes == null) LoadGradeCodes();
            return GradeCodes;
        }

        public static List<DictionaryItem> GetGradeCodesSimple()
        {
            if (GradeCodesSimple == null) LoadGradeCodes();
            return new List<DictionaryItem>(GradeCodesSimple);
        }

        /// <summary>
        /// Matches the int ID against the grade code ID and ignores IsVersionID.
        /// </summary>
        public static GradeCode LookupGradeCodeObject(object ID, bool IsVersionID)
        {
            if (GradeCodes == null) LoadGradeCodes();
            foreach (GradeCode _o in GradeCodes)
            {
                if ((int)ID == _o.ID) return _o;
            }
            return null;
        }
        #endregion

        #region ReasonCancellationCode

        /// <summary>
        /// Reads the "ReasonCancellationCode" table of the returned DataSet and turns each row into
        /// an item whose code and version ID are both the ID column. The casts need ID to hold ints
        /// and Name to hold strings, so a DBNull or any other type throws InvalidCastException out
        /// of the load.
        /// </summary>
        internal static void LoadReasonCancellationCodes()
        {
            System.Data.DataSet dt = ValnoLia.Documents.Client.Common.Sale.ReasonCancellationCodeManager.GetReasonCancellationCodes();
            ReasonCancellationCodesSimple = new List<DictionaryItem>();
            foreach (System.Data.DataRow dr in dt.Tables["ReasonCancellationCode"].Rows)
                ReasonCancellationCodesSimple.Add(new DictionaryItem((int)dr["ID"], (int)dr["ID"], (string)dr["Name"]));
        }


        /// <summary>
        /// No object lookup exists for these codes; callers only get copies of the simple list.
        /// </summary>
        public static List<DictionaryItem> GetReasonCancellationCodesSimple()
        {
            if (ReasonCancellationCodesSimple == null) LoadReasonCancellationCodes();
            return new List<DictionaryItem>(ReasonCancellationCodesSimple);
        }

        #endregion

        #region EStatuses

        /// <summary>
        /// Reads the first table of the returned DataSet. Unlike the cancellation codes, it uses
        /// the two-argument DictionaryItem, so each status gets just a code and a name.
        /// </summary>
        public static void LoadEStatuses()
        {
            System.Data.DataSet dt = ValnoLia.Documents.Client.Common.EStatuses.GetEStatusesManager.GetEStatuses();
            EStatusesSimple = new List<DictionaryItem>();
            foreach (System.Data.DataRow dr in dt.Tables[0].Rows)
                EStatusesSimple.Add(new DictionaryItem((int)dr["ID"], (string)dr["Name"]));
        }

        public static List<DictionaryItem> GetEStatusesSimple()
        {
            if (EStatusesSimple == null) LoadEStatuses();
            return new List<DictionaryItem>(EStatusesSimple);
        }

        /// <summary>
        /// Returns the cached DictionaryItem itself rather than a domain object. It compares by
        /// unboxing both the given ID and the item's ID as int.
        /// </summary>
        public static DictionaryItem LookupEStatusObject(object ID, bool IsVersionID)
        {
            if (EStatusesSimple == null) LoadEStatuses();
            foreach (DictionaryItem _o in EStatusesSimple)
            {
                if ((int)ID == (int)_o.ID) return _o;
            }
            return null;
        }

        #endregion

        #region WorkCenter

        /// <summary>
        /// Created on first read if no instance exists. OnNewSession swaps in a new instance, so
        /// code holding the old one keeps the previous session's work centers.
        /// </summary>
        public static WorkCenterDictionary WorkCenters
        {
            get
            {
                if (workCenters == null) workCenters = new WorkCenterDictionary();
                return workCenters;
            }
        }

        #endregion
        
        #region Locations Type

        /// <summary>
        /// Uses explicit, non-contiguous process numbers (1, 3, 5, 6, 7, 8 and 9); ReturnToVendor
        /// is another name for ReturnVendor (3).
        /// </summary>
        public enum Processes { PurchaseOrder = 1, ReturnVendor = 3, InventoryAdjustment = 6, StockMaintenance = 5, StoreTransfer = 8, Invoicing = 9, Reservation = 7, ReturnToVendor = ReturnVendor }

        /// <summary>
        /// The purchase process's document types as the document finder keys its void and
        /// linked-document signatures: the order (M011A015), the quote (M011A016), the receiving
        /// (M011A017) and the bill of landing (M011A018), the same signatures the PO viewer gives
        /// those types.
        /// </summary>
        public enum ProcessTypes
        {
            /// <summary>
            /// Each member takes its number from the process document type it names, so a cast
            /// between the two enums keeps the value.
            /// </summary>
            PO = ValnoLia.Documents.Processes.DocumentTypes.PurchaseOrder,
            PR = ValnoLia.Documents.Processes.DocumentTypes.Quote,
            CT = ValnoLia.Documents.Processes.DocumentTypes.PurchaseOrderReceiving,
            ISO = ValnoLia.Documents.Processes.DocumentTypes.BillOfLanding
        }

        /// <summary>
        /// The kit (M031) and stock (M032) document types the document finder keys its signatures
        /// by. No caller fixes their numbers, so they take the next free ones after the
        /// process document types (ValnoLia.Documents.Processes.DocumentTypes) and the work
        /// center's ids (EnumDocuments).
        /// </summary>
        public enum DocumentTypes { DL = 95, KitReturn = 96, KitAssembly = 97, KitDisassembly = 98, SI = 99, StockIssue = 100, StockRecipe = 101, STOCK_COUNT = 102 }

        /// <summary>
        /// Status ids of the documents the finder lists (its StatusId column), with the numbers
        /// of ValnoLia.Documents.DocumentStatus.
        /// </summary>
        public enum EStatuses
        {
            Unknown = ValnoLia.Documents.DocumentStatus.Unknown,
            Draft = ValnoLia.Documents.DocumentStatus.Draft,
            Open = ValnoLia.Documents.DocumentStatus.Open,
            PartialClosed = ValnoLia.Documents.DocumentStatus.PartialClosed,
            Closed = ValnoLia.Documents.DocumentStatus.Closed,
            Voided = ValnoLia.Documents.DocumentStatus.Voided
        }

        /// <summary>
        /// Store (4) is the type that LoadLocations and LoadStores filter on when building the
        /// store lists.
        /// </summary>
        public enum LocationType { Division = 1, Region = 2, District = 3, Store = 4 }
        #endregion

        #region JalneLor

        /// <summary>
        /// Runs the service through a new document facade for the logged-in store. The returned
        /// DataSet is cast with as, so it must already be a JalneLorServiceSchema.
        /// </summary>
        public static void LoadSELTAVOStatus()
        {
            // Asks the JalneLor service for the status of the current store's terminals. The first
            // terminal's status decides SELTAVOStatus, and the numeric value must match SELTAVOStatusEnum.
            ValnoLia.Modules.Contract.JalneLor.JalneLorServiceSchema.TerminalsDataTable terminals = (DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(ServiceID_SELTAVO, ValnoLia.Modules.Contract.JalneLor.JalneLorServiceSchema.CreateServiceStatusRequest(WorkspaceCore.GetCurrentLoginedStoreID())) as ValnoLia.Modules.Contract.JalneLor.JalneLorServiceSchema).Terminals;
            // A first row with Status 1 sets Enabled, which is also Provisioning; a first row with
            // Status 2 sets Disabled.
            if (terminals.Rows.Count > 0) SELTAVOStatus = (SELTAVOStatusEnum)terminals[0].Status;
            else SELTAVOStatus = SELTAVOStatusEnum.Hidden;
        }
        #endregion

        #region TIO

        /// <summary>
        /// Uses the same numbers as SELTAVOStatusEnum plus NotConnected = 4, so a TIO terminal
        /// reporting 4 maps to a named member.
        /// </summary>
        public enum TIOStatusEnum { Enabled = 1, Disabled = 2, Hidden = 3, Provisioning = Enabled, Invisible = Hidden, NotAvailable = Hidden, NotConnected = 4 };
        /// <summary>
        /// Builds a typed request named "TIOGetServiceStatus" that carries the logged-in store ID
        /// in its publish context and runs it against the TIO service. The untyped reply is merged
        /// into a new TIOServiceSchema, so the typed Terminals table can be read. Unlike the
        /// SELTAVO call, a reply of another DataSet type is merged rather than cast.
        /// </summary>
        public static void LoadTIOStatus()
        {
            TIOServiceSchema request_to_server = new TIOServiceSchema();
            request_to_server.DataSetName = "TIOGetServiceStatus";
            request_to_server.GetPublishContext().StoreID = WorkspaceCore.GetCurrentLoginedStoreID();
            System.Data.DataSet serviceResult = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_TIO, request_to_server);
            TIOServiceSchema response = new TIOServiceSchema();
            response.Merge(serviceResult);
            // As with SELTAVO, no terminals resets TIO to Hidden, so a store without TIO terminals
            // never keeps a status from a previous session.
            if (response.Terminals.Rows.Count > 0)
                TIOStatus = (TIOStatusEnum)response.Terminals[0].Status;
            else
                TIOStatus = TIOStatusEnum.Hidden;
        }


        #endregion
        #endregion
    }
}

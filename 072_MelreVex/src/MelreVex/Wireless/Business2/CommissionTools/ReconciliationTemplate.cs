/*
 * Holds reconciliation templates and their per-template settings in memory. A
 * ReconciliationTemplate keeps sheet layout values, flags and status rules as strings and bools,
 * and lazily builds two child collections: one row per commission item and one per commission
 * type. Each child collection seeds itself from the commission dictionaries when it is first
 * created, and later Set or Add calls overlay stored values onto those seeded rows.
 * ReconciliationTemplateDictionary loads the templates through ServicePlanManager and forwards
 * create and update calls to it. Child rows and collections keep a reference to their owning
 * template, so each row can reach its template.
 */
using System;
using System.Collections.Generic;
using MelreVex.Collections;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Contracts.CommissionTools;



namespace MelreVex.Wireless.Business2.CommissionTools
{
    /// <summary>
    /// Row and column values are stored as strings and are not parsed or range-checked anywhere in
    /// this class.
    /// </summary>
    public class ReconciliationTemplate
    {
        private int _ID;
        private string _Name;

        private string _SheetName;
        private string _FirstRow;
        private string _LastRow;
        private string _RecordType;
        private bool _IsRecordType;
        private string _AccountName;
        private bool _IsAccountName;
        private string _PhoneNumber;
        private bool _IsPhoneNumber;
        private string _ESN;
        private bool _IsESN;
        private string _SIM;
        private bool _IsSIM;
        private string _ReferenceID;
        private bool _IsIsReferenceID;
        private string _Note;
        private ReceivedStatusRuleType _ReceivedStatus;
        private NotReceivedStatusRuleType _NotReceivedStatus;
        private string _HeaderRow;
        private string _ColumnCount;

        private ReconciliationTemplateCommissionItemCollection _commissionsSettings;
        private ReconciliationTemplateCommissionTypeCollection _commissionTypesSettings;

        /// <summary>
        /// Private, so an instance is only made through the public constructor, which chains here
        /// first to give the string fields empty values; the bool flags start false and the two
        /// rule fields start at their enums' zero value.
        /// </summary>
        private ReconciliationTemplate()
        {
            //prevent NullReference on ultragrid binding
            _HeaderRow = string.Empty;
            _ColumnCount = string.Empty;
            _Note = string.Empty;
            _ReferenceID = string.Empty;
            _RecordType = string.Empty;
            _SIM = string.Empty;
            _ESN = string.Empty;
            _PhoneNumber = string.Empty;
            _AccountName = string.Empty;
            _RecordType = string.Empty;
            _LastRow = string.Empty;
            _FirstRow = string.Empty;
            _SheetName = string.Empty;
            _Name = string.Empty;
        }

        /// <summary>
        /// The private constructor runs before the id is stored, so the empty-string defaults are
        /// in place whatever identity is given.
        /// </summary>
        public ReconciliationTemplate(int id)
            : this()
        {
            _ID = id;
        }

        public int Identity
        {
            get { return _ID; }
        }

        /// <summary>
        /// Identity has no setter, so this is the only way to change the id after construction, and
        /// only code in the same assembly can call it.
        /// </summary>
        internal void SetNewIdentity(int id)
        {
            _ID = id;
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string SheetName
        {
            get { return _SheetName; }
            set { _SheetName = value; }
        }

        public string FirstRow
        {
            get { return _FirstRow; }
            set { _FirstRow = value; }
        }

        public string LastRow
        {
            get { return _LastRow; }
            set { _LastRow = value; }
        }

        public string RecordType
        {
            get { return _RecordType; }
            set { _RecordType = value; }
        }

        public bool IsRecordType
        {
            get { return _IsRecordType; }
            set { _IsRecordType = value; }
        }

        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }

        public bool IsAccountName
        {
            get { return _IsAccountName; }
            set { _IsAccountName = value; }
        }

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }

        public bool IsPhoneNumber
        {
            get { return _IsPhoneNumber; }
            set { _IsPhoneNumber = value; }
        }

        public string ESN
        {
            get { return _ESN; }
            set { _ESN = value; }
        }

        public bool IsESN
        {
            get { return _IsESN; }
            set { _IsESN = value; }
        }

        public string SIM
        {
            get { return _SIM; }
            set { _SIM = value; }
        }

        public bool IsSIM
        {
            get { return _IsSIM; }
            set { _IsSIM = value; }
        }

        public string ReferenceID
        {
            get { return _ReferenceID; }
            set { _ReferenceID = value; }
        }

        public bool IsReferenceID
        {
            get { return _IsIsReferenceID; }
            set { _IsIsReferenceID = value; }
        }

        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }

        public ReceivedStatusRuleType ReceivedStatus
        {
            get { return _ReceivedStatus; }
            set { _ReceivedStatus = value; }
        }

        public NotReceivedStatusRuleType NotReceivedStatus
        {
            get { return _NotReceivedStatus; }
            set { _NotReceivedStatus = value; }
        }

        public string HeaderRow
        {
            get { return _HeaderRow; }
            set { _HeaderRow = value; }
        }

        public string ColumnCount
        {
            get { return _ColumnCount; }
            set { _ColumnCount = value; }
        }

        /// <summary>
        /// Built on first read under a lock on the template, so concurrent first reads end up with
        /// the same collection; that first read also pays for loading every commission item into
        /// it.
        /// </summary>
        public ReconciliationTemplateCommissionItemCollection CommissionsSettings
        {
            get {
                lock (this) {
                    if (_commissionsSettings == null) {
                        _commissionsSettings = new ReconciliationTemplateCommissionItemCollection(this);
                    }
                }
                return _commissionsSettings;
            }

        }

        /// <summary>
        /// Same lazy pattern as CommissionsSettings, seeding one row per commission type on first
        /// read.
        /// </summary>
        public ReconciliationTemplateCommissionTypeCollection CommissionTypesSettings
        {
            get {
                lock (this) {
                    if (_commissionTypesSettings == null) {
                        _commissionTypesSettings = new ReconciliationTemplateCommissionTypeCollection(this);
                    }
                }
                return _commissionTypesSettings;
            }
        }

        /// <summary>
        /// Lets list and combo controls show the template's name; a new template shows an empty
        /// string until Name is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }



    }

    /// <summary>
    /// Common base for rows that belong to a template: the owner is fixed at construction, while
    /// the identity can be replaced later through SetNewIdentity.
    /// </summary>
    public class ReconciliationTemplateChildBase
    {
        private int _ID;

        private ReconciliationTemplate _ownerTemplate;

        public ReconciliationTemplateChildBase(ReconciliationTemplate ownerTemplate, int id)
        {
            _ownerTemplate = ownerTemplate;
            _ID = id;
        }

        public ReconciliationTemplate OwnerTemplate
        {
            get { return _ownerTemplate; }
        }

        public int Identity
        {
            get { return _ID; }
        }

        internal void SetNewIdentity(int identity)
        {
            _ID = identity;
        }

    }

    /// <summary>
    /// One commission item row in a template; IsCheck and Description are the values Set
    /// overwrites, and the constructor's isCheck argument becomes the initial IsCheck.
    /// </summary>
    public class ReconciliationTemplateCommissionItem : ReconciliationTemplateChildBase
    {
        private CommissionItem _CommissionItem;
        private bool _IsCommission;
        private string _Description;

        public ReconciliationTemplateCommissionItem(ReconciliationTemplate ownerTemplate,
                                                    int id,
                                                    CommissionItem commissionItem,                                                   
                                                    bool isCheck,string description) : base(ownerTemplate, id)
        {            
            _CommissionItem = commissionItem;
            _IsCommission = isCheck;
            _Description = description;
        }

        
        public bool IsCheck
        {
            get { return _IsCommission; }
            set { _IsCommission = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public CommissionItem CommissionItem
        {
            get { return _CommissionItem; }
            set { _CommissionItem = value; }
        }
    }

    /// <summary>
    /// Pairs a commission type with a CollNumber string; the CollNumber property reads and writes
    /// the same field that is also public.
    /// </summary>
    public class ReconciliationTemplateCommissionType : ReconciliationTemplateChildBase
    {

        private CommissionType _commissionType;
        public string _collNumber;

        public ReconciliationTemplateCommissionType(ReconciliationTemplate ownerTemplate,
                                                    int id,CommissionType commissionType,                                                    
                                                    string collNumber) : base(ownerTemplate, id)
        {
            _commissionType = commissionType;
            _collNumber = collNumber;

        }       


        public CommissionType Commission
        {
            get { return _commissionType; }
            set { _commissionType = value; }
        }        

        public string CollNumber
        {
            get { return _collNumber; }
            set { _collNumber = value; }
        }

    }

    /// <summary>
    /// A binding list of the templates returned by ServicePlanManager, filled once in the
    /// constructor; Update and CreateNew are static and do not refresh an existing instance.
    /// </summary>
    public class ReconciliationTemplateDictionary : ObjectBindingList
    {

        public ReconciliationTemplateDictionary()
        {
            Object[] categoes = ServicePlanManager.Instance.GetReconciliztionTemplates();
            AddRange(categoes);
        }

        /// <summary>
        /// Builds a new dictionary on every read, so it asks ServicePlanManager for the templates
        /// again each time; keep the returned object when it is needed more than once.
        /// </summary>
        public static ReconciliationTemplateDictionary Current
        {
            get { return new ReconciliationTemplateDictionary(); }
        }

        /// <summary>
        /// Linear scan returning the first template with that identity, or null when none matches;
        /// the foreach casts each element to ReconciliationTemplate, so an element of any other
        /// type would throw InvalidCastException.
        /// </summary>
        public ReconciliationTemplate GetByID(int templateID)
        {
            foreach (ReconciliationTemplate template in this)
            {
                if (template.Identity == templateID)
                    return template;
            }
            return null;
        }

        /// <summary>
        /// Returns ServicePlanManager's result unchanged; no dictionary instance is touched.
        /// </summary>
        public static bool Update(ReconciliationTemplate updateTemplate)
        {
            return ServicePlanManager.Instance.UpdateReconciliationTemplate(updateTemplate);
        }

        /// <summary>
        /// Same pass-through as Update; the bool comes straight from ServicePlanManager.
        /// </summary>
        public static bool CreateNew(ReconciliationTemplate newTemplate)
        {
            return ServicePlanManager.Instance.CreateNewReconciliationTemplate(newTemplate);
        }
    }

    /// <summary>
    /// Base for the two per-template collections; the owner is fixed at construction and handed to
    /// every row these collections create.
    /// </summary>
    public class ReconciliationTemplateChildCollectionBase : MelreVex.Collections.ObjectBindingList
    {
        private readonly ReconciliationTemplate _ownerTemplate;

        public ReconciliationTemplateChildCollectionBase(ReconciliationTemplate ownerTemplate)
        {
            _ownerTemplate = ownerTemplate;
        }

        public ReconciliationTemplate OwnerTemplate
        {
            get { return _ownerTemplate; }
        }

    }

    /// <summary>
    /// Starts with one unchecked row per commission item, and Set then fills in stored state for
    /// items that match by ID.
    /// </summary>
    public class ReconciliationTemplateCommissionItemCollection : ReconciliationTemplateChildCollectionBase
    {
        public ReconciliationTemplateCommissionItemCollection(ReconciliationTemplate ownerTemplate) : base(ownerTemplate) {
            Init();
        }

        /// <summary>
        /// Each seeded row has identity -1, IsCheck false and an empty description; a new
        /// CommissionItemDictionary is created for every collection, so each template's first
        /// access to CommissionsSettings loads the items.
        /// </summary>
        void Init() {
            foreach (CommissionItem item in new CommissionItemDictionary()) {
                Add(new ReconciliationTemplateCommissionItem(OwnerTemplate, -1, item, false,string.Empty));
            }
        }

        /// <summary>
        /// Wraps the single row in an array so it goes through the base AddRange.
        /// </summary>
        void Add(ReconciliationTemplateCommissionItem item) {
            base.AddRange(new Object[] { item });
        }

        /// <summary>
        /// Typed view over the base indexer; every row this class adds is a
        /// ReconciliationTemplateCommissionItem, so the cast holds for them.
        /// </summary>
        public ReconciliationTemplateCommissionItem this[int index] {
            get { return (ReconciliationTemplateCommissionItem)base[index]; }
        }

        void AddRange(ReconciliationTemplateCommissionItem[] item) {
            base.AddRange(item);
        }

        /// <summary>
        /// Linear scan by the wrapped CommissionItem's ID; returns the first match or null.
        /// </summary>
        ReconciliationTemplateCommissionItem Find(int commissionItemID) {
            foreach (ReconciliationTemplateCommissionItem item in this) {
                if (item.CommissionItem.ID == commissionItemID)
                    return item;
            }
            return null;
        }       
        
        /// <summary>
        /// An ID with no seeded row is ignored without error, so a setting whose item was not
        /// seeded is dropped; otherwise both the check state and the description are replaced, and
        /// each assignment repeats the Find scan.
        /// </summary>
        public void Set(int commissionItemID, string description, bool isChecked) {
            if (Find(commissionItemID) == null)
                return;
            Find(commissionItemID).IsCheck = isChecked;
            Find(commissionItemID).Description = description;
        }
    }

    /// <summary>
    /// Starts with one row per commission type; Add overlays stored rows onto the seeded ones,
    /// except for the Other type, which may appear more than once.
    /// </summary>
    public class ReconciliationTemplateCommissionTypeCollection : ReconciliationTemplateChildCollectionBase
    {
        public ReconciliationTemplateCommissionTypeCollection(ReconciliationTemplate ownerTemplate)
            : base(ownerTemplate)
        {
            Init();
        }

        /// <summary>
        /// Seeds each type from a fresh CommissionTypeDictionary with identity -1 and an empty
        /// CollNumber; rows are added through the IList interface rather than through a typed Add.
        /// </summary>
        void Init()
        {
            CommissionTypeDictionary d = new CommissionTypeDictionary();
            foreach (CommissionType ct in d.CommissionTypes)
            {
                ((System.Collections.IList)this).Add(new ReconciliationTemplateCommissionType(OwnerTemplate, -1, ct, string.Empty));
            }
        }

        public ReconciliationTemplateCommissionType this[int index]
        {
            get { return (ReconciliationTemplateCommissionType)base[index]; }
        }

        /// <summary>
        /// Hides the base Clear instead of overriding it, so after this call the list holds the
        /// seeded rows again rather than none; a call made through a base-class or IList reference
        /// reaches the base Clear and skips the re-seeding.
        /// </summary>
        public new void Clear()
        {
            ((System.Collections.IList)this).Clear();
            Init();
        }

        /// <summary>
        /// Example: after seeding, Add(12, t, "C") for a non-Other type t finds the seeded row for
        /// t, changes its identity from -1 to 12 and sets CollNumber to "C" without adding a row,
        /// and a second Add for t overwrites that same row. Type IDs that CommissionTypeDictionary
        /// does not know are ignored.
        /// </summary>
        public void Add(int id, int commissionTypeID, string collNumber)
        {
            if(CommissionTypeDictionary.GetByID(commissionTypeID) == null)
                return;

            // Each Add for the Other type appends a new row, however many rows for it already
            // exist.
            if (commissionTypeID == CommissionTypeDictionary.Other.Identity) {    //others can be more then one                 
                ((System.Collections.IList)this).Add(new ReconciliationTemplateCommissionType(OwnerTemplate, 
                                                    id, 
                                                    CommissionTypeDictionary.GetByID(commissionTypeID),                                                    
                                                    collNumber));
                return;
            }

            // Only the first row with the matching type is updated; a new row is appended only
            // when the seed has none for this type.
            bool found = false;
            foreach (ReconciliationTemplateCommissionType ct in this) {
                if (ct.Commission.Identity == commissionTypeID) {
                    ct.SetNewIdentity(id);
                    ct.CollNumber = collNumber;
                    found = true;
                    break;
                }
            }
            if (!found) {
                ((System.Collections.IList)this).Add(new ReconciliationTemplateCommissionType(OwnerTemplate, 
                                                    id, 
                                                    CommissionTypeDictionary.GetByID(commissionTypeID), 
                                                    collNumber));
            }
        }

        /// <summary>
        /// Only forwards the ids to ServicePlanManager; rows with those identities stay in this
        /// collection until it is cleared or rebuilt.
        /// </summary>
        public void HardRemove(int[] ids)
        {
            ServicePlanManager.Instance.RemoveReconciliationTermplateCommissionType(ids);
        }
    }
}

/*
 * Holds the client-side management catalogue: lookup entities (adjustment, grade, reason, payment
 * and return codes, bins, reports) and the hierarchy WorkCenter → ProcessGroup → Process →
 * DocumentType, HelpLink, Operation and Report. Instances are built through internal constructors
 * and loaded by internal Add/Append/Clear methods, while public members only read. Several classes
 * keep a process-wide static registry or static selection state (BinManager, ReasonCodeManager),
 * so a loader must fill these and set the selected document type or location class before a caller
 * reads the filtered views. Most entities define equality by their id, and the Append and Contains
 * checks rely on that to drop duplicates.
 */
using System;
using System.Collections.Generic;

namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Read-only adjustment code tied to one document type id, kept in a single static registry
	/// shared by every caller in the process.
	/// </summary>
	public class AdjustmentCode
	{
		#region Fields
		/// <summary>
		/// Shared registry behind AdjustmentCodes; Clear and AddAdjustmentCode are its only
		/// writers.
		/// </summary>
		private static List<AdjustmentCode> _AdjustmentCode = new List<AdjustmentCode>();
		private System.Guid _id = System.Guid.Empty;
		private string _name = string.Empty;
		private int _DocumentTypeId = 0;
		#endregion

		#region Constructors
		/// <summary>
		/// Blocks public construction, so instances come only from the internal constructor during
		/// loading.
		/// </summary>
		private AdjustmentCode() { }

		/// <summary>
		/// Use static method to get reference
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// 
		internal AdjustmentCode(System.Guid id, string name, int documentTypeId)
		{
			_id = id;
			_name = name;
			_DocumentTypeId = documentTypeId;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns a new array on each read, so callers can't add to or reorder the registry; the
		/// entries themselves are the shared instances.
		/// </summary>
		public static AdjustmentCode[] AdjustmentCodes
		{
			get
			{
				return _AdjustmentCode.ToArray();
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Empties the registry, typically before a reload; readers see an empty array until
		/// entries are added again.
		/// </summary>
		internal static void Clear()
		{
			_AdjustmentCode.Clear();
		}

		/// <summary>
		/// Appends without checking for an existing entry, so loading the same code twice yields it
		/// twice in AdjustmentCodes.
		/// </summary>
		internal static void AddAdjustmentCode(AdjustmentCode rt)
		{
			_AdjustmentCode.Add(rt);
		}
		#endregion
		public System.Guid ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		public int DocumentTypeId
		{
			get
			{
				return _DocumentTypeId;
			}
		}

		#region Overrides
		public override string ToString()
		{
			return "AdjustmentCode/" + _id.ToString();
		}

		/// <summary>
		/// Two codes are equal when their Guid ids match, whatever their name or document type.
		/// </summary>
		public override bool Equals(object obj)
		{
			AdjustmentCode rt = obj as AdjustmentCode;
			if (rt == null) return false;

			return _id.Equals(rt.ID);
		}

		/// <summary>
		/// Hashes the same "AdjustmentCode/" + id string that ToString returns, so equal ids give
		/// equal hashes, consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return ("AdjustmentCode/" + _id.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// A named storage bin whose identity is its integer id; BinManager compares bins through
	/// Equals when it builds its lists.
	/// </summary>
	public class Bin
	{
		#region Fields
		private int _binID = 0;
		private string _binName = string.Empty;
		#endregion

		#region Constructor
		public Bin(int id, string name)
		{
			_binID = id;
			_binName = name;
		}
		#endregion

		#region Public properties
		public int BinID
		{
			get { return _binID; }
		}

		public string BinName
		{
			get { return _binName; }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Shows the bin name, unlike most types here, which show a type prefix and id.
		/// </summary>
		public override string ToString()
		{
			return _binName.ToString();
		}

		/// <summary>
		/// Compares only bin ids, so two Bin objects with the same id but different names count as
		/// one bin in BinManager's lists.
		/// </summary>
		public override bool Equals(object obj)
		{
			Bin rt = obj as Bin;
			if (rt == null)
				return false;

			return _binID.Equals(rt._binID);
		}

		public override int GetHashCode()
		{
			return ("Bin/" + _binID.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Static bin catalogue: stores bin relations and filters them by the currently selected
	/// DocumentTypeID and LocationClassID. Both selectors are shared static state, so they must be
	/// set before reading Bins, Bins4AllDocTypes or DefaultBin.
	/// </summary>
	public class BinManager
	{
		#region enum
		/// <summary>
		/// Bit flags, so one location can hold several classes; Store | WareHouse is 5.
		/// </summary>
		[FlagsAttribute]
		public enum LocationClassType
		{
			Undefined = 0,
			Store = 1,
			CorporateOffice = 2,
			WareHouse = 4
		}

		/// <summary>
		/// True when every bit of classType is set in locationClass. Example: classType Store (1),
		/// locationClass Store | WareHouse (5): 5 &amp; 1 = 1, which equals 1, so true. A classType
		/// of Undefined (0) always passes, since anything &amp; 0 is 0.
		/// </summary>
		public static bool ContainsClassType(LocationClassType classType, LocationClassType locationClass)
		{
			return (locationClass & classType) == classType;
		}
		#endregion

		#region Static methods
		internal static void Clear()
		{
			_binRelation.Clear();
		}

		/// <summary>
		/// Contains uses BinsRelation's default reference equality, since that class defines no
		/// Equals, so only the same instance is skipped; a new relation with identical values is
		/// still added.
		/// </summary>
		internal static void AddBinRelation(BinsRelation relation)
		{
			if (!_binRelation.Contains(relation))
				_binRelation.Add(relation);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Matches relations whose class is Undefined or includes Store and whose document type equals
		/// DocumentTypeID. Bins repeated across relations appear once, compared by bin id, in
		/// first-seen order.
		/// </summary>
		public static List<Bin> Bins
		{
			get
			{
				List<Bin> lst = new List<Bin>();
				foreach (BinsRelation rel in _binRelation)
				{
					if (rel.LocationClassType == LocationClassType.Undefined || BinManager.ContainsClassType(LocationClassType.Store, rel.LocationClassType))
						if (_docTypeID == rel.DocumentType)
							if (!lst.Contains(rel.Bin))
								lst.Add(rel.Bin);
				}
				return lst;
			}
		}

		/// <summary>
		/// Ignores document type and keeps relations whose class bits all fall inside
		/// LocationClassID, returning each bin once by id in first-seen order.
		/// </summary>
		public static List<Bin> Bins4AllDocTypes
		{
			get
			{
				List<Bin> lst = new List<Bin>();
				foreach (BinsRelation rel in _binRelation)
				{
					// The relation's class is the tested set and LocationClassID the container.
					// Example: LocationClassID 3 (Store | CorporateOffice) with a WareHouse (4)
					// relation gives 3 & 4 = 0, not 4, so that bin is left out; an Undefined
					// relation always passes.
					if (BinManager.ContainsClassType(rel.LocationClassType, (LocationClassType)LocationClassID))
						if (!lst.Contains(rel.Bin))
							lst.Add(rel.Bin);
				}
				return lst;
			}
		}

		/// <summary>
		/// Returns the first relation, in insertion order, that fits the current location class and
		/// document type and has RightPermissions 2; returns null when none does.
		/// </summary>
		public static Bin DefaultBin
		{
			get
			{
				foreach (BinsRelation rel in _binRelation)
				{
					if (BinManager.ContainsClassType(rel.LocationClassType, (LocationClassType)LocationClassID))
						if (_docTypeID == rel.DocumentType)
							if (2 == rel.RightPermissions)		// RightPermissions = 2 means default
								return rel.Bin;
				}
				return null;
			}
		}

		/// <summary>
		/// Selects the document type used by Bins and DefaultBin; setting it changes the result for
		/// every caller.
		/// </summary>
		public static int DocumentTypeID
		{
			get { return BinManager._docTypeID; }
			set { BinManager._docTypeID = value; }
		}

		/// <summary>
		/// Stored as a plain int and cast to LocationClassType when filtering, so any combination
		/// of the flag values can be given.
		/// </summary>
		public static int LocationClassID
		{
			get { return BinManager._locClassID; }
			set { BinManager._locClassID = value; }
		}
		#endregion

		#region Static fields
		private static int _docTypeID = 0;
		private static int _locClassID = 0;
		/// <summary>
		/// Insertion order here decides the order of bins returned and which relation DefaultBin
		/// finds first.
		/// </summary>
		private static List<BinsRelation> _binRelation = new List<BinsRelation>();
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Links one bin to a document type and a location class, with a permission value that
	/// DefaultBin reads.
	/// </summary>
	internal class BinsRelation
	{
		#region Fields
		private Bin _bin = null;
		private int _docType = 0;
		private int _rightPermissions = 0;
		private BinManager.LocationClassType _locClass = BinManager.LocationClassType.Undefined;
		#endregion

		#region Constructor
		internal BinsRelation(Bin bin, int docType, BinManager.LocationClassType locClass, int isDefault)
		{
			this._bin = bin;
			this._docType = docType;
			this._locClass = locClass;
			// The isDefault argument is stored as RightPermissions; BinManager.DefaultBin treats
			// the value 2 as the default marker.
			this._rightPermissions = isDefault;
		}
		#endregion

		#region Public Properties
		public Bin Bin
		{
			get { return _bin; }
		}

		public int DocumentType
		{
			get { return _docType; }
		}

		public BinManager.LocationClassType LocationClassType
		{
			get { return _locClass; }
		}

		public int RightPermissions
		{
			get { return _rightPermissions; }
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Describes one document type: display names, flags, the owning Process and an optional parent
	/// type. Identity is the integer ID, which Equals, GetHashCode and Process.SortedDocumentType
	/// all key on.
	/// </summary>
	public class DocumentType
	{
		private int _id = 0;
		private string _name = string.Empty;
		private string _fullName = string.Empty;
		private string _singleName = string.Empty;
		private string _pluralName = string.Empty;
		private string _verbName = string.Empty;
		private string _numberTitle = string.Empty;
		private string _description = string.Empty;
		private bool _isUsed = false;
		/// <summary>
		/// Three-state: null is kept apart from false and passed through unchanged by
		/// IsParentMultiSelect.
		/// </summary>
		private bool? _isParentMultiSelect = null;
		private bool _isExpress = false;
		private bool _isCombine = false;
		private int _workCounter = 0;
		/// <summary>
		/// Owning process, or null; IsFirstInProcess returns false when it is null.
		/// </summary>
		private Process _process = null;
		private bool _isStockApplicable = false;
		private bool _isSystem = false;
		private bool _useDocType = false;
		private string _actionName = string.Empty;
		private DocumentType _parent = null;
		private bool _vendorIsSender = true;
		private string _url = string.Empty;
		private int _isInternalBrowser = 0;
		/// <summary>
		/// Copies every argument into its field as given; it doesn't register the type with the
		/// process, which is done by Process.AppendDocumentType.
		/// </summary>
		internal DocumentType(int id, string name,
			string fullName, string singleName, string pluralName, string verbName,
			string numTitle, string descr, bool isUsed, bool? isParentMultiSelect,
			bool isExpress, bool isCombine, int counter,
			Process process,
			bool isStockApplicable, bool isSystem, bool useDocType,
			string actionName,
			DocumentType parent,
			bool vendorIsSender,
			string url,
			int isInternalBrowser)
		{
			_id = id;
			_name = name;
			_fullName = fullName;
			_singleName = singleName;
			_pluralName = pluralName;
			_verbName = verbName;
			_numberTitle = numTitle;
			_description = descr;
			_isUsed = isUsed;
			_isParentMultiSelect = isParentMultiSelect;
			_isExpress = isExpress;
			_isCombine = isCombine;
			_workCounter = counter;

			_process = process;

			_isStockApplicable = isStockApplicable;
			_isSystem = isSystem;
			_useDocType = useDocType;
			_actionName = actionName;
			_parent = parent;
			_vendorIsSender = vendorIsSender;
			_url = url;
			_isInternalBrowser = isInternalBrowser;
		}
		/// <summary>
		/// Writable, so changing ID also changes equality, hash code and the key under which this
		/// type is sorted in its process.
		/// </summary>
		public int ID
		{
			get { return _id; }
			set { this._id = value; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string FullName
		{
			get { return _fullName; }
		}

		public string SingularName
		{
			get { return _singleName; }
		}

		public string PluralName
		{
			get { return _pluralName; }
		}

		public string VerbName
		{
			get { return _verbName; }
		}

		public string NumberTitle
		{
			get { return _numberTitle; }
		}

		public string Description
		{
			get { return _description; }
		}

		public bool IsUsed
		{
			get { return _isUsed; }
			set { this._isUsed = value; }
		}

		public bool? IsParentMultiSelect
		{
			get { return _isParentMultiSelect; }
		}

		public bool IsExpress
		{
			get { return _isExpress; }
			set { this._isExpress = value; }
		}



		public bool IsCombine
		{
			get { return _isCombine; }
		}

		public int WorkCounter
		{
			get { return _workCounter; }
		}

		public Process Process
		{
			get { return _process; }
		}

		public bool IsStockApplicable
		{
			get { return _isStockApplicable; }
		}

		public bool IsSystem
		{
			get { return _isSystem; }
		}

		public bool UseDocType
		{
			get { return _useDocType; }
		}

		public string ActionName
		{
			get { return _actionName; }
		}

		public DocumentType Parent
		{
			get { return this._parent; }
		}
		/// <summary>
		/// Rebuilds the process's sorted list on each read and compares this ID with the smallest
		/// key. Example: a process holding types with IDs 7, 3 and 12 gives first key 3, so only
		/// the type with ID 3 returns true.
		/// </summary>
		public bool IsFirstInProcess
		{
			get
			{
				if (this._process == null) return false;

				SortedList<int, DocumentType> docTypes = this._process.SortedDocumentType;
				// Expects the process to hold at least one document type; the comparison is by ID
				// alone, so this instance need not be the same object stored in the process.
				int key = docTypes.Keys[0];
				if (this._id == key) return true;
				return false;
			}
		}

		public bool VendorIsSender
		{
			get { return this._vendorIsSender; }
			set { this._vendorIsSender = value; }
		}

		public string Url
		{
			get { return this._url; }
		}
		public int IsInternalBrowser
		{
			get { return this._isInternalBrowser; }
		}

		#region Overrides
		public override string ToString()
		{
			return "DocumentType/" + _id.ToString();
		}

		/// <summary>
		/// Equal when IDs match; Process.AppendDocumentType relies on this to skip a repeated ID.
		/// </summary>
		public override bool Equals(object obj)
		{
			DocumentType docType = obj as DocumentType;
			if (docType == null) return false;

			return (this._id == docType._id);
		}

		public override int GetHashCode()
		{
			return ("DocumentType/" + _id.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Grade code with a discount value, kept in a static registry; it defines no Equals, so
	/// registry lookups compare references.
	/// </summary>
	public class GradeCode
	{
		private static List<GradeCode> _GradeCode = new List<GradeCode>();
		private int _id = 0;
		private string _name = string.Empty;
		private string _description = string.Empty;
		private bool _isActive = false;
		private decimal _discount = 0;

		private GradeCode() { }

		/// <summary>
		/// Use static method to get reference
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="description"></param>
		internal GradeCode(int id, string name, string description, bool isActive, decimal discount)
		{
			this._id = id;
			this._name = name;
			this._description = description;
			this._isActive = isActive;
			this._discount = discount;
		}

		/// <summary>
		/// New array on each read; entries are the shared instances.
		/// </summary>
		public static GradeCode[] GradeCodes
		{
			get
			{
				return _GradeCode.ToArray();
			}
		}
		internal static void Clear()
		{
			_GradeCode.Clear();
		}

		/// <summary>
		/// No duplicate check: adding the same id twice lists it twice.
		/// </summary>
		internal static void Add(GradeCode rt)
		{
			_GradeCode.Add(rt);
		}

		public int ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string Description
		{
			get
			{
				return _description;
			}
		}

		public bool IsActive
		{
			get
			{
				return _isActive;
			}
		}
		public decimal Discount
		{
			get
			{
				return _discount;
			}
		}

	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Reconciliation type carrying inventory type and system category ids, with the same static
	/// registry pattern and id-based equality as AdjustmentCode, but keyed by an int.
	/// </summary>
	public class InvReconciliationType
	{
		#region Fields
		private static List<InvReconciliationType> _InvReconciliationType = new List<InvReconciliationType>();
		private int _id = 0;
		private string _name = string.Empty;
		private int _InventoryTypeId = 0;
		private int _SystemCategoryId = 0;
		#endregion

		#region Constructors
		private InvReconciliationType() { }

		/// <summary>
		/// Use static method to get reference
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// 
		internal InvReconciliationType(int id, string name, int inventoryTypeId, int systemCategoryId)
		{
			_id = id;
			_name = name;
			_InventoryTypeId = inventoryTypeId;
			_SystemCategoryId = systemCategoryId;
		}
		#endregion

		#region Properties
		public static InvReconciliationType[] InvReconciliationTypes
		{
			get
			{
				return _InvReconciliationType.ToArray();
			}
		}
		#endregion

		#region Internal methods
		internal static void Clear()
		{
			_InvReconciliationType.Clear();
		}

		internal static void AddInvReconciliationType(InvReconciliationType rt)
		{
			_InvReconciliationType.Add(rt);
		}
		#endregion
		public int ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		public int InventoryTypeId
		{
			get
			{
				return _InventoryTypeId;
			}
		}
		public int SystemCategoryId
		{
			get
			{
				return _SystemCategoryId;
			}
		}

		#region Overrides
		public override string ToString()
		{
			return "InvReconciliationType/" + _id.ToString();
		}

		public override bool Equals(object obj)
		{
			InvReconciliationType rt = obj as InvReconciliationType;
			if (rt == null) return false;

			return _id.Equals(rt.ID);
		}

		public override int GetHashCode()
		{
			return ("InvReconciliationType/" + _id.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// A process operation with a title, URL and three button images; its user action id is
	/// resolved to an ActionInfo on demand.
	/// </summary>
	public class Operation
	{
		#region Fields
		private int _id;
		private string _title;
		private string _userActionID;
		private string _url = string.Empty;
		private string _hoverImg;
		private string _normalImg;
		private string _pressedImg;
		#endregion

		#region Constructor
		internal Operation(int id, string title, string userActionID, string url, string hoverImg, string normalImg, string pressedImg)
		{
			this._id = id;
			this._title = title;
			this._userActionID = userActionID;
			this._url = url;
			this._hoverImg = hoverImg;
			this._normalImg = normalImg;
			this._pressedImg = pressedImg;
		}
		#endregion

		#region Public properties
		public int ID
		{
			get { return this._id; }
		}

		public string Title
		{
			get { return this._title; }
		}

		/// <summary>
		/// Private, so callers reach the action only through ActionInfo.
		/// </summary>
		private string UserActionID
		{
			get { return this._userActionID; }
		}

		public string URL
		{
			get { return this._url; }
		}

		public string HoverImg
		{
			get { return this._hoverImg; }
		}

		public string NormalImg
		{
			get { return this._normalImg; }
		}

		public string PressedImg
		{
			get { return this._pressedImg; }
		}

		/// <summary>
		/// Looks the action up in the shared ActionManager on each read and keeps no cached result,
		/// so it reflects whatever that manager holds at the time.
		/// </summary>
		public MelreVex.Wireless.Client.ActionInfo ActionInfo
		{
			get
			{
				return MelreVex.Wireless.Client.ActionManager.Instance.FindAction(this.UserActionID);
			}
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return "Operation/" + this._id.ToString();
		}

		/// <summary>
		/// Equal when ids match; Process.AppendOperation uses this to skip repeated ids.
		/// </summary>
		public override bool Equals(object obj)
		{
			Operation op = obj as Operation;
			if (op == null)
				return false;

			return this._id == op._id;
		}

		public override int GetHashCode()
		{
			return ("Operation/" + this._id.ToString()).GetHashCode();
		}
		#endregion	
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Payment method in a static registry, equal by id, with no duplicate check on add.
	/// </summary>
	public class PaymentMethod
	{
		private static List<PaymentMethod> _paymentMethod = new List<PaymentMethod>();
		private int _id = 0;
		private string _name = string.Empty;
		private string _description = string.Empty;

		private PaymentMethod() { }

		/// <summary>
		/// Use static method to get reference
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="descr"></param>
		internal PaymentMethod(int id, string name, string descr)
		{
			_id = id;
			_name = name;
			_description = descr;
		}

		public static PaymentMethod[] PaymentMethods
		{
			get
			{
				return _paymentMethod.ToArray();
			}
		}

		internal static void Clear()
		{
			_paymentMethod.Clear();
		}

		internal static void AddPaymentMethod(PaymentMethod pm)
		{
			_paymentMethod.Add(pm);
		}

		public int ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string Description
		{
			get
			{
				return _description;
			}
		}

		#region Overrides
		public override string ToString()
		{
			return "PaymentMethod/" + _id.ToString();
		}

		/// <summary>
		/// Compares ids only; name and description are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			PaymentMethod pm = obj as PaymentMethod;
			if (pm == null) return false;

			return _id.Equals(pm.ID);
		}

		public override int GetHashCode()
		{
			return ("PaymentMethod/" + _id.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Reason code grouped per document type by ReasonCodeManager; it defines no Equals, so the
	/// same code can sit in a list twice.
	/// </summary>
	public class ReasonCode
	{
		#region Fields
		private System.Guid _id = System.Guid.Empty;
		private string _name = string.Empty;
		private bool _isActive = false;
		/// <summary>
		/// Null when the reason has no grade code; callers have to check HasValue.
		/// </summary>
		private int? _gradeCodeId = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Use static method to get reference
		/// </summary>
		internal ReasonCode(System.Guid id, string name, bool isActive, int? gradeID)
		{
			this._id = id;
			this._name = name;
			this._isActive = isActive;
			this._gradeCodeId = gradeID;
		}
		#endregion

		public System.Guid ID
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
		}

		public bool IsActive
		{
			get { return _isActive; }
		}

		public int? GradeCodeID
		{
			get { return _gradeCodeId; }
		}
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Maps document type ids to their reason codes and serves the list for the document type
	/// currently selected in DocumentTypeID.
	/// </summary>
	public class ReasonCodeManager
	{
		#region Fields
		private static int _docTypeID = 0;
		private static Dictionary<int, List<ReasonCode>> _reason2DocType = new Dictionary<int, List<ReasonCode>>();
		#endregion

		#region Internal methods
		/// <summary>
		/// Creates the list the first time a document type id is seen, then appends; repeated calls
		/// add repeats, since nothing checks for them.
		/// </summary>
		internal static void AddReason2DocumentType(int docType, ReasonCode reason)
		{
			if (_reason2DocType.ContainsKey(docType))
			{
				_reason2DocType[docType].Add(reason);
			}
			else
			{
				List<ReasonCode> lst = new List<ReasonCode>();
				lst.Add(reason);
				_reason2DocType.Add(docType, lst);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Copies the selected document type's list into a new array, so callers can't change the
		/// stored list.
		/// </summary>
		public static ReasonCode[] ReasonCodes
		{
			get
			{
				List<ReasonCode> reason = new List<ReasonCode>();
				// The dictionary indexer throws KeyNotFoundException when no reason was ever added
				// for the current DocumentTypeID, so at least one must be registered for that id
				// first.
				foreach (ReasonCode code in _reason2DocType[_docTypeID])
				{
					reason.Add(code);
				}
				return reason.ToArray();
			}
		}

		/// <summary>
		/// Shared static selection; setting it changes what ReasonCodes returns for every caller.
		/// </summary>
		public static int DocumentTypeID
		{
			get { return _docTypeID; }
			set { _docTypeID = value; }
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Report entry attached to a process; all fields are writable after construction.
	/// </summary>
	public class Report
	{
		#region Fields
		private int _id = 0;
		private string _name = null;
		private string _action = null;
		private int _reportType = 0;
		private string _signature = string.Empty;
		#endregion

		#region Constructor
		internal Report(int id, string name, string action, int reportType, string Signature)
		{
			this._id = id;
			this._name = name;
			this._action = action;
			this._reportType = reportType;
			this._signature = Signature;
		}
		#endregion

		#region Properties
		public int ID
		{
			get { return this._id; }
			set { this._id = value; }
		}
		public int ReportType
		{
			get { return this._reportType; }
			set { this._reportType = value; }
		}
		public string Action
		{
			get { return this._action; }
			set { this._action = value; }
		}
		public string Name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		public string Signature
		{
			get { return this._signature; }
			set { this._signature = value; }
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Uses the name rather than the id, so two reports with different ids but the same name
		/// print alike.
		/// </summary>
		public override string ToString()
		{
			return "Report/" + this._name.ToString();
		}

		/// <summary>
		/// Equal by id only; Process.AppendReport skips reports whose id is already present.
		/// </summary>
		public override bool Equals(object obj)
		{
			Report rep = obj as Report;
			if (rep == null) return false;

			return this._id == rep._id;
		}

		public override int GetHashCode()
		{
			return ("Report/" + this._id.ToString()).GetHashCode();
		}
		#endregion
	}
}

namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Return method in a static registry, following the same pattern as PaymentMethod.
	/// </summary>
	public class ReturnMethod
	{
		private static List<ReturnMethod> _returnMethod = new List<ReturnMethod>();
		private int _id = 0;
		private string _name = string.Empty;
		private string _description = string.Empty;

		private ReturnMethod() { }

		/// <summary>
		/// Use static method to get reference
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="descr"></param>
		internal ReturnMethod(int id, string name, string descr)
		{
			_id = id;
			_name = name;
			_description = descr;
		}

		public static ReturnMethod[] ReturnMethods
		{
			get
			{
				return _returnMethod.ToArray();
			}
		}

		internal static void Clear()
		{
			_returnMethod.Clear();
		}

		internal static void AddReturnMethod(ReturnMethod pm)
		{
			_returnMethod.Add(pm);
		}

		public int ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string Description
		{
			get
			{
				return _description;
			}
		}

		#region Overrides
		public override string ToString()
		{
			return "ReturnMethod/" + _id.ToString();
		}

		public override bool Equals(object obj)
		{
			ReturnMethod pm = obj as ReturnMethod;
			if (pm == null) return false;

			return _id.Equals(pm.ID);
		}

		public override int GetHashCode()
		{
			return ("ReturnMethod/" + _id.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Return reason held in a static registry; it defines no Equals, so the registry can hold
	/// equal-looking entries.
	/// </summary>
	public class ReturnReason
	{
		private static List<ReturnReason> _returnReason = new List<ReturnReason>();
		/// <summary>
		/// -1 is the initial value, but the only constructor always overwrites it.
		/// </summary>
		private int _id = -1;
		private string _name = string.Empty;
		private string _description = string.Empty;

		internal ReturnReason(int id, string name, string descr)
		{
			_id = id;
			_name = name;
			_description = descr;
		}

		public int ID
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string IsActive
		{
			get
			{
				return _description;
			}
		}

		public static ReturnReason[] ReturnReasons
		{
			get
			{
				return _returnReason.ToArray();
			}
		}

		internal static void Clear()
		{
			_returnReason.Clear();
		}

		internal static void AddReturnReason(ReturnReason pm)
		{
			_returnReason.Add(pm);
		}
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Help link identified by its title rather than its URL.
	/// </summary>
	public class HelpLink
	{
		#region Fields
		private string _title;
		private string _url;
		#endregion

		#region Constructor
		internal HelpLink(string title, string url)
		{
			this._title = title;
			this._url = url;
		}
		#endregion

		#region Properties
		public string Title
		{
			get { return this._title; }
		}

		public string URL
		{
			get { return this._url; }
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return "HelpLink/" + this._title.ToString();
		}

		/// <summary>
		/// String == compares ordinally and case-sensitively, so links titled "Help" and "help" are
		/// distinct, while two links with one title but different URLs count as one.
		/// </summary>
		public override bool Equals(object obj)
		{
			HelpLink link = obj as HelpLink;
			if (link == null)
				return false;

			return this._title == link._title;
		}

		public override int GetHashCode()
		{
			return ("HelpLink/" + this._title.ToString()).GetHashCode();
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// A process groups document types, help links, operations and reports, each list deduplicated
	/// through the item's Equals. Lists are filled only through the internal Append methods, and
	/// readers get array copies.
	/// </summary>
	public class Process
	{
		#region Fields
		private int _id;
		private string _name;
		private string _description;
		private List<DocumentType> _docTypes;
		private List<HelpLink> _helpLinks;
		private List<Operation> _operations;
		private List<Report> _reports;
		#endregion

		#region Constructor
		internal Process(int id, string title, string descr)
		{
			this._id = id;
			this._name = title;
			this._description = descr;
			this._docTypes = new List<DocumentType>();
			this._helpLinks = new List<HelpLink>();
			this._operations = new List<Operation>();
			this._reports = new List<Report>();
		}
		#endregion

		#region Properties
		public int ID
		{
			get { return this._id; }
		}

		public string Name
		{
			get { return this._name; }
		}

		public string Description
		{
			get { return this._description; }
		}

		/// <summary>
		/// Builds a fresh SortedList keyed by document type ID on every read, so keys come out in
		/// ascending ID order regardless of insertion order.
		/// </summary>
		public SortedList<int, DocumentType> SortedDocumentType
		{
			get
			{
				SortedList<int, DocumentType> srtList = new SortedList<int, DocumentType>();
				foreach (DocumentType docType in _docTypes)
				{
					// SortedList.Add throws on a repeated key; AppendDocumentType keeps IDs
					// unique, unless a type's ID is changed afterwards through its setter.
					srtList.Add(docType.ID, docType);
				}
				return srtList;
			}
		}

		/// <summary>
		/// ToArray returns a copy, so changing the array doesn't change the process.
		/// </summary>
		public DocumentType[] DocumentTypes
		{
			get { return this._docTypes.ToArray(); }
		}

		public HelpLink[] HelpLinks
		{
			get { return this._helpLinks.ToArray(); }
		}

		public Operation[] Operations
		{
			get { return this._operations.ToArray(); }
		}

		public Report[] Reports
		{
			get { return this._reports.ToArray(); }
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Skips a type whose ID is already present, keeping the first instance added.
		/// </summary>
		internal void AppendDocumentType(DocumentType docType)
		{
			if (!this._docTypes.Contains(docType))
				this._docTypes.Add(docType);
		}

		/// <summary>
		/// Deduplicates by title, so a second link with the same title is dropped even when its URL
		/// differs.
		/// </summary>
		internal void AppendHelpLink(HelpLink helpLink)
		{
			if (!this._helpLinks.Contains(helpLink))
				this._helpLinks.Add(helpLink);
		}

		internal void AppendOperation(Operation operation)
		{
			if (!this._operations.Contains(operation))
				this._operations.Add(operation);
		}

		internal void AppendReport(Report report)
		{
			if (!this._reports.Contains(report))
				this._reports.Add(report);
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Named group of processes inside a work center.
	/// </summary>
	public class ProcessGroup
	{
		#region Fields
		private int _id;
		private string _title;
		private List<Process> _processes;
		#endregion

		#region Constructor
		internal ProcessGroup(int id, string title)
		{
			this._id = id;
			this._title = title;
			this._processes = new List<Process>();
		}
		#endregion

		#region Properties
		public string Title
		{
			get { return this._title; }
		}

		public int ID
		{
			get { return this._id; }
		}

		public Process[] Processes
		{
			get { return this._processes.ToArray(); }
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// No duplicate check, and Process defines no Equals, so appending the same process twice
		/// lists it twice.
		/// </summary>
		internal void AppendProcess(Process process)
		{
			this._processes.Add(process);
		}
		#endregion
	}
}
namespace ValnoLia.Documents.Client.Management
{
	/// <summary>
	/// Top of the hierarchy: a work center holds process groups, which hold processes.
	/// </summary>
	public class WorkCenter
	{
		#region Fields
		private int _id;
		private string _title;
		private List<ProcessGroup> _processGroups;
		#endregion

		#region Constructor
		internal WorkCenter(int id, string title)
		{
			this._processGroups = new List<ProcessGroup>();
			this._id = id;
			this._title = title;
		}
			
		#endregion

		#region Properties
		/// <summary>
		/// Auto-property left null until set; the constructor doesn't initialise it, and nothing
		/// here fills it from the groups.
		/// </summary>
		public List<DocumentType> AllDocumentTypes { get; set; }
		public int ID
		{
			get { return this._id; }
		}

		public string Title
		{
			get { return this._title; }
		}

		public ProcessGroup[] Groups
		{
			get { return this._processGroups.ToArray(); }
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Appends in call order, which is the order Groups returns, with no duplicate check.
		/// </summary>
		internal void AddProcessGroup(ProcessGroup pg)
		{
			this._processGroups.Add(pg);
		}
		#endregion
	}
}

/*
 * Defines two serializable data classes for the contract. Template carries one template's
 * settings: identifiers, a sheet name and first row, and field maps. It also holds selection ids
 * with a single-or-multiple mode for actions and product types. Its collections cover commissions,
 * payment rules, formulas, payment types, payment states and carriers, and it keeps created and
 * modified stamps. The collections are created with the object and exposed without setters, so
 * callers fill them in place rather than replace them. TemplateShort is a smaller listing form
 * with a carrier name, nullable stamps and a default flag.
 */
using System;
using System.Diagnostics;


namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable()]
	[DebuggerDisplay ("{Id} {Name}")]
	public class Template
	{
		#region Private Members

		/// <summary>
		/// This id, the carrier id, and the selected action, product type and formula ids start at
		/// -1 until a caller sets them, while the first row starts at 1.
		/// </summary>
		private int _id = -1;
		private string _name = string.Empty;
		private int _carrierid = -1;
		private string _sheetname = string.Empty;
		private int _rowfirst = 1;
		private int _rowlast = 100;

		private FieldMapCollection _maps = new FieldMapCollection ();
		private int _selectedactionid = -1;
		/// <summary>
		/// Both mode fields default to Multiple; they are kept as the enum but exposed through int
		/// properties below.
		/// </summary>
		private MultipleMode _actionmode = MultipleMode.Multiple;
		private FieldMapValueCollection _actions = new FieldMapValueCollection ();
		private int _selectedproducttypeid = -1;
		private MultipleMode _producttypemode = MultipleMode.Multiple;
		private FieldMapValueCollection _producttypes = new FieldMapValueCollection ();
		private FieldMapValueCommissionCollection _commissions = new FieldMapValueCommissionCollection ();
		private PaymentStatusRuleCollection _paymentrules = new PaymentStatusRuleCollection ();

		private bool _isoverwriteplancode;
		private bool _isoverwriteplan;

		private FormulaFieldCollection _formulafields = new FormulaFieldCollection ();
		private CarrierCollection _carriers = new CarrierCollection ();
		private int _selectedformulaid = -1;
		private FormulaCollection _formulas = new FormulaCollection ();
		private ItemsCollection _paymenttypes = new ItemsCollection ();
		private ItemsCollection _paymentstates = new ItemsCollection ();

		// Track.
		private DateTime _createdts = DateTime.Now;
		private string _createduser = string.Empty;
		/// <summary>
		/// A new Template stamps both created and modified times with the local clock at
		/// construction, unlike TemplateShort, whose stamps stay null until set.
		/// </summary>
		private DateTime _modifiedts = DateTime.Now;
		private string _modifieduser = string.Empty;

		#endregion

		#region Public Members

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		public int CarrierId
		{
			get { return _carrierid; }
			set { _carrierid = value; }
		}
		public string SheetName
		{
			get { return _sheetname; }
			set { _sheetname = value; }
		}
		public int RowFirst
		{
			get { return _rowfirst; }
			set { _rowfirst = value; }
		}
		public int SelectedActionId
		{
			get { return _selectedactionid; }
			set { _selectedactionid = value; }
		}
		/// <summary>
		/// The int form is cast straight to and from MultipleMode with no range check, so setting 1
		/// yields Multiple, and a value such as 5 is stored and read back as 5.
		/// </summary>
		public int ActionMode
		{
			get { return (int) _actionmode;}
			set { _actionmode = (MultipleMode)value; }
		}
		/// <summary>
		/// Read-only reference: the same collection instance lives for the template's lifetime, so
		/// edits go through the collection's own members.
		/// </summary>
		public FieldMapValueCollection Actions
		{
			get { return _actions; }
		}
		public int SelectedProductTypeId
		{
			get { return _selectedproducttypeid; }
			set { _selectedproducttypeid = value; }
		}
		public int ProductTypeMode
		{
			get { return (int) _producttypemode; }
			set { _producttypemode = (MultipleMode)value; }
		}
		public FieldMapValueCollection ProductTypes
		{
			get { return _producttypes; }
		}
		public FieldMapCollection Maps
		{
			get { return _maps; }
		}
		public FieldMapValueCommissionCollection Commissions
		{
			get { return _commissions; }
		}
		public bool IsOverwritePlanCode {
			get { return _isoverwriteplancode; }
			set { _isoverwriteplancode = value; }
		}
		public bool IsOverwritePlan
		{
			get { return _isoverwriteplan; }
			set { _isoverwriteplan = value; }
		}
		public PaymentStatusRuleCollection PaymentRules
		{
			get { return _paymentrules; }
		}
		public FormulaCollection Formulas
		{
			get { return _formulas; }
		}
		public int SelectedFormulaId
		{
			get { return _selectedformulaid; }
			set { _selectedformulaid = value; }
		}

		public ItemsCollection PaymentTypes
		{
			get { return _paymenttypes; }
		}
		public ItemsCollection PaymentStates
		{
			get { return _paymentstates; }
		}

		// Track.
		public DateTime CreatedTS
		{
			get { return _createdts; }
			set { _createdts = value; }
		}
		public string CreatedUser
		{
			get { return _createduser; }
			set { _createduser = value; }
		}
		public DateTime ModifiedTS
		{
			get { return _modifiedts; }
			set { _modifiedts = value; }
		}
		public string ModifiedUser
		{
			get { return _modifieduser; }
			set { _modifieduser = value; }
		}

		// Other data.
		public CarrierCollection Carriers
		{
			get { return _carriers; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Walks Formulas and passes this template to each formula's SetOwner, so formulas added
		/// later are handed this owner only when Update is called.
		/// </summary>
		public void Update()
		{
			foreach ( Formula formula in Formulas)
				formula.SetOwner(this);
		}

		#endregion
	}

	/// <summary>
	/// Listing form of a template: it adds CarrierName and IsDefault but none of the maps, rules or
	/// formulas, and its timestamps are nullable.
	/// </summary>
	[Serializable()]
	[DebuggerDisplay ("{Id} {Name}")]
	public class TemplateShort
	{
		#region Private Members

		private int _id = -1;
		private string _name = string.Empty;
		private int _carrierid = -1;
		private string _carriername = string.Empty;
		private DateTime? _createdts = null;
		private string _createduser = string.Empty;
		private DateTime? _modifiedts = null;
		private string _modifieduser = string.Empty;

		#endregion

		#region Public Members

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		public int CarrierId
		{
			get { return _carrierid; }
			set { _carrierid = value; }
		}
		public string CarrierName
		{
			get { return _carriername; }
			set { _carriername = value; }
		}
		public DateTime? CreatedTS
		{
			get { return _createdts; }
			set { _createdts = value; }
		}
		public string CreatedUser
		{
			get { return _createduser; }
			set { _createduser = value; }
		}
		public DateTime? ModifiedTS
		{
			get { return _modifiedts; }
			set { _modifiedts = value; }
		}
		public string ModifiedUser
		{
			get { return _modifieduser; }
			set { _modifieduser = value; }
		}

		public bool IsDefault { get; set; }

		#endregion
	}
}

/*
 * A contract term length for a carrier, built on CarrierItemBase, with an integer Term and an
 * IsDefault flag. Changing Term raises a state change; changing IsDefault does not. Clone carries
 * IsDefault, but Equals and Merge leave it out. Copy(Carrier) moves the clone to a new owner and
 * registers the pair in CopiedObjects.System.
 */
using System;
using System.Xml.Serialization;


using MelreVex.Data;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Cashes;


namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Describes item for ccontract terms manipulation
	/// </summary>
	[ObjectPresentation("MelreVex.Wireless.UIP.ServicePlanManagements.Presentations.CarrierContractTermPresentation,Enterprise")]
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTermProcesses,Enterprise", @"Delete", @"Delete", @"delete",1)]
	public class CarrierContractTerm : CarrierItemBase, ICloneable ,ISystemObjectInfoIdentity
	{
		private int _term;
		private bool _isDefault;

		#region Constructors

		public CarrierContractTerm(Carrier ownerCarrier)
			: base(ownerCarrier)
		{
		}

		public CarrierContractTerm(Carrier ownerCarrier, int id, int term, bool isActive, bool isSytem, bool isDefault)
			: base(ownerCarrier, id, isActive, isSytem)
		{
			_term = term;
			_isDefault = isDefault;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Declares one to three digits, so entered terms range from 0 to 999 when the constraint
		/// is applied elsewhere.
		/// </summary>
		[FieldConstraint(MinLength = 1, MaxLength = 3, AllowedChars = "1234567890")]
		public int Term
		{
			get
			{
				return _term;
			}
			set
			{
				_term = value;
				OnStateChanged();
			}

		}

		/// <summary>
		/// Its setter raises no state change.
		/// </summary>
		public bool IsDefault
		{
			get { return _isDefault; }
			set { _isDefault = value; }
		}			


		#endregion

		#region methods
		/// <summary>
		/// Shows the term as a plain number, for example 24 becomes "24".
		/// </summary>
		public override string ToString()
		{
			return Term.ToString();
		}
	
		
		
		/// <summary>
		/// The clone starts with this item's owner, is moved to ownerCarrier, and is then
		/// registered as a copy of this one.
		/// </summary>
		internal CarrierContractTerm Copy(Carrier ownerCarrier)
		{
			CarrierContractTerm copiedCarrierContractTerm = (CarrierContractTerm) ((ICloneable)this).Clone();
			copiedCarrierContractTerm.SetOwnerCarrier(ownerCarrier);
			CopiedObjects.System.RegisterCopy(this, copiedCarrierContractTerm);
			return copiedCarrierContractTerm;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || !obj.GetType().Equals(GetType()))
			{
				return false;
			}

			// Term is compared first; the base comparison runs only if the terms match.
			return ((CarrierContractTerm)obj).Term == Term
				&&
				base.Equals(obj);
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// Passes _isDefault, so a clone keeps the default flag even though Equals ignores it.
			return new CarrierContractTerm(OwnerCarrier, Identity, Term, IsActive, IsSystem, _isDefault){ReferenceNumber = this.ReferenceNumber};
		}

		#endregion

		/// <summary>
		/// The cast throws for a source of another type; Term is merged before the base fields, and
		/// IsDefault is not merged.
		/// </summary>
		protected override bool Merge(Object source)
		{
			CarrierContractTerm anotherContractTerm = (CarrierContractTerm)source;

			Term = anotherContractTerm.Term;
	
			return base.Merge(anotherContractTerm);

		}

		#region GetHashCode

		/// <summary>
		/// Base hash only, which stays consistent with Equals because equal items also match in the
		/// base.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion


		#region ISystemObjectInfoIdentity Members

		public int GetIdentity()
		{
			return Identity;
		}

		#endregion

		
		#endregion
	}
}

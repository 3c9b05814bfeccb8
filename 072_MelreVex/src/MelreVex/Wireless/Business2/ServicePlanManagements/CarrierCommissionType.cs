/*
 * A named commission type belonging to a carrier, built on CarrierItemBase, which supplies the
 * owner, identity, active and system flags, reference number, state notification, equality and
 * merge. This class adds a Name whose setter raises a state change. Copying to another owner
 * registers the original-to-copy pair in CopiedObjects.System. Equals and Merge also cover Name.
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
	/// Describes item for carrier identifier manipulation
	/// </summary>
	[ObjectPresentation("MelreVex.Wireless.UIP.ServicePlanManagements.Presentations.CarrierCommissionTypePresentation,Enterprise")]
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierCommissionTypeProcesses,Enterprise", @"Delete", @"Delete", @"delete", 0)]
	public class CarrierCommissionType : CarrierItemBase, ICloneable ,ISystemObjectInfoIdentity
	{
		/// <summary>
		/// Holds the text of the Name property's name.
		/// </summary>
		public const string FieldName = "Name";

		private string _name;
		#region Constructors

		public CarrierCommissionType(Carrier ownerCarrier)
			: base(ownerCarrier)
		{
		}

		public CarrierCommissionType(Carrier ownerCarrier, int id, string name, bool isActive, bool isSytem)
			: base(ownerCarrier, id, isActive, isSytem)
		{
			_name = name;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Declares a length of 1 to 50 characters; the setter itself does not check it.
		/// </summary>
		[FieldConstraint(MinLength = 1, MaxLength = 50)]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
				OnStateChanged();
			}

		}

		#endregion

		#region methods
		public override string ToString()
		{
			return Name;
		}
		#region ISystemObjectInfoIdentity Members

		public int GetIdentity()
		{
			return Identity;
		}
		#endregion

		/// <summary>
		/// Clones without changing the owner and without registering the copy.
		/// </summary>
		private CarrierCommissionType Copy()
		{
			return (CarrierCommissionType) ((ICloneable)this).Clone();
		}

		internal CarrierCommissionType Copy(Carrier onwerCarrier)
		{
			// The clone first shares this item's owner; SetOwnerCarrier then moves it to the new
			// carrier before the pair is registered.
			CarrierCommissionType copiedCarrierCommissionType = (CarrierCommissionType) ((ICloneable)this).Clone();
			copiedCarrierCommissionType.SetOwnerCarrier(onwerCarrier);
			CopiedObjects.System.RegisterCopy(this, copiedCarrierCommissionType);
			return copiedCarrierCommissionType;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// Copies identity, name, flags and reference number; the owner is the same carrier
			// until Copy(Carrier) changes it.
			return new CarrierCommissionType(OwnerCarrier, Identity, Name, IsActive, IsSystem){ReferenceNumber = this.ReferenceNumber};
		}

		#endregion

		public override bool Equals(object obj)
		{
			// An exact type match is required before the cast below.
			if(obj == null || !obj.GetType().Equals(GetType()))
			{
				return false;
			}

			CarrierCommissionType anotherCommissionType = (CarrierCommissionType)obj;

			// Both the base comparison and Name must match.
			return base.Equals(obj) 
				&&
				anotherCommissionType.Name == Name;

		}

		/// <summary>
		/// The cast throws InvalidCastException for a source of another type. Name is merged before
		/// the base fields.
		/// </summary>
		protected override bool Merge(object source)
		{
			CarrierCommissionType anotherCommissionType = (CarrierCommissionType)source;

			Name = anotherCommissionType.Name;

			return base.Merge(source);

		}

		#region GetHashCode

		/// <summary>
		/// Uses the base hash only, so items that differ only by Name share a hash, which still
		/// agrees with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion

		#endregion
	}
}

/*
 * A named contract type for a carrier, built on CarrierItemBase, with a Name and an IsDefault
 * flag. Changing Name raises a state change; changing IsDefault does not. Merge runs the base
 * merge first and stops if it fails; only then does it take Name and IsDefault. Copy(Carrier)
 * moves the clone to a new owner and registers the pair in CopiedObjects.System.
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
	/// Describes item for carrier contract type manipulation
	/// </summary>
	[ObjectPresentation("MelreVex.Wireless.UIP.ServicePlanManagements.Presentations.CarrierContracyTypePresentation,Enterprise")]
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTypeProcesses,Enterprise", @"Delete", @"Delete", @"delete", 0)]
	public class CarrierContractType : CarrierItemBase, ICloneable ,ISystemObjectInfoIdentity
	{
		/// <summary>
		/// Holds the text of the Name property's name.
		/// </summary>
		public const string FieldName = "Name";

		private string _name;
		private bool _isDefault;

		#region Constructors

		public CarrierContractType(Carrier ownerCarrier)
			: base(ownerCarrier)
		{
		}
		#endregion

		#region ISystemObjectInfoIdentity Members

		/// <summary>
		/// Base hash only; contract types that differ only by Name share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public int GetIdentity()
		{
			return Identity;
		}

		#endregion


		/// <summary>
		/// Sets the fields directly, so construction raises no state change.
		/// </summary>
		public CarrierContractType(Carrier ownerCarrier, int id, string name, bool isActive, bool isSytem, bool isDefault)
			: base(ownerCarrier, id, isActive, isSytem)
		{
			_name = name;
			_isDefault = isDefault;
		}

		#region Properties

		/// <summary>
		/// Declares a length of 1 to 50 characters; the setter does not enforce it.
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

		/// <summary>
		/// Its setter raises no state change.
		/// </summary>
		public bool IsDefault
		{
			get { return _isDefault; }
			set {_isDefault = value ; }
		}


		#endregion

		#region methods
		public override string ToString()
		{
			return Name;
		}
	
		/// <summary>
		/// Returns a clone that keeps the same owner and is not registered.
		/// </summary>
		private CarrierContractType Copy()
		{
			return (CarrierContractType) ((ICloneable)this).Clone();
		}

		/// <summary>
		/// The clone is moved to ownerCarrier before the pair is registered in
		/// CopiedObjects.System.
		/// </summary>
		internal CarrierContractType Copy(Carrier ownerCarrier)
		{
			CarrierContractType copiedCarrierContractType = (CarrierContractType) ((ICloneable)this).Clone();
			copiedCarrierContractType.SetOwnerCarrier(ownerCarrier);
			CopiedObjects.System.RegisterCopy(this, copiedCarrierContractType);
			return copiedCarrierContractType;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return new CarrierContractType(OwnerCarrier, Identity, Name, IsActive, IsSystem, _isDefault){ReferenceNumber = this.ReferenceNumber};
		}

		#endregion

		public override bool Equals(object obj)
		{
			if(obj == null || !obj.GetType().Equals(GetType()))
			{
				return false;
			}

			// Name is compared before the base fields; IsDefault is not compared.
			return ((CarrierContractType)obj).Name == Name
				&&
				base.Equals(obj);

		}

		protected override bool Merge(object source)
		{
			// If the base merge rejects the source, no field of this class changes.
			if(!base.Merge(source))
				return false;

			CarrierContractType anotherContractType = (CarrierContractType)source;

			Name = anotherContractType.Name;
			// Written to the field directly, so the default flag is merged without a state change.
			_isDefault = anotherContractType.IsDefault;

			return base.Merge(source);

		}

		#endregion
	}
}

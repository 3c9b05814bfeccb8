/*
 * Holds one dealer code of a carrier, the code text and a store id, on top of the owner, identity
 * and active flag kept by CarrierItemBase. Copies go through the explicit ICloneable.Clone. The
 * internal Copy overload also moves the clone to another carrier and registers the pair in
 * CopiedObjects. Merge takes code, store id and active flag from another instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Represents Carrier's Dealer Code item
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    [Serializable]
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierDealerCodeProcesses,Enterprise", "Delete", "Delete", "delete", 1)]
    [ObjectPresentation("MelreVex.Wireless.UIP.ServicePlanManagements.Presentations.CarrierDealerCodePresentation,Enterprise")]
	[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	public class CarrierDealerCode : CarrierItemBase, ICloneable, ISystemObjectInfoIdentity
	{
		public const string FieldName = "Code";
		private string _code;
		private int _storeID;

		/// <summary>
		/// A new code starts as an empty string with store id -1.
		/// </summary>
		public CarrierDealerCode(Carrier ownerCarrier)
			: base(ownerCarrier)
		{
			_code = string.Empty;
			_storeID = -1;
		}

		public CarrierDealerCode(Carrier ownerCarrier, int id, string code, bool isActive, int storeID)
			: base(ownerCarrier, id, isActive, false)
		{
			_code = code;
			_storeID = storeID;
		}

		/// <summary>
		/// The setter below stores any value as given; these limits (1 to 50 letters, digits, dots
		/// and hyphens) are not checked in this class.
		/// </summary>
		[FieldConstraint(MinLength = 1, MaxLength = 50, AllowedChars = "qwertyuioplkjhgfdsazxcvbnmQWERTYUIOPLKJHGFDSAZXCVBNM1234567890.-")]
		public string Code
		{
			get { return _code; }
			set
			{
				_code = value;
			}
		}

		public int StoreID
		{
			get { return _storeID; }
			set { _storeID = value; }
		}

		public override string ToString()
		{
			return Code;
		}

		public int GetIdentity()
		{
			return Identity;
		}

		public new CarrierDealerCode Copy()
		{
			return (CarrierDealerCode)((ICloneable) this).Clone();
		}

		/// <summary>
		/// The order is Clone, then SetOwnerCarrier, then RegisterCopy, so the registered copy
		/// already points at the new owner.
		/// </summary>
		internal CarrierDealerCode Copy(Carrier ownerCarrier)
		{
			CarrierDealerCode copiedDealerCode = (CarrierDealerCode)((ICloneable) this).Clone();
			copiedDealerCode.SetOwnerCarrier(ownerCarrier);
			MelreVex.Cashes.CopiedObjects.System.RegisterCopy(this, copiedDealerCode);
			return copiedDealerCode;
		}

		object ICloneable.Clone()
		{
			CarrierDealerCode dealerCode = new CarrierDealerCode(
				OwnerCarrier,
				Identity,
				Code,
				IsActive,
				StoreID);
			dealerCode.ReferenceNumber = ReferenceNumber;
			return dealerCode;
		}

		public override bool Equals(object obj)
		{
			// Requires the exact same runtime type, so an instance of a derived type never equals
			// this one. Code and store id are compared here, and the rest by the base.
			if (obj == null || !obj.GetType().Equals(GetType()))
				return false;

			CarrierDealerCode dealerCode = (CarrierDealerCode)obj;
			return dealerCode._code == _code &&
				dealerCode._storeID == _storeID &&
				base.Equals(dealerCode);
		}

		protected override bool Merge(object source)
		{
			// The cast throws InvalidCastException for a source of another type; the return value
			// is that of base.Merge.
			CarrierDealerCode dealerCode = (CarrierDealerCode)source;
			_code = dealerCode._code;
			_storeID = dealerCode._storeID;
			IsActive = dealerCode.IsActive;
			return base.Merge(source);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

}

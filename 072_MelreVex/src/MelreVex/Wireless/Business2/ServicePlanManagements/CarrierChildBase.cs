/*
 * Holds the identity, owning carrier and reference number shared by objects that belong to a
 * carrier. A new identity is passed on to the copy and the original that CopiedObjects.System
 * links to this object, so both sides of an edit keep the same identity. Equality compares
 * reference number, identity and the owner carrier's identity, not object references.
 */
using MelreVex.Cashes;
using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	// Summary:
	//     Represent a base class for all carrier child object

	public class CarrierChildBase
	{
		#region Fields

		private int _id;
		private Carrier _carrier;
        private string _referenceNumber;
		#endregion
		#region Constructor

		public CarrierChildBase(Carrier ownerCarrier)
		{
			_carrier = ownerCarrier;
            // Starts empty rather than null, so Equals sees two fresh objects of the same carrier
            // and identity as equal on this field.
            _referenceNumber = string.Empty;
		}

		public CarrierChildBase(int id, Carrier ownerCarrier)
            : this(ownerCarrier)
		{
			_id = id;
            _referenceNumber = string.Empty;
        }

		#endregion
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public Carrier OwnerCarrier
		{
			get
			{ 
                return _carrier;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Identity
		{
			get
			{
                return _id;
			}
		}

        [System.ComponentModel.Browsable(true)]
        [PropertyViewSettings(DisplayName = "Reference #",Width=80,ReadOnly = false,PermissionSignature = "M999A999S999F999")]
        public virtual string ReferenceNumber
        {
            get
            {
                return _referenceNumber;
            }
            set
            {
                _referenceNumber = value;
            }
        }

		#endregion
        
       
		/// <summary>
		/// Sets the identity here, then on the linked copy and original. The recursion ends because
		/// a linked object is only updated while its identity still differs from newIdentityValue:
		/// when A updates B and B looks back at A, A already holds the new value.
		/// </summary>
		public void SetNewIdentity(int newIdentityValue)
		{ 
			_id = newIdentityValue;

			CarrierChildBase childClone = CopiedObjects.System.GetObjectCopy(this) as CarrierChildBase;
			if (childClone != null && childClone != this && childClone.Identity != newIdentityValue)
			{ 
				childClone.SetNewIdentity(newIdentityValue);
			}

			CarrierChildBase childSource = CopiedObjects.System.GetObjectOriginal(this) as CarrierChildBase;            
            if (childSource != null && childSource != this && childSource.Identity != newIdentityValue)
			{ 
				childSource.SetNewIdentity(newIdentityValue);
			}
		}

        /// <summary>
        /// Internal, so only this assembly can move a child to another carrier; identity and
        /// reference number stay as they are.
        /// </summary>
        internal void SetOwnerCarrier(Carrier carrier)
        {
            _carrier = carrier;
        }
        
        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is CarrierChildBase))
            {
                return false;
            }
            CarrierChildBase childSource = (CarrierChildBase)obj;
            // Both objects need an owner carrier, as a null OwnerCarrier on either side throws
            // here.
            return this.ReferenceNumber == childSource.ReferenceNumber
                   && this.Identity == childSource.Identity
                   && this.OwnerCarrier.Identity == childSource.OwnerCarrier.Identity;
        }
	}

    
}

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using MelreVex.Data;
using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Represents a Carrier's Market, which also holds a reference to a Carrier
	/// </summary>
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise", "Modify", "Modify", "modify_blue", 2)]
    [Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise", "Delete", "Delete", "delete", 1)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    [Serializable]
	[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	public class CarrierMarket : IConvertible, ICloneable, IDataObject, ISystemObjectInfoIdentity
	{
		public const string FieldName = "Name";

		/// <summary>
		/// Identity also drives equality and GetIdentity, so a clone keeps this value rather than
		/// drawing a new Guid.
		/// </summary>
		private Guid _id;
		private string _name;
		private bool _isActive;
		private string _referenceNumber;
		/// <summary>
		/// Owner, QUAVONIX id and store dictionary are not serialized, so a deserialized market has a
		/// null owner and an empty QUAVONIX id until they are set again.
		/// </summary>
		[NonSerialized]
		private Carrier _ownerCarrier;
		[NonSerialized]
		public string _quavonixId;
		[NonSerialized]
		private CarrierMarketStoreDictionary _stores;

		/// <summary>
		/// Creates a new Carrier Market, assigned to an Owner Carrier
		/// </summary>
		public CarrierMarket(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			// Each new market gets a fresh Guid; only the value constructor can reuse an existing
			// identity.
			_id = Guid.NewGuid();
			_name = "New market ... ";
			_isActive = true;
		}
		/// <summary>
		/// Constructs a new Carrier Market with specified values
		/// </summary>
		public CarrierMarket(Carrier ownerCarrier, Guid identity, string name, bool isActive, string quavonixId)
		{
			_ownerCarrier = ownerCarrier;
			_id = identity;
			_name = name;
			_isActive = isActive;
			_quavonixId = quavonixId;
		}
		/// <summary>
		/// Identity, read-only
		/// </summary>
		public Guid Identity
		{
			get { return _id; }
		}


		/// <summary>
		/// Derived from the Guid hash, so two markets with different Guids can still yield the same
		/// int.
		/// </summary>
		public int GetIdentity()
		{
			return _id.GetHashCode();
		}

		/// <summary>
		/// Long Description
		/// </summary>
		public string Name
		{
			get { return _name; }
			// Name and ReferenceNumber raise StateChanged; IsActive and QuavonixId change silently.
			set
			{
				_name = value;
				OnStateChanged();
			}
		}

		/// <summary>
		/// Market's Active status
		/// </summary>
		public bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}

		/// <summary>
		/// Market's owner Carrier, read-only
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification="")]
		public Carrier OwnerCarrier
		{
			get { return _ownerCarrier; }
		}

		/// <summary>
		/// Gets/Sets user typed reference number
		/// </summary>
		public string ReferenceNumber
		{
			get { return _referenceNumber; }
			set
			{
				_referenceNumber = value;
				OnStateChanged();
			}
		}

        public string QuavonixId
        {
            get { return _quavonixId; }
            set { _quavonixId = value; }
        }


		/// <summary>
		/// Gets the market's stores
		/// </summary>
		[Browsable(true)]
		public CarrierMarketStoreDictionary MarketStores
		{
			get
			{
				// The lock keeps concurrent first readers from creating two store dictionaries for
				// one market.
				lock (this)
				{
					if (_stores == null)
						_stores = new CarrierMarketStoreDictionary(this);
				}

				return _stores;
			}
		}

		#region IConvertible Members

		/// <summary>
		/// All numeric, date and char conversions return a zero or empty value; only the string
		/// conversion carries data (the Name).
		/// </summary>
		public ulong ToUInt64(IFormatProvider provider)
		{
			return 0;
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return 0;
		}

		public double ToDouble(IFormatProvider provider)
		{
			return 0;
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			return new DateTime();
		}

		public float ToSingle(IFormatProvider provider)
		{
			return 0;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			return false;
		}

		public int ToInt32(IFormatProvider provider)
		{
			return 0;
		}

		public ushort ToUInt16(IFormatProvider provider)
		{
			return 0;
		}

		public short ToInt16(IFormatProvider provider)
		{
			return 0;
		}

		public string ToString(IFormatProvider provider)
		{
			return Name;
		}

		public byte ToByte(IFormatProvider provider)
		{
			return 0;
		}

		public char ToChar(IFormatProvider provider)
		{
			return new char();
		}

		public long ToInt64(IFormatProvider provider)
		{
			return 0;
		}

		/// <summary>
		/// TypeCode.Object tells Convert that this object has no primitive type code.
		/// </summary>
		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			return decimal.Zero;
		}

		public object ToType(Type conversionType, IFormatProvider provider)
		{
			return null;
		}

		public uint ToUInt32(IFormatProvider provider)
		{
			return 0;
		}

		#endregion

		/// <summary>
		/// Default implementation overriden to return 
		/// string representation of the class instance
		/// </summary>
		/// <returns>Market's name</returns>
		public override string ToString()
		{
			string name = Name;
			// The reference number is appended only when the current user has the permission for
			// that item code; otherwise only the name is shown.
			if (WirelessClient.ApplicationClient.ItemPermission("M999A999S999F999") == wscommon.Accessible.Yes)
				name += string.Format(" (reference # = [{0}])", ReferenceNumber);
			return name;
		}
		/// <summary>
		/// Returns a copy of the current instance of the market
		/// </summary>
		public CarrierMarket Copy()
		{
			return (CarrierMarket)((ICloneable) this).Clone();
		}

		/// <summary>
		/// The clone keeps the same owner, identity and QUAVONIX id, so it is Equal to the source until
		/// one of them is changed.
		/// </summary>
		object ICloneable.Clone()
		{
			CarrierMarket market = new CarrierMarket(_ownerCarrier, _id, Name, IsActive, _quavonixId);
			// Setting ReferenceNumber through the property fires StateChanged on the clone; no
			// handler can be attached yet at this point.
			market.ReferenceNumber = ReferenceNumber;
			return market;
		}


		/// <summary>
		/// The hash comes from the identity, which Equals also compares, so equal markets
		/// hash alike in hashed collections.
		/// </summary>
		public override int GetHashCode()
		{
			return _id.GetHashCode();
		}

		#region IDataObject Members

		public void BeginUpdate()
		{
		}

		public void EndUpdate()
		{
		}
		public bool Merge(object source)
		{
			return false;
		}

		public event StateChangedHandler StateChanged;
		
		private void OnStateChanged()
		{
			if (StateChanged != null)
				StateChanged(this, new StateChangedEventArgs());
		}

		#endregion

		/// <summary>
		/// Equal requires the same identity, active flag, name and owner carrier identity;
		/// ReferenceNumber and QuavonixId are ignored. A null owner matches only another null owner.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is CarrierMarket))
				return false;
			CarrierMarket market = (CarrierMarket)obj;
			return market.Identity.Equals(Identity)
				   && market.IsActive == IsActive
				   && market.Name == Name
                   && (market.OwnerCarrier == null || OwnerCarrier == null
                       ? object.ReferenceEquals(market.OwnerCarrier, OwnerCarrier)
                       : market.OwnerCarrier.Identity == OwnerCarrier.Identity)
					;
		}
	}

}

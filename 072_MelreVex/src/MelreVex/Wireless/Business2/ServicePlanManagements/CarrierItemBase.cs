/*
 * Adds an active flag, a system flag and change notification to carrier child objects. Setting
 * IsActive or ReferenceNumber raises StateChanged. Between the IDataObject calls BeginUpdate and
 * EndUpdate those notifications are held back and only recorded, and EndUpdate then fires one
 * StateChanged if anything changed. Merge copies the active flag and reference number from an
 * object of the same runtime type through the same setters, so a merge also notifies.
 */
using System;
using MelreVex.Data;
using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	// Summary:
	//     Represent a base class for all carrier itemized object
	public class CarrierItemBase : CarrierChildBase , IDataObject
	{
		#region Fields

		private bool _isActive;

        private bool _isSystem;

		/// <summary>
		/// Lock object for _isUpdating; _wasChanged is guarded by its own lock object,
		/// so_wasChanged.
		/// </summary>
		private object so_isUpdating = new object();
		private bool _isUpdating;
		private object so_wasChanged = new object();
		private bool _wasChanged;

		#endregion
		#region Constructor

		public CarrierItemBase(Carrier ownerCarrier) : base(ownerCarrier)
		{
			_isActive = true;
			_isSystem = false;
		}

		public CarrierItemBase(Carrier ownerCarrier, int id, bool isActive, bool isSystem)
            :base(id,ownerCarrier)
		{
            _isActive = isActive;
            _isSystem = isSystem;
		}
        

		#endregion
		#region Properties
        [System.ComponentModel.Browsable(false)]
        public bool IsSystem
        {
            get
            { 
                return _isSystem;
            }
        }

		[System.ComponentModel.Browsable(true)]
        [PropertyViewSettings(DisplayName = "Active",Width=80,ReadOnly = false)]
		public bool IsActive
		{
			get
			{
                return _isActive;
			}
			set
			{
                // A system item keeps its active flag and the new value is ignored, but
                // StateChanged is still raised.
                if (!IsSystem)
                {
                    _isActive = value;
                }
				OnStateChanged();
			}
		}

        public override string ReferenceNumber
        {
            get
            {
                return base.ReferenceNumber;
            }
            set
            {
                base.ReferenceNumber = value;
                OnStateChanged();
            }
        }
        
		#endregion
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is CarrierItemBase))
            {
                return false;
            }
            CarrierItemBase childSource = (CarrierItemBase)obj;
            // base.Equals adds reference number, identity and owner carrier identity to the two
            // flags compared here.
            return base.Equals(obj) &&
                   childSource.IsActive == this.IsActive &&
                   childSource.IsSystem == this.IsSystem;
        }
        private bool IsUpdating
		{ 
			get { return _isUpdating; }
		}
		#region Realize IDataObject
		void IDataObject.BeginUpdate()
		{ 
			lock (so_isUpdating)
			{ 
				// Nested BeginUpdate calls are not counted, so the first EndUpdate ends the
				// update.
				if(_isUpdating) return; // already in update process;
				_isUpdating = true;
			}
		}

		void IDataObject.EndUpdate()
		{
			lock (so_isUpdating)
			{
				if(!_isUpdating)return;
				_isUpdating = false;
			}
			
			// Fires the held-back notification once, however many changes were made during the
			// update; OnStateChanged then clears _wasChanged.
			if(_wasChanged)
				OnStateChanged();
		}

		protected void OnStateChanged()
		{
			// While an update is open, only record that something changed; EndUpdate raises the
			// event later.
			if(IsUpdating)
			{ 
				lock(so_wasChanged)
					_wasChanged = true;
				return;
			}
			
			// Copied into a local so the null check and the call use the same delegate.
			StateChangedHandler handler = StateChanged;
			
			if( handler != null)
				handler(this, new StateChangedEventArgs());
			
			lock(so_wasChanged)
				_wasChanged = false;
		}

		bool IDataObject.Merge(object source)
		{
			// Requires the exact runtime type, so a subclass instance does not merge into its base
			// type or the reverse.
			if (source == null || !source.GetType().Equals(this.GetType()))
			{
				return false;
			}
			return Merge(source);
		}

        /// <summary>
        /// Derived types override this to copy their own fields; the type check is repeated because
        /// this method can be called directly.
        /// </summary>
        protected virtual bool Merge(object source)
		{
			if (source == null || !source.GetType().Equals(this.GetType()))
			{ 
				return false;
			}

			CarrierItemBase sourceOwns = (CarrierItemBase) source;

            // Assigned through the property setters, so each line raises StateChanged unless an
            // update is open, and a system item keeps its own IsActive value.
            this.IsActive = sourceOwns.IsActive;
            this.ReferenceNumber = sourceOwns.ReferenceNumber;
	

			return true;
		}

        public event StateChangedHandler StateChanged;

		#endregion
	}
}

namespace MelreVex.Wireless.UIP.Locations
{
	using MelreVex.Wireless.Business;
	/// <summary>
	/// This UltraTreeNode tag object. 
	/// </summary>
	public struct UltraTreeNodeTagObject
	{
		#region Fields

		/// <summary>
		/// This is a struct. Reading it back from a node Tag unboxes a copy, so setting Location or
		/// Stateble on that copy leaves the stored value unchanged.
		/// </summary>
		private LocationItem _entity;
		private LocationState _locationState;

		#endregion
		#region ctor
		/// <summary>
		/// Creates a new UltraTreeNodeTagObject instance with the passed in parameters.
		/// </summary>
		/// <param name="locationEntity">The location entity to use for initialization.</param>
		public UltraTreeNodeTagObject(LocationItem locationEntity)
		{
            this._entity = locationEntity;
            // Without an explicit state, a node starts as InheritDisable.
            this._locationState = LocationState.InheritDisable;
		}

        public UltraTreeNodeTagObject(LocationItem locationEntity , LocationState locationState )
        {
            this._entity = locationEntity;
            this._locationState = locationState;
        }

        #endregion	
        #region Properties

        public LocationItem Location
        {
            get { return this._entity;  }
            set { this._entity = value; }
        }
        public LocationState Stateble
        {
            get { return _locationState; }
            set { _locationState = value; }
        }

		#endregion
	}
}

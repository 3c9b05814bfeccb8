/*
 * Represents a location by numeric ID and nickname, with an optional separate identity value. Two
 * locations are equal when their IDs match. A factory method creates a shared location that uses
 * the ID 9999.
 */
namespace wscommon.UserAccessControl
{
    public class Location
    {
        public static int ALL_LOCATIONS = 0;
        public static int SHARED_ALL = 9999;
        public static string SHARED_ALL_NAME = "* Shared By All Stores";

        private int v_LocationID;
        private string v_LocationNickName;

        public Location(int p_LocationID, string p_LocationNickName)
        {
            this.v_LocationID = p_LocationID;
            this.v_LocationNickName = p_LocationNickName;
        }

        /// <summary>
        /// LocationIdentity is stored separately from ID.
        /// </summary>
        public Location(int p_LocationID, string p_LocationNickName, int p_LocationIdentity)
        {
            this.v_LocationID = p_LocationID;
            this.v_LocationNickName = p_LocationNickName;
            this.LocationIdentity = p_LocationIdentity;
        }

        // static methods

        public static Location CreateSharedLocation()
        {
            // Uses the two-argument constructor, so LocationIdentity stays at -1.
            return new Location(Location.SHARED_ALL, Location.SHARED_ALL_NAME);
        }
        
        // properties...

        public int ID
        {
            get { return this.v_LocationID; }
        }

        public string NickName
        {
            get { return this.v_LocationNickName; }
        }

        public int LocationIdentity
        {
            get { return this._locationIdentity; }
            set { _locationIdentity = value; }
        }

        /// <summary>
        /// The nickname and LocationIdentity are ignored, so two locations with ID 5 and different
        /// names are equal. A non-Location argument fails the cast and null fails on ID access;
        /// both exceptions are caught and give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                Location lLocation = (Location)obj;
                if(this.ID == lLocation.ID)
                {
                    return true;
                }
            }
            catch{}

            return false;

        }

        public override int GetHashCode()
        {
            // Uses the ID only, matching Equals.
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// Returns the nickname as given, so the result can be null.
        /// </summary>
        public override string ToString()
        {
            return this.NickName;

        }
        
        /// <summary>
        /// The default of -1 remains for locations built with the two-argument constructor.
        /// </summary>
        private int _locationIdentity = -1;
    }
}

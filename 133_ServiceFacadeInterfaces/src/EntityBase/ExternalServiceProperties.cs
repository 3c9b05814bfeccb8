using System;

namespace Service.Facade.Interfaces.EntityBase
{
    /// <summary>
    /// One setting of an external service (ww_ExternalServiceProperties): a named value, for one
    /// location or for all of them.
    /// </summary>
    [Serializable]
    public class ExternalServiceProperties
    {
        private int _id;
        private string _serviceCode;
        private string _propertyName;
        private string _propertyValue;
        private int _locationID;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The external service the setting belongs to.
        /// </summary>
        public string ServiceCode
        {
            get { return _serviceCode; }
            set { _serviceCode = value; }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>
        /// The value as text (a list is separated by semicolons).
        /// </summary>
        public string PropertyValue
        {
            get { return _propertyValue; }
            set { _propertyValue = value; }
        }

        /// <summary>
        /// The location the value is for.
        /// </summary>
        public int LocationID
        {
            get { return _locationID; }
            set { _locationID = value; }
        }
    }
}

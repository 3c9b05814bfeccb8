/*
 * Serializable name and value pair; the parameterless constructor starts with an empty name and a
 * null value, the other stores both as given.
 */
using System;

namespace cfg.core
{
    [Serializable]
    public class TransportValue
    {
        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        object _value;

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public TransportValue()
        {
            _name = String.Empty;
            _value = null;
        }

        public TransportValue(string name, object value)
        {
            _name = name;
            _value = value;
        }
       
    }
}

/*
 * Describes one grade code with an id, a name and a decimal value, serialized as a data contract
 * for the trade-in service.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.TradeIn;

[DebuggerDisplay("{Id} - {Name} : {Value}")]
[DataContract]
public class GradeCode
{
    private int _id;

    private string _name = string.Empty;

    private decimal _value;

    [DataMember]
    public int Id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    [DataMember]
    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            // Null is stored as an empty string, so Name never returns null.
            _name = value ?? string.Empty;
        }
    }

    [DataMember]
    public decimal Value
    {
        get
        {
            return _value;
        }
        set
        {
            _value = value;
        }
    }
}

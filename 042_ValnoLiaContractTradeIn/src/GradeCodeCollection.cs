/*
 * Holds the grade codes for one product as a binding list, recording the product id and which code
 * is selected; the debugger shows it through CollectionDebugViewGrades.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ValnoLia.Contract.TradeIn;

[Serializable]
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy(typeof(CollectionDebugViewGrades))]
public class GradeCodeCollection : BindingList<GradeCode>
{
    private int _productId;

    private GradeCode _selectedCode;

    public int ProductId
    {
        get
        {
            return _productId;
        }
        set
        {
            _productId = value;
        }
    }

    public GradeCode SelectedCode
    {
        get
        {
            return _selectedCode;
        }
        set
        {
            // Not checked against the list's items.
            _selectedCode = value;
        }
    }

    public GradeCodeCollection()
    {
    }

    public GradeCodeCollection(int productId)
    {
        _productId = productId;
    }
}

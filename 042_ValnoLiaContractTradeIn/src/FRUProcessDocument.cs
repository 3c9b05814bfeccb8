/*
 * Holds the product and account-date choices of a return-and-replace process, raising a change
 * event when the returned product, new product or account date is set. ProductNewLinkedSIM is
 * stored without any notification. IsChanged reports whether any of the three notifying values has
 * been filled in.
 */
using System;
using MelreVex.Wireless.Business.Sales;

namespace ValnoLia.Contract.TradeIn;

public class FRUProcessDocument
{
    private ProductDescription _productReturn;

    private ProductDescription _productNew;

    private ProductDescription _productNewLinkedSIM;

    private DateTime? _accountDate;

    public ProductDescription ProductReturn
    {
        get
        {
            return _productReturn;
        }
        set
        {
            _productReturn = value;
            // The event fires on every assignment, even when the value is unchanged or null, and
            // only after the field is updated, so handlers read the new value.
            if (this.OnProductReturnChanged != null)
            {
                this.OnProductReturnChanged(this, EventArgs.Empty);
            }
        }
    }

    public ProductDescription ProductNew
    {
        get
        {
            return _productNew;
        }
        set
        {
            _productNew = value;
            if (this.OnProductNewChanged != null)
            {
                this.OnProductNewChanged(this, EventArgs.Empty);
            }
        }
    }

    public ProductDescription ProductNewLinkedSIM
    {
        get
        {
            return _productNewLinkedSIM;
        }
        set
        {
            _productNewLinkedSIM = value;
        }
    }

    public DateTime? AccountDate
    {
        get
        {
            return _accountDate;
        }
        set
        {
            _accountDate = value;
            if (this.OnAccountDateChanged != null)
            {
                this.OnAccountDateChanged(this, EventArgs.Empty);
            }
        }
    }

    public bool IsChanged
    {
        get
        {
            // Example: with both products null and AccountDate set, this returns true; with all
            // three empty, it returns false.
            if (!(_productReturn != null) && !(_productNew != null))
            {
                return _accountDate.HasValue;
            }
            return true;
        }
    }

    public event EventHandler OnProductReturnChanged;

    public event EventHandler OnProductNewChanged;

    public event EventHandler OnAccountDateChanged;
}

/*
 * Callback signature taking a name and a value it may replace by reference.
 */
namespace cfg.core
{
    public delegate void RowEventDelegate(string name, ref object value);
}

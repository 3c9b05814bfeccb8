/*
 * Holds an integer ID, a display name and an optional tag for a combo-box list. ToString returns
 * the name, or an empty string when the name is null, so the list always has text to show.
 */
namespace ValnoLia.Client.ComissionReconciliation.Controls
{
    /// <summary>
    /// Class to be used as combobox items
    /// </summary>
    public class ComboItem
    {
        int _id;
        string _name;
        object _tag;
        public ComboItem() { }
        public ComboItem(int id, string name) { _id = id; _name = name; }
        public ComboItem(int id, string name, object tag) { _id = id; _name = name; _tag = tag; }

        public int ID { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public object Tag { get { return _tag; } set { _tag = value; } }

        public override string ToString()
        {
            return _name ?? string.Empty;
        }
    }
}

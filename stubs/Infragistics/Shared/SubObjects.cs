// Stand-in for the Infragistics WinForms controls (not the original library): the sub-object and
// collection bases of Infragistics.Shared that the stand-in's items and collections derive from.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>An object with a key that keyed collections find it by.</summary>
    public partial interface IKeyedSubObject
    {
        string Key { get; set; }
    }

    /// <summary>An item that can be selected (grid rows, cells, columns ...).</summary>
    public partial interface ISelectableItem
    {
    }

    /// <summary>Base of the objects that belong to a control (items, tools, appearances ...).</summary>
    public abstract partial class SubObjectBase
    {
        public object Tag { get; set; }
    }

    /// <summary>A sub-object with a string key.</summary>
    public abstract partial class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject
    {
        public virtual string Key { get; set; }
    }

    /// <summary>Base of the stand-in's collections: an ordered list of items.</summary>
    public abstract partial class SubObjectsCollectionBase : SubObjectBase, ICollection
    {
        protected readonly List<object> Items = new List<object>();

        public int Count => Items.Count;

        /// <summary>A copy of the items, in order.</summary>
        public object[] All => Items.ToArray();

        public object SyncRoot => this;

        public bool IsSynchronized => false;

        public void CopyTo(Array array, int index)
        {
            ((ICollection)Items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }

        protected virtual object GetItem(int index)
        {
            return Items[index];
        }
    }

    /// <summary>A collection whose items have keys.</summary>
    public abstract partial class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
    {
        public bool Exists(string key)
        {
            return IndexOf(key) >= 0;
        }

        public int IndexOf(string key)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i] is IKeyedSubObject keyed && string.Equals(keyed.Key, key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public int IndexOf(object item)
        {
            return Items.IndexOf(item);
        }
    }

    /// <summary>A collection whose items are made when first asked for.</summary>
    public abstract partial class SparseCollectionBase : SubObjectsCollectionBase
    {
        public new object GetItem(int index)
        {
            return base.GetItem(index);
        }
    }

    /// <summary>Which property of which object changed (PropId is the owner's property id, e.g. a grid's PropertyIds value).</summary>
    public partial class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId)
        {
            Source = source;
            PropId = propId;
        }

        public object Source { get; }

        public object PropId { get; }
    }

    /// <summary>Replaces the strings a control shows (captions, tool tips) by the application's own.</summary>
    public partial class ResourceCustomizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string value)
        {
            strings[name] = value;
        }

        internal string GetCustomizedString(string name)
        {
            return strings.TryGetValue(name, out string value) ? value : null;
        }
    }
}

/*
 * Collection interfaces that join generic enumeration with the non-generic ICollection and add a
 * typed Contains; the pair exposes node and value collections side by side.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public interface IEnumerableCollection<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.ICollection
    {
        Boolean Contains(T item);
    }

    public interface IEnumerableCollectionPair<T>
    {
        IEnumerableCollection<INode<T>> Nodes { get; }

        IEnumerableCollection<T> Values { get; }
    }
}

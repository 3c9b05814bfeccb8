using System;
using System.Collections;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A node of a NodeTree: the value it carries and its children.
    /// </summary>
    public interface INode<T>
    {
        T Data { get; }

        INode<T> Parent { get; }

        /// <summary>
        /// Adds a child node carrying the value, after the existing children, and returns it.
        /// </summary>
        INode<T> AddChild(T data);

        /// <summary>
        /// Every node below this one, depth first, each before its own children.
        /// </summary>
        IEnumerableCollectionPair<T> AllChildren { get; }
    }

    /// <summary>
    /// A tree of values. NewTree creates the tree's root, which carries no value; the values
    /// hang below it through AddChild.
    /// </summary>
    public class NodeTree<T> : INode<T>
    {
        private readonly NodeTree<T> _parent;
        private readonly List<NodeTree<T>> _children = new List<NodeTree<T>>();
        private readonly T _data;

        private NodeTree(NodeTree<T> parent, T data)
        {
            _parent = parent;
            _data = data;
        }

        /// <summary>
        /// Creates an empty tree and returns its root.
        /// </summary>
        public static INode<T> NewTree()
        {
            return new NodeTree<T>(null, default(T));
        }

        public T Data
        {
            get { return _data; }
        }

        public INode<T> Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// The topmost node of the tree this node belongs to.
        /// </summary>
        public NodeTree<T> Root
        {
            get
            {
                NodeTree<T> node = this;
                while (node._parent != null)
                    node = node._parent;
                return node;
            }
        }

        public INode<T> AddChild(T data)
        {
            NodeTree<T> child = new NodeTree<T>(this, data);
            _children.Add(child);
            return child;
        }

        public IEnumerableCollectionPair<T> AllChildren
        {
            get
            {
                List<INode<T>> nodes = new List<INode<T>>();
                CollectDescendants(this, nodes);
                return new NodePair(nodes);
            }
        }

        private static void CollectDescendants(NodeTree<T> node, List<INode<T>> nodes)
        {
            foreach (NodeTree<T> child in node._children)
            {
                nodes.Add(child);
                CollectDescendants(child, nodes);
            }
        }

        /// <summary>
        /// A fixed list of nodes and, in the same order, their values.
        /// </summary>
        private class NodePair : IEnumerableCollectionPair<T>
        {
            private readonly ListCollection<INode<T>> _nodes;
            private readonly ListCollection<T> _values;

            public NodePair(List<INode<T>> nodes)
            {
                _nodes = new ListCollection<INode<T>>(nodes);
                _values = new ListCollection<T>(nodes.ConvertAll(delegate(INode<T> node) { return node.Data; }));
            }

            public IEnumerableCollection<INode<T>> Nodes
            {
                get { return _nodes; }
            }

            public IEnumerableCollection<T> Values
            {
                get { return _values; }
            }
        }

        private class ListCollection<TItem> : IEnumerableCollection<TItem>
        {
            private readonly List<TItem> _items;

            public ListCollection(List<TItem> items)
            {
                _items = items;
            }

            public bool Contains(TItem item)
            {
                return _items.Contains(item);
            }

            public IEnumerator<TItem> GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            public int Count
            {
                get { return _items.Count; }
            }

            public bool IsSynchronized
            {
                get { return false; }
            }

            public object SyncRoot
            {
                get { return ((ICollection)_items).SyncRoot; }
            }

            public void CopyTo(Array array, int index)
            {
                ((ICollection)_items).CopyTo(array, index);
            }
        }
    }
}

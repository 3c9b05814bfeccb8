// Stand-in for the Infragistics WinForms controls (not the original library): the keyed tool
// collections of the manager, of toolbars and of popup menus.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public abstract partial class ToolsCollectionBase : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> list = new List<ToolBase>();

        internal ToolsCollectionBase(object owner)
        {
            Owner = owner;
        }

        /// <summary>The manager, toolbar or popup menu tool these tools belong to.</summary>
        internal object Owner { get; }

        public UltraToolbarsManager ToolbarsManager
        {
            get
            {
                switch (Owner)
                {
                    case UltraToolbarsManager manager: return manager;
                    case UltraToolbar toolbar: return toolbar.ToolbarsManager;
                    case ToolBase tool: return tool.ToolbarsManager;
                    default: return null;
                }
            }
        }

        public int Count => list.Count;

        public ToolBase this[int index] => list[index];

        public ToolBase this[string key]
        {
            get
            {
                var tool = Find(key);
                if (tool == null)
                    throw new KeyNotFoundException("No tool has the key '" + key + "'.");
                return tool;
            }
        }

        internal ToolBase Find(string key)
        {
            foreach (var tool in list)
                if (string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase))
                    return tool;
            return null;
        }

        public bool Exists(string key) => Find(key) != null;

        public int IndexOf(ToolBase tool) => list.IndexOf(tool);

        public int IndexOf(string key) => list.FindIndex(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string key) => Exists(key);

        public int Add(ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException(nameof(tool));
            if (IsRootCollection && Exists(tool.Key))
                throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists.");
            if (tool.Collection != null && !ReferenceEquals(tool.Collection, this))
                tool = tool.CloneInstance();
            tool.Collection = this;
            list.Add(tool);
            Changed();
            return list.Count - 1;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (var tool in tools)
                Add(tool);
        }

        public void Remove(ToolBase tool)
        {
            int index = list.IndexOf(tool);
            if (index < 0 && tool != null)
                index = list.FindIndex(t => string.Equals(t.Key, tool.Key, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            var tool = list[index];
            list.RemoveAt(index);
            if (ReferenceEquals(tool.Collection, this))
                tool.Collection = null;
            Changed();
        }

        public void Clear()
        {
            foreach (var tool in list)
                if (ReferenceEquals(tool.Collection, this))
                    tool.Collection = null;
            list.Clear();
            Changed();
        }

        internal void Move(ToolBase tool, int index)
        {
            list.Remove(tool);
            list.Insert(Math.Min(Math.Max(index, 0), list.Count), tool);
            Changed();
        }

        public void CopyTo(IKeyedSubObject[] array, int index)
        {
            foreach (var tool in list)
                array[index++] = tool;
        }

        public IEnumerator<ToolBase> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private bool IsRootCollection => Owner is UltraToolbarsManager;

        private void Changed()
        {
            var manager = ToolbarsManager;
            if (manager == null)
                return;
            if (IsRootCollection)
                manager.OnToolPropertiesChanged(null);
            else
                manager.OnStructureChanged();
        }
    }

    /// <summary>The tools of the manager (one root tool per key), of a toolbar or of a popup menu.</summary>
    public partial class ToolsCollection : ToolsCollectionBase
    {
        internal ToolsCollection(object owner) : base(owner)
        {
        }

        /// <summary>Adds an instance of the manager's tool of this key and returns it.</summary>
        public ToolBase AddTool(string key)
        {
            var manager = ToolbarsManager;
            var root = manager?.Tools.Find(key);
            if (root == null)
                throw new ArgumentException("The manager has no tool with the key '" + key + "'.");
            var instance = root.CloneInstance();
            instance.Tag = null;
            Add(instance);
            return instance;
        }

        /// <summary>Inserts an instance of the manager's tool of this key at an index and returns it.</summary>
        public ToolBase InsertTool(int index, string key)
        {
            var instance = AddTool(key);
            Move(instance, index);
            return instance;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace MelreVex.Wireless.Data
{
    /// <summary>
    /// Binding source of business entities: holds one bindable list per registered entity type,
    /// found by the type's name, so forms can bind to the entities a component works on.
    /// </summary>
    public class BusinessEntityDataSource : Component, IListSource
    {
        private readonly BusinessEntityCollection _businessEntities = new BusinessEntityCollection();

        /// <summary>
        /// The entity lists, one per registered type, indexed by the type's name.
        /// </summary>
        public BusinessEntityCollection BusinessEntities
        {
            get { return _businessEntities; }
        }

        /// <summary>
        /// True when several entity types are registered, so <see cref="GetList"/> returns the
        /// collection of their lists.
        /// </summary>
        public bool ContainsListCollection
        {
            get { return _businessEntities.Count > 1; }
        }

        /// <summary>
        /// The list of the only registered type, the collection of lists when there are several,
        /// and an empty list when none is registered.
        /// </summary>
        public IList GetList()
        {
            if (_businessEntities.Count == 1)
                return _businessEntities[0];
            return _businessEntities.Lists;
        }
    }

    /// <summary>
    /// The bindable lists of a <see cref="BusinessEntityDataSource"/>, one per entity type.
    /// </summary>
    public class BusinessEntityCollection
    {
        private readonly List<Type> _types = new List<Type>();
        private readonly ArrayList _lists = new ArrayList();

        /// <summary>
        /// Registers an entity type with an empty bindable list; a type already registered keeps
        /// its list.
        /// </summary>
        public void Add(Type entityType)
        {
            if (entityType == null)
                throw new ArgumentNullException("entityType");
            if (_types.Contains(entityType))
                return;
            _types.Add(entityType);
            _lists.Add((IBindingList)Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(entityType)));
        }

        /// <summary>
        /// Number of registered entity types.
        /// </summary>
        public int Count
        {
            get { return _types.Count; }
        }

        /// <summary>
        /// The list of the entity type registered at the position.
        /// </summary>
        public IBindingList this[int index]
        {
            get { return (IBindingList)_lists[index]; }
        }

        /// <summary>
        /// The list of the entity type with that name (Type.Name); null when none is registered.
        /// </summary>
        public IBindingList this[string typeName]
        {
            get
            {
                int index = _types.FindIndex(t => t.Name == typeName);
                return index < 0 ? null : (IBindingList)_lists[index];
            }
        }

        internal IList Lists
        {
            get { return _lists; }
        }
    }
}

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
        /// True: <see cref="GetList"/> returns the collection of the lists.
        /// </summary>
        public bool ContainsListCollection
        {
            get { return true; }
        }

        /// <summary>
        /// The collection of the lists, each a member named by its entity type (empty when none
        /// is registered).
        /// </summary>
        public IList GetList()
        {
            return _businessEntities.Lists;
        }
    }

    /// <summary>
    /// The bindable lists of a <see cref="BusinessEntityDataSource"/>, one per entity type.
    /// </summary>
    public class BusinessEntityCollection
    {
        private readonly List<Type> _types = new List<Type>();
        private readonly EntityLists _lists;

        public BusinessEntityCollection()
        {
            _lists = new EntityLists(_types);
        }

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

        // The lists as the members a binding names by their entity type ("Receipt.SaleItems").
        private sealed class EntityLists : ArrayList, ITypedList
        {
            private readonly List<Type> _types;

            public EntityLists(List<Type> types)
            {
                _types = types;
            }

            public string GetListName(PropertyDescriptor[] listAccessors)
            {
                return string.Empty;
            }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            {
                var members = new List<PropertyDescriptor>();
                for (int i = 0; i < _types.Count; i++)
                    members.Add(new ListMember(_types[i], (IList)this[i]));
                return new PropertyDescriptorCollection(members.ToArray());
            }
        }

        private sealed class ListMember : PropertyDescriptor
        {
            private readonly IList _list;

            public ListMember(Type entityType, IList list) : base(entityType.Name, null)
            {
                _list = list;
            }

            public override object GetValue(object component) { return _list; }
            public override Type ComponentType { get { return typeof(IList); } }
            public override Type PropertyType { get { return _list.GetType(); } }
            public override bool IsReadOnly { get { return true; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
